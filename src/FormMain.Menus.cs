/*
 * Handlers on the main form for the measurement cursors, the draggable trigger marker, the
 * vertical position buttons, the menus and a few tab and text-box changes. A trigger drag runs in
 * three steps. Mouse-down sets Module1.istate to "pause" and remembers the earlier state. Each
 * mouse-move turns the marker's pixel position (0 to 640) into HorizontalDelayps and
 * triggerToScreenps. Mouse-up sets istate to "changes". Each child form (probes, options,
 * calibration) is kept in a field, so a second click focuses the open window instead of making
 * another. The file menus pass the chosen path to the load and save routines.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CYSABEX
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Reads the cursor tabs into Module1.cursorselect and Module1.intCRactive. The channel is
        /// chosen first so the voltage branch can colour the delta label by channel. If neither
        /// channel tab is selected, cursorselect keeps its earlier value. Cursors are switched on
        /// unconditionally and only the OFF tab switches them back off, so any other cursor tab
        /// leaves them active.
        /// </summary>
        public void InitCursors()
        {

            if  (tabControlCursorChannel.SelectedTab == tabCH1)
            {
                Module1.cursorselect = 1;

            }

            if (tabControlCursorChannel.SelectedTab == tabCH2)
            {
                Module1.cursorselect = 2;
            }

            Module1.intCRactive = 1;
            labelDeltaCursor.Visible = true;
        

            if (tabControlCursor.SelectedTab == tabVoltage)
            {
                Module1.intCRactive = 1;
                labelDeltaCursor.Visible = true;

                // Channel 1 is shown in yellow and channel 2 in cyan. Any other cursorselect value
                // leaves the label's colour as it was.
                if (Module1.cursorselect == 1)
                {
                    labelDeltaCursor.ForeColor = System.Drawing.Color.Yellow;
                } else if (Module1.cursorselect == 2)
                {
                    labelDeltaCursor.ForeColor = System.Drawing.Color.Cyan;
                }
            }

            // This check comes last so the OFF tab overrides the enable set above.
            if ((tabControlCursor.SelectedTab == tabOFF))
            { 
                Module1.intCRactive = 0;
                labelDeltaCursor.Visible= false;
            }

        }

        private void labelTextTopTR_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing capture and clearing TriggerMovingH ends the drag, so later moves no
            // longer change the delay. istate goes to "changes", replacing the "pause" set on
            // mouse-down.
            labelTextTopTR.Capture = false;
            TriggerMovingH = false;
            textBoxHorizontalDelayps.Text = Convert.ToString(HorizontalDelayps);
            Module1.istate = "changes";
        }

        private void labelTextTopTR_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (TriggerMovingH==true)
            {
               // e.X is relative to the label, so the pointer's offset from the label's left edge
               // is added to the marker position. Example: marker at 200 and pointer 5 px inside
               // the label gives 205. The result is then clamped to the 0 to 640 grid.
               trigHorPosPixels640p = trigHorPosPixels640p + e.X;
               if (trigHorPosPixels640p < 0) {trigHorPosPixels640p = 0;}
               if (trigHorPosPixels640p > 640){trigHorPosPixels640p = 640;}

                //  calculate max allowed triger position based on inserion delay - input delay
               double triggerTimeps = trigHorPosPixels640p * picoSecondsPerPixel;
               // maxTriggerTimeps is the latest trigger time the screen can show, the channel 1
               // input line delay minus the trigger insertion delay; a pixel position whose time
               // exceeds it is pulled back to it.
               int maxTriggerTimeps = InputDelayLInepsCH1-TriggerINsertionDelaypsTRIG1; 

                if (triggerTimeps > maxTriggerTimeps)
                {
                    // Snaps the marker back to the pixel that matches maxTriggerTimeps and switches
                    // horizontal mode to manual, so the out-of-range drag does not keep pushing the
                    // delay.
                    trigHorPosPixels640p = (int) (((InputDelayLInepsCH1-TriggerINsertionDelaypsTRIG1)* pixelsPerPicoSecond));
                    radioButtonHorizontalManual.Checked = true;
                    labelHorizError.Text = "Out of range! Decrease time/div, or increase input delay.";
                }else
                { 
                labelHorizError.Text = ""; //clear error text
                }

                // Delay grows as the marker moves left: at pixel 0 the delay equals
                // maxTriggerTimeps, and each pixel to the right takes picoSecondsPerPixel off it.
                // Example: maxTriggerTimeps = 10000 ps, 20 ps per pixel, pixel 100 gives 8000 ps.
                HorizontalDelayps = maxTriggerTimeps- ((int)(trigHorPosPixels640p * picoSecondsPerPixel)); 

                // The delay is held within 0 to 50000 ps after the subtraction, so a negative
                // maxTriggerTimeps or a large pixel time always ends at 0.
                if (HorizontalDelayps < 0) { HorizontalDelayps = 0; }
                if (HorizontalDelayps > 50000) { HorizontalDelayps = 50000; }
                
                 // This is the trigger's time relative to the screen's left edge. When the delay
                 // is not clamped it equals minus the marker's pixel time. Example: maximum 10000
                 // ps and pixel 100 at 20 ps per pixel give a delay of 8000, so 8000 minus 10000
                 // is -2000 ps.
                 triggerToScreenps = HorizontalDelayps + TriggerINsertionDelaypsTRIG1 - InputDelayLInepsCH1;

                // print trigger text
                if (trigHorPosPixels640p == 0)
                { 
                // The offset is printed only when the marker sits at an edge. At pixel 0 a "+" is
                // added; at 640 the number's own sign is shown. Positions in between show just
                // "T".
                labelTextTopTR.Text = "T +" + triggerToScreenps.ToString() + "ps";
                }
                else if (trigHorPosPixels640p == 640)
                    {labelTextTopTR.Text = "T " + triggerToScreenps.ToString() + "ps";}
                else
                    { labelTextTopTR.Text = "T";}

               // Moves the label with the marker, offset by the grid's left edge and shifted 6 px
               // left. Because the label moves, the next e.X is measured from its new place.
               labelTextTopTR.Left = (trigHorPosPixels640p) + GridLocationLeft - 6;
               textBoxHorizontalDelayps.Text = Convert.ToString(HorizontalDelayps); 
            }
        }

        private void labelTextTopTR_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The earlier state is saved only if it is not already "pause". Otherwise a second
            // press would overwrite the saved state with "pause" itself.
            if (e.Button == MouseButtons.Left)
            {
                TriggerMovingH = true;
                if (Module1.istate != "pause")
                {
                    Module1.istatePrevious = Module1.istate;
                }
                Module1.istate = "pause";
                // Capturing the mouse keeps move and up events coming to this label while the
                // pointer is outside it.
                labelTextTopTR.Capture = true;

            }
        }

        public void buttonSetProbeAndInputDelay_Click(object sender, EventArgs e)
        {
            // A new FormProbes is made only when none exists or the last one was closed and
            // disposed. Otherwise the open one is brought to the front.
            if (secondaryForm == null || secondaryForm.IsDisposed)
            {
                secondaryForm = new FormProbes(); 
                secondaryForm.Show();
            }
            else
            {
                secondaryForm.Focus();
            }
        }

        private void OptionsMenu_Click(object sender, EventArgs e)
        {


        }

        private void CalibrationMenu_Click(object sender, EventArgs e)
        {

        }
        private void buttonVertPosIncrementCH1_Click(object sender, EventArgs e)
        {
            // One step is 16 pixels, with full scale spread over 1024 pixels. Example: fsadcinmv1
            // = 2048 gives 2 mV per pixel, so a position of 100 mV becomes 132. The int cast
            // truncates toward zero. Only the text box is written here.
            miliVoltsPerPixel = Module1.fsadcinmv1 / 1024.0;
            textBoxPositionmV1.Text = Convert.ToString((int)(ch1PosMiliVolts + 16* (miliVoltsPerPixel)));

        }

        private void buttonVertPosDecrementCH1_Click(object sender, EventArgs e)
        {
            miliVoltsPerPixel = Module1.fsadcinmv1 / 1024.0;
            textBoxPositionmV1.Text = Convert.ToString((int)(ch1PosMiliVolts - 16 * (miliVoltsPerPixel)));
        }

        private void buttonVertPosIncrementCH2_Click(object sender, EventArgs e)
        {
            // Channel 2 uses its own full scale and position; otherwise this works like the
            // channel 1 buttons.
            miliVoltsPerPixel = Module1.fsadcinmv2 / 1024.0;
            textBoxPositionmV2.Text = Convert.ToString((int)(ch2PosMiliVolts + 16 * (miliVoltsPerPixel)));
        }

        private void buttonVertPosDecrementCH2_Click(object sender, EventArgs e)
        {
            miliVoltsPerPixel = Module1.fsadcinmv2 / 1024.0;
            textBoxPositionmV2.Text = Convert.ToString((int)(ch2PosMiliVolts - 16 * (miliVoltsPerPixel)));
        }
        private void LoadSetupMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Application.StartupPath;
            ofd.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            ofd.Title = "Load Setup File";

            // Cancelling the dialog leaves the setup untouched. Only a confirmed path reaches
            // loadconfigsmon.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string path = ofd.FileName;

               loadconfigsmon(path);
            }
        }

       private void ColorsMenuItem_Click(object sender, EventArgs e)
        {
            // DataSubmitted is subscribed only when a new options form is created, so refocusing
            // an open form does not add a second handler.
            if (thirdFormOptions == null || thirdFormOptions.IsDisposed)
            {
                thirdFormOptions = new FormOptions();
                thirdFormOptions.DataSubmitted += thirdFormOptions_DataSubmitted;
                thirdFormOptions.Show();
            }

            else
            {
                thirdFormOptions.Focus();
            }
        }


        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosing, which saves the setup as on any close.
            this.Close();
        }

        private void SaveSetupMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Application.StartupPath;
            sfd.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            sfd.Title = "Save Setup File";

            // The setup is written only on OK; cancelling does nothing.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;

                saveconfigsmon(path);
            }


        }

        private void SaveBitmapMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                InitialDirectory = Application.StartupPath,
                Filter = "PNG files (*.png)|*.png|JPEG files (*.jpg)|*.jpg|Bitmap files (*.bmp)|*.bmp|All files (*.*)|*.*",
                Title = "Save Bitmap File"
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;
                try
                {
                    Invalidate(true); // repaint what the dialog covered before the screen is copied
                    // Invalidate only queues the repaint, and DoEvents processes it now so panel1
                    // is fully drawn before it is copied.
                    Application.DoEvents();
                    SaveScreenGrabOfPanel(panel1, path); // Call the method to save the screenshot
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error saving bitmap: " + ex.Message);
                }
            }
        }


        private void SaveSamplesMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                InitialDirectory = Application.StartupPath,
                Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*",
                Title = "Save Sample Points to Text File"
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;
                // Failures are reported in a message box rather than stopping the application.
                try
                {
                    SaveSamplePointsToFile(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error saving sample points: " + ex.Message);
                }
            }
        }
        private void SaveSamplePointsToFile(string filePath)
        {
            // StreamWriter replaces any existing file at this path. The using block closes it even
            // if writing throws, and the caller catches that exception.
            using (StreamWriter writer = new StreamWriter(filePath))
            {
                writer.WriteLine("Time(ps)\tCH1(mV)\tCH2(mV)");
                for (int i = 0; i < 640; i++)
                {
                    // Rows cover the 640 screen pixels, so time starts at 0 and steps by
                    // picoSecondsPerPixel. The interpolated F2 values use the current culture's
                    // decimal separator.
                    double ch1Time = i * picoSecondsPerPixel;

                    // Sample i is read from index i + 1, so the buffers must hold at least 641
                    // entries. The raw value minus the channel position is scaled as the trace and
                    // Vpp are: counts to pixels, full scale over 1024 per pixel, times the probe.
                    double ch1Value = (Module1.bufferch1[i + 1] - Module1.CH1pos) * Module1.adc12scalech1 * Module1.fsadcinmv1 / 1024.0 * probeAttenCH1;
                    double ch2Value = (Module1.bufferch2[i + 1] - Module1.CH2pos) * Module1.adc12scalech2 * Module1.fsadcinmv2 / 1024.0 * probeAttenCH2;

                    writer.WriteLine($"{ch1Time:F2}\t{ch1Value:F2}\t{ch2Value:F2}");
                }
            }
        }

        private void EditCalibrationMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the options form, this one unhooks its handler and clears the field when
            // closed. The next click then builds a fresh calibration form.
            if (_forthFormCalibration == null || _forthFormCalibration.IsDisposed)
            {
                _forthFormCalibration = new FormCalibration();
                _forthFormCalibration.DataSubmitted += forthFormCalibration_DataSubmitted;
                _forthFormCalibration.FormClosed += (s, args) =>
                {
                    _forthFormCalibration.DataSubmitted -= forthFormCalibration_DataSubmitted;
                    _forthFormCalibration = null; // Allow reopening the form later
                };
                _forthFormCalibration.Show();
            }
            else
            {
                _forthFormCalibration.Focus();
            }
        }

       private void tabControlTriggerSource_SelectedIndexChanged(object sender, EventArgs e)
       {
           // Changing the trigger source or edge tab only marks the state as "changes".
           Module1.istate = "changes"; 
       }

        private void tabControlTriggerEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            Module1.istate = "changes";
        }

   
        private void textBoxProbeAttenCH2_TextChanged(object sender, EventArgs e)
        {
            // Text that does not parse, including an empty box, raises FormatException. That is
            // ignored, so the previous probeAttenCH2 and scale stay in effect until valid text is
            // typed.
            try
            {
                double.Parse(textBoxProbeAttenCH2.Text);
                probeAttenCH2 = Convert.ToDouble (double.Parse(textBoxProbeAttenCH2.Text));
                UpdateVrticalScaleCH2(); 
                Module1.istate = "changes";
            }
            catch (FormatException)
            {

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
