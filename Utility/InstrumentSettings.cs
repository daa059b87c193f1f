using System;
using System.Globalization;
using System.Reflection;

namespace Utility
{
    /// <summary>
    /// The settings an instrument starts with: plain defaults, then the Setup section of setup.ini in
    /// the data folder, then the command line (StartUp.parseCommandLine).
    /// </summary>
    public static class InstrumentSettings
    {
        public static string panelName = "Panel";
        public static int instrumentNumber = 1;
        public static string interfaceIPAddress = "127.0.0.1";
        public static int interfacePortNumber = 50201;
        public static bool lockInstrument = false;
        public static bool showBezel = true;
        public static string instrumentLighting = string.Empty;
        public static bool enableNightMode = true;
        /// <summary>Poll interval of the instruments' timers in ms; always above 0.</summary>
        public static int valueReadInterval = 100;

        /// <summary>
        /// The licence state. Nothing in this suite licenses an instrument: no file, argument or
        /// default sets it, so the demo limits stay in force.
        /// </summary>
        public static readonly bool instrumentLicensed = false;

        static InstrumentSettings()
        {
            string setupIni = ApplicationSettings.dataFilePath + @"\setup.ini";
            foreach (FieldInfo field in typeof(InstrumentSettings).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string value = IniFiles.ReadIni(setupIni, "Setup", field.Name);
                if (value != null)
                    setField(field.Name, value);
            }
        }

        /// <summary>
        /// Sets the setting named name from its text. Unknown names, text that does not parse, a
        /// poll interval not above 0 and the licence state are ignored.
        /// </summary>
        internal static void setField(string name, string value)
        {
            FieldInfo field = typeof(InstrumentSettings).GetField(name.Trim(), BindingFlags.Public | BindingFlags.Static);
            if (field == null || field.IsInitOnly)
                return;
            try
            {
                object parsed = Convert.ChangeType(value.Trim(), field.FieldType, CultureInfo.InvariantCulture);
                if (field.Name == "valueReadInterval" && (int)parsed <= 0)
                    return;
                field.SetValue(null, parsed);
            }
            catch (FormatException) { }
            catch (OverflowException) { }
        }
    }
}
