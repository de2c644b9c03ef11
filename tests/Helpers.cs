using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using UltraMediaPlayer.Infrastructure.Interface.Configuration;
using UltraMediaPlayer.Infrastructure.Shell;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UltraMediaPlayer.Tests
{
    /// <summary>A new temporary folder, made the only media folder; removed afterwards.</summary>
    public sealed class MediaFolder : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ump-" + Guid.NewGuid().ToString("N"));

        public MediaFolder()
        {
            Directory.CreateDirectory(Folder);
            UserConfig.Default.MainFolders = "";
            UserConfig.Default.FileExtensions = (string)UserConfig.Default.Properties["FileExtensions"].DefaultValue;
        }

        public string File(string name, int bytes)
        {
            string path = Path.Combine(Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllBytes(path, new byte[bytes]);
            return path;
        }

        /// <summary>Writes a test picture, or a video of that many seconds, with ffmpeg.</summary>
        public string Media(string name, string format, int seconds)
        {
            string path = Path.Combine(Folder, name);
            string input = seconds == 0 ? "testsrc=size=64x48 -frames:v 1" : "testsrc=size=64x48:rate=5:duration=" + seconds + " -c:v mpeg4";
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i " + input + " -f " + format + " \"" + path + "\"") { UseShellExecute = false }).WaitForExit();
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>The program as Main starts it, its shell shown but without a message loop.</summary>
    public sealed class StartedShell : ShellApplication, IDisposable
    {
        public StartedShell()
        {
            Run();
            Shell.Show();
            Application.DoEvents();
        }

        protected override void Start()
        {
        }

        /// <summary>The objects of that type built in the modules' work items.</summary>
        public T Get<T>()
        {
            return RootWorkItem.WorkItems.SelectMany(w => w.Items.Concat(w.SmartParts)).OfType<T>().Single();
        }

        public WorkItem ModuleWorkItem<T>()
        {
            return RootWorkItem.WorkItems.Single(w => w.Items.OfType<T>().Any());
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            // Messages still queued for these windows must not reach the next test's windows.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }
    }

    public static class Controls
    {
        public static T Find<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }
    }
}
