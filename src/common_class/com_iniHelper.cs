/*
 * Line-based ini reader and writer. Each call rereads the whole file and tracks the current
 * [section] while scanning. Keys are matched by the trimmed text before the first '='. Write
 * rewrites the entire file, either replacing a value in place or inserting it after the section's
 * last non-blank line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace combo_at.common_class
{
    /// <summary>
    /// ini配置文件读写辅助类（纯托管实现，每行 key=value，[section] 为段名）
    /// </summary>
    public static class com_iniHelper
    {
        //读取指定段的键值，段、键或文件不存在时返回空字符串
        public static string Read(string section, string key, string path)
        {
            string current = null;
            foreach (string raw in ReadLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The name is taken as-is between the brackets, e.g. "[ A ]" gives " A ".
                    // Repeated headers are scanned too, and the first matching key wins.
                    current = line.Substring(1, line.Length - 2);
                }
                else if (current == section && line.Contains("="))
                {
                    int i = line.IndexOf('=');
                    if (line.Substring(0, i).Trim() == key)
                        return line.Substring(i + 1).Trim();
                }
            }
            return string.Empty;
        }

        //写入指定段的键值，文件和段不存在时新建
        public static void Write(string section, string key, string value, string path)
        {
            List<string> lines = ReadLines(path).ToList();
            string current = null;
            int sectionEnd = -1;
            for (int n = 0; n < lines.Count; n++)
            {
                string line = lines[n].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2);
                    // For a repeated section, sectionEnd ends up pointing into the last
                    // occurrence.
                    if (current == section)
                        sectionEnd = n + 1;
                }
                else if (current == section)
                {
                    int i = line.IndexOf('=');
                    // i > 0 skips lines with no '=' or an empty key.
                    if (i > 0 && line.Substring(0, i).Trim() == key)
                    {
                        lines[n] = key + "=" + value;
                        File.WriteAllLines(path, lines);
                        return;
                    }
                    // Blank lines do not move the insert point, so a new key lands right after the
                    // last entry instead of after trailing blanks.
                    if (line.Length > 0)
                        sectionEnd = n + 1;
                }
            }
            // If the section is absent, its header is appended at the end and the key goes right
            // after it.
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            string dir = Path.GetDirectoryName(path);
            // A bare file name gives an empty directory, so a directory is created only when the
            // path names one.
            if (dir != string.Empty && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllLines(path, lines);
        }

        //按文件中的顺序读取所有段名
        public static List<string> GetAllSectionNames(string path)
        {
            return ReadLines(path).Select(l => l.Trim())
                .Where(l => l.StartsWith("[") && l.EndsWith("]"))
                .Select(l => l.Substring(1, l.Length - 2)).ToList();
        }

        static string[] ReadLines(string path)
        {
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }
    }
}
