using System.IO;

namespace UltraMediaPlayer.Infrastructure.Interface.EventArguments
{
    /// <summary>
    /// The media now playing and its index in the media collection.
    /// </summary>
    public class CurrentMediaEventArgs
    {
        private int _index;
        private FileInfo _mediaFile;

        public CurrentMediaEventArgs(int index, FileInfo mediaFile)
        {
            _index = index;
            _mediaFile = mediaFile;
        }

        public int Index
        {
            get { return _index; }
        }

        public FileInfo MediaFile
        {
            get { return _mediaFile; }
        }
    }
}
