using System.IO.MemoryMappedFiles;

namespace MemoryMap
{
    /// <summary>
    /// The simulator's environment, in the shared memory "Native_Enviro" (file of that name in the
    /// temp folder). Layout, for the interface: offset 0, IsDark, a double above 0 while it is dark.
    /// </summary>
    public static class EnviroData
    {
        public sealed class Data
        {
            public double IsDark;
        }

        public static Data data = new Data();
        private static MemoryMappedViewAccessor view;

        /// <summary>Opens the shared memory, making it where the interface has not yet.</summary>
        public static void openOrCreate()
        {
            if (view == null)
                view = SharedMemory.openOrCreate("Native_Enviro", 8);
        }

        /// <summary>Starts from empty data until the first read.</summary>
        public static void initialize()
        {
            data = new Data();
        }

        public static void read()
        {
            data.IsDark = view.ReadDouble(0);
        }

        /// <summary>Writes data to the shared memory (the interface's side).</summary>
        public static void write()
        {
            view.Write(0, data.IsDark);
        }
    }
}
