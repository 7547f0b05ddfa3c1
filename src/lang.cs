using System.Collections.Generic;
using System.IO;

namespace WorkWeek
{
    /// <summary>
    /// The string table: lang.txt beside the program, one "key=text" a line, "\n" for a line break.
    /// A key that is not in the table is returned as it is.
    /// </summary>
    public class lang
    {
        private static lang instance;
        private Dictionary<string, string> table = new Dictionary<string, string>();

        public static lang Instance
        {
            get
            {
                if (instance == null) instance = new lang();
                return instance;
            }
        }

        private lang()
        {
            string file = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "lang.txt");
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i > 0) table[line.Substring(0, i)] = line.Substring(i + 1).Replace("\\n", "\n");
            }
        }

        public string GetStr(string key)
        {
            string s;
            return table.TryGetValue(key, out s) ? s : key;
        }
    }
}
