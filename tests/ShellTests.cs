/*
 * Tests that start the shell inside a disposed StartedShell and check its title, UI extension
 * sites, workspaces and menus, that File > Exit closes it, and how closing tabbed parts affects
 * their work items. The MenuItem helper is shared by the menu tests.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UIElementViewer;
using Microsoft.Practices.CompositeUI;
using UltraMediaPlayer.Infrastructure.Interface;
using Xunit;

namespace UltraMediaPlayer.Tests
{
    public class ShellTests
    {
        public static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string text)
        {
            // Matches with ampersands removed and null text treated as empty, so "&File" matches
            // "File"; Single throws unless exactly one item matches.
            ToolStripMenuItem item = items.OfType<ToolStripMenuItem>().Single(i => (i.Text ?? "").Replace("&", "") == text);
            // The drop-down is opened before returning, so nested lookups walk an opened menu.
            item.ShowDropDown();
            return item;
        }

        [Fact]
        public void Main_ShowsTheShellWithItsSitesWorkspacesAndModules()
        {
            using (StartedShell app = new StartedShell())
            {
                Assert.StartsWith("UltraMediaPlayer", app.Shell.Text);
                // No UIElementViewerDialog may be among the open forms after startup.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is UIElementViewerDialog);
                foreach (string site in new[] { "MainMenu", "MainToolbar", "MainStatus", "ViewPopup", "OptionsPopup" })
                    Assert.NotNull(app.RootWorkItem.UIExtensionSites[site]);
                foreach (string workspace in new[] { "TabbedMDIWorkspace", "DockWorkspace", "ToolBarWorkspace" })
                    Assert.NotNull(app.RootWorkItem.Workspaces[workspace]);

                ToolStripItemCollection menu = app.Shell.MainMenuStrip.Items;
                // The maximized video window adds its own untitled items to the menu bar.
                Assert.Equal(new[] { "File", "View", "Options" }, menu.Cast<ToolStripItem>().Where(i => i.Text != null).Select(i => i.Text.Replace("&", "")));
                Assert.NotNull(MenuItem(MenuItem(menu, "View").DropDownItems, "Playlist"));
                // Order and exact text both count here, including the ellipsis; ampersands are not
                // stripped.
                Assert.Equal(new[] { "List Settings", "Add Media Folder..." }, MenuItem(menu, "Options").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void FileExit_ClosesTheShell()
        {
            using (StartedShell app = new StartedShell())
            {
                bool closed = false;
                app.Shell.FormClosed += delegate { closed = true; };

                MenuItem(MenuItem(app.Shell.MainMenuStrip.Items, "File").DropDownItems, "Exit").PerformClick();

                // The assertion runs right after PerformClick, so the close must happen during the
                // click.
                Assert.True(closed);
            }
        }

        /// <summary>
        /// The settable CanClose lets each test pick whether a part may close.
        /// </summary>
        public class Part : CabUserControl, ICanClose
        {
            public bool CanClose { get; set; }
        }

        [Fact]
        public void ClosingATabbedPart_EndsTheWorkItemOfAClosableCabUserControlOnly()
        {
            using (StartedShell app = new StartedShell())
            {
                // Two sibling work items, so ending one can be checked against the other.
                WorkItem closable = app.RootWorkItem.WorkItems.AddNew<WorkItem>();
                WorkItem kept = app.RootWorkItem.WorkItems.AddNew<WorkItem>();
                Part closablePart = closable.SmartParts.AddNew<Part>();
                closablePart.CanClose = true;
                Part keptPart = kept.SmartParts.AddNew<Part>();
                UserControl plain = new UserControl();

                foreach (Control part in new Control[] { closablePart, keptPart, plain })
                {
                    app.RootWorkItem.Workspaces["TabbedMDIWorkspace"].Show(part);
                    // FindForm returns the form hosting the part in the tabbed workspace; closing
                    // it should end only the closable part's work item and dispose the plain
                    // control.
                    part.FindForm().Close();
                }

                Assert.Equal(WorkItemStatus.Terminated, closable.Status);
                Assert.NotEqual(WorkItemStatus.Terminated, kept.Status);
                Assert.True(plain.IsDisposed);
            }
        }
    }
}
