using Microsoft.Practices.CompositeUI.UIElements;

namespace UltraMediaPlayer.Playlist.Constants
{
    /// <summary>
    /// Contains UIExtensionSiteNames for Playlist Module
    /// </summary>
    public class UIExtensionSiteNames : UltraMediaPlayer.Infrastructure.Interface.Constants.UIExtensionSiteNames
    {
    }
}
