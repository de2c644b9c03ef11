using Microsoft.Practices.CompositeUI.EventBroker; 

namespace UltraMediaPlayer.Playlist.Constants
{
    /// <summary>
    /// Contains EventTopicNames for Playlist Module
    /// </summary>
    public class EventTopicNames : UltraMediaPlayer.Infrastructure.Interface.Constants.EventTopicNames
    {
    }
}
