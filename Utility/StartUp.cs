namespace Utility
{
    /// <summary>Reads the arguments a panel launcher starts an instrument with.</summary>
    public static class StartUp
    {
        /// <summary>
        /// Each argument of the form name=value sets the InstrumentSettings field of that name, for
        /// example panelName=P1 instrumentNumber=3 interfacePortNumber=5000 lockInstrument=true.
        /// Other arguments, such as the program path, and unknown names are ignored.
        /// </summary>
        public static void parseCommandLine(string[] args)
        {
            foreach (string arg in args)
            {
                int equals = arg.IndexOf('=');
                if (equals > 0)
                    InstrumentSettings.setField(arg.Substring(0, equals), arg.Substring(equals + 1));
            }
        }
    }
}
