/*
 * Supplies the program's images through static properties. Each Bitmap property builds a new 16x16
 * bitmap through Blank, and each Icon property builds a new Icon from the assembly's embedded
 * blank.ico stream through BlankIcon.
 */
using System.Drawing;

namespace WorkWeek.Properties
{
    /// <summary>
    /// The program's art. Its pictures are missing: every bitmap is a blank 16x16 placeholder and
    /// every icon the blank icon embedded as blank.ico.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// A new bitmap on every read, so each caller gets its own object and no two callers share
        /// one image.
        /// </summary>
        static Bitmap Blank { get { return new Bitmap(16, 16); } }

        /// <summary>
        /// The stream is looked up on every read under the exact name blank.ico, which must match
        /// the embedded resource's logical name.
        /// </summary>
        static Icon BlankIcon { get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("blank.ico")); } }

        /// <summary>
        /// Callers use these property names as keys; _lock and _goto carry an underscore because
        /// lock and goto are C# keywords.
        /// </summary>
        internal static Bitmap cal_new { get { return Blank; } }
        internal static Bitmap cal_add { get { return Blank; } }
        internal static Bitmap cal_edit { get { return Blank; } }
        internal static Bitmap cal_del { get { return Blank; } }
        internal static Bitmap cat_add { get { return Blank; } }
        internal static Bitmap cat_edit { get { return Blank; } }
        internal static Bitmap cat_del { get { return Blank; } }
        internal static Bitmap refresh { get { return Blank; } }
        internal static Bitmap _lock { get { return Blank; } }
        internal static Bitmap notfound { get { return Blank; } }
        internal static Bitmap todo_add { get { return Blank; } }
        internal static Bitmap todo_edit { get { return Blank; } }
        internal static Bitmap todo_dupl { get { return Blank; } }
        internal static Bitmap todo_del { get { return Blank; } }
        internal static Bitmap sort { get { return Blank; } }
        internal static Bitmap sort_title { get { return Blank; } }
        internal static Bitmap sort_cal { get { return Blank; } }
        internal static Bitmap sort_prior { get { return Blank; } }
        internal static Bitmap sort_due { get { return Blank; } }
        internal static Bitmap _goto { get { return Blank; } }
        internal static Bitmap edit { get { return Blank; } }
        internal static Bitmap delete { get { return Blank; } }
        /// <summary>
        /// The _ico properties are Icons for form title bars; frm_colors sets its Icon from
        /// options_ico.
        /// </summary>
        internal static Icon options_ico { get { return BlankIcon; } }
        internal static Icon cal_edit_ico { get { return BlankIcon; } }
        internal static Icon cat_edit_ico { get { return BlankIcon; } }
        internal static Icon print_ico { get { return BlankIcon; } }
    }
}
