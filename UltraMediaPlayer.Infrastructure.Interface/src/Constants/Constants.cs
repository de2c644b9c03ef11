namespace UltraMediaPlayer.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Base classes of the modules' constants classes; the names themselves are written where
    /// they are used.
    /// </summary>
    public class CommandNames
    {
    }

    public class EventTopicNames
    {
    }

    public class UIExtensionSiteNames
    {
    }

    public class WorkspaceNames
    {
    }
}
