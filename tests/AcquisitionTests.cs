/*
 * xUnit tests that drive FormMain end to end through the ScopeTest helpers: each test runs on the
 * UI thread inside OnUi, calls Start, changes controls by name with Find and Click or invokes
 * handlers with Call, advances the timer with Tick, TickUntil or NextFrame, and then checks
 * control text, private fields read through Field, the drawn bitmap and the static Module1 arrays.
 * Expected numbers follow the plot geometry used throughout: a 640 by 512 pixel area at offset
 * (24, 21), 64 pixels per division, and 12-bit samples centred on 2048.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CYSABEX.Tests
{
    public class AcquisitionTests : ScopeTest
    {
        /// <summary>
        /// Element 0 is skipped, leaving the 640 samples that line up with the 640 plot columns.
        /// </summary>
        private static int[] CH1Frame()
        {
            return Module1.bufferch1.Skip(1).Take(640).ToArray();
        }

        /// <summary>
        /// Scans only the plot area, columns 24 to 663 and rows 21 to 532, comparing exact ARGB
        /// values.
        /// </summary>
        private static List<Point> Pixels(Bitmap bitmap, Color color)
        {
            List<Point> found = new List<Point>();
            for (int x = 24; x < 664; x++)
                for (int y = 21; y < 533; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                        found.Add(new Point(x, y));
            return found;
        }

        [Fact]
        public void RunDrawsTheStandInsSineAndStopKeepsTheLastRecord()
        {
            OnUi(() =>
            {
                Start();
                RunCH1();
                Assert.Equal("Running", Find<TextBox>("textBoxMainStatus").Text);
                int[] frame = CH1Frame();
                // At the default settings a 1 Vpp sine spans about 2000 counts; the range allows
                // 1%.
                Assert.InRange(frame.Max() - frame.Min(), 1980, 2020);
                // 2048 is mid-scale, so ten samples after a rising trigger the signal sits above
                // it.
                Assert.True(frame[10] > 2048, "the rising edge on TR1 starts the frame");
                Assert.NotEmpty(Pixels(Field<Bitmap>("bmpGridAndSine"), Color.Yellow));

                Click("buttonStop");
                // One tick lets the stop take effect before the status is read.
                Tick();
                Assert.Equal("Stopped", Find<TextBox>("textBoxMainStatus").Text);
                // Stopping freezes the buffer: the record equals the one taken while running.
                Assert.Equal(frame, CH1Frame());
                Assert.NotEmpty(Pixels(Field<Bitmap>("bmpGridAndSine"), Color.Yellow));
            });
        }

        [Fact]
        public void ATriggerLevelAboveTheSignalWaitsForTrigger()
        {
            OnUi(() =>
            {
                Start();
                // 600 mV lies above the +500 mV peak of the 1 Vpp sine, so no edge ever crosses
                // it.
                Find<TextBox>("textBoxTrLevelmV").Text = "600";
                Find<CheckBox>("checkBoxEnableCH1").Checked = true;
                Click("buttonRun");
                TickUntil(() => Find<TextBox>("textBoxMainStatus").Text == "Waiting for Trigger");
                Assert.False(Module1.ch1sampled);
            });
        }

        [Fact]
        public void VoltsPerDivAndProbeAttenuationSetTheDeviceGainAndTheScale()
        {
            OnUi(() =>
            {
                Start();
                RunCH1();
                Assert.InRange(Field<double>("VppCH1"), 0.97, 1.03);

                Find<TextBox>("textBoxProbeAttenCH1").Text = "10";
                // A 10x probe multiplies the reported Vpp by ten, so 1 V becomes 10 V.
                NextFrame();
                Assert.InRange(Field<double>("VppCH1"), 9.7, 10.3);

                // This variable sets the signal amplitude in mV peak to peak, as the 0.5 V reading
                // below shows.
                Environment.SetEnvironmentVariable("SIUSBXP_CH1_MVPP", "500");
                Find<TextBox>("textBoxProbeAttenCH1").Text = "1";
                Find<ComboBox>("comboBoxVoltDivCH1").Text = "10mV";
                NextFrame();
                int[] frame = CH1Frame();
                // At 10mV/div the 500 mV signal spans about 3000 counts, wider than at the default
                // setting.
                Assert.InRange(frame.Max() - frame.Min(), 2970, 3030);
                Assert.InRange(Field<double>("VppCH1"), 0.485, 0.515);
            });
        }

        [Fact]
        public void TheTraceMatchesTheGridAndTheVppReadout()
        {
            OnUi(() =>
            {
                Start();
                Find<ComboBox>("comboBoxMeasureType").Text = "Vpp";
                Click("buttonAddMeasurement");
                RunCH1();
                // Rows of the drawn trace; at 0.2V/div and 64 pixels per division, 1 V covers 64 /
                // 0.2 = 320 rows.
                int[] rows = Module1.m.Skip(4).Take(637).ToArray();
                Assert.InRange(rows.Max() - rows.Min(), 316, 324);
                Assert.Equal("Vpp:1.000V", Find<Label>("labelMeasCH11").Text);
            });
        }

        [Fact]
        public void CH1KeepsItsGainWhenCH2IsSetToOneVolt()
        {
            OnUi(() =>
            {
                Environment.SetEnvironmentVariable("SIUSBXP_CH1_MVPP", "500");
                Start();
                Find<ComboBox>("comboBoxVoltDivCH1").Text = "10mV";
                Find<ComboBox>("comboBoxVoltDivCH2").Text = "1V";
                // CH2's setting must not overwrite CH1's gain, so CH1 still reads 0.5 V at
                // 10mV/div.
                RunCH1();
                Assert.InRange(Field<double>("VppCH1"), 0.485, 0.515);
            });
        }

        [Fact]
        public void ProbeAttenuationBelowOneBecomesOneAndTextIsIgnored()
        {
            OnUi(() =>
            {
                Start();
                TextBox probe = Find<TextBox>("textBoxProbeAttenCH1");
                probe.Text = "0.5";
                // Values under 1 are replaced by 1 in the box, and the full scale stays at its
                // 3200 mV default.
                Assert.Equal("1", probe.Text);
                Assert.Equal(3200f, Module1.fsadcinmv1);
                probe.Text = "x";
                // Text that is not a number leaves the stored attenuation at 1.0.
                Assert.Equal(1.0, Field<double>("probeAttenCH1"));
                Assert.Equal(3200f, Module1.fsadcinmv1);
            });
        }

        [Fact]
        public void ThePositionBoxAndADragMoveTheChannelMarker()
        {
            OnUi(() =>
            {
                Start();
                Label marker = Find<Label>("labelTextTopCH1");
                Find<TextBox>("textBoxPositionmV1").Text = "100";
                // 100 mV at 320 pixels per volt is 32 pixels above the centre row 256; adding the
                // top offset 21 and subtracting 12 gives the label's Top.
                Assert.Equal(256 - 32 + 21 - 12, marker.Top);
                Click("buttonVertPosIncrementCH1");
                // Each increment click adds 50 mV.
                Assert.Equal("150", Find<TextBox>("textBoxPositionmV1").Text);

                Call("LabelTextTopCH1_MouseDown", marker, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Call("LabelTextTopCH1_MouseMove", marker, new MouseEventArgs(MouseButtons.Left, 0, 5, 64, 0));
                Call("LabelTextTopCH1_MouseUp", marker, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Dragging the marker down lowers the position from 150 to -50 mV.
                Assert.Equal("-50", Find<TextBox>("textBoxPositionmV1").Text);
            });
        }

        [Fact]
        public void TheLevelBoxSetsTheTriggerCountWithinTwelveBits()
        {
            OnUi(() =>
            {
                Start();
                TextBox level = Find<TextBox>("textBoxTrLevelmV");
                level.Text = "100";
                // 2 counts per mV around mid-scale: 100 mV gives 2048 + 200 = 2248.
                Assert.Equal(2248, form.trigPosCounts12b);
                // Results clamp to 0..4095, and a lone minus sign gives 0.
                level.Text = "3000";
                Assert.Equal(4095, form.trigPosCounts12b);
                level.Text = "-3000";
                Assert.Equal(0, form.trigPosCounts12b);
                level.Text = "-";
                Assert.Equal(0, form.trigPosCounts12b);

                Find<HScrollBar>("ScrollBarHysteresis").Value = 40;
                // The zero button also resets the hysteresis bar to 0.
                Click("buttonSetTrLevelToZero");
                Assert.Equal(2048, form.trigPosCounts12b);
                Assert.Equal(0, Find<HScrollBar>("ScrollBarHysteresis").Value);
            });
        }

        [Fact]
        public void TheSourceAndEdgeTabsReachTheDevice()
        {
            OnUi(() =>
            {
                Start();
                // Index 1 of each tab control selects TR2 as source and the falling edge.
                Find<TabControl>("tabControlTriggerSource").SelectedIndex = 1;
                Find<TabControl>("tabControlTriggerEdge").SelectedIndex = 1;
                RunCH1();
                Assert.True(CH1Frame()[10] < 2048, "the falling edge on TR2 starts the frame");
            });
        }

        [Fact]
        public void TheTimeBaseSetsTheSampleRate()
        {
            OnUi(() =>
            {
                Start();
                Find<ComboBox>("comboBoxMeasureType").Text = "Freq";
                Click("buttonAddMeasurement");
                RunCH1();
                // The default time base yields the sine's 10 MHz reading; the two spaces are part
                // of the label format.
                Assert.Equal("f:  10MHz", Find<Label>("labelMeasCH11").Text);
            });
        }

        [Fact]
        public void TheDelayIsHeldWithinFiftyNanoseconds()
        {
            OnUi(() =>
            {
                Start();
                TextBox delay = Find<TextBox>("textBoxHorizontalDelayps");
                // The delay clamps to 0..50000 ps and steps by 200 ps, so decrementing from 200
                // twice stops at 0.
                delay.Text = "70000";
                Assert.Equal(50000, form.HorizontalDelayps);
                delay.Text = "-5";
                Assert.Equal(0, form.HorizontalDelayps);
                Click("buttonHorizontalDelayIncrement");
                Assert.Equal("200", delay.Text);
                Click("buttonHorizontalDelayDecrement");
                Click("buttonHorizontalDelayDecrement");
                Assert.Equal("0", delay.Text);
            });
        }

        [Fact]
        public void TenPercentPlacesTheTriggerAndFallsBackToManualOutOfRange()
        {
            OnUi(() =>
            {
                Start();
                Find<RadioButton>("radioButtonHorizontal10").Checked = true;
                // 10% of 640 columns is 64; at 3.125 ps per pixel the trigger delay is 6180 - 5100
                // - 200 = 880 ps, and the marker sits at 64 + 24 - 8 = 80.
                Assert.Equal(6180 - 5100 - 64 * 3.125, form.HorizontalDelayps);
                Assert.Equal(64 + 24 - 8, Find<Label>("labelTextTopTR").Left);

                // At 20ns/div the 10% position cannot be reached, so the mode drops to manual with
                // delay 0.
                Find<ComboBox>("comboBoxTimeDiv").Text = "20ns/div";
                Assert.True(Find<RadioButton>("radioButtonHorizontalManual").Checked);
                Assert.Equal(0, form.HorizontalDelayps);
            });
        }

        [Fact]
        public void DraggingTheTriggerMarkerSetsTheDelayOrSaysItIsOutOfRange()
        {
            OnUi(() =>
            {
                Start();
                Label marker = Find<Label>("labelTextTopTR");
                Label error = Find<Label>("labelHorizError");
                Call("labelTextTopTR_MouseDown", marker, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                // The move X is relative to the marker, so this places it at column 300: 1080 -
                // (int)937.5 = 143 ps.
                Call("labelTextTopTR_MouseMove", marker, new MouseEventArgs(MouseButtons.Left, 0, 300 - form.trigHorPosPixels640p, 2, 0));
                Call("labelTextTopTR_MouseUp", marker, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                Assert.Equal(6180 - 5100 - (int)(300 * 3.125), form.HorizontalDelayps);
                Assert.Equal("", error.Text);

                Find<ComboBox>("comboBoxTimeDiv").Text = "20ns/div";
                Call("labelTextTopTR_MouseDown", marker, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                // At 20ns/div this drop is out of range, which is reported in the error label and
                // forces manual mode.
                Call("labelTextTopTR_MouseMove", marker, new MouseEventArgs(MouseButtons.Left, 0, 100, 2, 0));
                Call("labelTextTopTR_MouseUp", marker, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                Assert.StartsWith("Out of range!", error.Text);
                Assert.True(Find<RadioButton>("radioButtonHorizontalManual").Checked);
            });
        }

        [Fact]
        public void ASlowTimeBaseHidesTheMeasurementsAndRequestsNoFrames()
        {
            OnUi(() =>
            {
                Start();
                Find<ComboBox>("comboBoxTimeDiv").Text = "50us/div";
                Assert.False(Find<Label>("labelMeasCH11").Visible);
                Find<CheckBox>("checkBoxEnableCH1").Checked = true;
                Click("buttonRun");
                TickUntil(() => Module1.istate == "scope", 5);
                // 50 us is 50,000,000 ps per division; over 64 pixels that is 781250 ps per pixel.
                Assert.Equal(50000000 / 64, Module1.timebaserezps);
                // Three more ticks stay in "scope" without sampling CH1, so no frame is fetched at
                // this time base.
                Tick(3);
                Assert.Equal("scope", Module1.istate);
                Assert.False(Module1.ch1sampled);
            });
        }

        [Fact]
        public void MeasurementsFillTheirLocationsAndClearAllEmptiesThem()
        {
            OnUi(() =>
            {
                Start();
                ComboBox type = Find<ComboBox>("comboBoxMeasureType");
                ComboBox location = Find<ComboBox>("comboBoxMeasureLocation");
                // Vpp, frequency and rise time go to locations 1, 2 and 3.
                foreach (string[] measure in new[] { new[] { "Vpp", "1" }, new[] { "Freq", "2" }, new[] { "tRise", "3" } })
                {
                    type.Text = measure[0];
                    location.Text = measure[1];
                    Click("buttonAddMeasurement");
                }
                RunCH1();
                NextFrame();
                Assert.StartsWith("Vpp:1.0", Find<Label>("labelMeasCH11").Text);
                Assert.Equal("f:  10MHz", Find<Label>("labelMeasCH12").Text);
                Assert.Matches("^tr: [0-9,.]+ps$", Find<Label>("labelMeasCH13").Text);

                Click("buttonClearMeasurments");
                Assert.All(new[] { "labelMeasCH11", "labelMeasCH12", "labelMeasCH13" }, l => Assert.Equal("", Find<Label>(l).Text));
                // A further frame keeps the labels empty, so the measurements themselves were
                // removed.
                NextFrame();
                Assert.Equal("", Find<Label>("labelMeasCH11").Text);
            });
        }

        [Fact]
        public void CursorsReadVoltsTimeAndOhms()
        {
            OnUi(() =>
            {
                Start();
                Label readout = Find<Label>("labelDeltaCursor");
                TabControl cursor = Find<TabControl>("tabControlCursor");
                Find<ComboBox>("comboBoxVoltDivCH1").Text = "0.1V";
                cursor.SelectedIndex = 1;
                // Switching tabs refreshes the readout; the default cursors are 300 rows apart,
                // and at 0.1V/div each row is 0.1 / 64 = 0.0015625 V, so 0.47 V.
                cursor.SelectedIndex = 0;
                Assert.Equal("dV: " + (300 * 0.0015625).ToString("N2") + "V", readout.Text);

                Find<ComboBox>("comboBoxTimeDiv").Text = "20ns/div";
                cursor.SelectedIndex = 1;
                // At 20ns/div 64 pixels span 20 ns, 3.2 pixels per ns, so 200 columns read 62.50
                // ns.
                Assert.Equal("dt: " + (200 / 3.2).ToString("N2") + "ns", readout.Text);

                Find<CheckBox>("checkBoxTDRoN").Checked = true;
                Find<ComboBox>("comboBoxVoltDivCH2").Text = "0.1V";
                cursor.SelectedIndex = 0;
                Assert.EndsWith(" Ohm", readout.Text);

                // The third tab hides the readout.
                cursor.SelectedIndex = 2;
                Assert.False(readout.Visible);
            });
        }

        [Fact]
        public void DraggingAVoltageOrTimeCursorMovesItsLine()
        {
            OnUi(() =>
            {
                Start();
                Find<ComboBox>("comboBoxVoltDivCH1").Text = "0.1V";
                Panel panel = Find<Panel>("panel1");
                // Moves with the left button held from row 400 to row 200 of the plot, the 21
                // pixel top offset added, dragging cursor 1.
                Call("Panel1_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, 300, 400 + 21, 0));
                Call("Panel1_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, 300, 200 + 21, 0));
                Call("Panel1_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, 300, 200 + 21, 0));
                Assert.Equal(200, Module1.intCR1Vpos);
                // Ticks until istate leaves "pause" before reading the cursor readout.
                TickUntil(() => Module1.istate != "pause", 2);
                // The cursors are now 100 rows apart: 100 x 0.0015625 = 0.15625, shown as 0.16 V.
                Assert.Equal("dV: " + (100 * 0.0015625).ToString("N2") + "V", Find<Label>("labelDeltaCursor").Text);

                Find<TabControl>("tabControlCursor").SelectedIndex = 1;
                Call("Panel1_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, 100 + 24, 300, 0));
                Call("Panel1_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, 250 + 24, 300, 0));
                Call("Panel1_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, 250 + 24, 300, 0));
                Assert.Equal(250, Module1.intCR1Hpos);
            });
        }

        [Fact]
        public void TheGridCheckBoxSwitchesTheBackground()
        {
            OnUi(() =>
            {
                Start();
                Color grid = Color.FromArgb(100, 100, 100);
                Find<CheckBox>("checkBoxGridEnable").Checked = true;
                // A pixel on the grid line one 64 pixel division right of the plot's left edge.
                Assert.Equal(grid.ToArgb(), Field<Bitmap>("bmpGridAndSine").GetPixel(24 + 64, 21 + 80).ToArgb());
                Find<CheckBox>("checkBoxGridEnable").Checked = false;
                Assert.NotEqual(grid.ToArgb(), Field<Bitmap>("bmpGridAndSine").GetPixel(24 + 64, 21 + 80).ToArgb());
            });
        }

        [Fact]
        public void TDRModeDrawsTheCH2Trace()
        {
            OnUi(() =>
            {
                Start();
                Find<CheckBox>("checkBoxTDRoN").Checked = true;
                Find<CheckBox>("checkBoxEnableCH2").Checked = true;
                Click("buttonRun");
                // In TDR mode the CH2 trace is drawn in cyan.
                NextFrame(2);
                Assert.NotEmpty(Pixels(Field<Bitmap>("bmpGridAndSine"), Color.Cyan));
            });
        }

        [Fact]
        public void PersistKeepsTheEarlierTrace()
        {
            OnUi(() =>
            {
                Start();
                Find<CheckBox>("checkBoxPersistance").Checked = true;
                RunCH1();
                List<Point> earlier = Pixels(Field<Bitmap>("bmpGridAndSine"), Color.Yellow);
                Find<TextBox>("textBoxPositionmV1").Text = "400";
                NextFrame();
                List<Point> now = Pixels(Field<Bitmap>("bmpGridAndSine"), Color.Yellow);
                // With persistence the earlier pixels all remain after the trace moves up 400 mV,
                // and new ones are added.
                Assert.Empty(earlier.Except(now));
                Assert.True(now.Count > earlier.Count);
            });
        }
    }
}
