/*
 * Exercises the calibration window opened from the Edit Calibration menu. It covers reading the
 * device's calibration values into text boxes, writing edited values back, and the offset, gain,
 * horizontal scale and time base linearity procedures. Each test opens the window through
 * OpenCalibration and then presses its buttons. Where a procedure needs sampled data, the test
 * steps the acquisition timer with TickUntil or NextFrame before pressing the button that computes
 * the result. Results are checked against status texts, ranges, or values derived from Module1's
 * sample buffers.
 */
using System;
using System.Linq;
using Xunit;

namespace CYSABEX.Tests
{
    public class CalibrationTests : ScopeTest
    {
        /// <summary>
        /// Start has to run first, because ClickMenu and Field both work on the main form that
        /// Start creates. The calibration window is then taken from a private field of the main
        /// form.
        /// </summary>
        private FormCalibration OpenCalibration()
        {
            Start();
            ClickMenu("EditCalibrationMenuItem");
            return Field<FormCalibration>("_forthFormCalibration");
        }

        /// <summary>
        /// Averages 500 samples after skipping the first 5 and rounds to the nearest integer. For
        /// example, 500 samples of 2000 give 1000000 / 500.0 = 2000. Dividing by 500.0 keeps the
        /// fraction until Convert.ToInt32 rounds it.
        /// </summary>
        private static int Mean(int[] buffer)
        {
            return Convert.ToInt32(buffer.Skip(5).Take(500).Sum() / 500.0);
        }

        [Fact]
        public void ReadAllFillsTheBoxesFromTheDevice()
        {
            OnUi(() =>
            {
                FormCalibration calibration = OpenCalibration();
                Click("buttonReadAll", calibration);
                Assert.Equal("Read complete", calibration.textBoxCalStatus.Text);
                // A good read has to set both the status text and the CalDataReadDone flag.
                Assert.True(calibration.CalDataReadDone);
                Assert.Equal("0", calibration.voffsetLowGainCH1.Text);
                Assert.Equal("10000", calibration.vGainLowCH1.Text);
                Assert.Equal("2", calibration.textBoxDeviceHWversion.Text);
                Assert.Equal("20", calibration.textBoxDeviceFWversion.Text);
            });
        }

        [Fact]
        public void WriteAllStoresTheEditedValuesOnTheDevice()
        {
            OnUi(() =>
            {
                FormCalibration calibration = OpenCalibration();
                // Reading first fills every box, so the write below sends a full set of values.
                Click("buttonReadAll", calibration);
                calibration.vGainHighCH2.Text = "10123";
                calibration.textBoxHorScale.Text = "9876";
                Click("buttonWriteAll", calibration);
                Assert.Equal("Write complete", calibration.textBoxCalStatus.Text);
                // The boxes are zeroed before the next read, so the values seen afterwards can
                // only have come back from the device.
                calibration.vGainHighCH2.Text = "0";
                calibration.textBoxHorScale.Text = "0";
                Click("buttonReadAll", calibration);
                Assert.Equal("10123", calibration.vGainHighCH2.Text);
                Assert.Equal("9876", calibration.textBoxHorScale.Text);

                calibration.vGainHighCH2.Text = "10456";
                // An empty box makes the whole write fail. The read below still shows 10123, so
                // the 10456 sent in the same write was not stored either.
                calibration.textBoxHorADCdelay.Text = "";
                Click("buttonWriteAll", calibration);
                Assert.Equal("Error Writing Cal Data", calibration.textBoxCalStatus.Text);
                Click("buttonReadAll", calibration);
                Assert.Equal("10123", calibration.vGainHighCH2.Text);

                // With the device closed by the exit handler, a write gives the same status text
                // as bad input does.
                Program.OnApplicationExit(null, EventArgs.Empty);
                Click("buttonWriteAll", calibration);
                Assert.Equal("Error Writing Cal Data", calibration.textBoxCalStatus.Text);
            });
        }

