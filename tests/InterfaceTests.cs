/*
 * One test checks that MediaLibraryService.LoadMedia lists each file under the added folders whose
 * name matches a configured pattern, and lists it once. It also checks that unmatched files and
 * added folders that no longer exist are left out.
 */
using System.IO;
using System.Linq;
using UltraMediaPlayer.Infrastructure.Interface.Configuration;
using UltraMediaPlayer.Infrastructure.Interface.Configuration.Helpers;
using UltraMediaPlayer.Infrastructure.Interface.Services;
using Xunit;

namespace UltraMediaPlayer.Tests
{
    public class InterfaceTests
    {
        [Fact]
        public void LoadMedia_FindsEachFileOfTheAddedFoldersThatAPatternMatches_Once()
        {
            using (MediaFolder media = new MediaFolder())
            {
                string clip = media.File("sub/clip.avi", 10);
                string song = media.File("song.mp3", 10);
                media.File("notes.txt", 10);
                string gone = Path.Combine(media.Folder, "gone");
                Directory.CreateDirectory(gone);

                // Adds a name pattern so that sub/clip.avi may be matched more than once, yet it
                // must still appear only once.
                UserConfig.Default.FileExtensions += ";clip.*";

                Assert.True(MediaFolderHelper.AddMediaFolder(media.Folder));
                // Adding a folder that is already listed returns false.
                Assert.False(MediaFolderHelper.AddMediaFolder(media.Folder));
                Assert.True(MediaFolderHelper.AddMediaFolder(gone));
                // The folder stays registered after it is deleted, and loading must still succeed.
                Directory.Delete(gone);

                // notes.txt matches no pattern, so only the clip and the song are expected.
                Assert.Equal(new[] { clip, song }.OrderBy(f => f), MediaLibraryService.LoadMedia().Select(f => f.FullName).OrderBy(f => f));
            }
        }
    }
}
