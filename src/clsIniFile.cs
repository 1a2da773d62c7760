using System;
using System.Collections.Generic;
using System.IO;

namespace WiegandSetting
{
    /// <summary>
    /// Reads and writes one plain INI file ([Section] lines and Key=Value lines) in managed code.
    /// Section and key names are matched without regard to case. Writing a key keeps every other
    /// line of the file.
    /// </summary>
    public class clsIniFile
    {
        private String strPath;

        public clsIniFile(String INIPath)
        {
            strPath = INIPath;
        }

        /// <summary>
        /// Returns the value, or "" when the file, the section or the key is missing.
        /// </summary>
        public String IniReadValue(String Section, String Key)
        {
            List<String> lines = ReadLines();
            int iEnd;
            int iKey = FindKey(lines, Section, Key, out iEnd);
            if (iKey < 0)
                return "";
            String line = lines[iKey];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(String Section, String Key, String Value)
        {
            List<String> lines = ReadLines();
            int iEnd;
            int iKey = FindKey(lines, Section, Key, out iEnd);
            if (iKey >= 0)
                lines[iKey] = Key + "=" + Value;
            else if (iEnd >= 0)
                lines.Insert(iEnd, Key + "=" + Value);
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            File.WriteAllLines(strPath, lines.ToArray());
        }

        private List<String> ReadLines()
        {
            List<String> lines = new List<String>();
            if (File.Exists(strPath))
                lines.AddRange(File.ReadAllLines(strPath));
            return lines;
        }

        /// <summary>
        /// Returns the line of the key in the section, or -1. iEnd is the line after the section's
        /// last line, or -1 when the section is missing.
        /// </summary>
        private int FindKey(List<String> lines, String Section, String Key, out int iEnd)
        {
            iEnd = -1;
            Boolean bInSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                String line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (bInSection)
                    {
                        iEnd = i;
                        return -1;
                    }
                    bInSection = String.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    if (bInSection)
                        iEnd = lines.Count;
                }
                else if (bInSection && line.Contains("="))
                {
                    if (String.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                        return i;
                }
            }
            return -1;
        }
    }
}
