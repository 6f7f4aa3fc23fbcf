using System;
using System.IO;

namespace Reports.Classes
{
    /// <summary>
    /// Reads values from an INI file: [SECTION] headers followed by KEY=VALUE lines. Sections and
    /// keys match ignoring case; a missing file, section or key reads as "".
    /// </summary>
    public class Ini
    {
        private string _path;

        public Ini(string path)
        {
            _path = path;
        }

        public string IniReadValue(string section, string key)
        {
            if (string.IsNullOrEmpty(_path) || !File.Exists(_path))
            {
                return "";
            }

            string currentSection = "";
            foreach (string rawLine in File.ReadAllLines(_path))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    currentSection = line.Substring(1, line.Length - 2).Trim();
                }
                else if (currentSection.Equals(section, StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                {
                    int separator = line.IndexOf('=');
                    if (line.Substring(0, separator).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(separator + 1).Trim();
                    }
                }
            }
            return "";
        }
    }
}
