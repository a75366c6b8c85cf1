/*
 * Checks start-up and exit of the main window. On start the device opens and the setup file
 * ConfigsDS8GA.TXT in the working folder is applied. File Exit closes the window and saves the
 * setup back to that file.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CYSABEX.Tests
{
    public class ProgramTests : ScopeTest
    {
        [Fact]
        public void StartOpensTheDeviceAndAppliesTheSetupInTheWorkingFolder()
        {
            // The file is written on the test thread. The constructor has already made the test's
            // folder current, so the file lands there.
            File.WriteAllText("ConfigsDS8GA.TXT", "tabControlTriggerSource\t1\ntabControlTriggerEdge\t1\nScrollBarHysteresis.Value\t30\ntriggerLevelmv.text\t100\n");
            OnUi(() =>
            {
                Start();
                // A non-zero handle shows that the device was opened.
                Assert.NotEqual((nint)0, FormMain.DS800_usbhandle);
                Assert.Equal(1, Find<TabControl>("tabControlTriggerSource").SelectedIndex);
                Assert.Equal(1, Find<TabControl>("tabControlTriggerEdge").SelectedIndex);
                Assert.Equal(30, Find<HScrollBar>("ScrollBarHysteresis").Value);
                Assert.Equal("100", Find<TextBox>("textBoxTrLevelmV").Text);
            });
        }

        [Fact]
        public void FileExitClosesTheWindowAndSavesTheSetup()
        {
            OnUi(() =>
            {
                Start();
                Find<TextBox>("textBoxTrLevelmV").Text = "150";
                ClickMenu("ExitMenuItem");
                Assert.True(form.IsDisposed);
                // The trigger level is saved under the key triggerLevelmv.text.
                Assert.Equal("150", SetupValue("ConfigsDS8GA.TXT", "triggerLevelmv.text"));
            });
        }
    }
}
