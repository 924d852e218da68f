/*
 * Keeps the main window's state, location and size as user-scoped settings that persist between
 * runs, read and written through one shared, synchronized Default instance.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace Dashboard.Properties
{
    /// <summary>
    /// The main window's state, place and size, kept per user between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that calls from several threads are serialized.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Normal")]
        public FormWindowState F1State
        {
            get { return (FormWindowState)this["F1State"]; }
            set { this["F1State"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        public Point F1Location
        {
            // Until a value is saved, the default string, such as "0, 0", is converted to the
            // property's type.
            get { return (Point)this["F1Location"]; }
            set { this["F1Location"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1280, 800")]
        public Size F1Size
        {
            get { return (Size)this["F1Size"]; }
            set { this["F1Size"] = value; }
        }
    }
}
