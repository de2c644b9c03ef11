/*
 * Inherits the shared command-name constants unchanged and adds no members.
 */
using UltraMediaPlayer.Infrastructure.Interface.Constants;

namespace UltraMediaPlayer.Playlist.Constants
{
	public class CommandNames : UltraMediaPlayer.Infrastructure.Interface.Constants.CommandNames
	{
		public CommandNames()
		{

		}
	}
}
