using System;
using System.Collections.Generic;
using System.IO;
using UltraMediaPlayer.Infrastructure.Interface.Configuration;
using UltraMediaPlayer.Infrastructure.Interface.DataModel;

namespace UltraMediaPlayer.Infrastructure.Interface.Services
{
    /// <summary>
    /// Finds the media files of the configured folders.
    /// </summary>
    public class MediaLibraryService
    {
        /// <summary>
        /// The files under each folder of MainFolders (subfolders included, missing folders
        /// skipped) that match a pattern of FileExtensions, each file once.
        /// </summary>
        public static MediaCollection LoadMedia()
        {
            MediaCollection media = new MediaCollection();
            List<string> found = new List<string>();
            char[] separator = new char[] { ';' };

            foreach (string folder in UserConfig.Default.MainFolders.Split(separator, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!Directory.Exists(folder))
                    continue;

                foreach (string pattern in UserConfig.Default.FileExtensions.Split(separator, StringSplitOptions.RemoveEmptyEntries))
                {
                    foreach (string file in Directory.GetFiles(folder, pattern, SearchOption.AllDirectories))
                    {
                        if (!found.Contains(file))
                        {
                            found.Add(file);
                            media.Add(new FileInfo(file));
                        }
                    }
                }
            }

            return media;
        }
    }
}
