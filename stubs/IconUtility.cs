// Stand-in for the IconUtility library's FileIcon (a shell icon reader for Windows): the icon
// comes from Icon.ExtractAssociatedIcon.
using System;
using System.Drawing;

namespace IconUtility
{
    public class FileIcon : IDisposable
    {
        public FileIcon(string fileName)
        {
            ShellIcon = Icon.ExtractAssociatedIcon(fileName);
        }

        public Icon ShellIcon { get; private set; }

        public void Dispose()
        {
            if (ShellIcon != null) ShellIcon.Dispose();
        }
    }
}
