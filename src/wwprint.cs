using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using DDay.iCal.Components;

namespace WorkWeek
{
    /// <summary>One line of the printout: its text, its font and the colour of its swatch (none when empty).</summary>
    public class wwprintline
    {
        public string text;
        public Font font;
        public Color color;
        public int indent;
    }

    /// <summary>
    /// The printout of a range of days in the print settings: the title (DocumentName) and range;
    /// the events of the shown calendars and categories day by day; the to-dos of the to-do list;
    /// the legend. What does not fit goes on the next page.
    /// </summary>
    public class wwprint : PrintDocument
    {
        private DateTime start;
        private DateTime end;
        private List<wwtodo> todos;
        private int next;

        /// <summary>The lines of the printout, laid out when printing begins.</summary>
        public List<wwprintline> lines = new List<wwprintline>();

        public wwprint(DateTime start, DateTime end, List<wwtodo> todos)
        {
            this.start = start.Date;
            this.end = end.Date;
            this.todos = todos;
        }

        private void Add(string text, Font font, Color color, int indent)
        {
            lines.Add(new wwprintline { text = text, font = font, color = color, indent = indent });
        }

        /// <summary>The calendar's or category's colour of an item, or null when its category is hidden.</summary>
        private static Color? ItemColor(wwcal cal, UniqueComponent item)
        {
            if (item.Category == null) return Color.FromArgb(cal.argb);
            wwcat cat = cal.cats.Find(item.Category);
            return cat.show ? Color.FromArgb(cat.argb) : (Color?)null;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            Properties.Settings s = Properties.Settings.Default;
            List<wwcal> shown = calendars.Instance.listCalendars.Where(c => c.show && c.cal != null).ToList();
            lines.Clear();
            next = 0;
            Add(DocumentName + "  " + start.ToShortDateString() + " - " + end.ToShortDateString(), s.printheadfnt, Color.Empty, 0);
            if (s.printevents)
            {
                for (DateTime d = start; d <= end; d = d.AddDays(1))
                {
                    Add(d.ToLongDateString(), s.printheadfnt, Color.Empty, 0);
                    var day = new List<Tuple<DateTime, string, Color>>();
                    foreach (wwcal c in shown)
                        foreach (Event ev in c.cal.Events)
                        {
                            Color? col = ItemColor(c, ev);
                            if (col == null) continue;
                            foreach (DateTime occ in ev.GetOccurrences(d, d.AddDays(1)))
                                day.Add(Tuple.Create(occ, (ev.DTStart.HasTime ? occ.ToShortTimeString() + "  " : "") + ev.Summary, col.Value));
                        }
                    foreach (var t in day.OrderBy(t => t.Item1))
                        Add(t.Item2, s.printitemfnt, t.Item3, 1);
                }
            }
            if (s.printtodos)
            {
                Add(lang.Instance.GetStr("ch_todos"), s.printheadfnt, Color.Empty, 0);
                foreach (wwtodo t in todos)
                {
                    string txt = t.Obj.Summary;
                    if (t.Obj.Due != null) txt += "  " + lang.Instance.GetStr("ch_duedate") + ": " + t.Obj.Due.Local.ToShortDateString();
                    int p = t.Obj.Priority;
                    if (p > 0 && p < 10) txt += "  " + lang.Instance.GetStr("lbl_priority") + ": " + lang.Instance.GetStr(p < 4 ? "priority_h" : p < 7 ? "priority_m" : "priority_l");
                    Add(txt, s.printitemfnt, Color.FromArgb(t.Cat != null ? t.Cat.argb : t.Cal.argb), 1);
                }
            }
            if (s.printlegend)
            {
                Add(lang.Instance.GetStr("ch_legend"), s.printheadfnt, Color.Empty, 0);
                foreach (wwcal c in shown)
                {
                    Add(c.name, s.printitemfnt, Color.FromArgb(c.argb), 1);
                    foreach (wwcat cat in c.cats.listCategories.Where(x => x.show))
                        Add(cat.name, s.printitemfnt, Color.FromArgb(cat.argb), 2);
                }
            }
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            Rectangle m = e.MarginBounds;
            float y = m.Top;
            while (next < lines.Count)
            {
                wwprintline l = lines[next];
                float h = l.font.GetHeight(e.Graphics);
                // A page takes at least one line, so a line taller than the page cannot stall.
                if (y + h > m.Bottom && y > m.Top)
                {
                    e.HasMorePages = true;
                    return;
                }
                float x = m.Left + l.indent * 20;
                if (l.color != Color.Empty)
                {
                    e.Graphics.FillRectangle(new SolidBrush(l.color), x, y + 2, h - 4, h - 4);
                    x += h;
                }
                // Text drawn as a path is placed in the page's units (hundredths of an inch), as the
                // swatches are; Mono's printer places DrawString's text in points.
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddString(l.text, l.font.FontFamily, (int)l.font.Style, l.font.SizeInPoints * 100 / 72, new PointF(x, y), StringFormat.GenericDefault);
                    e.Graphics.FillPath(Brushes.Black, path);
                }
                y += h;
                next++;
            }
            e.HasMorePages = false;
        }
    }
}
