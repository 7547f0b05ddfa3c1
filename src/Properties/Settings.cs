/*
 * Declares the user-scoped settings as typed properties over the string-keyed store of
 * ApplicationSettingsBase. Each getter casts the stored object, and each setter writes it back
 * under the same key. Until a value is set, a property returns its DefaultSettingValue text
 * converted to the property's type. Changes stay in memory until Save is called on the instance.
 */
namespace WorkWeek.Properties
{
    /// <summary>
    /// User settings, kept between runs by the settings provider of the framework.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance so that reads and writes through it are
        /// locked across threads, and every caller reaches that instance through Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each indexer key must match its property name exactly, or reading or writing the
        /// property throws.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int sortmode
        {
            // Starts at 1; what each number means is decided by the code that reads it.
            get { return ((int)(this["sortmode"])); }
            set { this["sortmode"] = value; }
        }

        /// <summary>Folder for new calendars, ending in a separator; empty until the first start.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string calpath
        {
            get { return ((string)(this["calpath"])); }
            set { this["calpath"] = value; }
        }

        /// <summary>
        /// The three print flags each start as True until the user clears them.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool printevents
        {
            get { return ((bool)(this["printevents"])); }
            set { this["printevents"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool printtodos
        {
            get { return ((bool)(this["printtodos"])); }
            set { this["printtodos"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool printlegend
        {
            get { return ((bool)(this["printlegend"])); }
            set { this["printlegend"] = value; }
        }

        /// <summary>
        /// Fonts are stored as text and converted by the Font type converter, so a default string
        /// follows its format: family, size with unit, then an optional style.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 12pt, style=Bold")]
        public global::System.Drawing.Font printheadfnt
        {
            get { return ((global::System.Drawing.Font)(this["printheadfnt"])); }
            set { this["printheadfnt"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 9pt")]
        public global::System.Drawing.Font printitemfnt
        {
            get { return ((global::System.Drawing.Font)(this["printitemfnt"])); }
            set { this["printitemfnt"] = value; }
        }
    }
}
