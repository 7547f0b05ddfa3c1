using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WorkWeek;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkWeek.Tests
{
    /// <summary>
    /// Each test starts the program's singletons afresh over a data folder of its own, and drives
    /// the windows as a user would: menus, clicks and keys, with modal dialogs answered from a timer.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "wwtest-" + Guid.NewGuid().ToString("N"));
        protected frm_workweek main;
        static Exception failure;

        static UiTest()
        {
            // An exception in an event handler would only show Mono's exception dialog: it fails the test.
            Application.ThreadException += (s, e) => failure = e.Exception;
        }

        protected UiTest()
        {
            Directory.CreateDirectory(dir);
            calendars.datapath = dir;
            Properties.Settings.Default.calpath = dir + Path.DirectorySeparatorChar;
            Properties.Settings.Default.sortmode = 1;
        }

        public void Dispose()
        {
            if (main != null) main.Dispose();
            Directory.Delete(dir, true);
            Exception f = failure;
            failure = null;
            if (f != null) throw new Exception("handler", f);
        }

        /// <summary>Writes an .ics file of the given components and returns its path.</summary>
        protected string Ics(string name, string body)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//test//EN\r\n" + body.Replace("\n", "\r\n") + "END:VCALENDAR\r\n");
            return path;
        }

        /// <summary>Writes the saved list of calendars, then opens the main window over it.</summary>
        protected frm_workweek Start(params string[] lines)
        {
            File.WriteAllLines(Path.Combine(dir, "calendars.txt"), lines);
            if (main != null) main.Dispose();
            foreach (Type t in new[] { typeof(calendars), typeof(colors) })
                t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            main = new frm_workweek();
            main.Show();
            // Lets the window paint: the lists learn where their parts are drawn.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return main;
        }

        protected T Get<T>(string field)
        {
            return (T)main.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(main);
        }

        /// <summary>Calls a protected or private method, as a mouse or key event would.</summary>
        protected static object Call(object o, string method, params object[] args)
        {
            Type t = o.GetType();
            while (t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null) t = t.BaseType;
            return t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(o, args);
        }

        protected static void Click(Control c, int x, int y, int clicks = 1)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0);
            Call(c, clicks == 2 ? "OnMouseDoubleClick" : "OnMouseDown", e);
        }

        protected static void Key(Control c, Keys k)
        {
            Call(c, "OnKeyDown", new KeyEventArgs(k));
        }

        /// <summary>Opens the control's context menu and clicks the entry of that string table key.</summary>
        protected static void Menu(Control c, params string[] keys)
        {
            ContextMenuStrip m = c.ContextMenuStrip;
            m.Show(c, 5, 5);
            ToolStripItemCollection items = m.Items;
            ToolStripMenuItem item = null;
            foreach (string k in keys)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == lang.Instance.GetStr(k));
                items = item.DropDownItems;
            }
            m.Close();
            item.PerformClick();
        }

        /// <summary>Answers the next visible form that matches, once it shows, with the given action.</summary>
        protected static void OnForm(Func<Form, bool> match, Action<Form> answer)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null) return;
                t.Stop();
                t.Dispose();
                answer(f);
            };
            t.Start();
        }

        /// <summary>Answers the next modal form of type T, once it shows, with the given action.</summary>
        protected static void OnDialog<T>(Action<T> answer) where T : Form
        {
            OnForm(x => x is T, f => answer((T)f));
        }

        /// <summary>Closes the next modal form of type T with the result given.</summary>
        protected static void Answer<T>(DialogResult result, Action<T> fill = null) where T : Form
        {
            OnDialog<T>(f =>
            {
                if (fill != null) fill(f);
                wwdialog.BaseForm b = f as wwdialog.BaseForm;
                if (b == null) f.DialogResult = result;
                else (result == DialogResult.OK ? b.btn_ok : b.btn_cancel).PerformClick();
            });
        }

        /// <summary>Answers the next message box.</summary>
        protected static void AnswerBox(DialogResult result)
        {
            OnForm(x => x.GetType().Name.Contains("MessageBox"), f => f.DialogResult = result);
        }
    }
}
