// The instrument's ini file (ApplicationSettings.iniPathInstrument), read and written as plain text.
using System;
using System.Collections.Generic;
using System.IO;

namespace Utility
{
    /// <summary>
    /// Every call reads the whole file from disk and every write rewrites it, so nothing is cached
    /// between calls.
    /// </summary>
    public static class IniFiles
    {
        // the value, or null where the file, section or key is absent
        public static string ReadInstrumentIni(string section, string key)
        {
            string path = ApplicationSettings.iniPathInstrument;
            // File.Exists is false for a null path too, so an unset iniPathInstrument reads as
            // absent.
            if (!File.Exists(path)) return null;
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int start, end;
            FindSection(lines, section, out start, out end);
            int at = FindKey(lines, start, end, key);
            // An absent section makes FindKey return -1; otherwise the value is everything after
            // the first '=', trimmed, so "Port = 49200 " gives "49200".
            return at < 0 ? null : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        // adds or replaces the key; a null key removes the whole section
        public static void WriteInstrumentIni(string section, string key, string value)
        {
            string path = ApplicationSettings.iniPathInstrument;
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int start, end;
            FindSection(lines, section, out start, out end);
            if (key == null)
            {
                // Removes the header and every line up to the next header, blank lines included.
                if (start >= 0) lines.RemoveRange(start, end - start);
            }
            else if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int at = FindKey(lines, start, end, key);
                if (at >= 0) lines[at] = key + "=" + value;
                else
                {
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0) end--;
                    // The key goes after the section's last non-blank line: with "[A]", "x=1", "",
                    // "[B]" the end moves from 3 to 2, so "y=2" lands before the blank line ahead
                    // of [B].
                    lines.Insert(end, key + "=" + value);
                }
            }
            // GetFullPath throws on a null path, so iniPathInstrument must be set before any
            // write; CreateDirectory does nothing when the folder already exists.
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(path, lines);
        }

        // start: the section's header line (-1 if absent); end: the line after its last line
        private static void FindSection(List<string> lines, string section, out int start, out int end)
        {
            start = -1;
            end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (!line.StartsWith("[") || !line.EndsWith("]")) continue;
                // The first header after the match ends the section whatever its name; a later
                // section with the same name is never reached.
                if (start >= 0) { end = i; return; }
                if (string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase)) start = i;
            }
        }

        private static int FindKey(List<string> lines, int start, int end, string key)
        {
            // With start at -1 the body never runs; the first key matching case-insensitively
            // wins, and equals > 0 skips lines that begin with '='.
            for (int i = start + 1; start >= 0 && i < end; i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
