using System;

namespace CYSABEX
{
    partial class FormMain
    {
        /// <summary>
        /// Places the trigger marker on the 640-pixel grid, which is 10 divisions of 64 pixels.
        /// With the 10% or 50% preset, the marker position is fixed and HorizontalDelayps is
        /// derived from it. Otherwise the typed delay is fixed and the marker position is derived
        /// from it.
        /// </summary>
        public void updateHorizontalPosition()
        {
            // Cleared on every call, so the out-of-range message remains only while the latest
            // call hit the limit.
            labelHorizError.Text = "";
            if ((radioButtonHorizontal10.Checked == true) | (radioButtonHorizontal50.Checked == true))
            {
                // 64 pixels is 10% and 320 pixels is 50% of the 640-pixel width.
                if (radioButtonHorizontal10.Checked == true) { trigHorPosPixels640p = 64; }
                if (radioButtonHorizontal50.Checked == true) { trigHorPosPixels640p = 320; }

                // Time between the left screen edge and the trigger. At 1ns/div,
                // picoSecondsPerPixel is 15.625, so 64 px gives 1000 ps and 320 px gives 5000 ps.
                double delayInps = trigHorPosPixels640p * picoSecondsPerPixel;

                // The delay that can be placed is the CH1 input delay line minus the trigger
                // insertion delay. Only the CH1 delay-line value is used, whichever trigger source
                // is selected.
                int inputDelayRange = InputDelayLInepsCH1 - TriggerINsertionDelaypsTRIG1;

                // A preset that needs more delay than is available moves the marker to the
                // farthest reachable column and switches the mode to manual.
                if (delayInps > inputDelayRange)
                {
                    delayInps = inputDelayRange;
                    // Recomputed from the available range. Example: the 50% preset at 1ns/div
                    // wants 5000 ps, and with a 3000 ps range the marker goes to 3000 × 0.064 =
                    // 192 px.
                    trigHorPosPixels640p = (int)((InputDelayLInepsCH1 - TriggerINsertionDelaypsTRIG1 ) * pixelsPerPicoSecond);
                    // Setting Checked raises CheckedChanged synchronously. With AutoCheck it also
                    // clears the sibling radio buttons in the same container, and their events run
                    // before the lines below.
                    radioButtonHorizontalManual.Checked = true;
                    labelHorizError.Text = "Out of range! Decrease time/div, or increase input delay.";
                }

                // Whatever delay is left after placing the trigger, truncated toward zero by the
                // cast. Example: a 3000 ps range and a 1000 ps delayInps give 2000 ps. When
                // clamped, the result is 0.
                HorizontalDelayps = (int)(InputDelayLInepsCH1 - TriggerINsertionDelaypsTRIG1 - delayInps);

                // Writes the derived delay back so the text box shows the value the preset
                // implies.
                textBoxHorizontalDelayps.Text = Convert.ToString(HorizontalDelayps);

                // In this branch the expression equals minus delayInps.
                triggerToScreenps = (HorizontalDelayps + TriggerINsertionDelaypsTRIG1) - InputDelayLInepsCH1;

                // Same edge-label rule as the manual branch below. The offset text appears only
                // when the marker sits on a grid edge.
                if (trigHorPosPixels640p == 0) { labelTextTopTR.Text = "T" + " +" + triggerToScreenps.ToString() + "ps"; }
                else if (trigHorPosPixels640p == 640) { labelTextTopTR.Text = "T " + triggerToScreenps.ToString() + "ps"; }
                else { labelTextTopTR.Text = "T"; }
                // The label's left edge is placed 8 pixels left of the trigger column, measured
                // from GridLocationLeft.
                labelTextTopTR.Left = (trigHorPosPixels640p + GridLocationLeft) - 8;
            }
            else
            {
                // Inverse of the preset branch: (range minus HorizontalDelayps) ×
                // pixelsPerPicoSecond. Example: a 5000 ps range and a 4000 ps delay at 1ns/div
                // give 1000 × 0.064 = 64 px.
                double trigHorPosPixels = (InputDelayLInepsCH1 - TriggerINsertionDelaypsTRIG1 - HorizontalDelayps) * pixelsPerPicoSecond;

                // A delay above the range gives negative pixels, meaning the trigger lies left of
                // the screen, so the marker is pinned at 0. A delay that puts the trigger past the
                // right edge pins the marker at 640.
                if (trigHorPosPixels < 0) { trigHorPosPixels = 0; }
                else if (trigHorPosPixels > 640) { trigHorPosPixels = 640; }
                // The cast truncates, so 63.9 becomes 63.
                trigHorPosPixels640p = (int)trigHorPosPixels;

                // Equals HorizontalDelayps minus the range. It is zero or positive when the marker
                // is pinned at the left edge and negative when it is pinned at the right edge.
                triggerToScreenps = (HorizontalDelayps + TriggerINsertionDelaypsTRIG1) - InputDelayLInepsCH1;

                // "+" is added only at the left edge, where the value is zero or positive. At the
                // right edge the value is negative and ToString supplies the minus sign. Example:
                // delay 6000 ps and range 5000 ps give "T +1000ps".
                if (trigHorPosPixels640p == 0) { labelTextTopTR.Text = "T" + " +"+triggerToScreenps.ToString() + "ps"; }
                else if (trigHorPosPixels640p == 640) { labelTextTopTR.Text = "T " + triggerToScreenps.ToString() + "ps"; }
                else{ labelTextTopTR.Text = "T";}
                labelTextTopTR.Left = (trigHorPosPixels640p + GridLocationLeft)-8;
            }
        }

