/*
 * Two xUnit tests check the media player wiring against the stub player. The first writes two
 * short ffmpeg videos into a temporary folder, registers that folder as the only media folder and
 * starts the whole shell. It then checks that the playlist holds both files, asks the playlist
 * presenter for item 1, and checks the current media, the play state, the status bar text and the
 * list selection. The second test drives MediaHelper's static methods on a bare player, checking
 * pause before play, duplicate URLs, pause as a toggle, position limits, stop and CD drives.
 */
using System.IO;
using System.Linq;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using UltraMediaPlayer.Core;
using UltraMediaPlayer.Infrastructure.Interface.Configuration.Helpers;
using UltraMediaPlayer.Playlist;
using WMPLib;
using Xunit;

namespace UltraMediaPlayer.Tests
{
    public class CoreTests
    {
        [Fact]
        public void CoreModule_LoadsTheConfiguredMedia_AndPlaysWhatThePlaylistRequests()
        {
            using (MediaFolder media = new MediaFolder())
            {
                string[] files = { media.Media("a.avi", "avi", 2), media.Media("b.avi", "avi", 3) };
                MediaFolderHelper.AddMediaFolder(media.Folder);

                using (StartedShell app = new StartedShell())
                {
                    AxWMPLib.AxWindowsMediaPlayer player = MediaHelper.GetPlayer();
                    string[] playlist = Enumerable.Range(0, player.currentPlaylist.count).Select(i => player.currentPlaylist[i].sourceURL).ToArray();
                    // Both sides are compared sorted, because the load order is not part of the
                    // check. playlist[1] below therefore follows the player's own order, which may
                    // differ from files[1].
                    Assert.Equal(files, playlist.OrderBy(f => f));

                    app.Get<PlaylistViewPresenter>().RequestMedia(1);

                    Assert.Equal(playlist[1], player.currentMedia.sourceURL);
                    Assert.Equal(WMPPlayState.wmppsPlaying, player.playState);
                    // The "Main" panel of the status bar shows the file name of the media now
                    // playing.
                    Assert.Equal(Path.GetFileName(playlist[1]), Controls.Find<UltraStatusBar>(app.Shell).Panels["Main"].Text);
                    UltraListView list = Controls.Find<UltraListView>(app.Get<PlaylistView>());
                    Assert.Equal(1, list.SelectedItems[0].Index);
                }
            }
        }

        [Fact]
        public void MediaHelper_KeepsItsRulesForPauseStatePositionIndexAndDrives()
        {
            using (MediaFolder media = new MediaFolder())
            {
                string clip = media.Media("clip.avi", "avi", 3);
                AxWMPLib.AxWindowsMediaPlayer player = new AxWMPLib.AxWindowsMediaPlayer();
                // A player with no shell around it, handed to MediaHelper so that the static
                // helpers below act on it.
                MediaHelper.SetPlayer(ref player);
                MediaHelper.MediaPlayerPlaylistAppend(clip);
                // Ten zero bytes that only fill index 1, so that indexes 0 and 2 hold the same
                // URL.
                MediaHelper.MediaPlayerPlaylistAppend(media.File("other.mp3", 10));
                MediaHelper.MediaPlayerPlaylistAppend(clip);

                MediaHelper.MediaPlayerPause();
                // Nothing has played yet, so the state is reported as an empty string.
                Assert.Equal("", MediaHelper.MediaPlayerGetCurrentState());

                // The same file twice: the playing index is the first with its URL.
                MediaHelper.IndexOfMediaToPlay = 2;
                MediaHelper.MediaPlayerPlay();
                Assert.Equal(0, MediaHelper.IndexOfPlayingMedia);
                Assert.Equal("Playing", MediaHelper.MediaPlayerGetCurrentState());
                MediaHelper.MediaPlayerPause();
                Assert.Equal("Paused", MediaHelper.MediaPlayerGetCurrentState());
                // A second pause resumes playback, so pause works as a toggle here.
                MediaHelper.MediaPlayerPause();
                Assert.Equal("Playing", MediaHelper.MediaPlayerGetCurrentState());

                double duration = MediaHelper.MediaPlayerMediaDuration();
                Assert.Equal(3, duration, 1);
                MediaHelper.MediaPlayerSetMediaPosition(1);
                // Were this value passed on, the stub would clamp it to the length. The position
                // staying at 1 shows that values past the length are dropped, while the length
                // itself is accepted below.
                MediaHelper.MediaPlayerSetMediaPosition(duration + 1);
                Assert.Equal(1, MediaHelper.MediaPlayerMediaPosition());
                MediaHelper.MediaPlayerSetMediaPosition(duration);
                Assert.Equal(duration, MediaHelper.MediaPlayerMediaPosition());

                MediaHelper.MediaPlayerStop();
                // After stop, pause changes nothing, because only a playing state can be paused.
                MediaHelper.MediaPlayerPause();
                Assert.Equal("Stopped", MediaHelper.MediaPlayerGetCurrentState());
                Assert.Empty(MediaHelper.MediaPlayerCdGetDrives());
            }
        }
    }
}
