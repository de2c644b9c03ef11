using System;
using System.Configuration;
using System.Windows.Forms;

namespace UltraMediaPlayer.Infrastructure.Interface.Configuration.Helpers
{
    /// <summary>
    /// Adds folders to the media library's MainFolders.
    /// </summary>
    public class MediaFolderHelper
    {
        /// <summary>
        /// Lets the user pick a folder, starting at the last one used, and adds it.
        /// </summary>
        public static bool ChooseMediaFolder()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = UserConfig.Default.LastActiveFolder;

                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;

                return AddMediaFolder(dialog.SelectedPath);
            }
        }

        /// <summary>
        /// Appends the folder to MainFolders unless it is there already, remembers it as the last
        /// active folder and saves. Says whether it was appended.
        /// </summary>
        public static bool AddMediaFolder(string path)
        {
            string folders = UserConfig.Default.MainFolders;
            bool added = Array.IndexOf(folders.Split(';'), path) < 0;

            if (added)
                UserConfig.Default.MainFolders = folders.Length == 0 ? path : folders + ";" + path;

            UserConfig.Default.LastActiveFolder = path;

            // Mono saves a setting still at its default as empty, so each one is set first.
            foreach (SettingsProperty property in UserConfig.Default.Properties)
                UserConfig.Default[property.Name] = UserConfig.Default[property.Name];
            UserConfig.Default.Save();

            return added;
        }
    }
}
