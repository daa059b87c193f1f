using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;

namespace Utility
{
    /// <summary>
    /// The interface's data points. Their names, kinds, send ids and ranges come from DataPoints.txt
    /// in the data folder, one per line: kind;name;send id;minimum;maximum, where kind is Switch,
    /// Slider, Momentary or MomentaryHold and lines starting with # are comments. The command for a
    /// data point is its send id, a space and the value. Current values live in the shared memory
    /// "Native_DataPoints" (file of that name in the temp folder); layout, for the interface: the
    /// data point on line N of the file (counting data points only, from 0) has its value, a double,
    /// at offset N*16 and its second reading, a double, at offset N*16+8.
    /// </summary>
    public static class Switches
    {
        private sealed class DataPoint
        {
            public int index;
            public string kind, name, sendId;
            public double minimum, maximum;
        }

        private const int maximumCount = 256;
        private static List<DataPoint> dataPoints;
        private static MemoryMappedViewAccessor values;

        /// <summary>Reads the data file again and opens the shared memory of current values.</summary>
        public static void initializeData()
        {
            dataPoints = null;
            load();
        }

        public static List<string> getAllSwitchDataPoints() { return namesOf("Switch"); }
        public static List<string> getAllSliderDataPoints() { return namesOf("Slider"); }
        public static List<string> getAllMomentaryDataPoints() { return namesOf("Momentary"); }
        public static List<string> getAllMomentaryHoldDataPoints() { return namesOf("MomentaryHold"); }

        /// <summary>The command that sets the data point to its maximum; empty for an unknown name.</summary>
        public static string getSendDataPointValueOn(string name)
        {
            DataPoint point = find(name);
            return point == null ? string.Empty : point.sendId + " " + point.maximum.ToString("G", CultureInfo.InvariantCulture);
        }

        /// <summary>The command that sets the data point to its minimum; empty for an unknown name.</summary>
        public static string getSendDataPointValueOff(string name)
        {
            DataPoint point = find(name);
            return point == null ? string.Empty : point.sendId + " " + point.minimum.ToString("G", CultureInfo.InvariantCulture);
        }

        /// <summary>1 while the data point's value is above its minimum, else 0.</summary>
        public static int getCurrentSwitchValue(string name)
        {
            DataPoint point = find(name);
            return point != null && getCurrentSliderValue(name) > point.minimum ? 1 : 0;
        }

        public static string getSliderSendID(string id)
        {
            DataPoint point = find(id);
            return point == null ? string.Empty : point.sendId;
        }

        public static double getMinSliderValue(string id)
        {
            DataPoint point = find(id);
            return point == null ? 0 : point.minimum;
        }

        public static double getMaxSliderValue(string id)
        {
            DataPoint point = find(id);
            return point == null ? 0 : point.maximum;
        }

        public static double getCurrentSliderValue(string id)
        {
            DataPoint point = find(id);
            return point == null ? 0 : values.ReadDouble(point.index * 16);
        }

        public static double getCurrentSliderValue2(string id)
        {
            DataPoint point = find(id);
            return point == null ? 0 : values.ReadDouble(point.index * 16 + 8);
        }

        /// <summary>
        /// Sets both readings of the data point with the given send id (the interface's side); false
        /// where no data point has that send id.
        /// </summary>
        public static bool setCurrentValues(string sendId, double value, double value2)
        {
            DataPoint point = load().FirstOrDefault(p => p.sendId == sendId);
            if (point == null)
                return false;
            values.Write(point.index * 16, value);
            values.Write(point.index * 16 + 8, value2);
            return true;
        }

        private static List<string> namesOf(string kind)
        {
            return load().Where(p => p.kind == kind).Select(p => p.name).ToList();
        }

        private static DataPoint find(string name)
        {
            return load().FirstOrDefault(p => p.name == name);
        }

        private static List<DataPoint> load()
        {
            if (dataPoints == null)
            {
                List<DataPoint> read = new List<DataPoint>();
                foreach (string line in File.ReadAllLines(IniFiles.localPath(ApplicationSettings.dataFilePath + @"\DataPoints.txt")))
                {
                    string[] fields = line.Split(';');
                    if (line.TrimStart().StartsWith("#") || fields.Length < 5 || read.Count == maximumCount)
                        continue;
                    read.Add(new DataPoint
                    {
                        index = read.Count,
                        kind = fields[0].Trim(),
                        name = fields[1].Trim(),
                        sendId = fields[2].Trim(),
                        minimum = double.Parse(fields[3], CultureInfo.InvariantCulture),
                        maximum = double.Parse(fields[4], CultureInfo.InvariantCulture)
                    });
                }
                dataPoints = read;
            }
            if (values == null)
                values = MemoryMap.SharedMemory.openOrCreate("Native_DataPoints", maximumCount * 16);
            return dataPoints;
        }
    }
}
