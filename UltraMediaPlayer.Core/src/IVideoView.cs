/*
 * Contract for a view that receives a media collection to display.
 */
using UltraMediaPlayer.Infrastructure.Interface.DataModel;

namespace UltraMediaPlayer.Core
{
    public interface IVideoView
    {
        void LoadMediaCollection(MediaCollection theMedia);
    }
}
