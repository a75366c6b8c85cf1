/*
 * Applies a new channel-2 volts-per-division choice. It reads the probe attenuation and, if the
 * scope is running, sets Module1.istate to "changes" and calls waitforrxdone. It then derives
 * full-scale millivolts, ADC count scaling and trace offset for the chosen range, sends both
 * channels' amplifier gains with sendk, and recomputes the channel-2 position slider from the
 * label's screen position. The file also captures a panel's screen pixels to an image file,
 * declares static protocol and buffer fields, and defines a double-buffered panel.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;




namespace CYSABEX{ 
    public partial class FormMain : Form
    {
        /// <summary>
        /// Only a FormatException from the attenuation text returns quietly, before any hardware or
        /// Module1 state is touched. Every later exception, including a false return from sendk,
        /// ends in the outer catch's message box.
        /// </summary>
        public void UpdateVrticalScaleCH2()
        {
            try
            {
                try
                {
                    probeAttenCH2 = double.Parse(textBoxProbeAttenCH2.Text);

                    // Values below 1 become 1, and the text box is rewritten to match. That keeps
                    // every later division by probeAttenCH2 at a divisor of at least 1.
                    if (probeAttenCH2 < 1) { probeAttenCH2 = 1; textBoxProbeAttenCH2.Text = "1"; };
                }
                catch (FormatException) { return; }

                // The "stoped" check at the end compares against Module1.istate, so the value
                // written here decides whether the plots are refreshed.
                if (Module1.scopewasruning)
                {
                    Module1.istate = "changes";
                    waitforrxdone();
                }


                // These defaults are reset on every call. sch1g2a10 and sch1g2a2 are 1, so they
                // leave the full-scale products below unchanged.
                Module1.cursorselect = 1;
                Module1.sch2adc12fs = 4096;
                Module1.sch1g2a10 = 1;
                Module1.sch1g2a2 = 1;

                // Text matching no case keeps the defaults above and the previous ampgainch2 and
                // fsadcinmv2, and sends no command. The position update after the switch still
                // runs.
                switch (comboBoxVoltDivCH2.Text)
                {
                    case "1V":
                        comboBoxVoltDivCH2.Text = "1V";
                        labelVoltDivCH2.Text = "1V";
                        Module1.ampgainch2 = 2;
                        Module1.sch2adc12fs = 4096;
                        // Example with a probe attenuation of 10: fsadcinmv2 = 16000/10 = 1600,
                        // fsadccounts = 1600*4096/4096 = 1600, adc12scalech2 = 512/1601 ≈ 0.32.
                        Module1.fsadcinmv2 = 16000 * Module1.sch1g2a10 / (float)probeAttenCH2;
                        Module1.fsadccounts = Convert.ToInt32(Module1.fsadcinmv2 * 4096 / Module1.sch2adc12fs); //output before pre-amps +-8.1V is 16v FS /
                        Module1.adc12scalech2 = 512.0f / (Module1.fsadccounts + 1);  //resolution to screen
                        // The 1V, 0.5V and 0.2V ranges take their offset from ch1r8voffset. The
                        // 0.1V range and lower use ch1r1p3voffs.
                        Module1.ch2ofsetp = Convert.ToInt32(Module1.ch1r8voffset * 512 / Module1.fsadcinmv2);
                        Module1.ampgainch2 = 2;

                        // Byte 1 carries channel 1's current gain and byte 2 channel 2's new gain,
                        // so channel 1's setting is resent unchanged. Bytes 3 to 5 are zeroed, and
                        // byte 0 is not written here.
                        Module1.CmdData[1] = (byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int tb3 = 3;
                        // By this point the combo box, label and Module1 values have already
                        // changed. A false return is turned into an exception, so those changes
                        // stay even though the error box appears.
                        if (Module1.sendk(9, Module1.CmdData, ref tb3, 1000, "_SET AMP GAIN_") == false) { throw new Exception(); }
                        break;
                    case "0.5V":
                        comboBoxVoltDivCH2.Text = "0.5V";
                        labelVoltDivCH2.Text = "0.5V";
                        Module1.ampgainch2 = 2;
                        Module1.sch2adc12fs = 4096;
                        Module1.fsadcinmv2 = 8000 * Module1.sch1g2a10 / (float)probeAttenCH2;
                        Module1.fsadccounts = Convert.ToInt32(Module1.fsadcinmv2 * 4096 / Module1.sch2adc12fs); //output before pre-amps +-8.1V is 16v FS /
                        Module1.adc12scalech2 = 512.0f / (Module1.fsadccounts + 1);  //resolution to screen
                        Module1.ch2ofsetp = Convert.ToInt32(Module1.ch1r8voffset * 512 / Module1.fsadcinmv2);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int tb4 = 3;
                        if (Module1.sendk(9, Module1.CmdData, ref tb4, 1000, "_SET AMP GAIN_") == false) { throw new Exception(); }
                        break;
                    case "0.2V":
                        Module1.sch2adc12fs = 4096;
                        comboBoxVoltDivCH2.Text = "0.2V";
                        labelVoltDivCH2.Text = "0.2V";
                        Module1.ampgainch2 = 2;
                        Module1.fsadcinmv2 = 3200 * Module1.sch1g2a10 / (float)probeAttenCH2;
                        Module1.fsadccounts = Convert.ToInt32(Module1.fsadcinmv2 * 4096 / Module1.sch2adc12fs); //output before pre-amps +-8.1V is 16v FS /
                        Module1.adc12scalech2 = 512.0f / (Module1.fsadccounts + 1);  //resolution to screen
                        Module1.ch2ofsetp = Convert.ToInt32(Module1.ch1r8voffset * 512 / Module1.fsadcinmv2);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int tb5 = 3;
                        if (Module1.sendk(9, Module1.CmdData, ref tb5, 1000, "_SET AMP GAIN_") == false) { throw new Exception(); }
                        break;
                    case "0.1V":
                        Module1.sch2adc12fs = 4096;
                        Module1.ampgainch2 = 2;
                        comboBoxVoltDivCH2.Text = "0.1V";
                        labelVoltDivCH2.Text = "0.1V";
                        // 0.1V keeps gain 2 and the 4096 divisor, but uses sch1g2a2 and the
                        // ch1r1p3voffs offset like the millivolt ranges.
                        Module1.fsadcinmv2 = 1600 * Module1.sch1g2a2 / (float)probeAttenCH2;
                        Module1.fsadccounts = Convert.ToInt32(Module1.fsadcinmv2 * 4096 / Module1.sch2adc12fs); //output before pre-amps +-8.1V is 16v FS /
                        Module1.adc12scalech2 = 512.0f / (Module1.fsadccounts + 1);  //resolution to screen
                        Module1.ch2ofsetp = Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv2);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int tb6 = 3;
                        if (Module1.sendk(9, Module1.CmdData, ref tb6, 1000, "_SET AMP GAIN_") == false) { throw new Exception(); }

                        break;
                    case "50mV":
                        // The millivolt ranges switch to gain 1 and divide by 1365 instead of
                        // 4096. Example with probe 1: fsadcinmv2 = 800, and fsadccounts =
                        // 800*4096/1365 ≈ 2400.6, which rounds to 2401. Then adc12scalech2 =
                        // 512/2402 ≈ 0.213.
                        Module1.sch2adc12fs = 1365;
                        comboBoxVoltDivCH2.Text = "50mV";
                        labelVoltDivCH2.Text = "50mV";
                        Module1.ampgainch2 = 1;
                        Module1.fsadcinmv2 = 800 * Module1.sch1g2a2 / (float)probeAttenCH2;
                        Module1.fsadccounts = Convert.ToInt32(Module1.fsadcinmv2 * 4096 / Module1.sch2adc12fs); //output before pre-amps +-8.1V is 16v FS /
                        Module1.adc12scalech2 = 512.0f / (Module1.fsadccounts + 1);  //resolution to screen
                        Module1.ch2ofsetp = Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv2);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int tb7 = 3;
                        if (Module1.sendk(9, Module1.CmdData, ref tb7, 1000, "_SET AMP GAIN_") == false) { throw new Exception(); }

                        break;
                    case "20mV":
                        Module1.sch2adc12fs = 1365;
                        comboBoxVoltDivCH2.Text = "20mV";
                        labelVoltDivCH2.Text = "20mV";
                        Module1.ampgainch2 = 1;
                        Module1.fsadcinmv2 = 320 * Module1.sch1g2a2 / (float)probeAttenCH2;
                        Module1.fsadccounts = Convert.ToInt32(Module1.fsadcinmv2 * 4096 / Module1.sch2adc12fs); //output before pre-amps +-8.1V is 16v FS /
                        Module1.adc12scalech2 = 512.0f / (Module1.fsadccounts + 1);  //resolution to screen
                        Module1.ch2ofsetp = Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv2);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int tb8 = 3;
                        if (Module1.sendk(9, Module1.CmdData, ref tb8, 1000, "_SET AMP GAIN_") == false) { throw new Exception(); }

                        break;
                    case "10mV":
                        Module1.sch2adc12fs = 1365;
                        comboBoxVoltDivCH2.Text = "10mV";
                        labelVoltDivCH2.Text = "10mV";
                        Module1.ampgainch2 = 1;
                        Module1.fsadcinmv2 = 160 * Module1.sch1g2a2 / (float)probeAttenCH2;
                        Module1.fsadccounts = Convert.ToInt32(Module1.fsadcinmv2 * 4096 / Module1.sch2adc12fs); //output before pre-amps +-8.1V is 16v FS /
                        Module1.adc12scalech2 = 512.0f / (Module1.fsadccounts + 1);  //resolution to screen
                        Module1.ch2ofsetp = Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv2);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int tb9 = 3;
                        if (Module1.sendk(9, Module1.CmdData, ref tb9, 1000, "_SET AMP GAIN_") == false) { throw new Exception(); }

                        break;

                }


                Module1.slider1update = true;
                // The label's vertical distance from 256 + GridLocationTop -
                // pixelOffsetCharHaight, in units of 256 pixels, is scaled by half of fsadcinmv2
                // and subtracted from 2048. For example, a label exactly at that reference gives a
                // CH2pos of 2048.
                Module1.CH2pos = Convert.ToInt32(2048 - (256 + GridLocationTop - pixelOffsetCharHaight - labelTextTopCH2.Top) / 256.0 * (Module1.fsadcinmv2 / 2.0));
                // With gain 1 the same pixel distance is scaled by 1.5 times fsadcinmv2 instead of
                // 0.5 times.
                if (Module1.ampgainch2 == 1) Module1.CH2pos = Convert.ToInt32(2048 - (256 + GridLocationTop - pixelOffsetCharHaight - labelTextTopCH2.Top) / 256.0 * (Module1.fsadcinmv2 * 1.5));
                // A CH2pos of 2048 gives (4096-2048)/4 = 512. The clamps below keep the slider
                // within 1 to 1024.
                Module1.slidervalue1 = Convert.ToInt32((4096 - Module1.CH2pos) / 4.0);

                if (Module1.slidervalue1 < 1) Module1.slidervalue1 = 1;
                if (Module1.slidervalue1 > 1024) Module1.slidervalue1 = 1024;

                // The comparison with "stoped" is exact and case-sensitive, so the plots are
                // redrawn only in that state.
                if(Module1.istate == "stoped") refreshPlots1and2();
            }
            catch
            {
                // The message box is the only report of an error. The exception is not rethrown,
                // and the values computed before the failure remain in Module1.
                MessageBox.Show("Error Vold/div set");
            }

        }
        public void LoadSetupFromFile(string filePath)
        {
            
        }
        /// <summary>
        /// Copies the on-screen pixels of the panel's client area to a BMP, JPEG or PNG file, as the
        /// path's extension names. Any window covering the panel is captured as well.
        /// </summary>
        public static void SaveScreenGrabOfPanel(Control panel, string path)
        {
            // RectangleToScreen converts the client area to screen coordinates, because
            // CopyFromScreen reads from the screen and not from the control.
            Rectangle bounds = panel.RectangleToScreen(panel.ClientRectangle);
            // A panel with zero width or height makes this Bitmap constructor throw an exception.
            using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }

                // The comparison is case-insensitive. Any other extension, or none at all, is
                // saved as PNG, whatever the file name says.
                string extension = System.IO.Path.GetExtension(path).ToLowerInvariant();
                bitmap.Save(path, extension == ".bmp" ? ImageFormat.Bmp : extension == ".jpg" || extension == ".jpeg" ? ImageFormat.Jpeg : ImageFormat.Png);
            }
        }

        public static int gridpoints = 0;
        /// <summary>
        /// 0x06 and 0x15 are the ASCII ACK and NAK control codes.
        /// </summary>
        static readonly byte ACK = 0x06;
        static readonly byte NACK = 0x15;
        static readonly byte NONE = 0x00;
        static readonly byte MAXRETRIES = 3;

        /// <summary>
        /// This istate belongs to FormMain. UpdateVrticalScaleCH2 reads and writes Module1.istate,
        /// which is a separate field.
        /// </summary>
        public static string istate = "";


        public static int Status = 0;


        /// <summary>
        /// This is a native-sized integer that starts at zero.
        /// </summary>
        public static nint DS800_usbhandle = 0;

        /// <summary>
        /// Each channel has a fixed 1024-entry array. Being static, the arrays are shared by all
        /// FormMain instances.
        /// </summary>
        public static int[] buffADCntsCH1 = new int[1024];
        public static int[] buffADCntsCH2 = new int[1024];




    }

    /// <summary>
    /// A panel that paints through an off-screen buffer and repaints fully whenever it is resized.
    /// </summary>
    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            // AllPaintingInWmPaint and UserPaint have all painting done in WM_PAINT without a
            // separate background erase. OptimizedDoubleBuffer draws into a buffer first, and
            // UpdateStyles applies these styles to the existing window.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
    }
}