        /// <summary>
        /// Parsed with the current culture. Empty or non-numeric text throws FormatException, which
        /// is ignored, so probeAttenCH1 keeps its last good value and nothing is rescaled.
        /// </summary>
        private void textBoxProbeAttenCH1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                probeAttenCH1 = double.Parse(textBoxProbeAttenCH1.Text);
                UpdateVrticalScaleCH1();
                // This is the same state string UpdateHorizontalScale sets before it waits for
                // reception.
                Module1.istate = "changes";
            }
            catch (FormatException)
            {
            }
        }

        /// <summary>
        /// Steps the delay by one division and keeps it within 0..50000 ps. From 100ns/div upward
        /// one step is larger than the whole range, so one click goes straight to a limit.
        /// </summary>
        private void buttonHorizontalDelayIncrement_Click(object sender, EventArgs e)
        {
            // timeDivps returns 0 for unlisted text, and then the click changes nothing except
            // through the clamp.
            HorizontalDelayps += timeDivps();

            if(HorizontalDelayps < 0) { HorizontalDelayps = 0; }
            if(HorizontalDelayps > 50000) { HorizontalDelayps = 50000; }

            // Only the text box is written here. This method does not recompute the marker
            // position.
            textBoxHorizontalDelayps.Text = Convert.ToString(HorizontalDelayps);
        }
        /// <summary>
        /// Picoseconds per division for the exact combo text, and 0 for any other text. The largest
        /// value, 500,000,000 ps at 500us/div, fits in an int.
        /// </summary>
        private int timeDivps()
        {
            int psPerDiv = 0;
            switch (comboBoxTimeDiv.Text)
            {
                case "25ps/div": psPerDiv = 25; break;
                case "50ps/div": psPerDiv = 50; break;
                case "100ps/div": psPerDiv = 100; break;
                case "200ps/div": psPerDiv = 200; break;
                case "500ps/div": psPerDiv = 500; break;
                case "1ns/div": psPerDiv = 1000; break;
                case "2ns/div": psPerDiv = 2000; break;
                case "5ns/div": psPerDiv = 5000; break;
                case "10ns/div": psPerDiv = 10000; break;
                case "20ns/div": psPerDiv = 20 * 1000; break;
                case "50ns/div": psPerDiv = 50 * 1000; break;
                case "100ns/div": psPerDiv = 100 * 1000; break;
                case "200ns/div": psPerDiv = 200 * 1000; break;
                case "500ns/div": psPerDiv = 500 * 1000; break;
                case "1us/div": psPerDiv = 1000 * 1000; break;
                case "2us/div": psPerDiv = 2000 * 1000; break;
                case "5us/div": psPerDiv = 5000 * 1000; break;
                case "10us/div": psPerDiv = 10000 * 1000; break;
                case "20us/div": psPerDiv = 20000 * 1000; break;
                case "50us/div": psPerDiv = 50000 * 1000; break;
                case "100us/div": psPerDiv = 100000 * 1000; break;
                case "200us/div": psPerDiv = 200000 * 1000; break;
                case "500us/div": psPerDiv = 500000 * 1000; break;
            }
            return (psPerDiv);
        }

        /// <summary>
        /// Mirror of the increment handler, with the same clamp to 0..50000 ps.
        /// </summary>
        private void buttonHorizontalDelayDecrement_Click(object sender, EventArgs e)
        {
            HorizontalDelayps -= timeDivps();

            if (HorizontalDelayps < 0) { HorizontalDelayps = 0; }
            if (HorizontalDelayps > 50000) { HorizontalDelayps = 50000; }

            textBoxHorizontalDelayps.Text = Convert.ToString(HorizontalDelayps);
        }

        private void checkBoxHorPosTrigger10_CheckedChanged(object sender, EventArgs e)
        {
            updateHorizontalPosition();
        }

        private void checkBoxHorPosTrigger50_CheckedChanged(object sender, EventArgs e)
        {
            updateHorizontalPosition();
        }

        /// <summary>
        /// CheckedChanged fires whenever Checked changes, on uncheck as well as check. Manual entry
        /// is disabled while a preset drives the delay, because updateHorizontalPosition overwrites
        /// both HorizontalDelayps and the text box in preset mode.
        /// </summary>
        private void radioButtonHorizontal10_CheckedChanged(object sender, EventArgs e)
        {
            textBoxHorizontalDelayps.Enabled = false;
            buttonHorizontalDelayIncrement.Enabled = false;
            buttonHorizontalDelayDecrement.Enabled = false;

            updateHorizontalPosition();
        }

        private void radioButtonHorizontal50_CheckedChanged(object sender, EventArgs e)
        {
            textBoxHorizontalDelayps.Enabled = false;
            buttonHorizontalDelayIncrement.Enabled = false;
            buttonHorizontalDelayDecrement.Enabled = false;

            updateHorizontalPosition();
        }

        /// <summary>
        /// Does not call updateHorizontalPosition. The delay last written by a preset stays in the
        /// text box as the starting point for manual steps.
        /// </summary>
        private void radioButtonHorizontalManual_CheckedChanged(object sender, EventArgs e)
        {
            textBoxHorizontalDelayps.Enabled = true;
            buttonHorizontalDelayIncrement.Enabled = true;
            buttonHorizontalDelayDecrement.Enabled = true;

        }

        /// <summary>
        /// Each channel is tested separately, so if both radios are checked, both channels are
        /// cleared. Slots go back to "None", which initMeasureLabels shows as a blank label.
        /// </summary>
        private void buttonClearMeasurments_Click(object sender, EventArgs e)
        {
            if (radioButtonMeasureCH1.Checked == true)
            {
                enableCH1Vpp = false;
                enableCH1Frequency = false;
                enableChh1tFall = false;
                enableChh1tRise = false;
                measureCH1pos1 = "None";
                measureCH1pos2 = "None";
                measureCH1pos3 = "None";
                measureCH1pos4 = "None";

                labelMeasCH11.Text = "";
                labelMeasCH12.Text = "";
                labelMeasCH13.Text = "";
                labelMeasCH14.Text = "";
            }
            if (radioButtonMeasureCH2.Checked == true)
            {
                enableCH2Vpp = false;
                enableCH2Frequency = false;
                enableChh2tFall = false;
                enableChh2tRise = false;
                measureCH2pos1 = "None";
                measureCH2pos2 = "None";
                measureCH2pos3 = "None";
                measureCH2pos4 = "None";

                labelMeasCH21.Text = "";
                labelMeasCH22.Text = "";
                labelMeasCH23.Text = "";
                labelMeasCH24.Text = "";
            }
        }
        /// <summary>
        /// Writes the chosen type into the chosen slot of the chosen channel, with a zero
        /// placeholder label. Enable flags are only set to true here. Replacing a slot or choosing
        /// "None" leaves an earlier flag on, and only buttonClearMeasurments turns flags off.
        /// Location text other than 1 to 4 still sets the flag but writes no slot.
        /// </summary>
        private void buttonAddMeasurement_Click(object sender, EventArgs e)
        {
            if (radioButtonMeasureCH1.Checked == true)
            {
                if (comboBoxMeasureType.Text == "Vpp")
                {
                    enableCH1Vpp = true;
                    if (comboBoxMeasureLocation.Text == "1") { measureCH1pos1 = "Vpp"; labelMeasCH11.Text = "Vpp: 0.000 V"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH1pos2 = "Vpp"; labelMeasCH12.Text = "Vpp: 0.000 V"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH1pos3 = "Vpp"; labelMeasCH13.Text = "Vpp: 0.000 V"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH1pos4 = "Vpp"; labelMeasCH14.Text = "Vpp: 0.000 V"; }
                }
                if (comboBoxMeasureType.Text == "Freq")
                {
                    enableCH1Frequency = true;
                    if (comboBoxMeasureLocation.Text == "1") { measureCH1pos1 = "Freq"; labelMeasCH11.Text = "f: 0.000MHz"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH1pos2 = "Freq"; labelMeasCH12.Text = "f: 0.000MHz"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH1pos3 = "Freq"; labelMeasCH13.Text = "f: 0.000MHz"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH1pos4 = "Freq"; labelMeasCH14.Text = "f: 0.000MHz"; }
                }
                if (comboBoxMeasureType.Text == "tFall")
                {
                    enableChh1tFall = true;
                    if (comboBoxMeasureLocation.Text == "1") { measureCH1pos1 = "tFall"; labelMeasCH11.Text = "tf: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH1pos2 = "tFall"; labelMeasCH12.Text = "tf: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH1pos3 = "tFall"; labelMeasCH13.Text = "tf: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH1pos4 = "tFall"; labelMeasCH14.Text = "tf: 0.000ps"; }
                }
                if (comboBoxMeasureType.Text == "tRise")
                {
                    enableChh1tRise = true;
                    if (comboBoxMeasureLocation.Text == "1") { measureCH1pos1 = "tRise"; labelMeasCH11.Text = "tr: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH1pos2 = "tRise"; labelMeasCH12.Text = "tr: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH1pos3 = "tRise"; labelMeasCH13.Text = "tr: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH1pos4 = "tRise"; labelMeasCH14.Text = "tr: 0.000ps"; }
                }
                // "None" empties the slot. initMeasureLabels treats it the same as an empty
                // string.
                if (comboBoxMeasureType.Text == "None")
                {
                    if (comboBoxMeasureLocation.Text == "1") { measureCH1pos1 = "None"; labelMeasCH11.Text = ""; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH1pos2 = "None"; labelMeasCH12.Text = ""; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH1pos3 = "None"; labelMeasCH13.Text = ""; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH1pos4 = "None"; labelMeasCH14.Text = ""; }
                }
            }
            if (radioButtonMeasureCH2.Checked == true)
            {
                if (comboBoxMeasureType.Text == "Vpp")
                {
                    enableCH2Vpp = true;
                    if (comboBoxMeasureLocation.Text == "1") {measureCH2pos1 = "Vpp"; labelMeasCH21.Text = "Vpp: 0.000V"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH2pos2 = "Vpp"; labelMeasCH22.Text = "Vpp: 0.000V"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH2pos3 = "Vpp"; labelMeasCH23.Text = "Vpp: 0.000 V"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH2pos4 = "Vpp"; labelMeasCH24.Text = "Vpp: 0.000V"; }
                }
                if (comboBoxMeasureType.Text == "Freq")
                {
                    enableCH2Frequency = true;
                    if (comboBoxMeasureLocation.Text == "1") { measureCH2pos1 = "Freq"; labelMeasCH21.Text = "f: 0.000MHz"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH2pos2 = "Freq"; labelMeasCH22.Text = "f: 0.000MHz"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH2pos3 = "Freq"; labelMeasCH23.Text = "f: 0.000MHz"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH2pos4 = "Freq"; labelMeasCH24.Text = "f: 0.000MHz"; }
                }
                if (comboBoxMeasureType.Text == "tFall")
                {
                    enableChh2tFall = true;
                    if (comboBoxMeasureLocation.Text == "1") { measureCH2pos1 = "tFall"; labelMeasCH21.Text = "tf: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH2pos2 = "tFall"; labelMeasCH22.Text = "tf: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH2pos3 = "tFall"; labelMeasCH23.Text = "tf: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH2pos4 = "tFall"; labelMeasCH24.Text = "tf: 0.000ps"; }
                }
                if (comboBoxMeasureType.Text == "tRise")
                {
                    enableChh2tRise = true;
                    if (comboBoxMeasureLocation.Text == "1") { measureCH2pos1 = "tRise"; labelMeasCH21.Text = "tr: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH2pos2 = "tRise"; labelMeasCH22.Text = "tr: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH2pos3 = "tRise"; labelMeasCH23.Text = "tr: 0.000ps"; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH2pos4 = "tRise"; labelMeasCH24.Text = "tr: 0.000ps"; }
                }
                if (comboBoxMeasureType.Text == "None")
                {
                    if (comboBoxMeasureLocation.Text == "1") { measureCH2pos1 = "None"; labelMeasCH21.Text = ""; }
                    else if (comboBoxMeasureLocation.Text == "2") { measureCH2pos2 = "None"; labelMeasCH22.Text = ""; }
                    else if (comboBoxMeasureLocation.Text == "3") { measureCH2pos3 = "None"; labelMeasCH23.Text = ""; }
                    else if (comboBoxMeasureLocation.Text == "4") { measureCH2pos4 = "None"; labelMeasCH24.Text = ""; }
                }
            }

        }

        private void checkBoxGridEnable_CheckedChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Rebuilds the eight labels from the slot strings, for example after loadconfigsmon. ""
        /// and "None" give a blank label. Any other unlisted value, including null, leaves that
        /// label's text unchanged.
        /// </summary>
        private void initMeasureLabels()
        {
            if ((measureCH1pos1 == "None")|(measureCH1pos1 == "")  ) { labelMeasCH11.Text = "";  }
            else if (measureCH1pos1 == "Vpp") { labelMeasCH11.Text = "Vpp: 0.000 V"; }
            else if (measureCH1pos1 == "Freq") { labelMeasCH11.Text = "f: 0.000MHz"; }
            else if (measureCH1pos1 == "tFall") { labelMeasCH11.Text = "tf: 0.000ps"; }
            else if (measureCH1pos1 == "tRise") { labelMeasCH11.Text = "tr: 0.000ps"; }

            if ((measureCH1pos2 == "None") | (measureCH1pos2 == ""))  { labelMeasCH12.Text = "";  }
            else if (measureCH1pos2 == "Vpp") { labelMeasCH12.Text = "Vpp: 0.000 V"; }
            else if (measureCH1pos2 == "Freq") { labelMeasCH12.Text = "f: 0.000MHz"; }
            else if (measureCH1pos2 == "tFall") { labelMeasCH12.Text = "tf: 0.000ps"; }
            else if (measureCH1pos2 == "tRise") { labelMeasCH12.Text = "tr: 0.000ps"; }

            if ((measureCH1pos3 == "None") | (measureCH1pos3 == "")) { labelMeasCH13.Text = "";  }
            else if (measureCH1pos3 == "Vpp") { labelMeasCH13.Text = "Vpp: 0.000 V"; }
            else if (measureCH1pos3 == "Freq") { labelMeasCH13.Text = "f: 0.000MHz"; }
            else if (measureCH1pos3 == "tFall") { labelMeasCH13.Text = "tf: 0.000ps"; }
            else if (measureCH1pos3 == "tRise") { labelMeasCH13.Text = "tr: 0.000ps"; }

            if ((measureCH1pos4 == "None") | (measureCH1pos4 == "")) { labelMeasCH14.Text = "";  }
            else if (measureCH1pos4 == "Vpp") { labelMeasCH14.Text = "Vpp: 0.000 V"; }
            else if (measureCH1pos4 == "Freq") { labelMeasCH14.Text = "f: 0.000MHz"; }
            else if (measureCH1pos4 == "tFall") { labelMeasCH14.Text = "tf: 0.000ps"; }
            else if (measureCH1pos4 == "tRise") { labelMeasCH14.Text = "tr: 0.000ps"; }

            if ((measureCH2pos1 == "None") | (measureCH2pos1 == "")) { labelMeasCH21.Text = ""; }
            else if (measureCH2pos1 == "Vpp") { labelMeasCH21.Text = "Vpp: 0.000 V"; }
            else if (measureCH2pos1 == "Freq") { labelMeasCH21.Text = "f: 0.000MHz"; }
            else if (measureCH2pos1 == "tFall") { labelMeasCH21.Text = "tf: 0.000ps"; }
            else if (measureCH2pos1 == "tRise") { labelMeasCH21.Text = "tr: 0.000ps"; }

            if ((measureCH2pos2 == "None") | (measureCH2pos2 == "")) { labelMeasCH22.Text = ""; }
            else if (measureCH2pos2 == "Vpp") { labelMeasCH22.Text = "Vpp: 0.000 V"; }
            else if (measureCH2pos2 == "Freq") { labelMeasCH22.Text = "f: 0.000MHz"; }
            else if (measureCH2pos2 == "tFall") { labelMeasCH22.Text = "tf: 0.000ps"; }
            else if (measureCH2pos2 == "tRise") { labelMeasCH22.Text = "tr: 0.000ps"; }

            if ((measureCH2pos3 == "None") | (measureCH2pos3 == "")) { labelMeasCH23.Text = ""; }
            else if (measureCH2pos3 == "Vpp") { labelMeasCH23.Text = "Vpp: 0.000 V"; }
            else if (measureCH2pos3 == "Freq") { labelMeasCH23.Text = "f: 0.000MHz"; }
            else if (measureCH2pos3 == "tFall") { labelMeasCH23.Text = "tf: 0.000ps"; }
            else if (measureCH2pos3 == "tRise") { labelMeasCH23.Text = "tr: 0.000ps"; }

            if ((measureCH2pos4 == "None") | (measureCH2pos4 == "")) { labelMeasCH24.Text = ""; }
            else if (measureCH2pos4 == "Vpp") { labelMeasCH24.Text = "Vpp: 0.000 V"; }
            else if (measureCH2pos4 == "Freq") { labelMeasCH24.Text = "f: 0.000MHz"; }
            else if (measureCH2pos4 == "tFall") { labelMeasCH24.Text = "tf: 0.000ps"; }
            else if (measureCH2pos4 == "tRise") { labelMeasCH24.Text = "tr: 0.000ps"; }
        }

        /// <summary>
        /// Parses "r,g,b", for example "255,128,0", into an opaque color with alpha 255. int.Parse
        /// allows spaces around each part, so "255, 128, 0" also works. A part count other than 3
        /// throws FormatException, a component outside 0..255 makes FromArgb throw, and null input
        /// fails at Split.
        /// </summary>
        public System.Drawing.Color RGBStringToColor(string rgbString)
        {
            string[] rgbValues = rgbString.Split(',');

            if (rgbValues.Length != 3)
            {
                throw new FormatException("Invalid RGB format");
            }

            int r = int.Parse(rgbValues[0]);
            int g = int.Parse(rgbValues[1]);
            int b = int.Parse(rgbValues[2]);

            return System.Drawing.Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Replaces bmpGridAndSine with a fresh copy of the grid or the plain background, so
        /// drawing on it leaves bmpGrid and bmpNoGrid as they were. The old bitmap is disposed
        /// first, so bmpGridAndSine must already hold a bitmap when this runs.
        /// </summary>
        public void initGrid()
        {
            if (checkBoxGridEnable.Checked == true)
            {
                bmpGridAndSine.Dispose();
                bmpGridAndSine = (System.Drawing.Bitmap)bmpGrid.Clone();
            }
            else if (checkBoxGridEnable.Checked == false)
            { 
                bmpGridAndSine.Dispose();
                bmpGridAndSine = (System.Drawing.Bitmap)bmpNoGrid.Clone();
            }
        }

        private void checkBoxGridEnable_CheckedChanged_1(object sender, EventArgs e)
        {
            initGrid();
        }



        /// <summary>
        /// Turns the CH1 offset text (mV) into a 12-bit count and a row on the 512-row grid, then
        /// moves the channel label. If CH1 is the trigger source, it also moves the trigger label.
        /// Text that does not parse returns before anything changes.
        /// </summary>
        public void InitCH1position()
        {
                try
                {
                    // Rounded to whole millivolts, with .5 going to the nearest even number.
                    ch1PosMiliVolts = Convert.ToInt32(double.Parse(textBoxPositionmV1.Text)); //need this after scanning changed
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(textBoxPositionmV1.Text)) //to prevent entereing white spaces by mouse double click
                {
                    return;
                }
                else
                {
                    // 2 counts per mV around mid-scale 2048, taken from the unrounded text, so
                    // half-millivolt steps are kept. Example: +100 mV gives 2248, and -1500 mV
                    // gives -952, clamped to 0.
                    ch1PosCounts12b = 2048 + Convert.ToInt32(double.Parse(textBoxPositionmV1.Text) * 2);
                    if (ch1PosCounts12b < 0) { ch1PosCounts12b = 0; }
                    else if (ch1PosCounts12b > 4095) { ch1PosCounts12b = 4095; }

                    // Rows count down from the top with the center at 256, so a positive offset
                    // moves up. Example: if fsadcinmv1 were 1024, that is 1 px/mV and +100 mV
                    // lands on row 156.
                    double pixelsPerMiliVoltCH1 = 1024d / Module1.fsadcinmv1;
                    ch1PosPixels512p = 256 - Convert.ToInt32(ch1PosMiliVolts * pixelsPerMiliVoltCH1);

                    if (ch1PosPixels512p < 0) { ch1PosPixels512p = 0; }
					else if (ch1PosPixels512p > 512) { ch1PosPixels512p = 512; }
					// While the label is being dragged, its Top and Module1.CH1pos are left as
					// they are.
					if (ChanelMoving1 == false) { //dont move when being dragged
                        labelTextTopCH1.Top = ch1PosPixels512p + GridLocationTop - pixelOffsetCharHaight;
                        // Derived from the label's Top rather than the typed mV, so it carries
                        // pixel rounding and runs opposite to ch1PosCounts12b. Example: 100 rows
                        // above center with fsadcinmv1 = 1000 gives 2048 − 100/256 × 500 ≈ 1852.7,
                        // which becomes 1853.
                        Module1.CH1pos = Convert.ToInt32(2048d - ((256 + GridLocationTop - pixelOffsetCharHaight - labelTextTopCH1.Top) / 256d * (Module1.fsadcinmv1/2f)));
                    }

                    //trigger line needs to know if CH1 is shifted
                    if (tabControlTriggerSource.SelectedTab == tabPageTR1)
                    {
                        // The trigger level is relative to the channel offset, so the marker is
                        // drawn at their sum on the same scale. Example: a 100 mV offset plus a 50
                        // mV trigger at 1 px/mV gives row 106.
                        sumOfCH1andTriggerPosMiliVolts = ch1PosMiliVolts + trigPosMiliVolts;
                        trigPosPixels512p = 256 - System.Convert.ToInt32(sumOfCH1andTriggerPosMiliVolts * pixelsPerMiliVoltCH1);
                        labelTextTriggerVertical.Top = trigPosPixels512p + GridLocationTop - pixelOffsetCharHaight;
                    }
                }

        }

        /// <summary>
        /// Same steps as InitCH1position, using the CH2 controls and fields.
        /// </summary>
        public void InitCH2position()
        {

                try
                {
                    ch2PosMiliVolts = Convert.ToInt32(double.Parse(textBoxPositionmV2.Text)); //need this after scanning changed
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(textBoxPositionmV2.Text)) //to prevent entereing white spaces by mouse double click
                {
                    return;
                }
                else
                {
                    ch2PosCounts12b = 2048 + Convert.ToInt32(double.Parse(textBoxPositionmV2.Text) * 2);
                    if (ch2PosCounts12b < 0) { ch2PosCounts12b = 0; }
                    else if (ch2PosCounts12b > 4095) { ch2PosCounts12b = 4095; }

                    // Writes the field pixelsPerMiliVolt rather than a local, so other readers see
                    // the CH2 scale after this runs.
                    pixelsPerMiliVolt = 1024d / Module1.fsadcinmv2;
                    ch2PosPixels512p = 256 - Convert.ToInt32(ch2PosMiliVolts * pixelsPerMiliVolt);

                    if (ch2PosPixels512p < 0) { ch2PosPixels512p = 0; }
					else if (ch2PosPixels512p > 512) { ch2PosPixels512p = 512; }

					if (ChanelMoving2 == false) { //dont move when being dragged
						labelTextTopCH2.Top = ch2PosPixels512p + GridLocationTop - pixelOffsetCharHaight;

                        Module1.CH2pos = Convert.ToInt32(2048d - ((256 + GridLocationTop - pixelOffsetCharHaight - labelTextTopCH2.Top) / 256d * (Module1.fsadcinmv2 / 2f)));
                    }

                    //trigger line needs to know if CH2 is shifted
                    if (tabControlTriggerSource.SelectedTab == tabPageTR2)
                    {
                        // Reuses the sum field that InitCH1position also writes. Only the method
                        // for the selected trigger source writes it.
                        sumOfCH1andTriggerPosMiliVolts = ch2PosMiliVolts + trigPosMiliVolts;
                        trigPosPixels512p = 256 - System.Convert.ToInt32(sumOfCH1andTriggerPosMiliVolts * pixelsPerMiliVolt);
                        labelTextTriggerVertical.Top = trigPosPixels512p + GridLocationTop - pixelOffsetCharHaight;
                    }
                }

        }




        /// <summary>
        /// Parses the delay text, then recomputes the marker. In preset mode,
        /// updateHorizontalPosition replaces the parsed value with the preset delay. Typed values
        /// are not held to the 0..50000 range that the step buttons keep.
        /// </summary>
        public void initHorizPosition()
        {
                try
                {
                    HorizontalDelayps = Convert.ToInt32(double.Parse(textBoxHorizontalDelayps.Text)); //need this after scanning changed
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(textBoxHorizontalDelayps.Text)) //to prevent entereing white spaces by mouse double click
                {
                    return;
                }
                else
                {

                    updateHorizontalPosition();
                }
        }
    }

}
