/*
 * Runs sampling for a two-channel device over a USBXpress link and draws each frame of samples as
 * a trace on an off-screen bitmap. setscope8ghz sends the time-base and start commands.
 * sdisplaych1f and sdisplaych2f then poll the receive queue and unpack a full 1280-byte frame into
 * pixel rows. They draw the trace, compute Vpp, frequency, rise and fall times, and call
 * requestMoreSamples to ask for the next frame, switching channels when both are enabled. State
 * passes through Module1 static fields and form fields: istate, PrevTotalBytesRead, and the
 * previous frame's min, max and swing, which set the edge thresholds for the next frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYSABEX
{
    public partial class FormMain : Form
    {
        private void label5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only sets the shared run flags, the state string and the status text, and sends nothing
        /// to the device. Any exception is swallowed, so a failure leaves the status text
        /// unchanged.
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            try {
                Module1.scopewasruning = true;
                Module1.istate = "startscope";

                this.textBoxMainStatus.Text = "Running";
            } catch { }
        }

        /// <summary>
        /// Clears the run flag, asks for a picture refresh through needpicrefresh and records the
        /// stopped state; like Run, it sends no device command and swallows exceptions.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            try{
                Module1.needpicrefresh = true;
                Module1.scopewasruning = false;
                Module1.istate = "stoped";
                this.textBoxMainStatus.Text = "Stopped";
            }
            catch { }
        }

        /// <summary>
        /// Sends three configuration commands in a fixed order: ch1 offset (30), ch2 offset (35)
        /// and resolution (31). Unless slowscope is set, it then sends the start command (32). A
        /// false return from any sendk throws, the catch shows one message box, and every later
        /// step is skipped, so no start command goes out after a failed setting. Both offsets come
        /// from the same HorizontalDelayps value.
        /// </summary>
        public void setscope8ghz()
        {
            try
            {
                Module1.n = 34;
                this.textBoxMainStatus.Text = "Running";
                this.textBoxMainStatus.Refresh();
                Module1.timebaseoffsetpsch1 = this.HorizontalDelayps;
                // ltotx33 splits the value into four bytes written by reference into
                // CmdData[1..4], which sendk then sends with the command code.
                Module1.ltotx33(Module1.timebaseoffsetpsch1, ref Module1.CmdData[1], ref Module1.CmdData[2], ref Module1.CmdData[3], ref Module1.CmdData[4]);

                int nbytes = 3;
                if (!Module1.sendk(30, Module1.CmdData, ref nbytes, 1000, " set time base offset ch1 "))
                    throw new System.Exception();
                System.Threading.Thread.Sleep(20);
                Module1.timebaseoffsetpsch2 = this.HorizontalDelayps;
                Module1.ltotx33(Module1.timebaseoffsetpsch2, ref Module1.CmdData[1], ref Module1.CmdData[2], ref Module1.CmdData[3], ref Module1.CmdData[4]);
                int nbytes2 = 3;
                if (!Module1.sendk(35, Module1.CmdData, ref nbytes2, 1000, " set time base offset ch2 "))
                    throw new System.Exception();
                System.Threading.Thread.Sleep(1);

                // trezps is converted to an int; a zero result becomes 1, so the resolution sent
                // is never zero.
                Module1.timebaserezps = Convert.ToInt32(Module1.trezps);
                if (Module1.timebaserezps == 0)
                    Module1.timebaserezps = 1;
                Module1.ltotx33(Module1.timebaserezps, ref Module1.CmdData[1], ref Module1.CmdData[2], ref Module1.CmdData[3], ref Module1.CmdData[4]);

                int nbytes3 = 3;
                if (!Module1.sendk(31, Module1.CmdData, ref nbytes3, 1000, " set time base resolution "))
                    throw new System.Exception();

                // In slow mode the method stops after configuration, and no start command or
                // istate change happens here.
                if (Module1.slowscope)
                    return;
                // Both queues are flushed before the start command, so stale bytes from an earlier
                // frame cannot be read as part of the new one.
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);

                System.Threading.Thread.Sleep(2); //purge flush buffers

                // Only the two low-order outputs of ltotx33 land in CmdData[1] and CmdData[2]; the
                // two upper bytes go to the Dummy fields and are not sent.
                Module1.ltotx33(650
                    , ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CmdData[3] = 0;
                // Bytes 3 and 4 of the start command both follow the Average checkbox here,
                // whereas requestMoreSamples always sends 0 in byte 4.
                if (checkBoxAverage.CheckState == CheckState.Checked)
                    Module1.CmdData[3] = 1;

                Module1.CmdData[4] = 0;
                if (checkBoxAverage.CheckState == CheckState.Checked)
                    Module1.CmdData[4] = 1;

                Module1.CmdData[5] = 1;

                // Channel 1 is the default. Byte 5 and istate switch to channel 2 only when CH1 is
                // off and CH2 is on, so with both enabled the first frame is channel 1.
                Module1.istate = "scopech1f";
                if ((!checkBoxEnableCH1.Checked) && (checkBoxEnableCH2.Checked))
                {
                    Module1.CmdData[5] = 2;
                    Module1.istate = "scopech2f";
                }

                Module1.CommSendString(32, Module1.CmdData); //start sending data

                // Resetting the previous queue count makes the stall check in the display handlers
                // start fresh for the new frame.
                Module1.PrevTotalBytesRead = 0;
            }
            catch
            {
                MessageBox.Show("Error setting scope");
            }
        }

        /// <summary>
        /// Plots channel 1 from buffADCntsCH1[1..640] using the form fields X, Y, oldx and oldy and
        /// the running minvpp and maxvpp. This method does not reset any of them, so their values
        /// carry over from earlier calls.
        /// </summary>
        public void displayscope()
        {
            // Without persistence the trace is drawn onto a fresh clone of the grid or plain
            // background. With persistence the existing bitmap is kept, so traces build up frame
            // after frame.
            if (checkBoxPersistance.Checked == false)
            {
                if (checkBoxGridEnable.Checked == true)
                {
                    bmpGridAndSine = (Bitmap)bmpGrid.Clone();
                }
                else
                {
                    bmpGridAndSine = (Bitmap)bmpNoGrid.Clone();
                }
            }

            if (checkBoxEnableCH1.Checked)
            {
                for (int i = 1; i <= 640; i++)
                {
                    // Maps ADC counts to a pixel row; larger counts give a smaller row, which is
                    // higher on screen. Example: counts equal to CH1pos and ch1ofsetp 0 give row
                    // 256, the middle of the 1 to 511 range.
                    Module1.mvy = 256 + (Module1.CH1pos - buffADCntsCH1[i]) * Module1.adc12scalech1;
                    Y = Module1.mvy - Module1.ch1ofsetp;
                    if (Y < minvpp)
                        minvpp = Y;
                    if (Y > maxvpp)
                        maxvpp = Y;

                    if (enableChh1tRise == true)
                    {
                        // The first rise marker is the first sample, after the running max is
                        // within 5 px of the last frame's max, whose row drops below max − 20% of
                        // the last swing. The second marker is where it drops below max − 80%.
                        // Example: maxvpp1 400 and deltavpp1 200 give thresholds of 360 and 240.
                        if ((crospttr1 == 0) && (maxvpp + 5 > Module1.maxvpp1) && (Y < (Module1.maxvpp1 - Module1.deltavpp1 * 0.2)))
                            crospttr1 = i;

                        if ((crospttr2 == 0) && (crospttr1 != 0) && (Y < (Module1.maxvpp1 - Module1.deltavpp1 * 0.8)))
                            crospttr2 = i;
                    }

                    if (enableChh1tFall == true)
                    {
                        // Mirror of the rise test for the fall edge, measured upward from the last
                        // frame's minimum: min + 20% and then min + 80% of the swing.
                        if ((crospttf1 == 0) && ((minvpp - 5) < Module1.minvpp1) && (Y > (Module1.minvpp1 + Module1.deltavpp1 * 0.2)))
                            crospttf1 = i;

                        if ((crospttf2 == 0) && (crospttf1 != 0) && (Y > (Module1.minvpp1 + Module1.deltavpp1 * 0.8)))
                            crospttf2 = i;
                    }


                    // Clamping happens after the edge tests, so measurements use the unclamped row
                    // and only the drawing is held inside the 1 to 511 band.
                    if (Y > 511)
                        Y = 511;
                    if (Y < 1)
                        Y = 1;

                    // Only columns 4 to 640 are drawn. X still advances and oldx/oldy still update
                    // outside that range, so the first drawn line starts from the column-3 point.
                    if ((X > 3) && (X < 641))
                    {

                        if (checkBoxEyeOn.CheckState == CheckState.Unchecked)
                        {
                            // Dot mode sets one pixel per sample. Line mode joins the previous
                            // point to this one and creates a Graphics object for each sample.
                            if (checkBoxDrawDots.Checked == true)
                                bmpGridAndSine.SetPixel((int)X + GridLocationLeft, (int)Y + GridLocationTop, ColorCH1);
                            else
                            {
                                using (Graphics G = Graphics.FromImage(bmpGridAndSine))
                                {
                                    Pen p = new Pen(ColorCH1);
                                    G.DrawLine(p, Convert.ToInt32(oldx + GridLocationLeft), Convert.ToInt32(oldy + GridLocationTop),
                                           Convert.ToInt32(X + GridLocationLeft), Convert.ToInt32(Y + GridLocationTop));

                                }
                            }
                        }
                        else
                        {
                            // Eye mode draws straight onto the panel surface at the Module1.L/t
                            // offset instead of onto the bitmap, so these dots are not part of
                            // bmpGridAndSine.
                            using (Graphics G = panel1.CreateGraphics())
                            {
                                G.FillRectangle(new SolidBrush(ColorTranslator.FromOle(Module1.colorch1)), Convert.ToInt32(Module1.L + X), Convert.ToInt32(Y + Module1.t), 1, 1);
                            }
                        }
                    }//X inrange

                    // Module1.m keeps the last drawn row for each column, and oldm receives the
                    // value it replaces.
                    Module1.oldm = Module1.m[Convert.ToInt32(X)];
                    oldx = X;
                    oldy = Y;
                    Module1.m[Convert.ToInt32(X)] = Convert.ToInt32(Y);
                    X = X + 1f;
                }
            }
        }

        /// <summary>
        /// Handles one poll for channel 1. If the queue holds less than a full frame, it may detect
        /// the waiting status or a timeout and re-request, then returns. Otherwise it reads 1280
        /// bytes and unpacks up to nsamples samples into bufferch1. It then draws columns 1 to 640,
        /// updates the Vpp, frequency, rise and fall labels, stores min and max for the next frame,
        /// and requests the next frame.
        /// </summary>
        public void sdisplaych1f()
        {
            double xold, yold, X, Y, measured, Nsamples;
            int TotalBytesRead, TXPending;
            int leftslopepos1, leftslopepos2, rightslopepos1, rightslopepos2;
            int fallSamples, maxtemp, m, n, s, frame;
            string strvppCH, strfreqCH, strtrCH, strtfCH;

            // The markers m, n and the slope positions use 0 to mean not found. s starts at 600,
            // above any reachable row, so the first sample becomes the minimum.
            leftslopepos1 = 0;
            leftslopepos2 = 0;
            rightslopepos1 = 0;
            rightslopepos2 = 0;
            m = 0;
            n = 0;
            s = 600;
            maxtemp = 0;
            TotalBytesRead = 0;
            TXPending = 0;
            Module1.ch1sampled = false;

            xold = 0; yold = 0;

            Status = USBXpress.SI_CheckRXQueue(DS800_usbhandle, ref TotalBytesRead, ref TXPending);


            // A full frame is 640 samples of 2 bytes, 1280 bytes. When fewer are queued and the
            // count has not changed since the last poll, the data is treated as stalled. The
            // queued bytes are read and their last two are combined into a 16-bit word, high byte
            // first. Example: with 4 bytes queued, frame is 2 and the word is Buffer[3] + 256 ×
            // Buffer[2].
            if (TotalBytesRead < 1280)
            {
                if ((Module1.PrevTotalBytesRead == TotalBytesRead) && (TotalBytesRead > 1))
                {
                    Module1.BytesToRead = TotalBytesRead;
                    Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                    frame = TotalBytesRead - 2;
                    // The high byte is capped at 32 before combining, so the word cannot exceed 32
                    // × 256 + 255.
                    if (Module1.Buffer[frame] > 32)
                        Module1.Buffer[frame] = 32;
                    Module1.adcdata = Module1.Buffer[frame + 1] + 256 * Module1.Buffer[frame];

                    // Only this exact word changes the status to waiting and re-requests; any
                    // other partial content is dropped and the next poll simply compares counts
                    // again.
                    if (Module1.adcdata == 6666)
                    {
                        textBoxMainStatus.Text = "Waiting for Trigger"; 
                        requestMoreSamples(1);
                    }
                }
                // Storing the count lets the next poll spot a queue that has stopped growing. An
                // empty queue counts as a timeout and triggers a new request straight away.
                Module1.PrevTotalBytesRead = TotalBytesRead;
                if (TotalBytesRead == 0) // was time out; can happen sometimes
                    requestMoreSamples(1); // so request more data
                return;
            }
            else
                textBoxMainStatus.Text = "Running";

            Module1.BytesToRead = 1280;
            Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);

            Module1.tempxch1 = 1;
            frame = 0;

            // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds. The label shows
            // the time between consecutive full channel-1 frames, because the start stamp is reset
            // right after.
            timestampmsend = (decimal)DateTime.Now.Ticks / 10000;
            myproccestimestoring = timestampmsend - timestampmsstart;

            labelHorizError.Text = "sampling proc. time " + ((int)myproccestimestoring).ToString() + " ms";

            timestampmsstart = (decimal)DateTime.Now.Ticks / 10000;

            Nsamples = Module1.nsamples;
            // Samples are big-endian pairs: the high byte is at frame and the low byte at frame +
            // 1, and the channel offset is added to each. tempxch1 advances by horscaledis per
            // column. When it runs ahead of X, frame steps back and the same sample repeats.
            // Example: with horscaledis 1.5, frame 0 fills X = 1 and 2, frame 2 fills X = 3, and
            // frame 4 fills X = 4 and 5.
            for (X = 1; X <= Nsamples; X++)
            {
                if (Module1.Buffer[0] > 32)
                    Module1.Buffer[0] = 32;
                Module1.adcdata = Module1.Buffer[frame + 1] + 256 * Module1.Buffer[frame];
                Module1.bufferch1[Convert.ToInt32(X)] = Module1.adcdata + Module1.offsetcountsch1;

                if (X > 3)
                {
                    // The m test is placed before the n test, so one sample cannot set both
                    // markers. n is the first upward crossing of 2048 counts after X = 3, and m is
                    // the next one; m − n is the period in samples.
                    if ((m == 0) && (n != 0) && ((Module1.bufferch1[Convert.ToInt32(X)]) > 2048)
                        && ((Module1.bufferch1[Convert.ToInt32(X - 1)]) <= 2048))
                        m = Convert.ToInt32(X); //second cros2048 position

                    if ((n == 0) && ((Module1.bufferch1[Convert.ToInt32(X)]) > 2048)
                        && ((Module1.bufferch1[Convert.ToInt32(X - 1)]) <= 2048))
                        n = Convert.ToInt32(X); //first cros2048 position
                }

                frame = frame + 2;
                Module1.tempxch1 = Module1.tempxch1 + Module1.horscaledis;

                if ((Module1.tempxch1 - 1) > X)
                {
                    Module1.tempxch1 = Module1.tempxch1 - Module1.horscaledis;
                    frame = frame - 2;
                }
            }

            ////********************* display code here draw to memory buffer
            if (checkBoxPersistance.Checked == false)
            {
                // The previous bitmap is disposed before its replacement is cloned, so each frame
                // starts from the clean background.
                if (checkBoxGridEnable.Checked == true)
                {
                    bmpGridAndSine.Dispose();
                    bmpGridAndSine = (Bitmap)bmpGrid.Clone();
                }
                else
                {
                    bmpGridAndSine.Dispose();
                    bmpGridAndSine = (Bitmap)bmpNoGrid.Clone();
                }
            }


            // Only bufferch1[1..640] is drawn. Samples beyond 640 that the unpack loop filled are
            // not shown.
            X = 1;
            frame = 1;

            do
            {
                Module1.adcdata = Module1.bufferch1[frame];

                Module1.mvy = 256 + (Module1.CH1pos - Module1.adcdata) * Module1.adc12scalech1;
                Y = Module1.mvy - Module1.ch1ofsetp;
                // Convert.ToInt32 rounds the row to the nearest integer with ties to even, so s
                // and maxtemp are whole pixel rows.
                if (Y < s)
                    s = Convert.ToInt32(Y);
                if (Y > maxtemp)
                    maxtemp = Convert.ToInt32(Y);


                if (enableChh1tRise == true)
                {
                    // Thresholds use the previous frame's maxvpp1 and deltavpp1, which are
                    // replaced only after this loop, so edge timing always relies on one frame of
                    // history.
                    if ((rightslopepos1 == 0) && (maxtemp + 5 > Module1.maxvpp1) && ((Y < (Module1.maxvpp1 - Module1.deltavpp1 * 0.2))))
                        rightslopepos1 = frame;
                    if ((rightslopepos2 == 0) && (rightslopepos1 != 0) && ((Y < (Module1.maxvpp1 - Module1.deltavpp1 * 0.8))))
                        rightslopepos2 = frame;
                }

                if (enableChh1tFall == true)
                {
                    if ((leftslopepos1 == 0) && ((s - 5) < Module1.minvpp1) && ((Y > (Module1.minvpp1 + Module1.deltavpp1 * 0.2))))
                        leftslopepos1 = frame;
                    if ((leftslopepos2 == 0) && (leftslopepos1 != 0) && ((Y > (Module1.minvpp1 + Module1.deltavpp1 * 0.8))))
                        leftslopepos2 = frame;
                }

                if (Y > 511)
                    Y = 511;
                if (Y < 1)
                    Y = 1;
                if ((X > 3) && (X < 641))
                {
                    if (checkBoxEyeOn.CheckState == CheckState.Unchecked)
                    {
                        if (checkBoxDrawDots.Checked == true)
                            bmpGridAndSine.SetPixel((int)X + GridLocationLeft, (int)Y + GridLocationTop, ColorCH1);

                        else
                        {
                            //draw line connecting points
                            using (Graphics G = Graphics.FromImage(bmpGridAndSine))
                            {
                                using Pen p = new Pen(ColorCH1);
                                // The line starts at the previous sample's point, which is tracked
                                // for every column, including those outside the drawn range.
                                G.DrawLine(p, Convert.ToInt32(xold + GridLocationLeft), Convert.ToInt32(yold + GridLocationTop),
                                       Convert.ToInt32(X + GridLocationLeft), Convert.ToInt32(Y + GridLocationTop));
                            }
                        }
                    }
                    else //eyediagram
                    {
                        using (Graphics G = panel1.CreateGraphics())
                        {
                            using SolidBrush brush = new SolidBrush(ColorTranslator.FromOle(Module1.colorch1));
                            G.FillRectangle(brush, Convert.ToInt32(Module1.L + X), Convert.ToInt32(Y + Module1.t), 1, 1);
                        }
                    }
                }

                Module1.oldm = Module1.m[Convert.ToInt32(X)];
                xold = X; yold = Y;
                Module1.m[Convert.ToInt32(X)] = Convert.ToInt32(Y);

                X = X + 1f;
                frame++;
            }
            while (frame <= 640);


            // Refresh, trigger overlay and repaint happen here only in CH1-only mode. With both
            // channels on, sdisplaych2f draws channel 2 onto the same bitmap and invalidates the
            // panel itself.
            if ((checkBoxEnableCH1.CheckState == CheckState.Checked) && (checkBoxEnableCH2.CheckState == CheckState.Unchecked))
            {
                if (Module1.intCRactive != 0)
                    refreshCR();// update yellow lines
                if (checkBoxDisplayTrigger.Checked)
                    displayTrigger();
                panel1.Invalidate();// drawn to whole grid

            }

            //***********************
            Module1.deltavpp1 = maxtemp - s;
            // Vpp in volts = pixel swing × full-scale mV / 1024 / 1000 × probe attenuation. Example: a
            // swing of 256 px at 1000 mV full scale gives 0.25 V with a x1 probe.
            VppCH1 = (Module1.deltavpp1 * Module1.fsadcinmv1) / 1024 * 0.001 * probeAttenCH1;
            measured = ((((Module1.deltavpp1) * Module1.fsadcinmv1) / 1024) * 0.001) * probeAttenCH1;
            measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any);
            // Vpp is shown with three decimals, and each of the four label slots shows it only if
            // that slot is set to "Vpp"; several slots can show the same value.
            strvppCH = "Vpp:" + measured.ToString("N3") + "V";
            if (measureCH1pos1 == "Vpp") labelMeasCH11.Text = strvppCH;
            if (measureCH1pos2 == "Vpp") labelMeasCH12.Text = strvppCH;
            if (measureCH1pos3 == "Vpp") labelMeasCH13.Text = strvppCH;
            if (measureCH1pos4 == "Vpp") labelMeasCH14.Text = strvppCH;


            strfreqCH = "";

            // Frequency is the sample rate divided by the period in samples. Example: with
            // sampfrequency 1e9 and crossings 20 samples apart, measured is 50 and the label reads
            // "f:  50MHz".
            Module1.deltaf1 = m - n;
            if (Module1.deltaf1 > 0)
            {
                strfreqCH = "f:  "; measured = ((Module1.sampfrequency / Module1.deltaf1) / 1000000.0);
                measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any);
                strfreqCH = strfreqCH + measured.ToString("N0") + "MHz";
                frequencyCH1 = (Module1.sampfrequency / Module1.deltaf1);
            }

            // Fewer than two crossings leave m at 0, so deltaf1 is zero or negative, shown as "---".
            if (Module1.deltaf1 <= 0)
            {
                strfreqCH = "f:  ---";
                frequencyCH1 = 0;
            }

            if (measureCH1pos1 == "Freq") labelMeasCH11.Text = strfreqCH;
            if (measureCH1pos2 == "Freq") labelMeasCH12.Text = strfreqCH;
            if (measureCH1pos3 == "Freq") labelMeasCH13.Text = strfreqCH;
            if (measureCH1pos4 == "Freq") labelMeasCH14.Text = strfreqCH;

            // The new min and max rows are stored for the next frame's edge thresholds, together
            // with the swing set earlier.
            Module1.minvpp1 = s;
            Module1.maxvpp1 = maxtemp;

            strtrCH = "";

            // Rise time in ps is the marker gap × 1e12 / sampfrequency. A zero gap becomes 1, so a
            // frame with no detected edge reports one sample interval; a negative gap is made
            // positive by Math.Abs. Example: a gap of 3 at 1e9 Hz gives 3000 ps.
            Module1.deltatr1 = rightslopepos2 - rightslopepos1;
            if (Module1.deltatr1 == 0) Module1.deltatr1 = 1;
            if (Module1.deltatr1 != 0)
            { strtrCH = "tr: "; measured = ((Math.Abs(Module1.deltatr1) * 1000000000000.0) / Module1.sampfrequency); measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any); strtrCH = strtrCH + measured.ToString("N0") + "ps"; } //in ps

            if (measureCH1pos1 == "tRise") labelMeasCH11.Text = strtrCH;
            if (measureCH1pos2 == "tRise") labelMeasCH12.Text = strtrCH;
            if (measureCH1pos3 == "tRise") labelMeasCH13.Text = strtrCH;
            if (measureCH1pos4 == "tRise") labelMeasCH14.Text = strtrCH;

            strtfCH = "";
            // Fall time uses the same formula and zero-to-one rule as the rise time.
            fallSamples = leftslopepos2 - leftslopepos1;

            if (fallSamples == 0)
                fallSamples = 1;
            if (fallSamples != 0)
            {
                strtfCH = "tf: "; measured = ((Math.Abs(fallSamples) * 1000000000000.0) / Module1.sampfrequency);
                measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any); strtfCH = strtfCH + measured.ToString("N0") + "ps";
            } //in ps

            if (measureCH1pos1 == "tFall") labelMeasCH11.Text = strtfCH;
            if (measureCH1pos2 == "tFall") labelMeasCH12.Text = strtfCH;
            if (measureCH1pos3 == "tFall") labelMeasCH13.Text = strtfCH;
            if (measureCH1pos4 == "tFall") labelMeasCH14.Text = strtfCH;


            // The next request goes to channel 2 whenever it is enabled, so with both channels on
            // the frames alternate. istate is set first because requestMoreSamples reads it to
            // choose the channel byte.
            if (checkBoxEnableCH2.Checked)
            {
                Module1.istate = "scopech2f";
                requestMoreSamples(2);
            }
            else
            {
                Module1.istate = "scopech1f";
                requestMoreSamples(1);
            }
            // ch1sampled becomes true only on this full-frame path; the early returns above leave
            // it false.
            Module1.ch1sampled = true;
        }



        /// <summary>
        /// The channel byte is taken from istate and the CH2 checkbox, not from the argument. The
        /// argument is only recorded in lastSamplesRequestedChannel, so callers must set istate
        /// before calling. The early-return paths in the display handlers call this without
        /// changing istate, which repeats the previous channel.
        /// </summary>
        public void requestMoreSamples(int SamplesRequestedChannel)
        {
            // Both queues are flushed first, so leftover bytes from a partial or stalled frame
            // cannot mix into the next one.
            Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);//flush tx and rx

            System.Threading.Thread.Sleep(5); //purge flush buffers

            // The requested sample count goes out in the two low-order bytes produced by ltotx33;
            // the upper two go to the Dummy fields.
            Module1.ltotx33(Module1.nsamples
               , ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);


            Module1.CmdData[3] = 0;
            if (checkBoxAverage.CheckState == CheckState.Checked)
                Module1.CmdData[3] = 1;

            Module1.CmdData[4] = 0;
            Module1.CmdData[5] = 1;
            // Byte 5 selects channel 2 only when CH2 is enabled and istate is already "scopech2f";
            // in every other case it stays 1.
            if ((checkBoxEnableCH2.CheckState == CheckState.Checked) && (Module1.istate == "scopech2f"))
                Module1.CmdData[5] = 2;

            Module1.CommSendString(32, Module1.CmdData); //start sending data for one channel or dual channels
            // The queue count is reset so the stall check compares against a fresh baseline after
            // each new request.
            Module1.PrevTotalBytesRead = 0;
            lastSamplesRequestedChannel = SamplesRequestedChannel;
        }

        /// <summary>
        /// Updates the processing-time label from the current start stamp without resetting that
        /// stamp, so repeated calls show a growing time.
        /// </summary>
        public void stopTimeCounting()
        {
            timestampmsend = (decimal)DateTime.Now.Ticks / 10000;
            myproccestimestoring = timestampmsend - timestampmsstart;
            labelHorizError.Text = "sampling proc. time " + ((int)myproccestimestoring).ToString() + " ms";
        }

        /// <summary>
        /// Channel-2 counterpart of sdisplaych1f, using bufferch2, CH2pos, adc12scalech2, ch2ofsetp
        /// and the *vpp2 history. The bitmap is reset only in CH2-only mode, so with both channels
        /// on the cyan trace is drawn over channel 1's frame. Repaint always happens here. Drawing
        /// time goes to myproccestimestoring2, and the next request switches back to channel 1 when
        /// it is enabled.
        /// </summary>
        public void sdisplaych2f()
        {
            double xold, yold, X, Y, measured, Nsamples;
            int TotalBytesRead, TXPending;
            int leftslopepos1, leftslopepos2, rightslopepos1, rightslopepos2;
            int fallSamples, maxtemp, m, n, s, frame;
            string strvppCH, strfreqCH, strtrCH, strtfCH;
            leftslopepos1 = 0;
            leftslopepos2 = 0;
            rightslopepos1 = 0;
            rightslopepos2 = 0;
            m = 0;
            n = 0;
            s = 600;
            maxtemp = 0;
            TotalBytesRead = 0;
            TXPending = 0;
            Module1.ch2sampled = false;

            xold = 0; yold = 0;

            Status = USBXpress.SI_CheckRXQueue(DS800_usbhandle, ref TotalBytesRead, ref TXPending);


            // Same stall and timeout handling as channel 1, but requests repeat for channel 2.
            if (TotalBytesRead < 1280)
            {
                if ((Module1.PrevTotalBytesRead == TotalBytesRead) && (TotalBytesRead > 1))
                {
                    Module1.BytesToRead = TotalBytesRead;
                    Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                    frame = TotalBytesRead - 2;
                    if (Module1.Buffer[frame] > 32)
                        Module1.Buffer[frame] = 32;
                    Module1.adcdata = Module1.Buffer[frame + 1] + 256 * Module1.Buffer[frame];
                    if (Module1.adcdata == 6666)
                    {
                        textBoxMainStatus.Text = "Waiting for Trigger";
                        requestMoreSamples(2);
                    }
                }
                Module1.PrevTotalBytesRead = TotalBytesRead;
                if (TotalBytesRead == 0) // was time out; can happen sometimes
                    requestMoreSamples(2); // so request more data
                return;
            }
            else
                textBoxMainStatus.Text = "Running";

            Module1.BytesToRead = 1280;
            Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);

            // The same tempxch1 stretch counter as channel 1 is reset here, so the two channels
            // use identical horizontal scaling.
            Module1.tempxch1 = 1;
            frame = 0;

            Nsamples = Module1.nsamples;

            for (X = 1; X <= Nsamples; X++)
            {
                if (Module1.Buffer[0] > 32)
                    Module1.Buffer[0] = 32;
                Module1.adcdata = Module1.Buffer[frame + 1] + 256 * Module1.Buffer[frame];
                Module1.bufferch2[Convert.ToInt32(X)] = Module1.adcdata + Module1.offsetcountsch2;

                if (X > 3)
                {
                    if ((m == 0) && (n != 0) && ((Module1.bufferch2[Convert.ToInt32(X)]) > 2048)
                        && ((Module1.bufferch2[Convert.ToInt32(X - 1)]) <= 2048))
                        m = Convert.ToInt32(X); //second cros2048 position

                    if ((n == 0) && ((Module1.bufferch2[Convert.ToInt32(X)]) > 2048)
                        && ((Module1.bufferch2[Convert.ToInt32(X - 1)]) <= 2048))
                        n = Convert.ToInt32(X); //first cros2048 position
                }

                frame = frame + 2;
                Module1.tempxch1 = Module1.tempxch1 + Module1.horscaledis;

                if ((Module1.tempxch1 - 1) > X)
                {
                    Module1.tempxch1 = Module1.tempxch1 - Module1.horscaledis;
                    frame = frame - 2;
                }
            }



            timestampmsstart2 = (decimal)DateTime.Now.Ticks / 10000;
            // The persistence checkbox is not consulted here; clearing depends only on CH2 being
            // the sole enabled channel.
            if ((checkBoxEnableCH1.CheckState == CheckState.Unchecked) && (checkBoxEnableCH2.CheckState == CheckState.Checked))
                if (checkBoxGridEnable.Checked == true)
                {
                    bmpGridAndSine.Dispose();
                    bmpGridAndSine = (Bitmap)bmpGrid.Clone();
                }
                else
                {
                    bmpGridAndSine.Dispose();
                    bmpGridAndSine = (Bitmap)bmpNoGrid.Clone();
                }

            X = 1;
            frame = 1;

            do
            {
                Module1.adcdata = Module1.bufferch2[frame];
                Module1.mvy = 256 + (Module1.CH2pos - Module1.adcdata) * Module1.adc12scalech2;
                Y = Module1.mvy - Module1.ch2ofsetp;
                if (Y < s)
                    s = Convert.ToInt32(Y);
                if (Y > maxtemp)
                    maxtemp = Convert.ToInt32(Y);

                if (enableChh2tRise == true)
                {
                    // Edge thresholds come from channel 2's previous-frame maxvpp2, minvpp2 and
                    // deltavpp2, with the same 20% and 80% rule as channel 1.
                    if ((rightslopepos1 == 0) && (maxtemp + 5 > Module1.maxvpp2) && ((Y < (Module1.maxvpp2 - Module1.deltavpp2 * 0.2))))
                        rightslopepos1 = frame;

                    if ((rightslopepos2 == 0) && (rightslopepos1 != 0) && ((Y < (Module1.maxvpp2 - Module1.deltavpp2 * 0.8))))
                        rightslopepos2 = frame;
                }

                if (enableChh2tFall == true)
                {
                    if ((leftslopepos1 == 0) && ((s - 5) < Module1.minvpp2) && ((Y > (Module1.minvpp2 + Module1.deltavpp2 * 0.2))))
                        leftslopepos1 = frame;

                    if ((leftslopepos2 == 0) && (leftslopepos1 != 0) && ((Y > (Module1.minvpp2 + Module1.deltavpp2 * 0.8))))
                        leftslopepos2 = frame;
                }

                if (Y > 511)
                    Y = 511;
                if (Y < 1)
                    Y = 1;
                if ((X > 3) && (X < 641))
                {
                    if (checkBoxEyeOn.CheckState == CheckState.Unchecked)
                    {
                        if (checkBoxDrawDots.Checked == true)
                            bmpGridAndSine.SetPixel((int)X + GridLocationLeft, (int)Y + GridLocationTop, Color.Cyan);
                        else
                        {
                            //draw line connecting points
                            using (Graphics G = Graphics.FromImage(bmpGridAndSine))
                            {
                                using Pen p = new Pen(Color.Cyan);
                                G.DrawLine(p, Convert.ToInt32(xold + GridLocationLeft), Convert.ToInt32(yold + GridLocationTop),
                                       Convert.ToInt32(X + GridLocationLeft), Convert.ToInt32(Y + GridLocationTop));
                            }
                        }
                    }
                    else //must draw single dot
                    {
                        using (Graphics G = panel1.CreateGraphics())
                        {
                            using SolidBrush brush = new SolidBrush(ColorTranslator.FromOle(Module1.colorch1));
                            G.FillRectangle(brush, Convert.ToInt32(GridLocationLeft + X), Convert.ToInt32(Y + GridLocationTop), 1, 1);
                        }

                    }
                }

                // Rows are stored in mCH2, so channel 2 never overwrites channel 1's per-column
                // rows in Module1.m.
                Module1.oldm = Module1.mCH2[Convert.ToInt32(X)];
                xold = X; yold = Y;
                Module1.mCH2[Convert.ToInt32(X)] = Convert.ToInt32(Y);

                X = X + 1f;
                frame++;
            }
            while (frame <= 640);


            if (Module1.intCRactive != 0)
                refreshCR();// update yellow lines
            if (checkBoxDisplayTrigger.Checked)
                displayTrigger();

            panel1.Invalidate();// drawn to whole grid

            // This interval covers only bitmap preparation, drawing and repaint, not the wait
            // between frames.
            timestampmsend2 = (decimal)DateTime.Now.Ticks / 10000;
            myproccestimestoring2 = (timestampmsend2 - timestampmsstart2);

            //***********************

            Module1.deltavpp2 = maxtemp - s;
            VppCH2 = (Module1.deltavpp2 * Module1.fsadcinmv2) / 1024 * 0.001 * probeAttenCH2;
            measured = ((((Module1.deltavpp2) * Module1.fsadcinmv2) / 1024) * 0.001) * probeAttenCH2;
            measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any);
            strvppCH = "Vpp:" + measured.ToString("N3") + "V";
            if (measureCH2pos1 == "Vpp") labelMeasCH21.Text = strvppCH;
            if (measureCH2pos2 == "Vpp") labelMeasCH22.Text = strvppCH;
            if (measureCH2pos3 == "Vpp") labelMeasCH23.Text = strvppCH;
            if (measureCH2pos4 == "Vpp") labelMeasCH24.Text = strvppCH;


            strfreqCH = "";

            // The channel-2 frequency label is computed but no frequency field is stored, unlike
            // frequencyCH1.
            Module1.deltaf2 = m - n;
            if (Module1.deltaf2 > 0)
            {
                strfreqCH = "f:  "; measured = ((Module1.sampfrequency / Module1.deltaf2) / 1000000.0);
                measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any);
                strfreqCH = strfreqCH + measured.ToString("N0") + "MHz";
            }

            if (Module1.deltaf2 <= 0)
            {
                strfreqCH = "f:  ---";
            }
            if (measureCH2pos1 == "Freq") labelMeasCH21.Text = strfreqCH;
            if (measureCH2pos2 == "Freq") labelMeasCH22.Text = strfreqCH;
            if (measureCH2pos3 == "Freq") labelMeasCH23.Text = strfreqCH;
            if (measureCH2pos4 == "Freq") labelMeasCH24.Text = strfreqCH;

            Module1.minvpp2 = s;
            Module1.maxvpp2 = maxtemp;

            strtrCH = "";

            Module1.deltatr2 = rightslopepos2 - rightslopepos1;
            if (Module1.deltatr2 == 0) Module1.deltatr2 = 1;
            if (Module1.deltatr2 != 0)
            { strtrCH = "tr: "; measured = ((Math.Abs(Module1.deltatr2) * 1000000000000.0) / Module1.sampfrequency); measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any); strtrCH = strtrCH + measured.ToString("N0") + "ps"; } //in ps
            if (measureCH2pos1 == "tRise") labelMeasCH21.Text = strtrCH;
            if (measureCH2pos2 == "tRise") labelMeasCH22.Text = strtrCH;
            if (measureCH2pos3 == "tRise") labelMeasCH23.Text = strtrCH;
            if (measureCH2pos4 == "tRise") labelMeasCH24.Text = strtrCH;

            if (checkBoxEnableCH1.CheckState == CheckState.Checked)
                Module1.istate = "scopech1f";

            strtfCH = "";
            fallSamples = leftslopepos2 - leftslopepos1;
            if (fallSamples == 0)
                fallSamples = 1;
            if (fallSamples != 0)
            {
                strtfCH = "tf: "; measured = ((Math.Abs(fallSamples) * 1000000000000.0) / Module1.sampfrequency);
                measured = double.Parse(measured.ToString(), System.Globalization.NumberStyles.Any); strtfCH = strtfCH + measured.ToString("N0") + "ps";
            } //in ps
            if (measureCH2pos1 == "tFall") labelMeasCH21.Text = strtfCH;
            if (measureCH2pos2 == "tFall") labelMeasCH22.Text = strtfCH;
            if (measureCH2pos3 == "tFall") labelMeasCH23.Text = strtfCH;
            if (measureCH2pos4 == "tFall") labelMeasCH24.Text = strtfCH;

            Module1.ch2sampled = true;
            // With both channels on, control returns to channel 1, which completes the CH1 → CH2 →
            // CH1 alternation.
            if (checkBoxEnableCH1.CheckState == CheckState.Checked)
            {
                Module1.istate = "scopech1f";
                requestMoreSamples(1);
            }
            else
            {
                Module1.istate = "scopech2f";
                requestMoreSamples(2);
            }
        }

        /// <summary>
        /// Sets startup defaults once: initialized2 makes every later call return at once. The flag
        /// is set before the assignments, so an exception midway, which is swallowed, leaves the
        /// remaining defaults unset and is not retried.
        /// </summary>
        public void oldformload()
        {
            try
            {
                if (Module1.initialized2 == true)
                    return;


                Module1.initialized2 = true;
                Module1.calinit = false;
                // 644 samples are requested per frame, while the display loops draw 640 columns.
                Module1.nsamples = 644;
                Module1.intPICLeftoffset = 32;
                Module1.intPICTopoffset = 32;
                Module1.intCR1Vpos = 400;
                Module1.intCR2Vpos = 100;
                Module1.intCR1Hpos = 100;
                Module1.intCR2Hpos = 300;
                Module1.intOldCRy1 = 400;
                Module1.intOldCRy2 = 100;
                Module1.intOldCRx1 = 100;
                Module1.intOldCRx2 = 300;
                Module1.istate = "idle";



                Module1.offsetlcalibrated = false;
                Module1.gainlcalibrated1 = false;
                Module1.gainlcalibrated2 = false;
                Module1.gainhcalibrated1 = false;
                Module1.gainhcalibrated2 = false;
                Module1.offsetcountsch1 = 0;
                Module1.offsetcountsch2 = 0;
                // The trigger position starts at 2048 counts, the same level the frequency code
                // uses for its crossing tests.
                Module1.trigpos = 2048;

                Module1.intDScale = 2;

                Module1.intCRactive = 0;
                // L and t copy the 32-pixel picture offsets; the channel-1 eye-diagram drawing
                // uses them as its origin.
                Module1.L = Module1.intPICLeftoffset;
                Module1.t = Module1.intPICTopoffset;
                Module1.cursorselect = 1;
            }
            catch
            {
            }
        }

        private void groupBoxHorizontal_Enter(object sender, EventArgs e)
        {

        }
    }

}
