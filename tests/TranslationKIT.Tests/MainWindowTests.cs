/*
 * Checks that the main window starts with English labels and writes its options on close to the
 * driver's config folder. A second driver started on that folder gets them back. Fullscreen, from
 * button or menu, toggles the top panel.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TranslationKIT.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartAndCloseWritesTheOptionsAndTheNextStartReadsThem()
        {
            string sConfig;
            using (FormDriver tDriver = new FormDriver())
            {
                FrmTranskit tMain = tDriver.Start();
                Assert.Equal("Browse", tDriver.Find<Button>("BtnSelectInitFile").Text);
                Assert.Equal("File", tMain.MainMenuStrip.Items[0].Text);

                // A position set before closing must show up both in the options file and in the
                // next start.
                tMain.Location = new System.Drawing.Point(40, 30);
                tDriver.Close();

                sConfig = tDriver.ConfigFolder;
                // The options file sits in a fixed subfolder path under the driver's config
                // folder.
                string sOptions = Path.Combine(sConfig, "Northwind", "TranslationKIT", ClassOptions.TRANSKIT_FILE);
                Assert.True(File.Exists(sOptions));
                Assert.Contains("PosMainFormLeft=\"40\"", File.ReadAllText(sOptions));

                // A second driver on the same config folder stands for the next program start.
                using (FormDriver tSecond = new FormDriver(sConfig))
                {
                    FrmTranskit tAgain = tSecond.Start();
                    Assert.Equal(new System.Drawing.Point(40, 30), tAgain.Location);
                }
            }
        }

        [Fact]
        public void FullscreenTogglesTheTopPanel()
        {
            using (FormDriver tDriver = new FormDriver())
            {
                tDriver.Start();
                Panel tTop = tDriver.Find<Panel>("PnlTop");
                // The button hides the panel and the menu item shows it again, so both toggle the
                // same state.
                tDriver.Click("BtnFullscreen");
                Assert.False(tTop.Visible);
                tDriver.Click("MenFullscreen");
                Assert.True(tTop.Visible);
            }
        }
    }
}
