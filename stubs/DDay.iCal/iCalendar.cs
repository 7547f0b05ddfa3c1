// Replacement for DDay.iCal (not served by any registry here), written from WorkWeek's calls:
// reads and writes RFC 5545 text and keeps every property and component it does not model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;

namespace DDay.iCal
{
    /// <summary>One content line: name, parameters and the value as written (TEXT still escaped).</summary>
    public class Property
    {
        public string Name;
        public List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        public string Value;

        public string Param(string name)
        {
            foreach (KeyValuePair<string, string> p in Parameters)
                if (string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)) return p.Value;
            return null;
        }
    }

    /// <summary>The properties of a component, looked up by name.</summary>
    public class PropertyList : List<Property>
    {
        public Property this[string name]
        {
            get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    /// <summary>
    /// A component with its properties and sub-components in file order; the typed classes read and
    /// write their values through these lists, so whatever they do not model is written back as read.
    /// </summary>
    public class ComponentBase
    {
        public string Name;
        public PropertyList Properties = new PropertyList();
        public List<ComponentBase> Components = new List<ComponentBase>();

        public ComponentBase(string name) { Name = name; }

        protected string Raw(string name)
        {
            Property p = Properties[name];
            return p == null ? null : p.Value;
        }

        protected void SetRaw(string name, string value, params KeyValuePair<string, string>[] parameters)
        {
            // A new value takes the place of the old one, so a file keeps its order.
            int at = Properties.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            Properties.RemoveAll(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (value != null)
            {
                Property p = new Property { Name = name, Value = value };
                p.Parameters.AddRange(parameters);
                Properties.Insert(at < 0 ? Properties.Count : at, p);
            }
        }

        protected string GetText(string name)
        {
            string v = Raw(name);
            return v == null ? null : Text.Unescape(v);
        }

        protected void SetText(string name, string value)
        {
            SetRaw(name, value == null ? null : Text.Escape(value));
        }

        protected iCalDateTime GetDate(string name)
        {
            Property p = Properties[name];
            return p == null ? null : iCalDateTime.Parse(p.Value);
        }

        protected void SetDate(string name, iCalDateTime value)
        {
            if (value == null) SetRaw(name, null);
            else if (value.HasTime) SetRaw(name, value.ToString());
            else SetRaw(name, value.ToString(), new KeyValuePair<string, string>("VALUE", "DATE"));
        }

        public Cal_Address[] Attendee
        {
            get
            {
                Cal_Address[] a = Properties.Where(p => string.Equals(p.Name, "ATTENDEE", StringComparison.OrdinalIgnoreCase))
                                            .Select(p => new Cal_Address(p.Value)).ToArray();
                return a.Length == 0 ? null : a;
            }
            set
            {
                SetRaw("ATTENDEE", null);
                if (value != null)
                    foreach (Cal_Address c in value) Properties.Add(new Property { Name = "ATTENDEE", Value = c.Value });
            }
        }

        /// <summary>Writes typed values kept outside the property list back into it.</summary>
        protected virtual void Flush() { }

        /// <summary>
        /// A deep copy of this component, added to the given calendar.
        /// </summary>
        public ComponentBase Copy(iCalendar cal)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            ComponentBase copy = iCalendar.Parse(sb.ToString());
            cal.Components.Add(copy);
            return copy;
        }

        internal void Write(StringBuilder sb)
        {
            Flush();
            Fold(sb, "BEGIN:" + Name);
            foreach (Property p in Properties)
            {
                StringBuilder line = new StringBuilder(p.Name);
                foreach (KeyValuePair<string, string> par in p.Parameters)
                {
                    line.Append(';').Append(par.Key).Append('=');
                    // Each value of a list was kept with its own quotes, so only bare values that
                    // hold a delimiter need them here.
                    bool quote = par.Value.IndexOfAny(new[] { ':', ';', ',' }) >= 0 && !par.Value.StartsWith("\"");
                    line.Append(quote ? "\"" + par.Value + "\"" : par.Value);
                }
                line.Append(':').Append(p.Value);
                Fold(sb, line.ToString());
            }
            foreach (ComponentBase c in Components) c.Write(sb);
            Fold(sb, "END:" + Name);
        }

        /// <summary>Folds a content line at 75 octets, never inside a UTF-8 sequence.</summary>
        static void Fold(StringBuilder sb, string line)
        {
            int octets = 0;
            for (int i = 0; i < line.Length; i++)
            {
                int n = Encoding.UTF8.GetByteCount(line.Substring(i, char.IsHighSurrogate(line[i]) && i + 1 < line.Length ? 2 : 1));
                if (octets + n > 75)
                {
                    sb.Append("\r\n ");
                    octets = 1;
                }
                sb.Append(line[i]);
                if (n == 4) sb.Append(line[++i]);
                octets += n;
            }
            sb.Append("\r\n");
        }
    }

    /// <summary>A VCALENDAR object.</summary>
    public class iCalendar : ComponentBase
    {
        public iCalendar() : base("VCALENDAR")
        {
            SetRaw("PRODID", "-//WorkWeek//WorkWeek//EN");
            SetRaw("VERSION", "2.0");
        }

        public IEnumerable<Todo> Todos { get { return Components.OfType<Todo>(); } }

        public IEnumerable<Event> Events { get { return Components.OfType<Event>(); } }

        /// <summary>Creates a component with a new UID and adds it to this calendar.</summary>
        public T Create<T>() where T : UniqueComponent, new()
        {
            T c = new T();
            c.UID = UniqueComponent.NewUID();
            Components.Add(c);
            return c;
        }

        public void Remove(ComponentBase component)
        {
            Components.Remove(component);
        }

        public static iCalendar LoadFromFile(string path)
        {
            return (iCalendar)Parse(File.ReadAllText(path));
        }

        /// <summary>Loads from a file URI, or downloads from http(s) and webcal (read as http).</summary>
        public static iCalendar LoadFromUri(Uri uri)
        {
            if (uri.IsFile) return LoadFromFile(uri.LocalPath);
            UriBuilder ub = new UriBuilder(uri);
            if (ub.Scheme == "webcal") ub.Scheme = "http";
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                return (iCalendar)Parse(wc.DownloadString(ub.Uri));
            }
        }

        public void Save(string path)
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Parses the first component in the text (unfolding its lines first).</summary>
        internal static ComponentBase Parse(string text)
        {
            List<string> lines = new List<string>();
            foreach (string l in text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                if ((l.StartsWith(" ") || l.StartsWith("\t")) && lines.Count > 0) lines[lines.Count - 1] += l.Substring(1);
                else if (l.Length > 0) lines.Add(l);
            }

            Stack<ComponentBase> open = new Stack<ComponentBase>();
            foreach (string line in lines)
            {
                Property p = ParseLine(line);
                if (p.Name == "BEGIN")
                {
                    ComponentBase c = New(p.Value.ToUpperInvariant());
                    if (open.Count > 0) open.Peek().Components.Add(c);
                    open.Push(c);
                }
                else if (p.Name == "END")
                {
                    ComponentBase c = open.Pop();
                    if (open.Count == 0) return c;
                }
                else if (open.Count > 0) open.Peek().Properties.Add(p);
            }
            throw new FormatException("No complete iCalendar component");
        }

        static ComponentBase New(string name)
        {
            switch (name)
            {
                case "VCALENDAR": iCalendar cal = new iCalendar(); cal.Properties.Clear(); return cal;
                case "VEVENT": return new Event();
                case "VTODO": return new Todo();
                case "VALARM": return new Alarm();
                default: return new ComponentBase(name);
            }
        }

        /// <summary>name *(";" param) ":" value, with parameter values possibly quoted.</summary>
        static Property ParseLine(string line)
        {
            Property p = new Property();
            int i = 0;
            while (i < line.Length && line[i] != ';' && line[i] != ':') i++;
            p.Name = line.Substring(0, i).ToUpperInvariant();
            while (i < line.Length && line[i] == ';')
            {
                int eq = line.IndexOf('=', i);
                if (eq < 0) break;
                string key = line.Substring(i + 1, eq - i - 1).ToUpperInvariant();
                int j = eq + 1;
                bool quoted = false;
                while (j < line.Length && (quoted || (line[j] != ';' && line[j] != ':')))
                {
                    if (line[j] == '"') quoted = !quoted;
                    j++;
                }
                string val = line.Substring(eq + 1, j - eq - 1);
                if (val.Length > 1 && val.StartsWith("\"") && val.EndsWith("\"") && val.IndexOf('"', 1) == val.Length - 1)
                    val = val.Substring(1, val.Length - 2);
                p.Parameters.Add(new KeyValuePair<string, string>(key, val));
                i = j;
            }
            p.Value = i < line.Length ? line.Substring(i + 1) : "";
            return p;
        }
    }
}
