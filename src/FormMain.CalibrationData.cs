/*
 * Carries out the calibration commands that a FormCalibration window raises through its
 * DataSubmitted event, with each command string picking one method to run. Reading and writing
 * walk a fixed list of device addresses, one per calibration field. For each address they flush
 * the USBXpress buffers, build a request in the shared Module1.CmdData array and send it with
 * CommSendString: code 33 reads two bytes back and code 34 stores a value. Both first stop
 * acquisition through buttonStop and call waitforrxdone. Time base linearity calibration runs in
 * steps: setTBLinearCal prepares and starts the scope, startTBLinearCal sends the start command
 * and sets Module1.istate, and caldelaypstint takes one byte per call until its Module1 counter
 * reaches 10500.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace CYSABEX
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs on each submission from the calibration form. The label first shows the click
        /// count, the timestamp in T format and the command, and then one method is chosen by the
        /// command text.
        /// </summary>
        private void forthFormCalibration_DataSubmitted(object? sender, FormCalibration.DataEventArgs e)
        {
            labelHorizError.Text = $"#{e.ClickCount} [{e.Timestamp:T}] {e.CalCMD}";
            // Matching is exact and case-sensitive, so text such as "read_all" or a command
            // missing from the list changes only the label above.
            switch (e.CalCMD)
            {
                case "READ_ALL":
                    readCalibrationValues();
                    break;
                case "WRITE_ALL":
                   writeCalibrationValues();
                    break;
                    case "SET_TB_LIN":
                    setTBLinearCal();
                    break;
                    case "START_TB_LIN":
                    startTBLinearCal();
                    break;
                case "SET_OFFSET_CAL_LOW":
                    setOffsetCalLow();
                    break;
                case "SET_OFFSET_CAL_HIGH":
                    setOffsetCalHigh();
                    break;
                case "CALL_OFFSET_LOW":
                    callibrateOffsetLow();
                    break;
                case "CALL_OFFSET_HIGH":
                    callibrateOffsetHigh();
                    break;
                case "SET_GAIN_LOW_CH1":
                    setGainLowCH1();
                    break;
                case "SET_GAIN_LOW_CH2":
                    setGainLowCH2();
                    break;
                case "SET_GAIN_HIGH_CH1":
                    setGainHighCH1();
                    break;
                case "SET_GAIN_HIGH_CH2":
                    setGainHighCH2();
                    break;
                case "CAL_GAIN_LOW_CH1":
                    calibrateGainLowCH1();
                    break;
                case "CAL_GAIN_LOW_CH2":
                    calibrateGainLowCH2();
                    break;
                case "CAL_GAIN_HIGH_CH1":
                    calibrateGainHighCH1();
                    break;
                case "CAL_GAIN_HIGH_CH2":
                    calibrateGainHighCH2();
                    break;
                case "SET_HOR_SCALE":
                    setHorSCale();
                    break;
                case "CAL_HOR_SCALE":
                    calibrateHorScale();
                    break;
            }
        }
        /// <summary>
        /// Fills the calibration form from device memory with one two-byte read per address: 0xA400
        /// to 0xA40A, then 0xA43D to 0xA43F. Each value goes into the field paired with its
        /// address, and writeCalibrationValues uses the same pairing, so the two must change
        /// together. Any failed flush or short reply returns at once with "Error Reading Cal Data".
        /// Fields already filled keep their new values and CalDataReadDone is left unchanged. With
        /// no calibration form object the method does nothing, not even stopping acquisition.
        /// </summary>
        public void readCalibrationValues()
        {

            if (_forthFormCalibration != null)
            {
                _forthFormCalibration.textBoxCalStatus.Text = "Reading Cal Data";
                // Refresh repaints the status box now. The rest of the method keeps the UI thread
                // busy with sleeps and reads, so without it the new text would not show until the
                // method returns.
                _forthFormCalibration.textBoxCalStatus.Refresh();
                // The same stop-then-waitforrxdone step opens writeCalibrationValues and
                // startTBLinearCal, and it happens before the first flush.
                buttonStop.PerformClick();
                waitforrxdone();
                // i holds the device address of the current field. It steps from 0xA400 up to
                // 0xA40A, then jumps to 0xA43D for the last three reads.
                int i = 0x0000A400;
                // The two 1 arguments flush both the transmit and the receive queue, so leftover
                // bytes are not taken as this address's reply. Each later block repeats the flush
                // for its own address.
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                // ltotx33 puts the address into CmdData[1] and CmdData[2]; what it writes to
                // Dummy1 and Dummy2 is not used here. Bytes 3 to 5 are then zeroed so the read
                // request carries no value.
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CmdData[3] = 0;
                Module1.CmdData[4] = 0;
                Module1.CmdData[5] = 0;
                Module1.CommSendString(33, Module1.CmdData);
                // The reply is read once, after this fixed 20 ms pause. If fewer than two bytes
                // come back, the check below treats the whole read as failed.
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                // A driver status other than SI_SUCCESS and a reply shorter than two bytes are
                // handled the same way, by stopping the read there.
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                // The high byte is capped at 64 before the value is formed, so no field can show
                // more than 64 * 256 + 255 = 16639.
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                // Buffer[0] is the high byte and Buffer[1] the low byte. Bytes 0x01, 0x2C give 1 *
                // 256 + 44 = 300, and bytes 0x80, 0x10 give 64 * 256 + 16 = 16400 once the cap
                // applies.
                _forthFormCalibration.voffsetLowGainCH1.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A401;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CmdData[3] = 0;
                Module1.CmdData[4] = 0;
                Module1.CmdData[5] = 0;
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                // 0xA401 pairs with the CH1 high-gain offset, just as 0xA400 paired with the
                // low-gain offset. The same order holds for CH2 at 0xA402 and 0xA403.
                _forthFormCalibration.voffsetHighGainCH1.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A402;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CmdData[3] = 0;
                Module1.CmdData[4] = 0;
                Module1.CmdData[5] = 0;
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.voffsetLowGainCH2.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A403;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.voffsetHighGainCH2.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A404;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                // 0xA404 to 0xA407 hold the four gain values: CH1 low and high, then CH2 low and
                // high.
                _forthFormCalibration.vGainLowCH1.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A405;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.vGainHighCH1.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A406;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.vGainLowCH2.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A407;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.vGainHighCH2.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A408;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                // 0xA408 to 0xA40A hold the three horizontal values, in the order scale, bridge
                // and ADC delay.
                _forthFormCalibration.textBoxHorScale.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A409;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.textBoxHorBridge.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A40A;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.textBoxHorADCdelay.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A43D;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                // The two version addresses 0xA43D and 0xA43E are only read and shown here;
                // writeCalibrationValues never sends them.
                _forthFormCalibration.textBoxDeviceHWversion.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                i = 0x0000A43E;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                if (Module1.Buffer[0] > 64)
                {
                    Module1.Buffer[0] = 64;
                }
                _forthFormCalibration.textBoxDeviceFWversion.Text = (Module1.Buffer[1] + 256 * Module1.Buffer[0]).ToString();
                // The reply from 0xA43F is checked only for status and length, and its value is
                // not shown. writeCalibrationValues stores the fixed value 55 at this address.
                i = 0x0000A43F;
                Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
                if (Status != SI_SUCCESS)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
                Module1.CmdData[3] = 0;
                Module1.CmdData[4] = 0;
                Module1.CmdData[5] = 0;
                Module1.CommSendString(33, Module1.CmdData);
                Thread.Sleep(20);
                Module1.BytesToRead = 2;
                Status = USBXpress.SI_Read(DS800_usbhandle, Module1.Buffer, Module1.BytesToRead, ref Module1.BytesRead, 0);
                if (Status != SI_SUCCESS || Module1.BytesRead != Module1.BytesToRead)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Reading Cal Data";
                    return;
                }
                // CalDataReadDone becomes true only when every read, the last one included, has
                // succeeded.
                _forthFormCalibration.textBoxCalStatus.Text = "Read complete";
                _forthFormCalibration.CalDataReadDone = true;
            }
        }
        /// <summary>
        /// Stores the eleven calibration fields of the form into the device at 0xA400 to 0xA40A, in
        /// the order readCalibrationValues reads them, and then stores 55 at 0xA43F. Each write is
        /// a flush followed by command 34, which carries the address in CmdData[1..2] and the value
        /// in CmdData[3..4]. Unlike the read, no reply is awaited. The status box ends with either
        /// "Write complete" or "Error Writing Cal Data".
        /// </summary>
        public void writeCalibrationValues()
        {
            // Each field must hold a number that int can take before anything is cleared or sent,
            // so a bad entry leaves the device as it was.
            FormCalibration cal = _forthFormCalibration;
            foreach (TextBox box in new[] { cal.voffsetLowGainCH1, cal.voffsetHighGainCH1, cal.voffsetLowGainCH2, cal.voffsetHighGainCH2,
                cal.vGainLowCH1, cal.vGainHighCH1, cal.vGainLowCH2, cal.vGainHighCH2, cal.textBoxHorScale, cal.textBoxHorBridge, cal.textBoxHorADCdelay })
            {
                // TryParse and the double.Parse calls below both use the current culture, so text
                // accepted here parses the same way there. For example, "abc" fails the parse and
                // "3000000000" fails the range test, and either one stops before any flag is
                // cleared.
                if (!double.TryParse(box.Text, out double value) || Math.Abs(value) > int.MaxValue)
                {
                    _forthFormCalibration.textBoxCalStatus.Text = "Error Writing Cal Data";
                    return;
                }
            }
            // These Module1 calibration flags are set false only after every field has passed the
            // check, and before any value is sent.
            Module1.offsetlcalibrated = false;
            Module1.gainlcalibrated2 = false;
            Module1.gainlcalibrated1 = false;
            Module1.gainhcalibrated2 = false;
            Module1.gainhcalibrated1 = false;
            Module1.horscalecalibrated = false;
            _forthFormCalibration.textBoxCalStatus.Text = "Writing Cal Data";
            // The status box is repainted at once for the same reason as in readCalibrationValues:
            // the UI thread stays busy until the write ends.
            _forthFormCalibration.textBoxCalStatus.Refresh();
            buttonStop.PerformClick();
            waitforrxdone();
            // i is the device address of the field being written. It follows the same sequence as
            // in readCalibrationValues, from 0xA400 to 0xA40A.
            int i = 0x0000A400;
            // double.Parse followed by Convert.ToInt32 accepts decimal text and rounds it to the
            // nearest integer, halves to even, e.g. "300.5" becomes 300; every field was checked above.
            int j = Convert.ToInt32(double.Parse(_forthFormCalibration.voffsetLowGainCH1.Text));
            // Flush and send statuses are gathered in Status, so the sequence runs to the end and a
            // failure anywhere is reported there.
            Status = USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            // Only the first write has this 500 ms pause, placed after its flush. Each later write
            // pauses 20 ms after its send instead.
            Thread.Sleep(500);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            // The field value fills CmdData[3] and CmdData[4], and CmdData[5] is zeroed. Every
            // write therefore has the same layout: address, value, zero.
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            // Each following block repeats the first for the next field: parse, set the address,
            // flush, fill CmdData and send with code 34.
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.voffsetHighGainCH1.Text));
            i = 0x0000A401;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.voffsetLowGainCH2.Text));
            i = 0x0000A402;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.voffsetHighGainCH2.Text));
            i = 0x0000A403;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.vGainLowCH1.Text));
            i = 0x0000A404;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.vGainHighCH1.Text));
            i = 0x0000A405;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.vGainLowCH2.Text));
            i = 0x0000A406;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.vGainHighCH2.Text));
            i = 0x0000A407;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            // The three horizontal fields go to 0xA408, 0xA409 and 0xA40A, matching where
            // readCalibrationValues reads them back.
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.textBoxHorScale.Text));
            i = 0x0000A408;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.textBoxHorBridge.Text));
            i = 0x0000A409;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = Convert.ToInt32(double.Parse(_forthFormCalibration.textBoxHorADCdelay.Text));
            i = 0x0000A40A;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            Thread.Sleep(20);
            j = 4;
            j = 55;
            // After the eleven fields, the constant 55 is stored at 0xA43F. readCalibrationValues
            // reads this address last but only checks that it answered.
            i = 0x0000A43F;
            Status |= USBXpress.SI_FlushBuffers(DS800_usbhandle, 1, 1);
            Module1.ltotx33(i, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[1], ref Module1.CmdData[2]);
            Module1.ltotx33(j, ref Module1.Dummy1, ref Module1.Dummy2, ref Module1.CmdData[3], ref Module1.CmdData[4]);
            Module1.CmdData[5] = 0;
            Status |= Module1.CommSendString(34, Module1.CmdData);
            // The 200 ms pause comes after the last send and before the result is shown.
            Thread.Sleep(200);
            // Only the combined result is shown, so a failure does not tell which address or step
            // failed.
            _forthFormCalibration.textBoxCalStatus.Text = Status == SI_SUCCESS ? "Write complete" : "Error Writing Cal Data";
        }
        /// <summary>
        /// Prepares the scope for time base linearity calibration. It enables both channels at 0.1V
        /// per division, sets the time base to 20ns/div, selects trigger source 1, sets the trigger
        /// level to zero and starts acquisition. Sending the command to the device is left to
        /// startTBLinearCal, which the user starts from the form.
        /// </summary>
        public void setTBLinearCal()
        {
            // MessageBox.Show blocks until the user clicks OK, so none of the settings below
            // change while the signal is being connected.
            MessageBox.Show(" Connect 1Vpp,10 MHz Sine Wave to Trigger 1 input, connect sampler input CH1 to triger output and Clik OK");
            checkBoxEnableCH1.CheckState = CheckState.Checked;
            checkBoxEnableCH2.CheckState = CheckState.Checked;
            comboBoxVoltDivCH1.Text = "0.1V";
            comboBoxVoltDivCH2.Text = "0.1V";
            comboBoxTimeDiv.Text = "20ns/div";
            tabControlTriggerSource.SelectedTab = tabPageTR1;
            buttonSetTrLevelToZero.PerformClick();
            // The status text tells the user which button on the calibration form to press next,
            // and that press leads to startTBLinearCal.
            _forthFormCalibration.textBoxCalStatus.Text = "Ready for time base linearity calibration, Click on  <Cal. Time Base Linearity>  button";
            // Run is clicked last, after the channel, time base and trigger settings, so
            // acquisition starts with them in place.
            buttonRun.PerformClick();
        }
        /// <summary>
        /// Starts the linearity measurement on the device. Acquisition is stopped, then sendk sends
        /// command 29 with the text " CALDELPS". Module1.istate becomes "calibrationint" only when
        /// sendk returns true. On false the state stays as it was and no message is shown.
        /// </summary>
        public void startTBLinearCal()
        { 
            buttonStop.PerformClick();
            waitforrxdone();
            // j is passed to sendk by reference, so the call can change it; its value afterwards
            // is not used here.
            int j = 3;
            if (Module1.sendk(29, Module1.CmdData, ref j, 100, " CALDELPS"))
            {
                Module1.istate = "calibrationint";
            }
        }

        /// <summary>
        /// Handles one step of the linearity measurement per call. It reads at most one byte from
        /// the device, counts it as a sample and updates the error count and the largest error on
        /// the form. The counters live in Module1, so they persist between calls. The run ends when
        /// n reaches 10500, which is 8000 samples counted from 2500; istate then becomes "stoped".
        /// </summary>
        public void caldelaypstint()
        {
            // Only Buffer[0] is used, because a single byte is requested below.
            byte[] Buffer = new byte[11];
            int BytesRead = 0;
            int rxvalue = 0;
            // On the first call of a run calinit is false. n starts at 2500 and both error tallies
            // are reset, and calinit stays true until the run completes.
            if (Module1.calinit == false)
            {
                Module1.n = 2500;
                Module1.calerorcount = 0;
                Module1.calerormaxps = 0;
                Module1.calinit = true;
            }
            // Only BytesRead decides whether a sample arrived. When no byte comes, n stays put and
            // the call only repeats the completion check below.
            Status = USBXpress.SI_Read(DS800_usbhandle, Buffer, 1, ref BytesRead, 0);
            if (BytesRead == 1)
            {
                rxvalue = Buffer[0];
                // The progress text shows n before it is incremented, so the first sample reads
                // 2500 and the last reads 10499.
                _forthFormCalibration.textBoxCalStatus.Text = "Calibrating " + Module1.n.ToString() + " of 10500 points";
                textBoxMainStatus.Text = "Calibrating " + Module1.n.ToString() + " of 10500 points";
                Module1.n = Module1.n + 1;
                // A reply of 1 is treated as zero error. 0xFF would fold to 1 below, so it is
                // zeroed too, and both replies of magnitude 1 count as no error.
                if (rxvalue == 1)
                {
                    rxvalue = 0;
                }
                if (rxvalue == 0xFF)
                {
                    rxvalue = 0;
                }
                // Bytes above 128 fold to 256 minus the byte, their two's-complement magnitude.
                // 0xFE (254) becomes 2 and 0x81 (129) becomes 127, while 0x80 (128) is not above
                // 128 and stays 128.
                if (rxvalue > 128)
                {
                    rxvalue = 256 - rxvalue;
                }
                // Any nonzero magnitude adds one to the count, whatever its size, and the largest
                // magnitude is kept separately. For example, bytes 0x03, 0xFE and 0x01 give a
                // count of 2 and a maximum of 3.
                if (rxvalue > 0)
                {
                    Module1.calerorcount = Module1.calerorcount + 1;
                }
                _forthFormCalibration.textBoxLinearityerrorCnt.Text = Module1.calerorcount.ToString();
                if (rxvalue > Module1.calerormaxps)
                {
                    Module1.calerormaxps = rxvalue;
                }
                _forthFormCalibration.textBoxLinearityerrorMax.Text = Module1.calerormaxps.ToString();
            }
            // This runs on every call, whether or not a byte came. Reaching 10500 clears calinit
            // so the next run starts again at 2500, and istate "stoped" replaces the
            // "calibrationint" state set by startTBLinearCal.
            if (Module1.n == 10500)
            {
                Module1.calinit = false;
                textBoxMainStatus.Text = "Calibration Completed";
                _forthFormCalibration.textBoxCalStatus.Text = "Calibration Completed";
                // Only the main status box is repainted here; the calibration form's text box
                // updates when the UI thread is next free.
                textBoxMainStatus.Refresh();
                Module1.istate = "stoped";
            }
        }
    }
}
