namespace Utility
{
    /// <summary>
    /// Where an instrument keeps its files, and the ini sections and keys shared by the instruments.
    /// </summary>
    public static class ApplicationSettings
    {
        /// <summary>
        /// The data folder, without a trailing separator: by default the program's own folder, which
        /// holds setup.ini and DataPoints.txt. Callers append paths such as @"\IOS\name.ini".
        /// </summary>
        public static string dataFilePath = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>Name of the instrument ini used when no panel arguments are given.</summary>
        public static string defaultIniName = "Instrument.ini";

        /// <summary>The ini file that IniFiles reads and writes.</summary>
        public static string iniPathInstrument = dataFilePath + @"\" + defaultIniName;

        /// <summary>Sub-folder of the data folder for the simulator instruments' ini files.</summary>
        public static string fsxDataDirectory = @"\FSX";

        public static string instrumentSection = "Instrument";
        public static string lockInstrumentKey = "Lock";
        public static string bezelVisibleKey = "ShowBezel";
        public static string windowPosXKey = "WindowX";
        public static string windowPosYKey = "WindowY";
        public static string monitorNumberKey = "Monitor";
        public static string zoomScaleKey = "Zoom";

        public static string flapsSection = "Flaps";
        public static string flapsPos1Key = "Position1";
        public static string flapsPos2Key = "Position2";
        public static string enableIncrementsKey = "EnableIncrements";
    }
}
