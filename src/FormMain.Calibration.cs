/*
 * Runs a guided calibration of a two-channel sampling scope and sets CH1's vertical scaling. Each
 * calibration step is a pair of methods. The set method shows a modal prompt, turns both channels
 * on, picks a volt/div and 20ns/div, selects trigger 1 with its level zeroed, posts instructions
 * in _forthFormCalibration.textBoxCalStatus and clicks Run. The matching calibrate method, called
 * once a capture is on screen, reads Module1.bufferch1/bufferch2 or the measured Vpp or frequency
 * and adds a correction to a numeric text box on that form. Because every correction is added to
 * the box's current text, results accumulate across repeated runs, and UpdateVrticalScaleCH1 turns
 * the CH1 volt/div text and probe attenuation into shared Module1 scaling values and sends the
 * amplifier gain to the device.
 */
namespace CYSABEX
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Setup for the low-gain offset step; run callibrateOffsetLow only once both traces are
        /// visible, since it averages whatever the capture buffers hold at that moment.
        /// </summary>
        public void setOffsetCalLow()
        {
            Module1.offsetcountsch1 = 0; // zet sommatie van offsets op 0
            Module1.offsetcountsch2 = 0;

            // MessageBox.Show is modal, so none of the settings below take effect until the user
            // has wired the signal and confirmed.
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, disconnect sampler inputs and Clik OK");
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            // If this text reaches UpdateVrticalScaleCH1, it must match one of its case labels
            // exactly ("0.1V", "10mV" and so on); any other spelling is handled by no case there.
            comboBoxVoltDivCH1.Text = "0.1V";
            comboBoxVoltDivCH2.Text = "0.1V";
            comboBoxTimeDiv.Text = "20ns/div";

            tabControlTriggerSource.SelectedTab = tabPageTR1;// Select the necessary trigger channel here
            // PerformClick raises the button's Click event, so the trigger level is zeroed by the
            // same handler a user click would run.
            buttonSetTrLevelToZero.PerformClick();

            _forthFormCalibration.textBoxCalStatus.Text = "Ready for CH1 AND CH2 offset calibration @500mV/div, Click on  <Cal OffsetL>  after CH1 AND CH2 display is visible";

            // Run is clicked last so that acquisition starts only after channels, scales and
            // trigger are all configured.
            buttonRun.PerformClick();


        }


        /// <summary>
        /// Same sequence as setOffsetCalLow but at 10mV/div, which UpdateVrticalScaleCH1 maps to
        /// amplifier gain 1; pairs with callibrateOffsetHigh.
        /// </summary>
        public void setOffsetCalHigh()
        {
            Module1.offsetcountsch1 = 0;// zet sommatie van offsets op 0
            Module1.offsetcountsch2 = 0;
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, disconnect sampler inputs and Clik OK");
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            comboBoxVoltDivCH1.Text = "10mV";
            comboBoxVoltDivCH2.Text = "10mV";
            comboBoxTimeDiv.Text = "20ns/div";

            tabControlTriggerSource.SelectedTab = tabPageTR1;// Select the necessary trigger channel here
            buttonSetTrLevelToZero.PerformClick();

            _forthFormCalibration.textBoxCalStatus.Text = "Ready for CH1 AND CH2 offset calibration @10mV/div, Click on  <Cal OffsetH>  after CH1 AND CH2 display is visible";

            buttonRun.PerformClick();


        }

        /// <summary>
        /// Averages 500 samples (indices 5 to 504) of each channel buffer and treats 2048, half of
        /// the 4096-count range used in UpdateVrticalScaleCH1, as the ideal zero level; the
        /// difference is added to the low-gain offset fields. Example: a CH1 sum of 1,000,250 gives
        /// 2000.5, Convert.ToInt32 rounds half to even to 2000, the offset is 48, and a
        /// voffsetLowGainCH1 of "10" becomes "58". Each channel is checked and updated on its own,
        /// so a rejected CH1 still lets CH2 update.
        /// </summary>
        public void callibrateOffsetLow()
        {

            int offset = 0;
            int sum;

            sum = 0;
            // Each buffer must hold at least 505 entries for this loop.
            for(int i = 5; i < 505; i++)
            {
                sum = sum + Module1.bufferch1[i];
            }

            // Dividing by 500.0 makes the mean a double, so it is rounded rather than truncated by
            // the int conversion.
            sum = System.Convert.ToInt32(sum / 500.0);
            offset = 2048 - sum;
            // Only offsets strictly between -300 and 300 counts are applied; anything larger
            // leaves the field unchanged and shows the message instead.
            if(offset > -300 && offset < 300 ) // ok
            {
                // Double.Parse throws FormatException if the field holds non-numeric text, and
                // nothing here catches it. The offset is added to the stored value rather than
                // replacing it.
                _forthFormCalibration.voffsetLowGainCH1.Text = (Double.Parse(_forthFormCalibration.voffsetLowGainCH1.Text) +offset).ToString();
            }
            else // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler inputs are disconnected or 0V");
            }

            // The sum is cleared again so CH2's average does not include CH1's samples.
            sum = 0;
            for (int i = 5; i < 505; i++)
            {
                sum = sum + Module1.bufferch2[i];
            }

            sum = System.Convert.ToInt32(sum / 500.0);
            offset = 2048 - sum;
            if (offset > -300 && offset < 300) // ok
            {
                _forthFormCalibration.voffsetLowGainCH2.Text = (Double.Parse(_forthFormCalibration.voffsetLowGainCH2.Text) + offset).ToString();
            }
            else // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler inputs are disconnected or 0V");
            }
        }


        /// <summary>
        /// High-gain counterpart of callibrateOffsetLow, run after setOffsetCalHigh; the arithmetic
        /// and the ±300 window are identical, but results go to voffsetHighGainCH1 and
        /// voffsetHighGainCH2.
        /// </summary>
        public void callibrateOffsetHigh()
        {

            int offset=0;
            int sum;

            sum = 0;

            for (int i = 5; i < 505; i++)
            {
                sum = sum + Module1.bufferch1[i];
            }

            sum = System.Convert.ToInt32(sum / 500.0);
            offset = 2048 - sum;
            if (offset > -300 && offset < 300) // ok
            {
                _forthFormCalibration.voffsetHighGainCH1.Text = (Double.Parse(_forthFormCalibration.voffsetHighGainCH1.Text) + offset).ToString();
            }
            else // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler inputs are disconnected or 0V");
            }

            sum = 0;
            for (int i = 5; i < 505; i++)
            {
                sum = sum + Module1.bufferch2[i];
            }

            sum = System.Convert.ToInt32(sum / 500.0);
            offset = 2048 - sum;
            if (offset > -300 && offset < 300) // ok
            {
                _forthFormCalibration.voffsetHighGainCH2.Text = (double.Parse(_forthFormCalibration.voffsetHighGainCH2.Text) + offset).ToString();
            }
            else // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler inputs are disconnected or 0V");
            }
        }



        /// <summary>
        /// Prepares the CH1 gain step at 0.1V/div with CH1 fed from the trigger output;
        /// calibrateGainLowCH1 then reads the resulting VppCH1.
        /// </summary>
        public void setGainLowCH1()
        {
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, connect sampler input CH1 to triger output and Clik OK");
            // Among the setup methods here, only this one and setHorSCale set enableCH1Vpp.
            enableCH1Vpp = true;
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            comboBoxVoltDivCH1.Text = "0.1V";
            comboBoxVoltDivCH2.Text = "0.1V";
            comboBoxTimeDiv.Text = "20ns/div";

            tabControlTriggerSource.SelectedTab = tabPageTR1;// Select the necessary trigger channel here
            buttonSetTrLevelToZero.PerformClick();

            _forthFormCalibration.textBoxCalStatus.Text = "Ready for CH1 gain calibration @100mV/div, Click on  <Cal GainL CH1>  button after CH1 display is stable";


            buttonRun.PerformClick();

        }

        /// <summary>
        /// CH2 counterpart of setGainLowCH1; it leaves enableCH1Vpp as it is. Pairs with
        /// calibrateGainLowCH2.
        /// </summary>
        public void setGainLowCH2()
        {
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, connect sampler input CH2 to triger output and Clik OK");
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            comboBoxVoltDivCH1.Text = "0.1V";
            comboBoxVoltDivCH2.Text = "0.1V";
            comboBoxTimeDiv.Text = "20ns/div";

            tabControlTriggerSource.SelectedTab = tabPageTR1;// Select the necessary trigger channel here
            buttonSetTrLevelToZero.PerformClick();

            _forthFormCalibration.textBoxCalStatus.Text = "Ready for CH2 gain calibration @100mV/div, Click on  <Cal GainL CH2>  button after CH2 display is stable";


            buttonRun.PerformClick();

        }

        /// <summary>
        /// 10mV/div version of the CH1 gain setup, selecting amplifier gain 1; pairs with
        /// calibrateGainHighCH1.
        /// </summary>
        public void setGainHighCH1()
        {
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, connect sampler input CH1 to triger output and Clik OK");
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            comboBoxVoltDivCH1.Text = "10mV";
            comboBoxVoltDivCH2.Text = "10mV";
            comboBoxTimeDiv.Text = "20ns/div";

            tabControlTriggerSource.SelectedTab = tabPageTR1;// Select the necessary trigger channel here
            buttonSetTrLevelToZero.PerformClick();

            _forthFormCalibration.textBoxCalStatus.Text = "Ready for CH1 gain calibration @10mV/div, Click on  <Cal GainH CH1>  button after CH1 display is stable";


            buttonRun.PerformClick();


        }

        /// <summary>
        /// 10mV/div CH2 gain setup; pairs with calibrateGainHighCH2.
        /// </summary>
        public void setGainHighCH2()
        {
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, connect sampler input CH2 to triger output and Clik OK");
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            comboBoxVoltDivCH1.Text = "10mV";
            comboBoxVoltDivCH2.Text = "10mV";
            comboBoxTimeDiv.Text = "20ns/div";

            tabControlTriggerSource.SelectedTab = tabPageTR1;// Select the necessary trigger channel here
            buttonSetTrLevelToZero.PerformClick();

            _forthFormCalibration.textBoxCalStatus.Text = "Ready for CH2 gain calibration @10mV/div, Click on  <Cal GainH CH2>  button after CH2 display is stable";


            buttonRun.PerformClick();

        }

        /// <summary>
        /// Compares VppCH1 × 1000 (volts taken to mV) with the reference mVpp typed on the
        /// calibration form. The gain field uses units where 10000 equals 100 percent. With a 1000
        /// mV reference and a 950 mV reading, the error is 5 percent, the correction is 500, and a
        /// vGainLowCH1 of "10000" becomes "10500". A reading above the reference gives a negative
        /// correction.
        /// </summary>
        public void calibrateGainLowCH1()
        {
            double measuredAmplitude = 0.0;
            // The reference is parsed as a double and then rounded to int, so "1000.4" is used as
            // 1000.
            int referencedAmplitude = System.Convert.ToInt32(Double.Parse(_forthFormCalibration.textBoxCalReferencemVpp.Text));
            double percentError = 0.0;
            int correction = 0;

            measuredAmplitude = VppCH1 * 1000;

            percentError = ((referencedAmplitude - measuredAmplitude) / referencedAmplitude)*100.0;
            // Errors beyond ±20 percent return early and leave the gain field unchanged.
            if(percentError < -20 || percentError > 20) // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler input is connected to 1Vpp signal");
                return;
            }
            // The cast truncates toward zero, so 5.004 percent gives 500.4 and then 500.
            correction = (int)(10000 * (percentError / 100.0));
            // Convert.ToInt32 rounds the sum, so any fraction already in the field is dropped when
            // it is rewritten.
            _forthFormCalibration.vGainLowCH1.Text= System.Convert.ToInt32((Double.Parse(_forthFormCalibration.vGainLowCH1.Text) + correction)).ToString();

            // The new factor exists only in the text box; as the status text says, it still has to
            // be written to the device.
            _forthFormCalibration.textBoxCalStatus.Text = "CH1 low gain calibration factor calculated. Write data to device for it to take effect.";


        }

        /// <summary>
        /// Same calculation as calibrateGainLowCH1, but from VppCH2 into vGainHighCH2, for the
        /// 10mV/div setup from setGainHighCH2.
        /// </summary>
        public void calibrateGainHighCH2()
        {
            double measuredAmplitude = 0.0;
            int referencedAmplitude = System.Convert.ToInt32(Double.Parse(_forthFormCalibration.textBoxCalReferencemVpp.Text));
            double percentError = 0.0;
            int correction = 0;

            measuredAmplitude = VppCH2 * 1000;

            percentError = ((referencedAmplitude - measuredAmplitude) / referencedAmplitude) * 100.0;
            if (percentError < -20 || percentError > 20) // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler input is connected to 1Vpp signal");
                return;
            }
            correction = (int)(10000 * (percentError / 100.0));
            _forthFormCalibration.vGainHighCH2.Text = System.Convert.ToInt32((Double.Parse(_forthFormCalibration.vGainHighCH2.Text) + correction)).ToString();
            _forthFormCalibration.textBoxCalStatus.Text = "CH2 high gain calibration factor calculated. Write data to device for it to take effect.";
        }

        /// <summary>
        /// Same calculation, from VppCH2 into vGainLowCH2; pairs with setGainLowCH2.
        /// </summary>
        public void calibrateGainLowCH2()
        {
            double measuredAmplitude = 0.0;
            int referencedAmplitude = System.Convert.ToInt32(Double.Parse(_forthFormCalibration.textBoxCalReferencemVpp.Text));
            double percentError = 0.0;
            int correction = 0;

            measuredAmplitude = VppCH2 * 1000;

            percentError = ((referencedAmplitude - measuredAmplitude) / referencedAmplitude) * 100.0;
            if (percentError < -20 || percentError > 20) // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler input is connected to 1Vpp signal");
                return;
            }
            correction = (int)(10000 * (percentError / 100.0));
            _forthFormCalibration.vGainLowCH2.Text = System.Convert.ToInt32((Double.Parse(_forthFormCalibration.vGainLowCH2.Text) + correction)).ToString();
            _forthFormCalibration.textBoxCalStatus.Text = "CH2 low gain calibration factor calculated. Write data to device for it to take effect.";
        }

        /// <summary>
        /// Same calculation, from VppCH1 into vGainHighCH1; pairs with setGainHighCH1.
        /// </summary>
        public void calibrateGainHighCH1()
        {
            double measuredAmplitude = 0.0;
            int referencedAmplitude = System.Convert.ToInt32(Double.Parse(_forthFormCalibration.textBoxCalReferencemVpp.Text));
            double percentError = 0.0;
            int correction = 0;

            measuredAmplitude = VppCH1 * 1000;

            percentError = ((referencedAmplitude - measuredAmplitude) / referencedAmplitude) * 100.0;
            if (percentError < -20 || percentError > 20) // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler input is connected to 1Vpp signal");
                return;
            }
            correction = (int)(10000 * (percentError / 100.0));
            _forthFormCalibration.vGainHighCH1.Text = System.Convert.ToInt32((Double.Parse(_forthFormCalibration.vGainHighCH1.Text) + correction)).ToString();
            _forthFormCalibration.textBoxCalStatus.Text = "CH1 high gain calibration factor calculated. Write data to device for it to take effect.";
        }



        /// <summary>
        /// Same configuration as setGainLowCH1, including enableCH1Vpp, but announces the
        /// horizontal scale step; calibrateHorScale then reads frequencyCH1.
        /// </summary>
        public void setHorSCale()
        {
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, connect sampler input CH1 to triger output and Clik OK");
            enableCH1Vpp = true;
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            comboBoxVoltDivCH1.Text = "0.1V";
            comboBoxVoltDivCH2.Text = "0.1V";
            comboBoxTimeDiv.Text = "20ns/div";

            tabControlTriggerSource.SelectedTab = tabPageTR1;// Select the necessary trigger channel here
            buttonSetTrLevelToZero.PerformClick();

            _forthFormCalibration.textBoxCalStatus.Text = "Ready for Horizontal scale calibration @20ns/div, Click on  <Cal Hor Scale>  button after CH1 display is stable";

            buttonRun.PerformClick();
        }

        /// <summary>
        /// Scales frequencyCH1 by 0.000001 so a value in hertz compares with the reference in MHz,
        /// then applies the same 10000-per-100-percent correction to textBoxHorScale. Example: a
        /// reference of 10 and a reading of 9,800,000 give 2 percent and +200; a reading of
        /// 10,200,000 gives -200. The accepted window is ±10 percent, tighter than the gain steps.
        /// </summary>
        public void calibrateHorScale()
        {
            double percentError = 0.0;
            int correction = 0;

            // Rounded to int, so a reference of 10.4 MHz is used as 10.
            int referencedFrequency = System.Convert.ToInt32(Double.Parse(_forthFormCalibration.textBoxCalReferenceFrequencyMHz.Text));

            percentError = ((referencedFrequency - (frequencyCH1 * 0.000001)) / referencedFrequency) * 100.0;
            if (percentError < -10.0 || percentError > 10.0) // bug
            {
                MessageBox.Show("Sampled data is out of range, make sure that trigger signal is present and Sampler input CH1 is connected to trigger out");
                return;
            }
            correction = (int)(10000 * (percentError / 100.0));
            _forthFormCalibration.textBoxHorScale.Text = System.Convert.ToInt32((Double.Parse(_forthFormCalibration.textBoxHorScale.Text) + correction)).ToString();
            _forthFormCalibration.textBoxCalStatus.Text = "Horizontal scale calibration factor calculated. Write data to device for it to take effect.";
        }
  
        /// <summary>
        /// Applies the colour chosen on the options form to one display element. The element is
        /// picked by the first checked radio button in the order CH1, CH2, cursors, grid; each
        /// return stops at the first match, and if none is checked nothing changes. The event
        /// arguments are not read.
        /// </summary>
        private void thirdFormOptions_DataSubmitted(object? sender, FormCalibration.DataEventArgs e)
        {
            if (thirdFormOptions.radioButtonColorCH1.Checked == true)
            {
                ColorCH1 = thirdFormOptions.buttonColor.BackColor;
                return;
            }
            if (thirdFormOptions.radioButtonColorCH2.Checked == true)
            {
                ColorCH2 = thirdFormOptions.buttonColor.BackColor;
                return;
            }
            if (thirdFormOptions.radioButtonColorCursors.Checked == true)
            {
                ColorCursor = thirdFormOptions.buttonColor.BackColor;
                return;
            }
            if (thirdFormOptions.radioButtonColorGrid.Checked == true)
            {
                ColorGrid = thirdFormOptions.buttonColor.BackColor;
                return;
            }

        }

        /// <summary>
        /// Recomputes CH1 vertical scaling from the volt/div combo text and probe attenuation,
        /// stores it in shared Module1 fields and sends the amplifier gain to the device.
        /// Full-scale input in mV is 16 times the volt/div in mV divided by the attenuation (0.1V
        /// gives 1600). Ranges from 0.1V up use gain 2 and a 4096 divisor; ranges from 50mV down
        /// use gain 1 and 1365.
        /// </summary>
        public void UpdateVrticalScaleCH1()
        {
            try
            {
                try
                {

                    // This first parse only validates; a FormatException returns before any shared
                    // state or the device is touched.
                    Double.Parse(this.textBoxProbeAttenCH1.Text);
                    probeAttenCH1 = System.Convert.ToDouble(Double.Parse(this.textBoxProbeAttenCH1.Text));

                    // Attenuation below 1, including 0 and negatives, is forced to 1, which also
                    // keeps the divisions by probeAttenCH1 below from dividing by zero.
                    if (probeAttenCH1 < 1.0)
                    {
                        probeAttenCH1 = 1.0;
                        textBoxProbeAttenCH1.Text = "1";
                    };
                }
                catch (FormatException)
                {
                    return;
                }
                // When the scope was running, istate is set to "changes" and waitforrxdone is
                // called first, so the gain command below goes out only after that call returns.
                if (Module1.scopewasruning == true)
                {
                    Module1.istate = "changes";
                    waitforrxdone();

                }


                Module1.cursorselect = 1;
                // Reset before the switch; if the combo text matches no case, these defaults stay,
                // the previous fsadcinmv1 and gain are kept, and no command is sent.
                Module1.sch1adc12fs = 4096; // sch1adc12fs,, only used in calulation not in register

                // Both factors are set to 1.0 here, so they leave the full-scale products below
                // unchanged.
                Module1.sch1g2a10 = 1.0f;
                Module1.sch1g2a2 = 1.0f;

                switch (comboBoxVoltDivCH1.Text)
                {
                    case "1V":
                        comboBoxVoltDivCH1.Text = "1V";
                        this.labelVoltDivCH1.Text = "1V";

                        // Example for 1V with attenuation 1: fsadcinmv1 is 16000, fsadccounts is
                        // 16000 × 4096 / 4096 = 16000, and adc12scalech1 is 512 / 16001 ≈ 0.032.
                        // With attenuation 10, these become 1600 and ≈ 0.32.
                        Module1.ampgainch1 = 2;
                        Module1.sch1adc12fs = 4096;
                        Module1.fsadcinmv1 = 16000f * Module1.sch1g2a10 / (float)probeAttenCH1;
                        Module1.fsadccounts = System.Convert.ToInt32((float)(Module1.fsadcinmv1 * (float)4096 / Module1.sch1adc12fs));
                        Module1.adc12scalech1 = (float)(512.0 / (Module1.fsadccounts + 1));
                        // From 0.2V upward the offset uses ch1r8voffset; from 0.1V down it uses
                        // ch1r1p3voffs. Both are scaled by 512 over the full-scale mV.
                        Module1.ch1ofsetp = System.Convert.ToInt32(Module1.ch1r8voffset * 512 / Module1.fsadcinmv1);

                        Module1.ampgainch1 = 2;
                        // Command 9 carries both channel gains, so the current ampgainch2 is
                        // resent alongside the new CH1 value, and bytes 3 to 5 are zero. If sendk
                        // returns false, the method throws, and the outer catch turns that into
                        // the "Error Vold/div set" message.
                        Module1.CmdData[1] =(byte)Module1.ampgainch1;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int rvlen = 3;
                        if (!Module1.sendk(9, Module1.CmdData, ref rvlen, 1000, "_SET AMP GAIN_"))
                        {
                            throw new System.Exception();
                        }

                        break;


                    case "0.5V":
                        comboBoxVoltDivCH1.Text = "0.5V";
                        this.labelVoltDivCH1.Text = "0.5V";

                        Module1.ampgainch1 = 2;
                        Module1.sch1adc12fs = 4096;
                        Module1.fsadcinmv1 = 8000f * Module1.sch1g2a10 / (float)probeAttenCH1;
                        Module1.fsadccounts = System.Convert.ToInt32((float)(Module1.fsadcinmv1 * (float)4096 / Module1.sch1adc12fs));
                        Module1.adc12scalech1 = (float)(512.0 / (Module1.fsadccounts + 1));
                        Module1.ch1ofsetp = System.Convert.ToInt32(Module1.ch1r8voffset * 512 / Module1.fsadcinmv1);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1; ;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int rvlen1 = 3;
                        if (!Module1.sendk(9, Module1.CmdData, ref rvlen1, 1000, "_SET AMP GAIN_"))
                        {
                            throw new System.Exception();
                        }


                        break;

                    case "0.2V":

                        Module1.sch1adc12fs = 4096;
                        comboBoxVoltDivCH1.Text = "0.2V";
                        this.labelVoltDivCH1.Text = "0.2V";


                        Module1.ampgainch1 = 2;
                        Module1.fsadcinmv1 = 3200f * Module1.sch1g2a10 / (float)probeAttenCH1;
                        Module1.fsadccounts = System.Convert.ToInt32((float)(Module1.fsadcinmv1 * (float)4096 / Module1.sch1adc12fs));
                        Module1.adc12scalech1 = (float)(512.0 / (Module1.fsadccounts + 1));
                        Module1.ch1ofsetp = System.Convert.ToInt32(Module1.ch1r8voffset * 512 / Module1.fsadcinmv1);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1; ;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int rvlen2 = 3;
                        if (!Module1.sendk(9, Module1.CmdData, ref rvlen2, 1000, "_SET AMP GAIN_"))
                        {
                            throw new System.Exception();
                        }

                        break;

                    case "0.1V":

                        Module1.sch1adc12fs = 4096;
                        Module1.ampgainch1 = 2;
                        comboBoxVoltDivCH1.Text = "0.1V";
                        this.labelVoltDivCH1.Text = "0.1V";

                        Module1.fsadcinmv1 = 1600f * Module1.sch1g2a2 / (float)probeAttenCH1;
                        Module1.fsadccounts = System.Convert.ToInt32((float)(Module1.fsadcinmv1 * (float)4096 / Module1.sch1adc12fs));
                        Module1.adc12scalech1 = (float)(512.0 / (Module1.fsadccounts + 1));
                        Module1.ch1ofsetp = System.Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv1);

                        Module1.CmdData[1] = (byte)Module1.ampgainch1; ;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int rvlen3 = 3;
                        if (!Module1.sendk(9, Module1.CmdData, ref rvlen3, 1000, "_SET AMP GAIN_"))
                        {
                            throw new System.Exception();
                        }

                        break;

                    case "50mV":
                        // 1365 is about a third of 4096, so in the gain-1 ranges fsadccounts comes
                        // out about three times fsadcinmv1.
                        Module1.sch1adc12fs = 1365;
                        comboBoxVoltDivCH1.Text = "50mV";
                        this.labelVoltDivCH1.Text = "50mV";


                        Module1.ampgainch1 = 1;
                        Module1.fsadcinmv1 = 800f * Module1.sch1g2a2 / (float)probeAttenCH1;
                        Module1.fsadccounts = System.Convert.ToInt32((float)(Module1.fsadcinmv1 * (float)4096 / Module1.sch1adc12fs));
                        Module1.adc12scalech1 = (float)(512.0 / (Module1.fsadccounts + 1));
                        Module1.ch1ofsetp = System.Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv1);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1; ;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int rvlen4 = 3;
                        if (!Module1.sendk(9, Module1.CmdData, ref rvlen4, 1000, "_SET AMP GAIN_"))
                        {
                            throw new System.Exception();
                        }

                        break;

                    case "20mV":
                        Module1.sch1adc12fs = 1365;
                        comboBoxVoltDivCH1.Text = "20mV";
                        this.labelVoltDivCH1.Text = "20mV";


                        Module1.ampgainch1 = 1;
                        Module1.fsadcinmv1 = 320f * Module1.sch1g2a2 / (float)probeAttenCH1;
                        Module1.fsadccounts = System.Convert.ToInt32((float)(Module1.fsadcinmv1 * (float)4096 / Module1.sch1adc12fs));
                        Module1.adc12scalech1 = (float)(512.0 / (Module1.fsadccounts + 1));
                        Module1.ch1ofsetp = System.Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv1);
                        Module1.CmdData[1] = (byte)Module1.ampgainch1; ;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int rvlen5 = 3;
                        if (!Module1.sendk(9, Module1.CmdData, ref rvlen5, 1000, "_SET AMP GAIN_"))
                        {
                            throw new System.Exception();
                        }

                        break;


                    case "10mV":
                        Module1.sch1adc12fs = 1365;
                        comboBoxVoltDivCH1.Text = "10mV";
                        this.labelVoltDivCH1.Text = "10mV";


                        Module1.ampgainch1 = 1;
                        // Example for 10mV with attenuation 1: fsadcinmv1 is 160, fsadccounts is
                        // 160 × 4096 / 1365 ≈ 480.1, rounded to 480, and adc12scalech1 is 512 /
                        // 481 ≈ 1.064.
                        Module1.fsadcinmv1 = 160f * Module1.sch1g2a2 / (float)probeAttenCH1;
                        Module1.fsadccounts = System.Convert.ToInt32((float)(Module1.fsadcinmv1 * (float)4096 / Module1.sch1adc12fs));
                        Module1.adc12scalech1 = (float)(512.0 / (Module1.fsadccounts + 1));
                        Module1.ch1ofsetp = System.Convert.ToInt32(Module1.ch1r1p3voffs * 512 / Module1.fsadcinmv1);

                        Module1.CmdData[1] = (byte)Module1.ampgainch1; ;
                        Module1.CmdData[2] = (byte)Module1.ampgainch2;
                        Module1.CmdData[3] = 0;
                        Module1.CmdData[4] = 0;
                        Module1.CmdData[5] = 0;
                        int rvlen6 = 3;
                        if (!Module1.sendk(9, Module1.CmdData, ref rvlen6, 1000, "_SET AMP GAIN_"))
                        {
                            throw new System.Exception();
                        }

                        break;



                }

                Module1.slider1update = true;

                // Converts the CH1 label's on-screen top into a count position around the 2048
                // midpoint. When 256 + GridLocationTop − pixelOffsetCharHaight equals
                // labelTextTopCH1.Top, the result is 2048, and each 256 pixels of difference moves
                // it by half of fsadcinmv1.
                Module1.CH1pos = System.Convert.ToInt32(((2048) - ((256 + GridLocationTop - pixelOffsetCharHaight - labelTextTopCH1.Top) / (double)256) * (Module1.fsadcinmv1 / 2)));
                
                // For gain 1, the value above is replaced by one using a fixed 282-pixel reference
                // and 1.5 × fsadcinmv1 per 256 pixels.
                if(Module1.ampgainch1 == 1)
                    Module1.CH1pos = System.Convert.ToInt32(((2048) - ((282 - labelTextTopCH1.Top)) / (double)256.0 * (Module1.fsadcinmv1 *1.5)));
                
                // Maps the position onto slider steps of 4 counts, inverted: a CH1pos of 2048
                // gives 512, and 0 gives 1024.
                Module1.slidervalue1 = System.Convert.ToInt32((4096 - Module1.CH1pos) / 4.0);

    
                // Clamped to 1..1024 because a label far from the grid can push CH1pos outside
                // 0..4096.
                if (Module1.slidervalue1 < 1)
                {
                    Module1.slidervalue1 = 1;
                }
                if (Module1.slidervalue1 > 1024)
                {
                    Module1.slidervalue1 = 1024;
                }

                // Plots are redrawn here only while istate is "stoped".
                if (Module1.istate == "stoped")
                    refreshPlots1and2();


            }   
            catch
            {
                // This catch takes every exception from the outer try, including the sendk failure
                // and conversion overflows, so none reaches the caller.
                MessageBox.Show("Error Vold/div set");
            }


        }


    }
}
