using System.IO;
using System.IO.MemoryMappedFiles;

namespace MemoryMap
{
    /// <summary>
    /// Opens a map of the interface's shared memory. Each map is backed by a file of the map's name
    /// in the temp folder, so that it is shared between processes on Windows and under Mono alike.
    /// </summary>
    internal static class SharedMemory
    {
        internal static MemoryMappedViewAccessor openOrCreate(string name, long capacity)
        {
            FileStream stream = new FileStream(Path.Combine(Path.GetTempPath(), name), FileMode.OpenOrCreate,
                                               FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            if (stream.Length < capacity)
                stream.SetLength(capacity);
            MemoryMappedFile map = MemoryMappedFile.CreateFromFile(stream, null, capacity, MemoryMappedFileAccess.ReadWrite,
                                                                   HandleInheritability.None, false);
            return map.CreateViewAccessor(0, capacity);
        }
    }
}
