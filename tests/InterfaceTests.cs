using System.IO;
using System.Linq;
using UltraMediaPlayer.Infrastructure.Interface.Configuration.Helpers;
using UltraMediaPlayer.Infrastructure.Interface.Services;
using Xunit;

namespace UltraMediaPlayer.Tests
{
    public class InterfaceTests
    {
        [Fact]
        public void LoadMedia_FindsEachMatchingFileOfTheAddedFoldersOnce()
        {
            using (MediaFolder media = new MediaFolder())
            {
                string clip = media.File("sub/clip.avi", 10);
                string song = media.File("song.mp3", 10);
                media.File("notes.txt", 10);
                string gone = Path.Combine(media.Folder, "gone");
                Directory.CreateDirectory(gone);

                Assert.True(MediaFolderHelper.AddMediaFolder(media.Folder));
                Assert.False(MediaFolderHelper.AddMediaFolder(media.Folder));
                // A folder inside another: its files are found through both, and listed once.
                Assert.True(MediaFolderHelper.AddMediaFolder(Path.Combine(media.Folder, "sub")));
                Assert.True(MediaFolderHelper.AddMediaFolder(gone));
                Directory.Delete(gone);

                Assert.Equal(new[] { clip, song }.OrderBy(f => f), MediaLibraryService.LoadMedia().Select(f => f.FullName).OrderBy(f => f));
            }
        }
    }
}
