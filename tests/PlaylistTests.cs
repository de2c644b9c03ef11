/*
 * xUnit tests start the shell over temporary media folders and drive the playlist view through its
 * controls. They cover the details columns and the file count, the view-mode menus, the single
 * List Settings window, search, and thumbnail creation. The saved view mode carries over between
 * tests (the menu test saves Tiles), so tests that read columns or views set Details first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using Microsoft.Practices.CompositeUI;
using UltraMediaPlayer.Infrastructure.Interface.Configuration;
using UltraMediaPlayer.Infrastructure.Interface.Configuration.Helpers;
using UltraMediaPlayer.Playlist;
using Xunit;

namespace UltraMediaPlayer.Tests
{
    public class PlaylistTests
    {
        /// <summary>
        /// The list view found inside the playlist smart part.
        /// </summary>
        private static UltraListView List(StartedShell app)
        {
            return Controls.Find<UltraListView>(app.Get<PlaylistView>());
        }

        [Fact]
        public void MediaReady_FillsTheDetailsAndCountsTheFiles()
        {
            PlaylistSettings.Default.PlaylistViewMode = UltraListViewStyle.Details;
            using (MediaFolder media = new MediaFolder())
            {
                // 2048000 bytes should show 2000 in the Size column, since 2048000 / 1024 = 2000,
                // so sizes are in kilobytes.
                string big = media.File("big.avi", 2048000);
                // An empty file in a subfolder gets no size value, yet it still counts toward "2
                // Media Files".
                media.File("sub/empty.mp3", 0);
                MediaFolderHelper.AddMediaFolder(media.Folder);

                using (StartedShell app = new StartedShell())
                {
                    UltraListViewItem bigItem = List(app).Items.Single(i => i.Text == "big.avi");
                    Assert.Equal(2000L, bigItem.SubItems["Size"].Value);
                    Assert.Equal(".avi", bigItem.SubItems["Type"].Value);
                    Assert.Equal(File.GetLastWriteTime(big), bigItem.SubItems["Date Modified"].Value);
                    // The Path column holds the containing folder, not the full file name.
                    Assert.Equal(media.Folder, bigItem.SubItems["Path"].Value);
                    Assert.Null(List(app).Items.Single(i => i.Text == "empty.mp3").SubItems["Size"].Value);
                    Assert.Contains(Controls.Find<UltraStatusBar>(app.Shell).Items.Cast<ToolStripItem>(), i => i.Text == "2 Media Files");
                }
            }
        }

        [Fact]
        public void ViewMenus_SwitchTheListSaveTheModeAndShowThePlaylist()
        {
            using (MediaFolder media = new MediaFolder())
            {
                media.File("song.mp3", 10);
                MediaFolderHelper.AddMediaFolder(media.Folder);

                using (StartedShell app = new StartedShell())
                {
                    UltraListView list = List(app);
                    list.ContextMenuStrip.Show(list, Point.Empty);
                    list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Tiles").PerformClick();
                    Assert.Equal(UltraListViewStyle.Tiles, list.View);
                    // Reload rereads the saved settings, so this proves the mode was saved and not
                    // only set in memory.
                    PlaylistSettings.Default.Reload();
                    Assert.Equal(UltraListViewStyle.Tiles, PlaylistSettings.Default.PlaylistViewMode);

                    list.ContextMenuStrip.Show(list, Point.Empty);
                    list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Thumbnails").PerformClick();
                    // The Thumbnails view gives each item an image.
                    Assert.NotNull(list.Items[0].Appearance.Image);

                    Control pane = app.Get<PlaylistView>().Parent;
                    pane.Hide();
                    // With the pane hidden, View > Playlist must show it again.
                    ShellTests.MenuItem(ShellTests.MenuItem(app.Shell.MainMenuStrip.Items, "View").DropDownItems, "Playlist").PerformClick();
                    Assert.True(pane.Visible);
                }
            }
        }

        [Fact]
        public void ListSettings_OpensOnceWhileOpen_AnewAfterClosing_AndSetsTheView()
        {
            PlaylistSettings.Default.PlaylistViewMode = UltraListViewStyle.Details;
            using (StartedShell app = new StartedShell())
            {
                WorkItem module = app.ModuleWorkItem<UltraMediaPlayer.Playlist.ModuleController>();
                module.Commands["RunConfigurationWorkItem"].Execute();
                // A second run while the window is open must not add another work item, or Single
                // below would throw.
                module.Commands["RunConfigurationWorkItem"].Execute();
                ConfigurationWorkItem first = module.WorkItems.OfType<ConfigurationWorkItem>().Single();
                Form window = first.SmartParts.OfType<ConfigurationView>().Single().FindForm();
                Assert.Equal("List Settings", window.Text);

                // Changing the setting while the window is open must update the list at once.
                PlaylistSettings.Default.PlaylistViewMode = UltraListViewStyle.List;
                Assert.Equal(UltraListViewStyle.List, List(app).View);

                window.Close();
                module.Commands["RunConfigurationWorkItem"].Execute();
                // Closing the window terminates the first work item, and the next run builds a new
                // one.
                Assert.Equal(WorkItemStatus.Terminated, first.Status);
                Assert.NotSame(first, module.WorkItems.OfType<ConfigurationWorkItem>().Single());
            }
        }

        [Fact]
        public void Search_FindsTheFirstThenTheNextMatch_WithoutWrapping_AndNothingForNoMatch()
        {
            using (MediaFolder media = new MediaFolder())
            {
                foreach (string name in new[] { "alpha.avi", "beta.avi", "Alphabet.mp3", "gamma.mp3" })
                    media.File(name, 10);
                MediaFolderHelper.AddMediaFolder(media.Folder);

                using (StartedShell app = new StartedShell())
                {
                    PlaylistView view = app.Get<PlaylistView>();
                    UltraListView list = List(app);
                    // Expected matches in list order and ignoring case: alpha.avi and
                    // Alphabet.mp3.
                    int[] matches = list.Items.Where(i => i.Text.ToUpper().Contains("ALPHA")).Select(i => i.Index).ToArray();
                    Controls.Find<UltraTextEditor>(view).Text = "alpha";
                    UltraButton search = Controls.Find<UltraButton>(view);

                    // Three clicks give the first match, then the second, then the second again,
                    // because search does not wrap back to the first.
                    foreach (int expected in new[] { matches[0], matches[1], matches[1] })
                    {
                        search.PerformClick();
                        Assert.Equal(expected, list.SelectedItems[0].Index);
                    }

                    Controls.Find<UltraTextEditor>(view).Text = "zzz";
                    search.PerformClick();
                    // A search with no match clears the selection.
                    Assert.Equal(0, list.SelectedItems.Count);
                }
            }
        }

        [Fact]
        public void GetThumbnail_TakesAVideoFrameOrTheImage_ElseTheDefault_AndKeepsWhatItMade()
        {
            using (MediaFolder media = new MediaFolder())
            {
                PlaylistViewPresenter presenter = new PlaylistViewPresenter();
                // A fresh id keeps thumbnail names apart from leftovers of earlier runs in the
                // shared ThumbsDB folder.
                string id = Guid.NewGuid().ToString("N");
                Func<string, string> thumb = file => Application.StartupPath + "\\ThumbsDB\\" + Path.GetFileName(file) + ".BMP";
                Func<string, Size> made = file => presenter.GetThumbnail(new FileInfo(file)).Size;

                string video = media.Media(id + ".avi", "avi", 12);
                // With 0 seconds, Media writes a single frame as a picture.
                string image = media.Media(id + ".jpg", "image2", 0);
                string junk = media.File(id + ".mkv", 100);
                // A video cut off after its headers has no frame and is no image: its extension then fails at once.
                string cutClip = media.Media(id + "-cut.x" + id, "avi", 12);
                byte[] clip = File.ReadAllBytes(cutClip);
                // Keeps bytes up to and including the four letters of "movi", so the headers stay
                // but no frame does. The ASCII text has one char per byte, so its index is also
                // the byte index.
                File.WriteAllBytes(cutClip, clip.Take(System.Text.Encoding.ASCII.GetString(clip).IndexOf("movi") + 4).ToArray());
                // A whole 12-second video under an unknown extension. It too must end with the
                // default picture and no saved thumbnail.
                string longClip = media.Media(id + "-long.x" + id, "avi", 12);

                foreach (string file in new[] { video, image })
                {
                    // A real frame or picture gives a 75 by 75 thumbnail, and that thumbnail is
                    // saved to the cache.
                    Assert.Equal(new Size(75, 75), made(file));
                    Assert.True(File.Exists(thumb(file)));
                }
                foreach (string file in new[] { junk, cutClip, longClip })
                {
                    // The default is also 75 by 75, but it is not saved.
                    Assert.Equal(new Size(75, 75), made(file));
                    Assert.False(File.Exists(thumb(file)));
                }

                string cached = media.File(id + "-cached.avi", 10);
                new Bitmap(9, 9).Save(thumb(cached));
                // A 9 by 9 result shows that an existing cached file is used as is instead of
                // being made anew.
                Assert.Equal(new Size(9, 9), made(cached));
            }
        }
    }
}
