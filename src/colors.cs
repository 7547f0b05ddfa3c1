using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace WorkWeek
{
    /// <summary>
    /// One colour of the scheme: name is its string table key.
    /// </summary>
    public class wwcolor
    {
        public string name;
        public int argb;

        public wwcolor(string name, int argb)
        {
            this.name = name;
            this.argb = argb;
        }
    }

    /// <summary>
    /// The colours the program draws with, and the saved colour schemes. Both are kept in
    /// colors.txt in the data folder: one "scheme name|key=argb;..." a line, the current colours
    /// under the name "*".
    /// </summary>
    public class colors
    {
        private static colors instance;
        private Random rnd = new Random();

        /// <summary>The scheme that is always offered: the program's own colours.</summary>
        public const string defscheme = "Default";

        public List<wwcolor> listColors;
        public SortedDictionary<string, List<wwcolor>> schemes = new SortedDictionary<string, List<wwcolor>>();

        public static colors Instance
        {
            get
            {
                if (instance == null) instance = new colors();
                return instance;
            }
        }

        private static string file
        {
            get { return Path.Combine(calendars.datapath, "colors.txt"); }
        }

        private colors()
        {
            schemes[defscheme] = new List<wwcolor> {
                new wwcolor("background", Color.White.ToArgb()),
                new wwcolor("text", Color.Black.ToArgb()),
                new wwcolor("selection", Color.CornflowerBlue.ToArgb()),
                new wwcolor("holiday", Color.Red.ToArgb()),
                new wwcolor("caldates", Color.FromArgb(232, 238, 247).ToArgb()),
                new wwcolor("seldates", Color.LightSteelBlue.ToArgb()),
                new wwcolor("dialogback", Color.WhiteSmoke.ToArgb()),
                new wwcolor("dialogtext", Color.Black.ToArgb()) };
            listColors = Copy(schemes[defscheme]);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int i = line.LastIndexOf('|');
                    if (i < 0) continue;
                    // Colours the file lacks keep their default.
                    List<wwcolor> sch = Copy(schemes[defscheme]);
                    foreach (string kv in line.Substring(i + 1).Split(';'))
                    {
                        string[] p = kv.Split('=');
                        wwcolor c = sch.Find(x => x.name == p[0]);
                        if (c != null && p.Length == 2) c.argb = int.Parse(p[1]);
                    }
                    if (line.Substring(0, i) == "*") listColors = sch;
                    else schemes[line.Substring(0, i)] = sch;
                }
            }
        }

        public static List<wwcolor> Copy(List<wwcolor> list)
        {
            return list.Select(c => new wwcolor(c.name, c.argb)).ToList();
        }

        public void Save()
        {
            Directory.CreateDirectory(calendars.datapath);
            List<string> lines = new List<string> { "*|" + string.Join(";", listColors.Select(c => c.name + "=" + c.argb)) };
            foreach (KeyValuePair<string, List<wwcolor>> s in schemes)
                lines.Add(s.Key + "|" + string.Join(";", s.Value.Select(c => c.name + "=" + c.argb)));
            File.WriteAllLines(file, lines);
        }

        public Color GetCol(string name)
        {
            return Color.FromArgb(listColors.Find(c => c.name == name).argb);
        }

        /// <summary>A new opaque colour, of medium brightness so that text stays readable on it.</summary>
        public Color GenColor()
        {
            return Color.FromArgb(255, rnd.Next(40, 216), rnd.Next(40, 216), rnd.Next(40, 216));
        }
    }
}
