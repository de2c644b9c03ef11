/*
 * Holds the playlist module's user-scoped settings, each with a default given as text in its
 * attribute and converted to the property's type. All callers share the one synchronized instance
 * behind Default. Each property reads or writes the base indexer under its own name and casts the
 * stored value back.
 */
namespace UltraMediaPlayer.Playlist
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;
    using System.Configuration;
    using Infragistics.Win.UltraWinListView;

    [CompilerGenerated(), GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class PlaylistSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// SettingsBase.Synchronized marks this same instance as synchronized and returns it typed
        /// as SettingsBase, so the cast back succeeds.
        /// </summary>
        private static PlaylistSettings defaultInstance = ((PlaylistSettings)(SettingsBase.Synchronized(new PlaylistSettings())));

        public static PlaylistSettings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Mono saves a setting still at its default as empty, so each one is set first.
        /// </summary>
        public override void Save()
        {
            // Assigning each value to itself marks it as set, so base.Save writes it out even
            // while it still equals its default.
            foreach (SettingsProperty property in this.Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        [UserScopedSetting(), DebuggerNonUserCode(), DefaultSettingValue("DockWorkspace")]
        public string PlaylistViewWorkspace
        {
            get
            {
                return ((string)(this["PlaylistViewWorkspace"]));
            }
            set
            {
                this["PlaylistViewWorkspace"] = value;
            }
        }

        /// <summary>
        /// The text Thumbnails is turned into the UltraListViewStyle member of that name when the
        /// default is first needed.
        /// </summary>
        [UserScopedSetting(), DebuggerNonUserCode(), DefaultSettingValue("Thumbnails")]
        public UltraListViewStyle PlaylistViewMode
        {
            get
            {
                return ((UltraListViewStyle)(this["PlaylistViewMode"]));
            }
            set
            {
                this["PlaylistViewMode"] = value;
            }
        }

        [UserScopedSetting(), DebuggerNonUserCode(), DefaultSettingValue("75")]
        public int ThumbnailWidthHeight
        {
            get
            {
                return ((int)(this["ThumbnailWidthHeight"]));
            }
            set
            {
                this["ThumbnailWidthHeight"] = value;
            }
        }

        /// <summary>
        /// The default text 10 becomes the double 10.0, so the cast in the getter finds a double.
        /// </summary>
        [UserScopedSetting(), DebuggerNonUserCode(), DefaultSettingValue("10")]
        public double SnapshotMediaPoint
        {
            get
            {
                return ((double)(this["SnapshotMediaPoint"]));
            }
            set
            {
                this["SnapshotMediaPoint"] = value;
            }
        }
    }
}
