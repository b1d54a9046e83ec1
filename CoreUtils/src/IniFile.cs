/*
 * Reads and writes single values in an INI text file, matching section and key names
 * case-insensitively. Both calls go through FindKey, which scans the lines once and reports where
 * the key sits or where a new one should go. WriteString then replaces, inserts or appends, and
 * writes every line back. The lock is on the instance, so two IniFile objects on the same file do
 * not wait for each other.
 */
namespace CoreUtils.Utils
{
    /// <summary>
    /// A plain INI file on disk: "[section]" lines followed by "key=value" lines. Each read parses
    /// the file anew and each write rewrites it whole.
    /// </summary>
    public class IniFile
    {
        public const string SYSTEM = "System";
        public const string TEMP_FILES = "TempFiles";
        public const string DOMAIN_NAME = "DomainName";

        public string FileName { get; set; }

        public string ReadString(string section, string key, string defaultValue = "")
        {
            lock (this)
            {
                var lines = File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0];
                int index = FindKey(lines, section, key, out _);
                // The value is the raw text after the first '=', neither trimmed nor unquoted:
                // "name = a=b" gives " a=b".
                return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1);
            }
        }

        public void WriteString(string section, string key, string value)
        {
            lock (this)
            {
                var lines = new List<string>(File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0]);
                int index = FindKey(lines.ToArray(), section, key, out int sectionEnd);
                if (index >= 0)
                {
                    lines[index] = key + "=" + value;
                }
                else if (sectionEnd >= 0)
                {
                    // Goes after the section's last non-blank line, so in "[A]", "x=1", "", "[B]"
                    // the new key lands at index 2, ahead of the blank line.
                    lines.Insert(sectionEnd, key + "=" + value);
                }
                else
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                File.WriteAllLines(FileName, lines);
            }
        }

        /// <summary>
        /// Returns the line of the key in the section, or -1; sectionEnd is the line after the
        /// section's last line, or -1 when the section is missing.
        /// </summary>
        private static int FindKey(string[] lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    if (inSection)
                    {
                        // A second header ends the search, so a later repeat of the same section
                        // name is never searched.
                        return -1;
                    }
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                }
                else if (inSection)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                    // Any non-blank line moves the section's end, including lines without '=' such
                    // as comments.
                    if (line.Length > 0)
                    {
                        sectionEnd = i + 1;
                    }
                }
            }
            return -1;
        }
    }
}