        [Fact]
        public void OffsetCalibrationMovesTheOffsetsToTheFrameMean()
        {
            OnUi(() =>
            {
                FormCalibration calibration = OpenCalibration();
                Click("buttonSetOffsetLow", calibration);
                // Exactly one message box is expected. ScopeTest's timer has already closed it and
                // kept its text.
                Assert.Contains("disconnect sampler inputs", messages.Single());
                TickUntil(() => Module1.ch1sampled && Module1.ch2sampled);
                // The expected offset is 2048 minus the frame mean, taken from the same buffers
                // before any further tick. For example, a mean of 2040 expects 8.
                int ch1 = 2048 - Mean(Module1.bufferch1);
                int ch2 = 2048 - Mean(Module1.bufferch2);
                Click("buttonCalOffsetLow", calibration);
                Assert.Equal(ch1.ToString(), calibration.voffsetLowGainCH1.Text);
                Assert.Equal(ch2.ToString(), calibration.voffsetLowGainCH2.Text);
            });
        }

        [Fact]
        public void GainCalibrationCorrectsAgainstTheReferenceOrSaysItIsOutOfRange()
        {
            OnUi(() =>
            {
                // ScopeTest's constructor clears this variable, so the setting holds for this test
                // only.
                Environment.SetEnvironmentVariable("SIUSBXP_CH1_MVPP", "500");
                FormCalibration calibration = OpenCalibration();
                Click("buttonReadAll", calibration);
                calibration.textBoxCalReferencemVpp.Text = "500";
                Click("buttonSetGainHighCH1", calibration);
                // NextFrame clears the sampled flags, so the computation uses a frame captured
                // after the set button was pressed.
                NextFrame();
                Click("buttonCalGainHighCH1", calibration);
                Assert.StartsWith("CH1 high gain calibration factor calculated", calibration.textBoxCalStatus.Text);
                // The factor must lie within 1% of 10000.
                Assert.InRange(int.Parse(calibration.vGainHighCH1.Text), 9900, 10100);

                string factor = calibration.vGainHighCH1.Text;
                // Against the same frame, a 2000 reference is reported through a message box, and
                // the earlier factor must stay unchanged.
                calibration.textBoxCalReferencemVpp.Text = "2000";
                Click("buttonCalGainHighCH1", calibration);
                Assert.StartsWith("Sampled data is out of range", messages.Last());
                Assert.Equal(factor, calibration.vGainHighCH1.Text);
            });
        }

        [Fact]
        public void HorizontalScaleCalibrationCompletesAgainstTenMegahertz()
        {
            OnUi(() =>
            {
                FormCalibration calibration = OpenCalibration();
                Click("buttonSetHorScale", calibration);
                NextFrame();
                Click("buttonCalHorScale", calibration);
                Assert.StartsWith("Horizontal scale calibration factor calculated", calibration.textBoxCalStatus.Text);
                // The computed correction must stay within ±100.
                Assert.InRange(int.Parse(calibration.textBoxHorScale.Text), -100, 100);
            });
        }

        [Fact]
        public void TimeBaseLinearityCountsTheDevicesErrors()
        {
            OnUi(() =>
            {
                FormCalibration calibration = OpenCalibration();
                Click("buttonSetTBLinearity", calibration);
                Click("buttonStartTBLinearity", calibration);
                // The state changes as soon as start is pressed, before any tick.
                Assert.Equal("calibrationint", Module1.istate);
                // The run needs far more steps than TickUntil's default of 60.
                TickUntil(() => calibration.textBoxCalStatus.Text == "Calibration Completed", 8100);
                // The error count and the maximum error are whatever the device reports during the
                // run.
                Assert.Equal("8", calibration.textBoxLinearityerrorCnt.Text);
                Assert.Equal("9", calibration.textBoxLinearityerrorMax.Text);
            });
        }
    }
}
