using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CYSABEX.Tests
{
    public class DialogTests : ScopeTest
    {
        [Fact]
        public void AColourAppliedToCH1DrawsItsFramesAndIsSaved()
        {
            OnUi(() =>
            {
                Start();
                ClickMenu("ColorsMenuItem");
                FormOptions options = Field<FormOptions>("thirdFormOptions");
                Assert.True(options.radioButtonColorCH1.Checked);
                options.buttonColor.BackColor = Color.Red;
                Click("buttonApply", options);
                RunCH1();
                Bitmap screen = Field<Bitmap>("bmpGridAndSine");
                bool red = false;
                for (int x = 28; x < 664 && !red; x++)
                    for (int y = 21; y < 533 && !red; y++)
                        red = screen.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
                Assert.True(red);
                string path = Path.Combine(folder, "setup.txt");
                Call("saveconfigsmon", path);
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
                Assert.Equal("6180", inputDelay.Text);
                inputDelay.Text = "30000";
                Click("buttonApply", probes);
                Assert.Equal((30000 - 5100 - 64 * 3.125).ToString(), Find<TextBox>("textBoxHorizontalDelayps").Text);
                string path = Path.Combine(folder, "setup.txt");
                Call("saveconfigsmon", path);
                Assert.Equal("30000", SetupValue(path, "InputDelaylineCH1.Value"));
            });
        }

        [Fact]
        public void ADelayThatIsNoNumberLeavesTheSettingAsItWas()
        {
            OnUi(() =>
            {
                Start();
                Click("buttonSetProbeAndInputDelay");
                FormProbes probes = Field<FormProbes>("secondaryForm");
                Find<TextBox>("textBoxProbeDelayCH2", probes).Text = "12ps";
                Find<TextBox>("textBoxProbeDelayCH1", probes).Text = "450";
                Click("buttonApply", probes);
                Assert.Equal(0, form.ProbePropagationDelaypsCH2);
                Assert.Equal(450, form.ProbePropagationDelaypsCH1);
            });
        }
    }
}
