/*
 * Re-exposes the infrastructure's workspace, command, UI extension site and event topic name
 * classes under the Core namespace, adding no members of their own.
 */
using UltraMediaPlayer.Infrastructure.Interface.Constants;

namespace UltraMediaPlayer.Core.Constants
{
    public class WorkspaceNames : Infrastructure.Interface.Constants.WorkspaceNames
    {

    }

    public class CommandNames : Infrastructure.Interface.Constants.CommandNames
    {

    }

    public class UIExtensionSiteNames : Infrastructure.Interface.Constants.UIExtensionSiteNames
    {

    }

    public class EventTopicNames : Infrastructure.Interface.Constants.EventTopicNames
    {
    }

}
