/*
 * Sends trigger settings to the device, turns the time-per-division choice into sampling-rate and
 * pixel-scale values, shows or hides the measurement controls, and restores form state from a
 * tab-separated config file. Most of the state is shared through static fields on Module1
 * (CmdData, pretrigerps, trezps, slowscope, sampfrequency, horscaledis, istate), which settriger
 * and UpdateHorizontalScale write for other code to read. Changing the time base runs
 * UpdateHorizontalScale and then updateHorizontalPosition. loadconfigsmon reads its keys in a
 * fixed line order and stops at the first line it cannot parse.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace CYSABEX
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// Builds the trigger packet in Module1.CmdData and sends it as command 8. If that send
        /// succeeds, it reuses the same buffer for a second command, 27. The method returns quietly
        /// only when both sends report success; a false from either one shows a single error box.
        /// CmdData[3] holds the edge and source code, and CmdData[4] and [5] hold the hysteresis
        /// for the active source, with 255 in the slot of the other source.
        /// </summary>
        public void settriger()
        {
            // Fixed value that the second command carries in CmdData[1] and [2] in place of the
            // trigger position.
            int ldelay = 65000;

            // CmdData[1] and CmdData[2] take the trigger position first. They are overwritten with
            // the delay below, so the SETTRIG send must happen before that call.
            Module1.ltotx33(trigPosCounts12b, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.CmdData[3] = 0;

            // Only the TR1 tab selects the first source. Any other selected tab takes the else
            // branch, which uses the ch2 values and the 21/22 codes.
            if (tabControlTriggerSource.SelectedTab == tabPageTR1)
            {
                // Copies the pre-trigger value that belongs to the chosen source into the shared
                // field before anything is sent.
                Module1.pretrigerps = Module1.ch1pretrigps;
                // For the first source the edge code is 1 for the positive tab and 2 for any other
                // edge tab.
                if (tabControlTriggerEdge.SelectedTab == tabPagePositive)
                {
                    Module1.CmdData[3] = 1;
                }
                else
                {
                    Module1.CmdData[3] = 2;
                }

                // The first source puts the hysteresis in byte 4 and 255 in byte 5. The else
                // branch swaps the two slots, so the receiver can tell from the position which
                // source the hysteresis belongs to.
                Module1.CmdData[4] = ScrollBarHysteresis.Value;
                Module1.CmdData[5] = 255;
            }
            else
            {
                Module1.pretrigerps = Module1.ch2pretrigps;

                // For the second source the edge code is 21 for positive and 22 otherwise.
                if (tabControlTriggerEdge.SelectedTab == tabPagePositive)
                {
                    Module1.CmdData[3] = 21;
                }
                else
                {
                    Module1.CmdData[3] = 22;
                }

                Module1.CmdData[5] = ScrollBarHysteresis.Value;
                Module1.CmdData[4] = 255;
            }

            // Passed by ref, so sendk may change this count. The variable is not read again
            // afterwards.
            int lpackets = 3;
            int lresponseexpected = 0;

            // Command 8 with the buffer filled above. Only a true result leads on to the delay
            // command. A false result skips straight to the error box, and CmdData[1] and [2] keep
            // the trigger position.
            if (Module1.sendk(8, Module1.CmdData, ref lpackets, 1000, " SETTRIG "))
            {
                // A 10 ms pause separates the two sends.
                Thread.Sleep(10);
                // Overwrites only bytes 1 and 2 with the fixed value. Bytes 3 to 5 still hold the
                // source, edge and hysteresis codes from above.
                Module1.ltotx33(ldelay, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                // Set just before the second send. It is passed by ref, like lpackets.
                lresponseexpected = 3;
                if (Module1.sendk(27, Module1.CmdData, ref lresponseexpected, 1000, " SETTTO "))
                {
                    return;
                }
            }
            // Reached when either send fails. Nothing is rolled back, so pretrigerps and CmdData
            // keep the values written above.
            MessageBox.Show("error set triger");
        }

        /// <summary>
        /// Maps the time/div combo text to the horizontal scale fields. For every setting up to
        /// 200ns/div, pixelsPerPicoSecond times the ps per division equals 64, so each division
        /// spans 64 pixels (1ns/div: 1000 × 0.064 = 64). In those cases sampfrequency in Hz equals
        /// pixelsPerPicoSecond × 10^12, and picoSecondsPerPixel is its reciprocal. Any exception
        /// thrown in the body is swallowed by the empty catch, which leaves the fields partly
        /// updated.
        /// </summary>
        public void UpdateHorizontalScale()
        {
            try
            {
                // When acquisition was running, istate is set to "changes" and waitforrxdone is
                // called before any scale field is written, so the new values appear only after
                // that call returns.
                if (Module1.scopewasruning == true)
                {
                    Module1.istate = "changes";
                    waitforrxdone();
                }
                // The match is on exact text, so a label with different spacing or case falls
                // through to the default branch.
                switch (comboBoxTimeDiv.Text)
                {
                    // 25ps × 2.56 = 64 pixels per division. trezps cannot go below 1, so it is 1
                    // here even though picoSecondsPerPixel is 0.390625. horscaledis is 1 /
                    // 0.390625 = 2.56.
                    case "25ps/div":
                        labelTimeDiv.Text = "25ps/div";
                        // trezps is a whole-number ps-per-pixel figure at 64 pixels per division.
                        // For example, 1000/64 = 15.625 is stored as 16 at 1ns/div, and 500000/64
                        // = 7812.5 is stored as 7812 at 500ns/div.
                        Module1.trezps =  1; Module1.slowscope = false;
                        Module1.sampfrequency = 2560 * (Math.Pow(10, 9));
                        Module1.horscaledis = 2.56f;
                        pixelsPerPicoSecond = 2.560000f * 1.0;
                        picoSecondsPerPixel = 0.390625; // 1 / pixelsPerPicoSecond
                        break;
                    case "50ps/div":
                        labelTimeDiv.Text = "50ps/div";
                        Module1.trezps = 1; Module1.slowscope = false;
                        Module1.sampfrequency = 1280 * (Math.Pow(10, 9));
                        // From here through 20ns/div, horscaledis equals trezps divided by
                        // picoSecondsPerPixel. For example, 2 / 1.5625 = 1.28 at 100ps/div and 79
                        // / 78.125 = 1.0112 at 5ns/div. From 50ns/div on it is fixed at 1.0.
                        Module1.horscaledis = 1.28f;
                        pixelsPerPicoSecond = 1.28;
                        picoSecondsPerPixel = 0.78125; // 1 / pixelsPerPicoSecond
                        break;
                    case "100ps/div":
                        labelTimeDiv.Text = "100ps/div";
                        Module1.trezps = 2; Module1.slowscope = false;
                        Module1.sampfrequency = 640 * (Math.Pow(10, 9));
                        Module1.horscaledis = 1.28f;
                        // Here and below, the two pixel fields are assigned in the opposite order
                        // to the 25ps and 50ps cases. The two values still multiply to 1 (1.5625 ×
                        // 0.64 = 1).
                        picoSecondsPerPixel = 1.56250;
                        pixelsPerPicoSecond = 0.64000;
                        break;
                    case "200ps/div":
                        labelTimeDiv.Text = "200ps/div";
                        Module1.trezps = 4; Module1.slowscope = false;
                        Module1.sampfrequency = 320 * (Math.Pow(10, 9));
                        Module1.horscaledis = 1.28f;
                        picoSecondsPerPixel = 3.125;
                        pixelsPerPicoSecond = 0.320;
                        break;
                    case "500ps/div":
                        labelTimeDiv.Text = "500ps/div";
                        Module1.trezps = 8; Module1.slowscope = false;
                        Module1.sampfrequency = 128 * (Math.Pow(10, 9));
                        Module1.horscaledis = 1.024f;
                        pixelsPerPicoSecond = 0.12800;
                        picoSecondsPerPixel = 7.8125;
                        break;
                    case "1ns/div":
                        labelTimeDiv.Text = "1ns/div";
                        Module1.trezps = 16; Module1.slowscope = false;
                        Module1.sampfrequency = 64 * (Math.Pow(10, 9));
                        Module1.horscaledis = 1.024f;
                        pixelsPerPicoSecond = 0.06400;
                        picoSecondsPerPixel = 15.625;
                        break;
                    case "2ns/div":
                        labelTimeDiv.Text = "2ns/div";
                        Module1.trezps = 32; Module1.slowscope = false;
                        Module1.sampfrequency = 32 * (Math.Pow(10, 9));
                        Module1.horscaledis = 1.024f;
                        pixelsPerPicoSecond = 0.03200;
                        picoSecondsPerPixel = 31.25;
                        break;
                    case "5ns/div":
                        labelTimeDiv.Text = "5ns/div";
                        // 5000 / 64 = 78.125, stored as trezps 79. The ratio 79 / 78.125 gives
                        // horscaledis 1.0112.
                        Module1.trezps = 79; Module1.slowscope = false;
                        Module1.horscaledis = 1.0112f;
                        Module1.sampfrequency = 12.8 * (Math.Pow(10, 9));
                        pixelsPerPicoSecond = 0.01280;
                        picoSecondsPerPixel = 78.125;
                        break;
                    case "10ns/div":
                        labelTimeDiv.Text = "10ns/div";
                        Module1.trezps = 157; Module1.slowscope = false;
                        Module1.horscaledis = 1.0048f;
                        Module1.sampfrequency = 6.4 * (Math.Pow(10, 9));
                        pixelsPerPicoSecond = 0.00640;
                        picoSecondsPerPixel = 156.25;
                        break;
                    case "20ns/div":
                        labelTimeDiv.Text = "20ns/div";
                        Module1.trezps = 313; Module1.sampfrequency = 3.2 * (Math.Pow(10, 9));
                        Module1.slowscope = false;
                        Module1.horscaledis = 1.0016f;
                        pixelsPerPicoSecond = 0.00320;
                        picoSecondsPerPixel = 312.5;
                        break;
                    case "50ns/div":
                        labelTimeDiv.Text = "50ns/div";
                        // 50000 / 64 = 781.25, stored as 781. horscaledis is set to exactly 1.0,
                        // not to 781 / 781.25.
                        Module1.trezps = 781; Module1.sampfrequency = 1.28 * (Math.Pow(10, 9));
                        Module1.slowscope = false;
                        Module1.horscaledis = 1.00000f;
                        pixelsPerPicoSecond = 0.001280;
                        picoSecondsPerPixel = 781.25;
                        break;
                    case "100ns/div":
                        labelTimeDiv.Text = "100ns/div";
                        Module1.trezps = 1562; Module1.sampfrequency = 0.64 * (Math.Pow(10, 9));
                        Module1.slowscope = false;
                        Module1.horscaledis = 1.00000f;
                        pixelsPerPicoSecond = 0.000640;
                        picoSecondsPerPixel = 1562.5;
                        break;
                    case "200ns/div":
                        labelTimeDiv.Text = "200ns/div";
                        Module1.trezps = 3125; Module1.sampfrequency = 0.32 * (Math.Pow(10, 9));
                        Module1.slowscope = false;
                        Module1.horscaledis = 1.00000f;
                        pixelsPerPicoSecond = 0.000320;
                        picoSecondsPerPixel = 3125;
                        break;
                    // From 500ns/div on, slowscope is true and only trezps and horscaledis change.
                    // sampfrequency, pixelsPerPicoSecond and picoSecondsPerPixel keep the values
                    // from the last fast setting.
                    case "500ns/div":
                        labelTimeDiv.Text = "500ns/div";
                        // 500000 ps / 64 = 7812.5, stored as 7812. Each slower case scales the
                        // same way, e.g. 100us/div gives 10^8 / 64 = 1562500.
                        Module1.slowscope = true; Module1.trezps = 7812;
                        Module1.horscaledis = 1.00000f;
                        break;
                    case "1us/div":
                        labelTimeDiv.Text = "1us/div";
                        Module1.slowscope = true; Module1.trezps = 15625;
                        Module1.horscaledis = 1.00000f;
                        break;
                    case "2us/div":
                        labelTimeDiv.Text = "2us/div";
                        Module1.slowscope = true; Module1.trezps = 31250;
                        Module1.horscaledis = 1.00000f;
                        break;
                    case "5us/div":
                        labelTimeDiv.Text = "5us/div";
                        Module1.slowscope = true; Module1.trezps = 78125;
                        Module1.horscaledis = 1.00000f;
                        break;
                    case "10us/div":
                        labelTimeDiv.Text = "10us/div";
                        Module1.slowscope = true; Module1.trezps = 156250;
                        Module1.horscaledis = 1.00000f;
                        break;
                    case "20us/div":
                        labelTimeDiv.Text = "20us/div";
                        Module1.slowscope = true; Module1.trezps = 312500;
                        Module1.horscaledis = 1.00000f;
                        break;
                    case "50us/div":
                        labelTimeDiv.Text = "50us/div";
                        Module1.slowscope = true; Module1.trezps = 781250;
                        Module1.horscaledis = 1.00000f;
                        break;
                    case "100us/div":
                        labelTimeDiv.Text = "100us/div";
                        Module1.slowscope = true; Module1.trezps = 1562500;
                        Module1.horscaledis = 1.00000f;
                        break;

                    // Unknown text changes no scale field. The visibility step below still runs
                    // with the slowscope value that was already set.
                    default:
                        {
                            MessageBox.Show("Invalid time base!");
                            break;
                        }
                }
                // Slow time bases hide the measurement readouts and channel selectors; fast ones
                // show them again. This runs after every switch outcome, including the default
                // branch.
                if (Module1.slowscope)
                {
                    disablemeasurements();
                }
                else
                {
                    enablemeasurements();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows all six per-channel measurement labels (three per channel) and both
        /// measure-channel radio buttons. disablemeasurements hides exactly the same eight
        /// controls.
        /// </summary>
        public void enablemeasurements()
        {
            labelMeasCH11.Visible = true;
            labelMeasCH12.Visible = true;
            labelMeasCH13.Visible = true;
            labelMeasCH21.Visible = true;
            labelMeasCH22.Visible = true;
            labelMeasCH23.Visible = true;
            radioButtonMeasureCH1.Visible = true;
            radioButtonMeasureCH2.Visible = true;
        }

        public void disablemeasurements()
        {
            labelMeasCH11.Visible = false;
            labelMeasCH12.Visible = false;
            labelMeasCH13.Visible = false;
            labelMeasCH21.Visible = false;
            labelMeasCH22.Visible = false;
            labelMeasCH23.Visible = false;
            radioButtonMeasureCH1.Visible = false;
            radioButtonMeasureCH2.Visible = false;
        }

        public void trigposupdate()
        {
            int ltrigposx = labelTextTopTR.Left;
            int ltrigposy = labelTextTopTR.Left;
        }

        /// <summary>
        /// UpdateHorizontalScale runs first, so the scale fields already hold the new values when
        /// updateHorizontalPosition is called.
        /// </summary>
        private void comboBoxTimeDiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateHorizontalScale();
            updateHorizontalPosition();
        }

        /// <summary>
        /// Reads the config file line by line in a fixed order. Each line is split on tabs: the
        /// text before the first tab is the key and the text after it is the value, both trimmed. A
        /// value is applied only if the key matches the name expected at that position. A line with
        /// a different key is still consumed, so the file's line order must match this sequence
        /// exactly. Any failure jumps to the catch, which closes the file and shows nothing.
        /// Settings applied before the failure keep their new values, and the status text is not
        /// updated.
        /// </summary>
        private void loadconfigsmon(string filename)
        {
            string lkey = "";
            string lvalue = "";

            try
            {
                bool lbool = false;
                string lline;

                // An empty name falls back to the default file, which is opened relative to the
                // current working directory.
                if (filename == "")
                {
                    filename = @"ConfigsDS8GA.TXT";
                }

                // Uses VB file number 5. The catch below closes the same number, so the two must
                // stay in step.
                FileSystem.FileOpen(5, filename, OpenMode.Input, OpenAccess.Default, OpenShare.Default, -1);
                // LineInput throws at end of file, so a file with fewer lines than this sequence
                // stops loading at the missing line.
                lline = FileSystem.LineInput(5);
                // A line without a tab has no element [1], so the Split on the next line throws
                // and ends the whole load.
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "tabControlTriggerSource")
                {
                    // Convert.ToUInt32 rejects negative text such as "-1" with OverflowException
                    // and decimal text such as "1.0" with FormatException. Both send control to
                    // the catch. An index outside the tab range also throws.
                    tabControlTriggerSource.SelectedIndex = (int)Convert.ToUInt32(lvalue);
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "tabControlTriggerEdge")
                {
                    tabControlTriggerEdge.SelectedIndex = (int)Convert.ToUInt32(lvalue);
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "ScrollBarHysteresis.Value")
                {
                    // The value goes through double.Parse and then Convert.ToInt32, which rounds
                    // half to even: "12.5" becomes 12 and "13.5" becomes 14. A result outside the
                    // scroll bar's Minimum..Maximum throws and ends the load.
                    ScrollBarHysteresis.Value = Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "triggerLevelmv.text")
                {
                    // Text values are copied as they are, with no validation here.
                    textBoxTrLevelmV.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "EnableCH1.Value")
                {
                    // The integer is cast straight to CheckState: 0 is Unchecked, 1 is Checked and
                    // 2 is Indeterminate. Other numbers are not checked at this point.
                    checkBoxEnableCH1.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "EnableCH2.Value")
                {
                    checkBoxEnableCH2.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "VoltDivCH1.text")
                {
                    comboBoxVoltDivCH1.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "VoltDivCH2.text")
                {
                    comboBoxVoltDivCH2.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "PositionmV1")
                {
                    textBoxPositionmV1.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "PositionmV2")
                {
                    textBoxPositionmV2.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "ProbeAttenCH1")
                {
                    textBoxProbeAttenCH1.Text = lvalue;
                }

                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "ProbeAttenCH2")
                {
                    textBoxProbeAttenCH2.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "TimeDiv.text")
                {
                    // In WinForms, setting a ComboBox's Text to one of its items also changes the
                    // selected index. Text that is not an item leaves the selection unchanged.
                    comboBoxTimeDiv.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "HorizDelay.text")
                {
                    textBoxHorizontalDelayps.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "HorizPosManual.Value")
                {
                    lbool = false;
                    // bool.TryParse accepts "True" or "false" in any case. Anything else goes
                    // through double.Parse, where any nonzero number is true ("-1" gives true, "0"
                    // gives false). Text that is neither a bool nor a number throws and ends the
                    // load.
                    radioButtonHorizontalManual.Checked = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "HorizPos10.Value")
                {
                    radioButtonHorizontal10.Checked = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "HorizPos50.Value")
                {
                    radioButtonHorizontal50.Checked = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "InputDelaylineCH1.Value")
                {
                    // The delay values go into fields rather than controls. The number is rounded
                    // to the nearest integer with ties to even, as above.
                    InputDelayLInepsCH1 = Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "InputDelaylineCH2.Value")
                {
                    InputDelayLInepsCH2 = Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "ProbePropDelayCH1.Value")
                {
                    ProbePropagationDelaypsCH1 = Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "ProbePropDelayCH2.Value")
                {
                    ProbePropagationDelaypsCH2 = Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "checkBoxGridEnable")
                {
                    checkBoxGridEnable.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "checkBoxDrawDots")
                {
                    checkBoxDrawDots.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "checkBoxPersistance")
                {
                    checkBoxPersistance.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "checkBoxAverage")
                {
                    checkBoxAverage.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "checkBoxDisplayTrigger")
                {
                    checkBoxDisplayTrigger.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "checkBoxTDRoN")
                {
                    checkBoxTDRoN.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "checkBoxEyeOn")
                {
                    checkBoxEyeOn.CheckState = (CheckState)Convert.ToInt32(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "tabControlCursorChannel")
                {
                    tabControlCursorChannel.SelectedIndex = (int)Convert.ToUInt32(lvalue);
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "tabControlCursor")
                {
                    tabControlCursor.SelectedIndex = (int)Convert.ToUInt32(lvalue);
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "radioButtonMeasureCH1")
                {
                    radioButtonMeasureCH1.Checked = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "radioButtonMeasureCH2")
                {
                    radioButtonMeasureCH2.Checked = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "comboBoxMeasureType")
                {
                    comboBoxMeasureType.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "comboBoxMeasureLocation")
                {
                    comboBoxMeasureLocation.Text = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH1pos1")
                {
                    // The eight measureCH*pos* entries are stored as raw strings, in file order
                    // CH1 pos1 to pos4 and then CH2 pos1 to pos4.
                    measureCH1pos1 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH1pos2")
                {
                    measureCH1pos2 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH1pos3")
                {
                    measureCH1pos3 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH1pos4")
                {
                    measureCH1pos4 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH2pos1")
                {
                    measureCH2pos1 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH2pos2")
                {
                    measureCH2pos2 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH2pos3")
                {
                    measureCH2pos3 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "measureCH2pos4")
                {
                    measureCH2pos4 = lvalue;
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableCH1Vpp")
                {
                    // The measurement enable flags use the same bool-or-number parsing as the
                    // radio buttons.
                    enableCH1Vpp = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }

                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableChh1tRise")
                {
                    enableChh1tRise = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableChh1tFall")
                {
                    enableChh1tFall = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableChh2tRise")
                {
                    enableChh2tRise = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableChh2tFall")
                {
                    enableChh2tFall = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }

                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableCH2Vpp")
                {
                    enableCH2Vpp = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableCH1Frequency")
                {
                    enableCH1Frequency = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "enableCH2Frequency")
                {
                    enableCH2Frequency = bool.TryParse(lvalue, out lbool) ? lbool : Convert.ToBoolean(double.Parse(lvalue));
                }
                lline = FileSystem.LineInput(5);
                lkey = lline.Split('\t')[0].Trim();
                lvalue = lline.Split('\t')[1].Trim();
                if (lkey == "ColorCH1")
                {
                    // ColorCH1 is the last key read. Any lines after it in the file are ignored.
                    ColorCH1 = RGBStringToColor(lvalue);
                }
                // The file is closed and the status line set only after every read above has
                // succeeded, so the status text confirms a complete load.
                FileSystem.FileClose(5);
                textBoxMainStatus.Text = "Config file loaded: " + filename;
            }
            catch
            {
                // The close has its own try, so an error while closing is also swallowed and the
                // method always returns normally.
                try
                {
                    FileSystem.FileClose(5);
                }
                catch
                {
                }
            }
        }


    }
}
