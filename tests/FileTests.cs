/*
 * Covers the main form's file features: saving and loading a setup, a load that stops at a
 * malformed line, saving the display panel as an image, and writing one sampled frame as tab
 * separated text. ChangeSettings and AssertSettings set and check four controls, the trigger
 * level, CH1 volts per division, time per division and grid. The private methods saveconfigsmon,
 * loadconfigsmon and SaveSamplePointsToFile are called by name through ScopeTest.Call. Every file
 * goes into the test's own temporary folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CYSABEX.Tests
{
    public class FileTests : ScopeTest
    {
        private void ChangeSettings(string level, string voltDiv, string timeDiv, bool grid)
        {
            Find<TextBox>("textBoxTrLevelmV").Text = level;
            Find<ComboBox>("comboBoxVoltDivCH1").Text = voltDiv;
            Find<ComboBox>("comboBoxTimeDiv").Text = timeDiv;
            Find<CheckBox>("checkBoxGridEnable").Checked = grid;
        }

        private void AssertSettings(string level, string voltDiv, string timeDiv, bool grid)
        {
            Assert.Equal(level, Find<TextBox>("textBoxTrLevelmV").Text);
            Assert.Equal(voltDiv, Find<ComboBox>("comboBoxVoltDivCH1").Text);
            Assert.Equal(timeDiv, Find<ComboBox>("comboBoxTimeDiv").Text);
            Assert.Equal(grid, Find<CheckBox>("checkBoxGridEnable").Checked);
        }

        [Fact]
        public void SaveSetupThenLoadSetupRestoresTheControls()
        {
            OnUi(() =>
            {
                Start();
                string path = Path.Combine(folder, "setup.txt");
                ChangeSettings("120", "0.5V", "20ns/div", true);
                Call("saveconfigsmon", path);
                // All four settings are changed before loading, so each restored value shows that
                // the load set it.
                ChangeSettings("-40", "10mV", "1ns/div", false);
                Call("loadconfigsmon", path);
                AssertSettings("120", "0.5V", "20ns/div", true);
                Assert.Equal("Config file loaded: " + path, Find<TextBox>("textBoxMainStatus").Text);
            });
        }

        [Fact]
        public void ASetupThatBreaksOffStopsLoadingAtTheBrokenLine()
        {
            OnUi(() =>
            {
                Start();
                string path = Path.Combine(folder, "setup.txt");
                ChangeSettings("120", "0.5V", "20ns/div", true);
                Call("saveconfigsmon", path);
                string[] lines = File.ReadAllLines(path);
                // The time per division line is replaced by one that uses a space in place of a
                // tab. The load applies the lines before it and none after it, so level and volts
                // are restored, time per division stays 1us/div, the grid stays off, and no loaded
                // message appears.
                int broken = Array.FindIndex(lines, l => l.StartsWith("TimeDiv.text"));
                File.WriteAllLines(path, lines.Take(broken).Concat(new[] { "TimeDiv.text 1ns/div" }).Concat(lines.Skip(broken + 1)));
                ChangeSettings("-40", "10mV", "1us/div", false);
                Call("loadconfigsmon", path);
                AssertSettings("120", "0.5V", "1us/div", false);
                Assert.DoesNotContain("Config file loaded", Find<TextBox>("textBoxMainStatus").Text);
            });
        }

        [Fact]
        public void SaveBitmapWritesThePanelInTheFormatTheExtensionNames()
        {
            OnUi(() =>
            {
                Start();
                string path = Path.Combine(folder, "scope.png");
                Panel panel = Find<Panel>("panel1");
                // The format comes from the file extension. The PNG is recognised by its RawFormat
                // GUID and must match the panel's client size.
                FormMain.SaveScreenGrabOfPanel(panel, path);
                using (Image png = Image.FromFile(path))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, png.RawFormat.Guid);
                    Assert.Equal(panel.ClientSize, png.Size);
                }
                path = Path.Combine(folder, "scope.bmp");
                FormMain.SaveScreenGrabOfPanel(panel, path);
                // A BMP file begins with the ASCII bytes BM.
                Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 2));
            });
        }

        [Fact]
        public void SaveSamplePointsWritesTheTimeAndTheSineOfEachColumnInMillivoltsAtTheProbe()
        {
            OnUi(() =>
            {
                Start();
                RunCH1();
                string path = Path.Combine(folder, "samples.txt");
                Call("SaveSamplePointsToFile", path);
                string[] lines = File.ReadAllLines(path);
                Assert.Equal("Time(ps)\tCH1(mV)\tCH2(mV)", lines[0]);
                // The file has one header line plus 640 rows, one per screen column.
                Assert.Equal(641, lines.Length);
                double[][] rows = lines.Skip(1).Select(l => l.Split('\t').Select(double.Parse).ToArray()).ToArray();
                // Adjacent rows are 312.5 ps apart, compared to 3 decimal places.
                Assert.Equal(312.5, rows[1][0] - rows[0][0], 3);
                for (int i = 0; i < 640; i++)
                {
                    // Row i is matched with buffer entry i + 1 around CH1pos. Only the sign is
                    // compared, so the millivolt scale does not enter the check.
                    Assert.Equal(Math.Sign(Module1.bufferch1[i + 1] - Module1.CH1pos), Math.Sign(rows[i][1]));
                }
                // The peaks must lie within 10 mV of ±500.
                Assert.InRange(rows.Max(r => r[1]), 490, 510);
                Assert.InRange(rows.Min(r => r[1]), -510, -490);

                // An attenuation of 10 scales the saved values tenfold, to peaks near ±5000. A
                // fresh frame is taken first so the new setting applies.
                Find<TextBox>("textBoxProbeAttenCH1").Text = "10";
                NextFrame();
                Call("SaveSamplePointsToFile", path);
                double[] ch1 = File.ReadAllLines(path).Skip(1).Select(l => double.Parse(l.Split('\t')[1])).ToArray();
                Assert.InRange(ch1.Max(), 4900, 5100);
                Assert.InRange(ch1.Min(), -5100, -4900);
            });
        }
    }
}
