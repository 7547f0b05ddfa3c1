using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DDay.iCal;
using DDay.iCal.Components;

namespace WorkWeek
{
    /// <summary>
    /// The list of calendars and the current selection. The list (each calendar's name, path,
    /// colour, shown and holiday flags, and its categories) is kept in calendars.txt in the data
    /// folder, one tab-separated line a calendar or category.
    /// </summary>
    public class calendars
    {
        private static calendars instance;

        public static string datapath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WorkWeek");

        public List<wwcal> listCalendars = new List<wwcal>();
        public wwcal SCAL;
        public wwcat SCAT;

        public static calendars Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new calendars();
                    instance.Load();
                }
                return instance;
            }
        }

        private static string file
        {
            get { return Path.Combine(datapath, "calendars.txt"); }
        }

        private void Load()
        {
            if (!File.Exists(file)) return;
            wwcal cal = null;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('\t');
                if (f[0] == "cal" && f.Length == 6)
                {
                    cal = new wwcal();
                    cal.name = f[1];
                    cal.path = f[2];
                    cal.argb = int.Parse(f[3]);
                    cal.show = bool.Parse(f[4]);
                    cal.holiday = bool.Parse(f[5]);
                    cal.cals = this;
                    cal.cats = new wwcats(cal);
                    listCalendars.Add(cal);
                }
                if (f[0] == "cat" && f.Length == 4 && cal != null)
                {
                    wwcat cat = new wwcat(f[1], Color.FromArgb(int.Parse(f[2])), bool.Parse(f[3]));
                    cat.parent = cal;
                    cal.cats.listCategories.Add(cat);
                }
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(datapath);
            List<string> lines = new List<string>();
            foreach (wwcal c in listCalendars)
            {
                lines.Add(string.Join("\t", "cal", c.name, c.path, c.argb, c.show, c.holiday));
                if (c.cats != null)
                    foreach (wwcat t in c.cats.listCategories)
                        lines.Add(string.Join("\t", "cat", t.name, t.argb, t.show));
            }
            File.WriteAllLines(file, lines);
        }

        /// <summary>
        /// The dates in [from, from + days) on which an event of a shown holiday calendar occurs;
        /// an event that lasts several days marks each of them.
        /// </summary>
        public ArrayList EVAL_HOLIDAYS(DateTime from, int days)
        {
            ArrayList res = new ArrayList();
            DateTime to = from.AddDays(days);
            foreach (wwcal c in listCalendars)
            {
                if (!c.holiday || !c.show || c.cal == null) continue;
                foreach (Event e in c.cal.Events)
                {
                    foreach (DateTime occ in e.GetOccurrences(from, to))
                    {
                        DateTime end = occ + (e.End.Local - e.DTStart.Local);
                        for (DateTime d = occ.Date; d < to && (d == occ.Date || d < end); d = d.AddDays(1))
                            if (d >= from && !res.Contains(d)) res.Add(d);
                    }
                }
            }
            return res;
        }
    }

    /// <summary>
    /// One calendar of the list and its .ics file, or remote URI, loaded into cal.
    /// </summary>
    public class wwcal
    {
        public string name = "";
        public string path = "";
        public int argb;
        public calendars cals;
        public bool show = true;
        public bool holiday;
        public wwcats cats;
        public iCalendar cal;
        public bool available;
        public bool serializable;
        public bool loading;

        /// <summary>
        /// Loads a local file, or else an absolute URI (http, https, webcal), which cannot be
        /// written back.
        /// </summary>
        public void Load()
        {
            loading = true;
            if (cats == null) cats = new wwcats(this);
            Uri uri;
            try
            {
                if (File.Exists(path))
                {
                    cal = iCalendar.LoadFromFile(path);
                    serializable = (File.GetAttributes(path) & FileAttributes.ReadOnly) == 0;
                }
                else if (Uri.TryCreate(path, UriKind.Absolute, out uri) && !uri.IsFile)
                {
                    cal = iCalendar.LoadFromUri(uri);
                    serializable = false;
                }
                else throw new FileNotFoundException(path);
                available = true;
                foreach (UniqueComponent i in items)
                    if (i.Category != null) cats.Find(i.Category);
            }
            catch
            {
                cal = null;
                available = false;
                serializable = false;
            }
            loading = false;
        }

        /// <summary>The to-dos and events of the loaded calendar.</summary>
        public IEnumerable<UniqueComponent> items
        {
            get { return cal == null ? new UniqueComponent[0] : cal.Todos.Cast<UniqueComponent>().Concat(cal.Events); }
        }

        /// <summary>
        /// Opens the calendar dialog; on OK takes back its fields and keeps the list. A calendar
        /// not listed yet is added: a new one with an empty calendar, an existing one loaded from
        /// its path. A changed name goes into X-WR-CALNAME of a calendar that can be written, as the
        /// dialog reads it, and only then is the file written.
        /// </summary>
        public bool Edit(bool newcal)
        {
            frm_catcalWIZ f = new frm_catcalWIZ(this, newcal);
            f.ch_holid.Checked = holiday;
            if (f.ShowDialog() != DialogResult.OK) return false;
            bool moved = path != f.tb_path.Text;
            name = f.tb_name.Text;
            path = f.tb_path.Text;
            argb = f.ARGB;
            holiday = f.ch_holid.Checked;
            bool listed = cals.listCalendars.Contains(this);
            if (newcal)
            {
                cal = new iCalendar();
                cats = new wwcats(this);
                available = true;
                serializable = true;
            }
            else if (moved || !listed) Load();
            if (serializable)
            {
                Property p = cal.Properties["X-WR-CALNAME"];
                if (p == null) cal.Properties.Add(p = new Property { Name = "X-WR-CALNAME" });
                if (p.Value != name) { p.Value = name; Serialize(); }
            }
            if (!listed) cals.listCalendars.Add(this);
            cals.Save();
            return true;
        }

        public void Serialize()
        {
            if (cal != null && serializable) cal.Save(path);
        }

        /// <summary>
        /// Removes the calendar from the list, selecting the first one left when it was selected;
        /// with true its file is deleted too.
        /// </summary>
        public void Delete(bool withFile)
        {
            cals.listCalendars.Remove(this);
            if (cals.SCAL == this) cals.SCAL = cals.listCalendars.FirstOrDefault();
            if (withFile && File.Exists(path)) File.Delete(path);
            cals.Save();
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// The categories of a calendar.
    /// </summary>
    public class wwcats
    {
        private wwcal owner;
        public List<wwcat> listCategories = new List<wwcat>();

        public wwcats(wwcal owner)
        {
            this.owner = owner;
        }

        /// <summary>The category of that name; one that is not listed yet is added, with a new colour.</summary>
        public wwcat Find(string name)
        {
            wwcat cat = listCategories.Find(c => c.name == name);
            if (cat == null)
            {
                cat = new wwcat(name, colors.Instance.GenColor(), true);
                cat.parent = owner;
                listCategories.Add(cat);
            }
            return cat;
        }
    }

    /// <summary>
    /// A category of a calendar: the items whose CATEGORIES name it.
    /// </summary>
    public class wwcat
    {
        public string name;
        public int argb;
        public bool show;
        public wwcal parent;

        public wwcat(string name, Color color, bool show)
        {
            this.name = name;
            this.argb = color.ToArgb();
            this.show = show;
        }

        private IEnumerable<UniqueComponent> items
        {
            get
            {
                return parent.items.Where(i => i.Category == name).ToList();
            }
        }

        /// <summary>
        /// Opens the category dialog; on OK a new category joins its calendar, and a renamed one is
        /// renamed on the calendar's items too.
        /// </summary>
        public bool Edit()
        {
            frm_catcalWIZ f = new frm_catcalWIZ(this);
            if (f.ShowDialog() != DialogResult.OK) return false;
            foreach (UniqueComponent i in items) i.Category = f.tb_name.Text;
            bool renamed = name != f.tb_name.Text;
            name = f.tb_name.Text;
            argb = f.ARGB;
            if (!parent.cats.listCategories.Contains(this)) parent.cats.listCategories.Add(this);
            else if (renamed) parent.Serialize();
            parent.cals.Save();
            return true;
        }

        /// <summary>Removes the category; with true its items go too, else they keep no category.</summary>
        public void Delete(bool withItems)
        {
            foreach (UniqueComponent i in items)
            {
                if (withItems) parent.cal.Remove(i);
                else i.Category = null;
            }
            parent.cats.listCategories.Remove(this);
            parent.Serialize();
            parent.cals.Save();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
