// Stand-in for kernel32.dll's GetPrivateProfileStringW and WritePrivateProfileStringW (the Windows INI file API),
// which Mono lacks. Same signatures; the INI file ([Section] and key=value lines) is read and written here.
using System;
using System.Collections.Generic;
using System.IO;

namespace Stubs
{
    public static class Kernel32Ini
    {
        private static readonly object sync = new object();

        /// <summary>
        /// Copies the value of the key (or lpDefault) into the lpReturnString buffer, null-terminated, as kernel32 does.
        /// </summary>
        public static unsafe int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, string lpReturnString, int nSize, string lpFilename)
        {
            // A null lpAppName or lpKeyName just gives lpDefault here, while Windows then lists
            // the section or key names; quotes around a value are kept, which Windows strips.
            string value = lpDefault ?? "";
            lock (sync)
            {
                List<string> lines = ReadLines(lpFilename);
                int section;
                int index = FindKey(lines, lpAppName, lpKeyName, out section);
                if (index >= 0)
                    value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }

            int room = Math.Min(nSize, lpReturnString.Length);
            if (room <= 0)
                return 0;
            int length = Math.Min(value.Length, room - 1);
            fixed (char* buffer = lpReturnString)
            {
                for (int i = 0; i < length; i++)
                    buffer[i] = value[i];
                buffer[length] = '\0';
            }
            return length;
        }

        /// <summary>
        /// Sets the key in the section (adding both if missing); a null lpString removes the key.
        /// </summary>
        public static int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFilename)
        {
            lock (sync)
            {
                List<string> lines = ReadLines(lpFilename);
                int section;
                int index = FindKey(lines, lpAppName, lpKeyName, out section);
                // A null lpKeyName with a null lpString deletes the whole section in Windows but
                // removes no section here; a failed write throws instead of returning 0.
                if (index >= 0 && lpString == null)
                    lines.RemoveAt(index);
                else if (index >= 0)
                    lines[index] = lpKeyName + "=" + lpString;
                else if (lpString != null)
                {
                    if (section < 0)
                    {
                        lines.Add("[" + lpAppName + "]");
                        section = lines.Count - 1;
                    }
                    int end = section + 1;
                    while (end < lines.Count && !lines[end].TrimStart().StartsWith("["))
                        end++;
                    lines.Insert(end, lpKeyName + "=" + lpString);
                }

                string path = LocalPath(lpFilename);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, lines);
            }
            return 1;
        }

        private static string LocalPath(string fileName)
        {
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static List<string> ReadLines(string fileName)
        {
            string path = LocalPath(fileName);
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        private static int FindKey(List<string> lines, string appName, string keyName, out int section)
        {
            section = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (section >= 0)
                        return -1;
                    if (string.Equals(line.Trim('[', ']').Trim(), appName, StringComparison.OrdinalIgnoreCase))
                        section = i;
                }
                else if (section >= 0 && line.IndexOf('=') > 0 &&
                         string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), keyName, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
