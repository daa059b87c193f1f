using System.IO.MemoryMappedFiles;
using System.Text;

namespace MemoryMap
{
    /// <summary>
    /// The interface's 60 custom values and their names, in the shared memory "Native_Custom" (file
    /// of that name in the temp folder). Layout, for the interface: CustomN, a double at offset
    /// (N-1)*8, for N from 1 to 60; then NameN, ASCII text padded with zero bytes to 64 bytes, at
    /// offset 480+(N-1)*64.
    /// </summary>
    public static class CustomData
    {
        private const int count = 60, nameOffset = count * 8, nameLength = 64;

        public sealed class Data
        {
            public double Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, Custom7, Custom8, Custom9, Custom10,
                          Custom11, Custom12, Custom13, Custom14, Custom15, Custom16, Custom17, Custom18, Custom19, Custom20,
                          Custom21, Custom22, Custom23, Custom24, Custom25, Custom26, Custom27, Custom28, Custom29, Custom30,
                          Custom31, Custom32, Custom33, Custom34, Custom35, Custom36, Custom37, Custom38, Custom39, Custom40,
                          Custom41, Custom42, Custom43, Custom44, Custom45, Custom46, Custom47, Custom48, Custom49, Custom50,
                          Custom51, Custom52, Custom53, Custom54, Custom55, Custom56, Custom57, Custom58, Custom59, Custom60;
            public string Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10,
                          Name11, Name12, Name13, Name14, Name15, Name16, Name17, Name18, Name19, Name20,
                          Name21, Name22, Name23, Name24, Name25, Name26, Name27, Name28, Name29, Name30,
                          Name31, Name32, Name33, Name34, Name35, Name36, Name37, Name38, Name39, Name40,
                          Name41, Name42, Name43, Name44, Name45, Name46, Name47, Name48, Name49, Name50,
                          Name51, Name52, Name53, Name54, Name55, Name56, Name57, Name58, Name59, Name60;
        }

        public static Data data = new Data();
        private static MemoryMappedViewAccessor view;

        /// <summary>Opens the shared memory, making it where the interface has not yet.</summary>
        public static void openOrCreate()
        {
            if (view == null)
                view = SharedMemory.openOrCreate("Native_Custom", nameOffset + count * nameLength);
        }

        /// <summary>Starts from empty data until the first read.</summary>
        public static void initialize()
        {
            data = new Data();
        }

        public static void read()
        {
            byte[] name = new byte[nameLength];
            for (int n = 1; n <= count; n++)
            {
                typeof(Data).GetField("Custom" + n).SetValue(data, view.ReadDouble((n - 1) * 8));
                view.ReadArray(nameOffset + (n - 1) * nameLength, name, 0, nameLength);
                typeof(Data).GetField("Name" + n).SetValue(data, Encoding.ASCII.GetString(name).TrimEnd('\0'));
            }
        }

        /// <summary>Writes data to the shared memory (the interface's side).</summary>
        public static void write()
        {
            for (int n = 1; n <= count; n++)
            {
                view.Write((n - 1) * 8, (double)typeof(Data).GetField("Custom" + n).GetValue(data));
                byte[] name = new byte[nameLength];
                string text = (string)typeof(Data).GetField("Name" + n).GetValue(data) ?? string.Empty;
                Encoding.ASCII.GetBytes(text, 0, System.Math.Min(text.Length, nameLength - 1), name, 0);
                view.WriteArray(nameOffset + (n - 1) * nameLength, name, 0, nameLength);
            }
        }
    }
}
