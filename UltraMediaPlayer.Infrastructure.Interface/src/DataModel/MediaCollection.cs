using System.Collections.Generic;
using System.IO;

namespace UltraMediaPlayer.Infrastructure.Interface.DataModel
{
    /// <summary>
    /// The media files of the library, in the order they were found.
    /// </summary>
    public class MediaCollection : List<FileInfo>
    {
    }
}
