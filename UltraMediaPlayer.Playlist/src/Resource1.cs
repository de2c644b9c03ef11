/*
 * Gives the playlist module's embedded Resource1 images. The ResourceManager is created on first
 * use and reused after that, and DEFAULT returns the object stored under that name, cast to
 * Bitmap.
 */
namespace UltraMediaPlayer.Playlist
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of Resource1.resx.
    /// </summary>
    internal class Resource1
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("UltraMediaPlayer.Playlist.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap DEFAULT
        {
            get
            {
                return ((Bitmap)(ResourceManager.GetObject("DEFAULT")));
            }
        }
    }
}
