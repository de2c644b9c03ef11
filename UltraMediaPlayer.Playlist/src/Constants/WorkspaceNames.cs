using Microsoft.Practices.CompositeUI.UIElements;

namespace UltraMediaPlayer.Playlist.Constants
{
    /// <summary>
    /// Contains WorkspaceNames for Playlist Module
    /// </summary>
    public class WorkspaceNames : UltraMediaPlayer.Infrastructure.Interface.Constants.WorkspaceNames
    {
    }
}
