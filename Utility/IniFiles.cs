using System;
using System.Collections.Generic;
using System.IO;

namespace Utility
{
    /// <summary>
    /// Reads and writes ini files by the rules of the Windows profile functions, in managed code:
    /// sections and keys match without regard to case, a null key removes the whole section, a null
    /// value removes the key, and the file and its folder are made on the first write.
    /// </summary>
    public static class IniFiles
    {
        /// <summary>The value of key in section of the instrument ini, or null where absent.</summary>
        public static string ReadInstrumentIni(string section, string key)
        {
            return ReadIni(ApplicationSettings.iniPathInstrument, section, key);
        }

        public static void WriteInstrumentIni(string section, string key, string value)
        {
            WriteIni(ApplicationSettings.iniPathInstrument, section, key, value);
        }

        internal static string ReadIni(string path, string section, string key)
        {
            List<string> lines = readLines(path);
            int start = findSection(lines, section);
            if (start < 0)
                return null;
            int at = findKey(lines, start, key);
            return at < 0 ? null : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        internal static void WriteIni(string path, string section, string key, string value)
        {
            List<string> lines = readLines(path);
            int start = findSection(lines, section);
            if (key == null)
            {
                if (start < 0)
                    return;
                lines.RemoveRange(start, sectionEnd(lines, start) - start);
            }
            else
            {
                if (start < 0)
                {
                    if (value == null)
                        return;
                    lines.Add("[" + section + "]");
                    start = lines.Count - 1;
                }
                int at = findKey(lines, start, key);
                if (value == null)
                {
                    if (at >= 0)
                        lines.RemoveAt(at);
                }
                else if (at >= 0)
                {
                    lines[at] = key + "=" + value;
                }
                else
                {
                    int end = sectionEnd(lines, start);
                    // New keys go after the section's last entry, before any blank lines.
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                        end--;
                    lines.Insert(end, key + "=" + value);
                }
            }
            string file = localPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, lines.ToArray());
        }

        /// <summary>The callers build paths with backslashes; this machine's separator is used.</summary>
        internal static string localPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static List<string> readLines(string path)
        {
            string file = localPath(path);
            return File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
        }

        private static bool isSection(string line)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]");
        }

        private static int findSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string trimmed = lines[i].Trim();
                if (isSection(lines[i]) && string.Equals(trimmed.Substring(1, trimmed.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>The line after the last line of the section that starts at sectionLine.</summary>
        private static int sectionEnd(List<string> lines, int sectionLine)
        {
            int end = sectionLine + 1;
            while (end < lines.Count && !isSection(lines[end]))
                end++;
            return end;
        }

        private static int findKey(List<string> lines, int sectionLine, string key)
        {
            for (int i = sectionLine + 1; i < lines.Count && !isSection(lines[i]); i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && !lines[i].TrimStart().StartsWith(";") &&
                    string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
