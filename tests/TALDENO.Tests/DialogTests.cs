/*
 * Opens the About and Debug windows and checks their text and how each one closes.
 */
using System.Windows.Forms;
using Xunit;

namespace TALDENO.Tests
{
    public class DialogTests
    {
        [Fact]
        public void AboutShowsTheAssemblyAttributes()
        {
            // English mode is set so the window title comes out in English.
            Program.IsJapaneseMode = false;
            using (FormAbout about = new FormAbout())
            {
                about.Show();
                Assert.Equal("TALDENO Version Information", about.Text);
                Assert.Equal("Version " + Program.AssemblyVersion, about.Controls.Find("labelVersion", true)[0].Text);
                Assert.Equal(Program.AssemblyCopyright, about.Controls.Find("labelCopyright", true)[0].Text);
                about.Close();
            }
        }

        [Fact]
        public void DebugWindowClosedByHandOnlyHides()
        {
            FormDebug debug = new FormDebug();
            debug.Show();
            // Closing the debug window by hand leaves it hidden but not disposed, so it can be
            // shown again; only CloseForm disposes it.
            debug.Close();
            Assert.False(debug.IsDisposed);
            Assert.False(debug.Visible);

            debug.Visible = true;
            Assert.True(debug.Visible);

            debug.CloseForm();
            Assert.True(debug.IsDisposed);
        }
    }
}
