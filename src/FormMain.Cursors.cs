/*
 * Handles the cursor, position and trigger controls on the main form, working through static
 * fields on Module1 that other code reads. Choosing a cursor tab stores a mode code in
 * Module1.intCRactive and sets up labelDeltaCursor, and clrCR erases the old cursor lines by
 * redrawing them in the panel colour. The two millivolt text boxes turn an offset into a 12-bit
 * count, a pixel row, a label position and Module1.CH1pos or CH2pos, and move the trigger label
 * when that channel is the trigger source. deltacursorvert and deltacursorhor turn the pixel gap
 * between two cursors into text for labelDeltaCursor: volts, ohms, time or length, picked by the
 * text of the volt/div or time/div combo box. Several handlers set Module1.istate to "changes",
 * "pause" or "idle".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYSABEX
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Maps the selected cursor tab to a mode code in Module1.intCRactive: voltage is 1, time
        /// is 3, off is 0. Any other tab leaves the code as it was. refreshCR is called for every
        /// tab, after the code is stored. Any exception is swallowed, so a failure partway can
        /// leave the label updated without a redraw.
        /// </summary>
        private void tabControlCursor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // Cursor voltage
                if (tabControlCursor.SelectedTab == tabVoltage)
                {
                    // In voltage mode the label colour follows Module1.cursorselect: 1 gives
                    // yellow and 2 gives cyan. Any other value keeps whatever colour the label
                    // already had.
                    Module1.intCRactive = 1;
                    labelDeltaCursor.Visible = true;
                    //cursors 
                    if (Module1.cursorselect == 1)
                    {
                        labelDeltaCursor.ForeColor = Color.Yellow;
                    }
                    else if (Module1.cursorselect == 2)
                    {
                        labelDeltaCursor.ForeColor = Color.Cyan;
                    }
                }

                // Cursor time
                if (tabControlCursor.SelectedTab == tabTime)
                {
                    // Time cursors always show the difference in white, whichever channel is
                    // selected.
                    Module1.intCRactive = 3;
                    labelDeltaCursor.Visible = true;
                    labelDeltaCursor.ForeColor = Color.White;
                }

                // Cursor off
                if (tabControlCursor.SelectedTab == tabOFF)
                {
                    // Off hides the difference label but does not erase any cursor lines from the
                    // panel.
                    Module1.intCRactive = 0;
                    labelDeltaCursor.Visible = false;
                }

                // Runs after intCRactive has been written, so it sees the new mode. It is also
                // called when the off tab is chosen.
                refreshCR();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Erases the four cursor lines by drawing over them with the panel's BackColor. It reads
        /// the current Module1 positions, so it removes the old lines only while those fields still
        /// hold the positions they were drawn at. Voltage cursors are horizontal lines from x =
        /// intDScale to x = 320*intDScale, and time cursors are vertical lines from y = intDScale
        /// to y = 256*intDScale, all shifted by the picture offsets. Exceptions are swallowed.
        /// </summary>
        private void clrCR()
        {
            int intDScale = 0;
            int intPICLeftoffset = 0;
            int intPICTopoffset = 0;
            try
            {
                // The offsets and scale are read once, so all four erase strokes use the same
                // values even if Module1 changes meanwhile.
                intPICLeftoffset = Module1.intPICLeftoffset;
                intPICTopoffset = Module1.intPICTopoffset;
                intDScale = Module1.intDScale;
                // Clear previous Cursor1V
                using (Graphics graphics = panel1.CreateGraphics())
                {
                    using Pen pen = new Pen(panel1.BackColor);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    // Example: intDScale 2, left offset 10, top offset 5 and intCR1Vpos 100 give a
                    // line from (12,105) to (650,105).
                    graphics.DrawLine(pen, intDScale + intPICLeftoffset, Module1.intCR1Vpos + intPICTopoffset, 320 * intDScale + intPICLeftoffset, Module1.intCR1Vpos + intPICTopoffset);
                }

                // Clear previous Cursor2V
                using (Graphics graphics = panel1.CreateGraphics())
                {
                    using Pen pen = new Pen(panel1.BackColor);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    graphics.DrawLine(pen, intDScale + intPICLeftoffset, Module1.intCR2Vpos + intPICTopoffset, 320 * intDScale + intPICLeftoffset, Module1.intCR2Vpos + intPICTopoffset);
                }

                // Clear previous Cursor1H
                using (Graphics graphics = panel1.CreateGraphics())
                {
                    using Pen pen = new Pen(panel1.BackColor);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    // Vertical line at the cursor's x. With intDScale 2 and top offset 5 it runs
                    // from y = 7 to y = 517.
                    graphics.DrawLine(pen, Module1.intCR1Hpos + intPICLeftoffset, intDScale + intPICTopoffset, Module1.intCR1Hpos + intPICLeftoffset, 256 * intDScale + intPICTopoffset);
                }

                // Clear previous Cursor2H
                using (Graphics graphics = panel1.CreateGraphics())
                {
                    using Pen pen = new Pen(panel1.BackColor);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    graphics.DrawLine(pen, Module1.intCR2Hpos + intPICLeftoffset, intDScale + intPICTopoffset, Module1.intCR2Hpos + intPICLeftoffset, 256 * intDScale + intPICTopoffset);
                }
            }
            catch
            {
            }

        }

        private void groupBoxTrigger_Enter(object sender, EventArgs e)
        {

        }

        private void A(object sender, EventArgs e)
        {

        }

        private void labelSOPanelms_Click(object sender, EventArgs e)
        {

        }

        private void tabSettings_Click(object sender, EventArgs e)
        {

        }

        private void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void labelVoltDivCH1_Click(object sender, EventArgs e)
        {


        }

        private void labelVoltDivCH2_Click(object sender, EventArgs e)
        {

        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void labelGOPanelms_Click(object sender, EventArgs e)
        {

        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void checkBoxPersistance_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void hScrollBar3_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void radioButtonMeasureCH2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButtonMeasureCH1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void labelTextTopCH1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns the CH1 offset text in millivolts into three values. The first is a 12-bit count:
        /// 2048 plus twice the millivolts, clamped to 0..4095, so 100 gives 2248 and -1500 gives 0.
        /// The second is a pixel row, where 256 is zero volts and the row is clamped to 0..512. The
        /// third is a label position. When trigger source TR1 is selected, the trigger label moves
        /// too.
        /// </summary>
        private void textBoxPositionmV1_TextChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32(double) rounds to the nearest integer with halves going to even, so
            // "12.5" stores 12 and "13.5" stores 14.
            try
            {
                // Double.Parse throws FormatException on empty or non-numeric text, and
                // Convert.ToInt32 OverflowException on a value past int, so a half-typed value
                // such as "-" or a too large one leaves every position unchanged.
                ch1PosMiliVolts = Convert.ToInt32(Double.Parse(textBoxPositionmV1.Text));
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // Returning here leaves ch1PosMiliVolts, the count, the row and both labels
                // exactly as they were.
                return;
            }

            // If text is empty then return w/o changing anything
            if (string.IsNullOrWhiteSpace(textBoxPositionmV1.Text))
                return;

            // Calculate 12bit decimal
            ch1PosCounts12b = 2048 + Convert.ToInt32(Double.Parse(textBoxPositionmV1.Text) * 2);

            // Limit min at 0
            if (ch1PosCounts12b < 0)
                ch1PosCounts12b = 0;

            // Limit max at 4095 = 12bit
            else if (ch1PosCounts12b > 4095)
                ch1PosCounts12b = 4095;

            // Calculate Y coordinate for the line


            // Newtron Scale factor
            double pixelsPerMiliVoltCH1 = 1024 / Module1.fsadcinmv1;

            // Y CH1 Scaled Position vertical 512 Pixels
            ch1PosPixels512p = 256 - Convert.ToInt32(ch1PosMiliVolts * pixelsPerMiliVoltCH1);

            // Limit Min at 0
            if (ch1PosPixels512p < 0)
                ch1PosPixels512p = 0;

            // Limit max at 512
            else if (ch1PosPixels512p > 512)
                ch1PosPixels512p = 512;

            // CH1 label position mouse controlled vertical
            if (ChanelMoving1 == false)
            {
                // Skipped while ChanelMoving1 is true, so a label being moved keeps its own
                // position. Module1.CH1pos is then derived from the new label top. Putting top =
                // row + GridLocationTop - pixelOffsetCharHaight into that formula reduces it to
                // 2048 - (256 - row)/256 * fsadcinmv1/2. With fsadcinmv1 = 1024 and 100 mV, the
                // row is 256 - 100 = 156 and CH1pos is 2048 - 100/256*512 = 1848.
                labelTextTopCH1.Top = ch1PosPixels512p + GridLocationTop - pixelOffsetCharHaight;

                // Set CH1pos in 2048 counts at editor line position
                Module1.CH1pos = Convert.ToInt32(2048 - (256 + GridLocationTop - pixelOffsetCharHaight - (labelTextTopCH1.Top)) / 256.0 * (Module1.fsadcinmv1 / 2.0f));
            }

            // CH1 label position other controlled vertical
            // CH1 Editor channel trigger filter control
            if (tabControlTriggerSource.SelectedTab == tabPageTR1)
            {
                // Summ ch1PosPixels512p and trigPosPixels512p
                sumOfCH1andTriggerPosMiliVolts = ch1PosMiliVolts + trigPosMiliVolts;

                // Y CH1 Scaled Position vertical 512 Pixels
                trigPosPixels512p = 256 - Convert.ToInt32(sumOfCH1andTriggerPosMiliVolts * pixelsPerMiliVoltCH1);

                // The trigger row comes from the channel offset plus trigger offset, using the CH1
                // scale factor and the 256 centre. Example with a factor of 1: 100 mV plus 50 mV
                // gives row 106. This row is not clamped to 0..512; only the final label top is
                // held to 1..525.
                labelTextTriggerVertical.Top = trigPosPixels512p + GridLocationTop - pixelOffsetCharHaight;

                // The trigger label is held inside the panel, between 1 and 525.
                if (labelTextTriggerVertical.Top < 1)
                    labelTextTriggerVertical.Top = 1;

                if (labelTextTriggerVertical.Top > 525)
                    labelTextTriggerVertical.Top = 525;
            }
        }
        /// <summary>
        /// Mirrors the CH1 handler for CH2, using fsadcinmv2, ChanelMoving2, Module1.CH2pos and
        /// trigger tab TR2. Unlike CH1, the scale factor goes into the field pixelsPerMiliVolt, so
        /// it is still there after the handler returns. The trigger sum is written to
        /// sumOfCH1andTriggerPosMiliVolts, the same field the CH1 handler writes, so that field
        /// holds whichever channel last moved the trigger.
        /// </summary>
        private void textBoxPositionmV2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same parse rule as CH1: a FormatException or OverflowException returns before the
                // 12-bit count, pixel row or label move is touched, so the previous CH2 position
                // stays in effect.
                ch2PosMiliVolts = Convert.ToInt32(Double.Parse(textBoxPositionmV2.Text));
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // Leaves ch2PosMiliVolts and everything derived from it untouched.
                return;
            }

            // If text is empty then return w/o changing anything
            if (string.IsNullOrWhiteSpace(textBoxPositionmV2.Text))
                return;

            // Calculate 12bit decimal
            ch2PosCounts12b = 2048 + Convert.ToInt32(Double.Parse(textBoxPositionmV2.Text) * 2);

            // Limit min at 0
            if (ch2PosCounts12b < 0)
                ch2PosCounts12b = 0;

            // Limit max at 4095 = 12bit
            else if (ch2PosCounts12b > 4095)
                ch2PosCounts12b = 4095;

            // Calculate Y coordinate for the line

            // Newtron Scale factor
            pixelsPerMiliVolt = 1024 / Module1.fsadcinmv2;

            // Y CH2 Scaled Position vertical 512 Pixels
            ch2PosPixels512p = 256 - Convert.ToInt32(ch2PosMiliVolts * pixelsPerMiliVolt);

            // Limit Min at 0
            if (ch2PosPixels512p < 0)
                ch2PosPixels512p = 0;

            // Limit max at 512
            else if (ch2PosPixels512p > 512)
                ch2PosPixels512p = 512;

            // CH2 label position mouse controlled vertical
            if (ChanelMoving2 == false)
            {
                // Skipped while ChanelMoving2 is true. Otherwise the label is placed, and CH2pos
                // is read back from it with the same reduction as CH1: 2048 - (256 - row)/256 *
                // fsadcinmv2/2.
                labelTextTopCH2.Top = ch2PosPixels512p + GridLocationTop - pixelOffsetCharHaight;

                // Set CH2pos in 2048 counts at editor line position
                Module1.CH2pos = Convert.ToInt32(2048 - (256 + GridLocationTop - pixelOffsetCharHaight - (labelTextTopCH2.Top)) / 256.0 * (Module1.fsadcinmv2 / 2.0f));
            }

            // CH2 label position other controlled vertical
            // CH2 trigger filter control
            if (tabControlTriggerSource.SelectedTab == tabPageTR2)
            {
                // Summ ch2PosMiliVolts and trigPosMiliVolts
                sumOfCH1andTriggerPosMiliVolts = ch2PosMiliVolts + trigPosMiliVolts;

                // Y trigger Scaled Position vertical 512 Pixels
                trigPosPixels512p = 256 - Convert.ToInt32(sumOfCH1andTriggerPosMiliVolts * pixelsPerMiliVolt);

                // Same placement as CH1: channel plus trigger millivolts, scaled by the CH2
                // factor. Only the label top is then clamped to 1..525.
                labelTextTriggerVertical.Top = trigPosPixels512p + GridLocationTop - pixelOffsetCharHaight;

                if (labelTextTriggerVertical.Top < 1)
                    labelTextTriggerVertical.Top = 1;

                if (labelTextTriggerVertical.Top > 525)
                    labelTextTriggerVertical.Top = 525;
            }
        }

        /// <summary>
        /// Turns the vertical gap between the two voltage cursors into text. Module1.deltacr is the
        /// absolute pixel difference, so the order of the cursors does not matter. With TDR on, it
        /// shows a resistance and returns. Otherwise it shows a voltage for the channel in
        /// Module1.cursorselect. Each volt/div setting is worth 64 pixels, so a pixel is
        /// setting/64: 2V gives 0.03125. A combo text that matches no branch leaves the label
        /// unchanged, and exceptions are swallowed.
        /// </summary>
        public void deltacursorvert()
        {
            double dblResistance;
            // Stays 0 unless a TDR branch runs; it holds dV rounded to three decimals, as used in
            // the resistance formula.
            double dblRoundeddV = 0;
            double dbldV;
            try
            {
                centerfr.Enabled = true;
                centerfr.Visible = true;

                // Calculate delta cursors resistance in TDR mode
                Module1.deltacr = Math.Abs(Module1.intCR2Vpos - Module1.intCR1Vpos);
                // The TDR resistance always uses CH2's volt/div, whatever cursorselect is.
                if (checkBoxTDRoN.CheckState == CheckState.Checked)
                {
                    // Select resistance mode
                    if (comboBoxVoltDivCH2.Text == "0.1V")
                    {
                        // 12bits * 5000/4096 * 25Ohm = 150ohm
                        dbldV = Module1.deltacr * 0.0015625;

                        // Rounds dV to three decimals by formatting with N3 and parsing back in
                        // the current culture before the resistance formula uses it.
                        dblRoundeddV = double.Parse(dbldV.ToString("N3"));

                        // Rodc = 50/(0.372/(0.186 + dV)-1)
                        dblResistance = 50 / (0.372 / (0.186 + dblRoundeddV) - 1);
                        // Example: deltacr 64 gives dV 0.1, so 50/(0.372/0.286 - 1) = 166.28,
                        // shown as "166.3 Ohm". A zero gap gives 50/(2 - 1), which is "50.0 Ohm".
                        labelDeltaCursor.Text = double.Parse(dblResistance.ToString()).ToString("N1") + " Ohm";
                    }

                    // Same formula with millivolt constants. deltacr 64 gives dV 50, so
                    // 50/(1090/595 - 1) = 60.10, shown as "60.1 Ohm". A zero gap again gives 50
                    // Ohm.
                    if (comboBoxVoltDivCH2.Text == "50mV")
                    {
                        // 12bits * 5000/4096 * 25Ohm = 3750ohm
                        dbldV = Module1.deltacr * 0.78125;

                        dblRoundeddV = double.Parse(dbldV.ToString("N3"));

                        // Rodc = 50/(1090/(545 + dV)-1)
                        dblResistance = 50 / (1090 / (545 + dblRoundeddV) - 1);
                        labelDeltaCursor.Text = double.Parse(dblResistance.ToString()).ToString("N1") + " Ohm";
                    }

                    // Returns whether or not either branch matched, so in TDR mode the label never
                    // shows dV text. With any other CH2 setting it keeps its old text.
                    return; // TDR mode resistance calc end
                }

                // Regular mode									
                // based on diffrent CH settings

                // Cursors on CH1
                if (Module1.cursorselect == 1)
                {
                    // The checks are separate ifs on exact strings. At most one can match, and
                    // text with different spacing or case matches none of them. Example: deltacr
                    // 128 at "2V" is 4, shown as "dV: 4.00V".
                    if (comboBoxVoltDivCH1.Text == "2V")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.03125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH1.Text == "1V")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.015625;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH1.Text == "0.5V")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.0078125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH1.Text == "0.2V")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.003125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH1.Text == "0.1V")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.0015625;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    // Settings in millivolts use mV per pixel and N0, so whole millivolts are
                    // shown. Example: deltacr 10 at 50mV is 7.8125, shown as "dV: 8mV".
                    if (comboBoxVoltDivCH1.Text == "50mV")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.78125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N0") + "mV";
                    }
                    if (comboBoxVoltDivCH1.Text == "20mV")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.3125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N0") + "mV";
                    }
                    if (comboBoxVoltDivCH1.Text == "10mV")
                    {
                        // CH1
                        dbldV = Module1.deltacr * 0.15625;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N0") + "mV";
                    }
                }

                // Cursors on CH2
                if (Module1.cursorselect == 2)
                {
                    // Same table for CH2, read from comboBoxVoltDivCH2. A cursorselect other than
                    // 1 or 2 leaves the label unchanged.
                    if (comboBoxVoltDivCH2.Text == "2V")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.03125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH2.Text == "1V")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.015625;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH2.Text == "0.5V")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.0078125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH2.Text == "0.2V")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.003125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH2.Text == "0.1V")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.0015625;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N2") + "V";
                    }
                    if (comboBoxVoltDivCH2.Text == "50mV")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.78125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N0") + "mV";
                    }
                    if (comboBoxVoltDivCH2.Text == "20mV")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.3125;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N0") + "mV";
                    }
                    if (comboBoxVoltDivCH2.Text == "10mV")
                    {
                        // CH2
                        dbldV = Module1.deltacr * 0.15625;
                        labelDeltaCursor.Text = "dV: " + dbldV.ToString("N0") + "mV";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns the horizontal gap between the two time cursors into text. Each time/div setting
        /// is worth 64 pixels, so one pixel is setting/64 in the unit printed, for example 25ps/div
        /// gives 0.390625 ps. With TDR on, only the five settings from 100ps/div to 2ns/div are
        /// handled, and the time is multiplied by 3.5 and shown as a length. An unmatched setting
        /// or an exception sets Module1.istate to "idle", and the label keeps its old text.
        /// </summary>
        public void deltacursorhor()
        {
            double dblDeltaCursor;
            string strTimeDiv;
            string presentOutput = " ";
            try
            {
                labelDeltaCursor.Enabled = true;
                labelDeltaCursor.Visible = true;
                // Absolute difference, so the result is the same whichever cursor is on the left.
                Module1.deltacr = Math.Abs(Module1.intCR2Hpos - Module1.intCR1Hpos);
                // TDR Mode
                if (checkBoxTDRoN.CheckState == CheckState.Checked)
                {

                    switch (comboBoxTimeDiv.Text)
                    {
                        // Example: deltacr 64 is one division, 100 ps, so 3.5 * 100 = 350, shown
                        // as "350 mils".
                        case "100ps/div":
                            // 0.072/div -> 1.5625mils/pixel -> 16.41 mils/div
                            dblDeltaCursor = 3.5 * (Module1.deltacr * 1.5625);
                            // The value goes through a default ToString and a Parse before N0
                            // formatting rounds it to a whole number.
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            presentOutput = dblDeltaCursor.ToString("N0") + " mils";

                            break;
                        case "200ps/div":
                            // 0.144/div -> 3.125mils/pixel -> 32  mils/div
                            dblDeltaCursor = 3.5 * (Module1.deltacr * 3.125);
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            presentOutput = dblDeltaCursor.ToString("N0") + " mils";

                            break;
                        case "500ps/div":
                            // 0.36/div -> 7.8125mils/pixel -> 78.125 mils/div
                            dblDeltaCursor = 3.5 * (Module1.deltacr * 7.8125);
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            presentOutput = dblDeltaCursor.ToString("N0") + " mils";

                            break;
                        // Example: deltacr 64 is 1 ns, so 3.5 * 1 = 3.5, shown as "3.50 inch".
                        case "1ns/div":
                            // .72/div -> 1/64inch/pixel -> 1/10 inch/div
                            dblDeltaCursor = 3.5 * (Module1.deltacr / 64.0);
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            presentOutput = dblDeltaCursor.ToString("N2") + " inch";

                            break;
                        case "2ns/div":
                            // 1.44/div -> 1/32inch/pixel -> 1/5 inch/div	
                            dblDeltaCursor = 3.5 * (Module1.deltacr / 32.0);
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            presentOutput = dblDeltaCursor.ToString("N2") + " inch";

                            break;
                        default:
                            // A setting outside the five TDR ones ends here, with the label left
                            // unchanged.
                            Module1.istate = "idle";
                            return;

                    }
                    // Reached only when a case matched, so the " " default of presentOutput is
                    // never shown.
                    labelDeltaCursor.Text = presentOutput;
                }

                else //Mode-SOP GOP
                {

                    // Regular mode: picoseconds use N0, and ns, us, ms and s use two decimals. The
                    // ×1.5625 and ÷12.8 style constants are the same 1/64-of-a-division factors
                    // written in the printed unit. Example: deltacr 32 at 5us/div is 32/12.8 =
                    // 2.5, shown as "dt: 2.50us".
                    switch (comboBoxTimeDiv.Text)
                    {
                        case "25ps/div":
                            dblDeltaCursor = Module1.deltacr * 0.390625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N0") + "ps");
                            break;
                        case "50ps/div":
                            dblDeltaCursor = Module1.deltacr * 0.78125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N0") + "ps");
                            break;
                        case "100ps/div":
                            dblDeltaCursor = Module1.deltacr * 1.5625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N0") + "ps");
                            break;
                        case "200ps/div":
                            dblDeltaCursor = Module1.deltacr * 3.125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N0") + "ps");
                            break;
                        case "500ps/div":
                            dblDeltaCursor = Module1.deltacr * 7.8125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());

                            strTimeDiv = (dblDeltaCursor.ToString("N0") + "ps");
                            break;
                        case "1ns/div":
                            dblDeltaCursor = Module1.deltacr / 64.0;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "2ns/div":
                            dblDeltaCursor = Module1.deltacr / 32.0;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "5ns/div":
                            dblDeltaCursor = Module1.deltacr / 12.8;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "10ns/div":
                            dblDeltaCursor = Module1.deltacr / 6.4;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "20ns/div":
                            dblDeltaCursor = Module1.deltacr / 3.2;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "50ns/div":
                            dblDeltaCursor = Module1.deltacr / 1.28;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "100ns/div":
                            // In nanoseconds, 100/64 = 1.5625 per pixel. deltacr 64 gives "dt:
                            // 100.00ns".
                            dblDeltaCursor = Module1.deltacr * 1.5625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "200ns/div":
                            dblDeltaCursor = Module1.deltacr * 3.125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "500ns/div":
                            dblDeltaCursor = Module1.deltacr * 7.8125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ns");
                            break;
                        case "1us/div":
                            dblDeltaCursor = Module1.deltacr * 0.015625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "2us/div":
                            dblDeltaCursor = Module1.deltacr / 32.0;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "5us/div":
                            dblDeltaCursor = Module1.deltacr / 12.8;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "10us/div":
                            dblDeltaCursor = Module1.deltacr / 6.4;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "20us/div":
                            dblDeltaCursor = Module1.deltacr / 3.2;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "50us/div":
                            dblDeltaCursor = Module1.deltacr / 1.28;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "100us/div":
                            dblDeltaCursor = Module1.deltacr * 1.5625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "200us/div":
                            dblDeltaCursor = Module1.deltacr * 3.125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "500us/div":
                            dblDeltaCursor = Module1.deltacr * 7.8125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "us");
                            break;
                        case "1ms/div":
                            dblDeltaCursor = Module1.deltacr * 0.015625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "2ms/div":
                            dblDeltaCursor = Module1.deltacr / 32.0;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "5ms/div":
                            dblDeltaCursor = Module1.deltacr / 12.8;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "10ms/div":
                            dblDeltaCursor = Module1.deltacr / 6.4;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "20ms/div":
                            dblDeltaCursor = Module1.deltacr / 3.2;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "50ms/div":
                            dblDeltaCursor = Module1.deltacr / 1.28;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "100ms/div":
                            dblDeltaCursor = Module1.deltacr * 1.5625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "200ms/div":
                            dblDeltaCursor = Module1.deltacr * 3.125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "500ms/div":
                            dblDeltaCursor = Module1.deltacr * 7.8125;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "ms");
                            break;
                        case "1s/div":
                            dblDeltaCursor = Module1.deltacr * 0.015625;
                            dblDeltaCursor = double.Parse(dblDeltaCursor.ToString());
                            strTimeDiv = (dblDeltaCursor.ToString("N2") + "s");
                            break;
                        default:
                            // An unknown time/div text leaves the label unchanged and sets the
                            // state to "idle".
                            Module1.istate = "idle";
                            return;

                    }
                    labelDeltaCursor.Text = "dt: " + strTimeDiv;

                }

            }

            catch
            {
                // A failure anywhere in the calculation also sets the state to "idle".
                Module1.istate = "idle";
            }
        }


        /// <summary>
        /// Resets the trigger level. Assigning the text raises the text box's TextChanged event
        /// when the text actually changes. Setting Value throws ArgumentOutOfRangeException unless
        /// 0 lies within the scroll bar's Minimum..Maximum.
        /// </summary>
        private void buttonSetTrLevelToZero_Click(object sender, EventArgs e)
        {
            //Change value in the body
            textBoxTrLevelmV.Text = "0";

            // Change value in the scroll bar
            ScrollBarHysteresis.Value = 0;
        }

        private void comboBoxTrEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of trigger edge only flags Module1.istate as "changes", the same value set
            // by the source, TR2-input and CH2-enable handlers.
            Module1.istate = "changes";
        }

        private void comboBoxTrSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.istate = "changes";
        }

        private void ScrollBarHysteresis_Scroll(object sender, ScrollEventArgs e)
        {

        }

        /// <summary>
        /// MouseCaptureChanged fires when the scroll bar takes or releases mouse capture.
        /// Control.MouseButtons reports the buttons held at that moment. So while the left button
        /// is held the state is "pause", and any other capture change sets "changes".
        /// </summary>
        private void ScrollBarHysteresis_MouseCaptureChanged(object sender, EventArgs e)
        {
            if (MouseButtons == MouseButtons.Left)
            {
                Module1.istate = "pause";
            }
            else
            {
                Module1.istate = "changes";
            }
        }

        private void checkBoxInputViaTR2_CheckedChanged(object sender, EventArgs e)
        {
            Module1.istate = "changes";
        }

        private void groupBoxVertical_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Marks the settings as changed, makes the CH2 marker label's visibility match the
        /// checkbox, and then redraws both plots, so the label is already right when the redraw
        /// happens.
        /// </summary>
        private void checkBoxEnableCH2_CheckedChanged(object sender, EventArgs e)
        {
            Module1.istate = "changes";

            if (checkBoxEnableCH2.Checked)
            {
                labelTextTopCH2.Visible = true;
            }
            else
            {
                labelTextTopCH2.Visible = false;
            }
            refreshPlots1and2();

        }

        /// <summary>
        /// Ignored while TriggerMovingH is true, so edits made while the trigger is being moved
        /// horizontally do not feed back here. The text is rounded to whole picoseconds and clamped
        /// to 0..50000: "60000" stores 50000 and "-5" stores 0. Unparsable text returns with
        /// HorizontalDelayps unchanged. On success the horizontal position is updated before
        /// Module1.istate is set to "changes".
        /// </summary>
        private void textBoxHorizontalDelayps_TextChanged(object sender, EventArgs e)
        {
            if (TriggerMovingH) return;

            try
            {
                HorizontalDelayps = Convert.ToInt32(Double.Parse(textBoxHorizontalDelayps.Text));
                if (HorizontalDelayps < 0) HorizontalDelayps = 0;
                if (HorizontalDelayps > 50000) HorizontalDelayps = 50000;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                return;
            }

            // If text is empty then return w/o changing anything
            if (string.IsNullOrWhiteSpace(textBoxHorizontalDelayps.Text))
                return;

            updateHorizontalPosition();
            Module1.istate = "changes";
        }
    }
}
