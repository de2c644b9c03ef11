/*
 * Gives the shell namespace its own EventTopicNames and CommandNames types, each deriving from the
 * interface-layer class of the same name and adding only a parameterless constructor that calls
 * the base one.
 */
namespace UltraMediaPlayer.Infrastructure.Shell.Constants
{
    using UltraMediaPlayer.Infrastructure.Interface.Constants;

    public class EventTopicNames : UltraMediaPlayer.Infrastructure.Interface.Constants.EventTopicNames
    {
        public EventTopicNames() : base(){}
    }

    public class CommandNames : UltraMediaPlayer.Infrastructure.Interface.Constants.CommandNames
    {
        public CommandNames() : base() { }
    }
}
