/*
 * Starts the application with no saved data folder, checks the main window's menu bar and that the
 * tree holds exactly one top-level node, then exits through the exit menu handler and checks that
 * closing wrote the preferences and profile files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace obviBex.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheMainWindowAndExitSavesProfileAndPreferences()
        {
            string data = Path.Combine(CommonUtilities.getExecutablePath(), "data");
            // Removing the folder makes this a first start, so both files found afterwards must
            // have been written during this run.
            if (Directory.Exists(data)) Directory.Delete(data, true);

            App app = new App();
            try
            {
                string[] menus = app.Do(() => app.Main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Assert.Equal(new[] { "&File", "&Printer", "&View", "&Tools", "&Options", "&Help" }, menus);
                Assert.Equal(1, app.Do(() => App.Get<TreeView>(app.Main, "treeView").Nodes.Count));

                app.Call(app.Main, "exitToolStripMenuItem1_Click", null, EventArgs.Empty);
                // The files are checked only once the window has closed.
                Assert.True(app.WaitClosed());
                Assert.True(File.Exists(Path.Combine(data, "preferences.xml")));
                Assert.True(File.Exists(Path.Combine(data, "profile.xml")));
            }
            finally { app.Dispose(); }
        }
    }
}
