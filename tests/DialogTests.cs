/*
 * Checks two option dialogs opened from the main window. A colour applied to CH1 in the colours
 * dialog must appear in drawn frames, including after a stop, and in the saved setup. The input
 * delay set in the probes dialog feeds the horizontal delay box and the setup, while bad entries
 * are rejected one field at a time. Both dialogs are reached through private fields of the main
 * form after Start. Setups are written with saveconfigsmon into the test's folder and read back
 * with SetupValue.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CYSABEX.Tests
{
    public class DialogTests : ScopeTest
    {
        /// <summary>
        /// Scans a fixed rectangle and stops at the first pure red pixel. ToArgb is compared
        /// because Color equality also compares names, so a named Red would not equal a plain
        /// 255,0,0.
        /// </summary>
        private static bool HasRed(Bitmap screen)
        {
            for (int x = 28; x < 664; x++)
                for (int y = 21; y < 533; y++)
                    if (screen.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void AColourAppliedToCH1DrawsItsFramesAndItsStoppedRecordAndIsSaved()
        {
            OnUi(() =>
            {
                Start();
                ClickMenu("ColorsMenuItem");
                FormOptions options = Field<FormOptions>("thirdFormOptions");
                Assert.True(options.radioButtonColorCH1.Checked);
                // Setting the button colour skips the colour picker; Apply takes the colour from
                // the button.
                options.buttonColor.BackColor = Color.Red;
                Click("buttonApply", options);
                RunCH1();
                Assert.True(HasRed(Field<Bitmap>("bmpGridAndSine")));
                Click("buttonStop");
                // One tick is needed before the status reads Stopped. The bitmap must still hold
                // red after that, so the stopped frame stays drawn in the chosen colour.
                Tick();
                Assert.Equal("Stopped", Find<TextBox>("textBoxMainStatus").Text);
                Assert.True(HasRed(Field<Bitmap>("bmpGridAndSine")));
                string path = Path.Combine(folder, "setup.txt");
                Call("saveconfigsmon", path);
                // The colour is saved as comma separated red, green and blue values.
                Assert.Equal("255,0,0", SetupValue(path, "ColorCH1"));
            });
        }

        [Fact]
        public void ANewInputDelayMovesTheTenPercentDelayAndIsSaved()
        {
            OnUi(() =>
            {
                Start();
                Find<RadioButton>("radioButtonHorizontal10").Checked = true;
                Click("buttonSetProbeAndInputDelay");
                FormProbes probes = Field<FormProbes>("secondaryForm");
                TextBox inputDelay = Find<TextBox>("textBoxInputDelayCH1", probes);
                // 6180 is the CH1 input delay the dialog shows before any change.
                Assert.Equal("6180", inputDelay.Text);
                inputDelay.Text = "30000";
                Click("buttonApply", probes);
                // The expected text is 30000 - 5100 - 64 * 3.125 = 30000 - 5100 - 200 = 24700,
                // formatted by double.ToString as "24700".
                Assert.Equal((30000 - 5100 - 64 * 3.125).ToString(), Find<TextBox>("textBoxHorizontalDelayps").Text);
                string path = Path.Combine(folder, "setup.txt");
                Call("saveconfigsmon", path);
                Assert.Equal("30000", SetupValue(path, "InputDelaylineCH1.Value"));
            });
        }

        [Fact]
        public void ADelayThatIsNoNumberOrTooLargeLeavesTheSettingAsItWas()
        {
            OnUi(() =>
            {
                Start();
                Click("buttonSetProbeAndInputDelay");
                FormProbes probes = Field<FormProbes>("secondaryForm");
                // Each field is judged on its own. The non-numeric CH2 probe delay is dropped and
                // so is the oversized input delay, while 450 is still taken.
                Find<TextBox>("textBoxProbeDelayCH2", probes).Text = "12ps";
                Find<TextBox>("textBoxProbeDelayCH1", probes).Text = "450";
                Find<TextBox>("textBoxInputDelayCH1", probes).Text = "99999999999";
                Click("buttonApply", probes);
                // 6180 is the value shown before the apply, so the oversized delay left the
                // setting as it was.
                Assert.Equal(6180, form.InputDelayLInepsCH1);
                Assert.Equal(0, form.ProbePropagationDelaypsCH2);
                Assert.Equal(450, form.ProbePropagationDelaypsCH1);
            });
        }
    }
}
