/*
 * Drives the main oscilloscope window of a USB-attached instrument. The constructor opens the
 * device, renders the graticule into off-screen bitmaps and loads saved settings. After that, a
 * timer advances a string-keyed state machine in Module1.istate that starts, runs, pauses and
 * restarts acquisition. Commands leave as fixed 8-byte packets built from the shared TxData buffer
 * with a one-byte checksum, and sendk repeats them until a one-byte ACK comes back. Trigger-level
 * edits become 12-bit counts and a pixel row on the 512-pixel grid, then set istate to "changes"
 * so later ticks drain input and restart the scope.
 */
using Microsoft.VisualBasic;

namespace CYSABEX
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Status code that the USBXpress calls return on success; the device count, open and
        /// timeout results are compared against it.
        /// </summary>
        public const int SI_SUCCESS = 0;

        private int packetcntr;

        private int delaytrttdis;

        public bool CursorMovingV1;

        public bool CursorMovingV2;

        public bool CursorMovingH1;

        public bool CursorMovingH2;

        public bool ChanelMoving1;

        public bool ChanelMoving2;

        /// <summary>
        /// While this is true, both trigger-level handlers return immediately. The timer's pause
        /// state also holds as long as this flag or any of the other seven moving flags is set.
        /// </summary>
        public bool TriggerMoving;

        public bool TriggerMovingH;

        public int psofsetch1;

        public int psofsetch2;

        /// <summary>
        /// Whole millivolts from the trigger text box, rounded by Convert.ToInt32 to the nearest
        /// even integer on ties, so 12.5 becomes 12 and 13.5 becomes 14.
        /// </summary>
        public int trigPosMiliVolts;

        public int ch1PosMiliVolts;

        public int ch2PosMiliVolts;

        public int deltaCH1toTrigerPosPixels;

        public int sumOfCH1andTriggerPosMiliVolts;

        private double picoSecondsPerPixel;

        private double pixelsPerPicoSecond;

        public int ProbePropagationDelaypsCH1;

        public int ProbePropagationDelaypsCH2;

        public int HorizontalDelayps;

        private bool enableCH1Vpp;

        private bool enableChh1tRise;

        private bool enableChh1tFall;

        private bool enableChh2tFall;

        private bool enableChh2tRise;

        private bool enableCH2Vpp;

        private bool enableCH1Frequency;

        private bool enableCH2Frequency;

        private double VppCH1;

        private double VppCH2;

        private double frequencyCH1;

        private double frequencyCH2;

        public int triggerToScreenps;

        private double oldx;

        private double oldy;

        private double X;

        private double Y;

        private int n;

        private int NumBytesInQueue;

        private int lpdwQueueStatus;

        private int crospt1;

        private int crospt2;

        private int crospttr1;

        private int crospttr2;

        private int crospttf1;

        private int crospttf2;

        private double maxvpp;

        private int ADCounts;

        /// <summary>
        /// Test trace of 675 points; buttonGenerateSinePoints_Click fills it with x equal to the
        /// index.
        /// </summary>
        private System.Drawing.PointF[] SinePoints = new System.Drawing.PointF[675];

        private System.Drawing.PointF[] SinePointsCH1 = new System.Drawing.PointF[675];

        private System.Drawing.PointF[] SinePointsCH1old = new System.Drawing.PointF[675];

        private System.Drawing.PointF[] GridPoints = new System.Drawing.PointF[8000];

        /// <summary>
        /// Off-screen images of 676 by 546 pixels, wide enough for the 640 by 512 grid placed at
        /// (24, 21), whose right and bottom borders fall on x 664 and y 533.
        /// </summary>
        private System.Drawing.Bitmap bmpGrid = new System.Drawing.Bitmap(676, 546);

        private System.Drawing.Bitmap bmpNoGrid = new System.Drawing.Bitmap(676, 546);

        private System.Drawing.Bitmap bmpGridAndSine = new System.Drawing.Bitmap(676, 546);

        /// <summary>
        /// Wrappers indexed by the device argument of CommSend, sendk and CommRxAckOrNackOrNone; an
        /// index past the end throws, and only CommSend catches it and shows a message.
        /// </summary>
        private System.Collections.Generic.List<USBXpress> usbDevices = new System.Collections.Generic.List<USBXpress>();

        /// <summary>
        /// Keeps 999 until InitializeUSBDevices finds a product string containing "ds8gaa"; with
        /// several matches the last matching index is the one left here.
        /// </summary>
        public int ds800_device = 999;

        private int Command = 999;

        private int MoveTimeout = 30;

        private int Motor = 99;

        /// <summary>
        /// Payload for CommSend; only indices 1 to 5 enter the packet and the checksum, and index 0
        /// is never sent.
        /// </summary>
        private byte[] TxData = new byte[6];

        /// <summary>
        /// Packet layout: byte 0 is 4, byte 1 the command, bytes 2 to 6 the TxData payload and byte
        /// 7 the checksum.
        /// </summary>
        private byte[] TxBuffer = new byte[8];

        /// <summary>
        /// sendk reads its single reply byte into element 0 of this buffer.
        /// </summary>
        private byte[] RxBuffer = new byte[1500];

        /// <summary>
        /// DateTime ticks are 100 ns units, so dividing by 10000 gives milliseconds on the tick
        /// scale; each of these stamps is taken when the form object is constructed.
        /// </summary>
        private decimal timestampmsstart = (decimal)System.DateTime.Now.Ticks / new decimal(10000);

        private decimal timestampmsend = (decimal)System.DateTime.Now.Ticks / new decimal(10000);

        private decimal myproccestimestoring = (decimal)System.DateTime.Now.Ticks / new decimal(10000);

        private decimal timestampmsstart2 = (decimal)System.DateTime.Now.Ticks / new decimal(10000);

        private decimal timestampmsend2 = (decimal)System.DateTime.Now.Ticks / new decimal(10000);

        private decimal myproccestimestoring2 = (decimal)System.DateTime.Now.Ticks / new decimal(10000);

        private decimal appstarttimems = (decimal)System.DateTime.Now.Ticks / new decimal(10000);

        private string ofsetch1 = "0";

        private string ofsetch2 = "0";

        private System.Drawing.Color ColorCH1 = System.Drawing.Color.FromArgb(255, 255, 0);

        private System.Drawing.Color ColorCH2 = System.Drawing.Color.FromArgb(255, 100, 100);

        private System.Drawing.Color ColorGrid = System.Drawing.Color.FromArgb(100, 100, 100);

        private System.Drawing.Color ColorTrigger = System.Drawing.Color.FromArgb(80, 80, 80);

        private System.Drawing.Color ColorCursor = System.Drawing.Color.FromArgb(200, 200, 200);

        /// <summary>
        /// Grid rectangle inside the bitmaps: 640 pixels are 10 divisions of 64 across, and 512 are
        /// 8 divisions of 64 down.
        /// </summary>
        private int GridLocationTop = 21;

        private int GridLocationLeft = 24;

        private int GridWidth = 640;

        private int GridHaight = 512;

        /// <summary>
        /// 2048 is the middle of the 12-bit range 0 to 4095 that the trigger handlers clamp to;
        /// each millivolt adds two counts.
        /// </summary>
        public int trigPosCounts12b = 2048;

        /// <summary>
        /// Row 256 is the vertical centre of the 512-pixel grid and the zero-millivolt row; a level
        /// is placed at 256 minus its millivolts times pixelsPerMiliVolt.
        /// </summary>
        public int trigPosPixels512p = 256;

        public int ch1PosCounts12b = 2048;

        public int ch1PosPixels512p = 256;

        public int ch2PosCounts12b = 2048;

        public int ch2PosPixels512p = 256;

        public int pixelOffsetCharHaight = 12;

        public bool textBoxChangedByUser = true;

        /// <summary>
        /// The default 0.64 equals 1024 divided by 1600; the trigger handlers overwrite it with
        /// 1024 / Module1.fsadcinmv1 every time they run.
        /// </summary>
        private double pixelsPerMiliVolt = 0.64;

        private double miliVoltsPerPixel = 1.2562;

        public int TriggerINsertionDelaypsTRIG1 = 5100;

        public int TriggerINsertionDelaypsTRIG2 = 5100;

        public int InputDelayLInepsCH1 = 6180;

        public int InputDelayLInepsCH2 = 6000;

        public int ProbeAttenuationRatioCH1 = 1;

        public int ProbeAttenuationRatioCH2 = 1;

        public int trigHorPosPixels640p = 64;

        private string measureCH1pos1 = "";

        private string measureCH1pos2 = "";

        private string measureCH1pos3 = "";

        private string measureCH1pos4 = "";

        private string measureCH2pos1 = "";

        private string measureCH2pos2 = "";

        private string measureCH2pos3 = "";

        private string measureCH2pos4 = "";

        private double probeAttenCH1 = 1.0;

        private double probeAttenCH2 = 1.0;

        public int lastSamplesRequestedChannel = 1;

        private double minvpp = 600.0;

        public FormProbes secondaryForm;

        public FormOptions thirdFormOptions;

        public FormCalibration _forthFormCalibration;

        private System.ComponentModel.IContainer components;

        private DoubleBufferedPanel panel1;

        private System.Windows.Forms.GroupBox groupBoxTrigger;

        private System.Windows.Forms.GroupBox groupBoxHorizontal;

        private System.Windows.Forms.GroupBox groupBoxDisplay;

        private System.Windows.Forms.GroupBox groupBoxMeasure;

        private System.Windows.Forms.GroupBox groupBoxCursor;

        private System.Windows.Forms.GroupBox groupBoxVertical;

        private System.Windows.Forms.Label labelTrLevel;

        private System.Windows.Forms.TextBox textBoxTrLevelmV;

        private System.Windows.Forms.Button buttonSetTrLevelToZero;

        private System.Windows.Forms.ComboBox comboBoxVoltDivCH1;

        private System.Windows.Forms.CheckBox checkBoxEnableCH1;

        private System.Windows.Forms.TextBox textBoxProbeAttenCH1;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.TextBox textBox2;

        private System.Windows.Forms.CheckBox checkBoxEnableCH2;

        private System.Windows.Forms.ComboBox comboBoxVoltDivCH2;

        private System.Windows.Forms.ComboBox comboBoxTimeDiv;

        private System.Windows.Forms.CheckBox checkBoxTDRoN;

        private System.Windows.Forms.CheckBox checkBoxAverage;

        private System.Windows.Forms.CheckBox checkBoxPersistance;

        private System.Windows.Forms.CheckBox checkBoxDrawDots;

        private System.Windows.Forms.CheckBox checkBoxEyeOn;

        private System.Windows.Forms.RadioButton radioButtonMeasureCH1;

        private System.Windows.Forms.RadioButton radioButtonMeasureCH2;

        private System.Windows.Forms.TabControl tabControlCursor;

        private System.Windows.Forms.TabPage tabTime;

        private System.Windows.Forms.TabPage tabOFF;

        private System.Windows.Forms.TabControl tabControlCursorChannel;

        private System.Windows.Forms.TabPage tabCH1;

        private System.Windows.Forms.TabPage tabCH2;

        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.Button buttonStop;

        private System.Windows.Forms.Button buttonRun;

        private System.Windows.Forms.TextBox textBoxMainStatus;

        private System.Windows.Forms.Timer timer1;

        private System.Windows.Forms.Label labelTextTopCH1;

        private System.Windows.Forms.Label labelTextTopTR;

        private System.Windows.Forms.Label labelTextTopCH2;

        private System.Windows.Forms.Label centerfr;

        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

        private System.Windows.Forms.MenuStrip menuStrip1;

        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem calToolStripMenuItem;

        private System.Windows.Forms.MenuStrip menuStrip;

        private System.Windows.Forms.ToolStripMenuItem StripMenuItemFile;

        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCalibration;

        private System.Windows.Forms.Label labelMeasCH11;

        private System.Windows.Forms.Label labelTextTriggerVertical;

        private System.Windows.Forms.Label labelMeasCH12;

        private System.Windows.Forms.Label labelVoltDivCH1;

        private System.Windows.Forms.Label labelMeasCH24;

        private System.Windows.Forms.Label labelMeasCH23;

        private System.Windows.Forms.Label labelMeasCH22;

        private System.Windows.Forms.Label labelMeasCH21;

        private System.Windows.Forms.Label labelMeasCH13;

        private System.Windows.Forms.Label labelTimeDiv;

        private System.Windows.Forms.Label labelVoltDivCH2;

        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.Label labelMeasCH14;

        private System.Windows.Forms.Label labelDeltaCursor;

        private System.Windows.Forms.VScrollBar vScrollBar1;

        private System.Windows.Forms.Label label17;

        private System.Windows.Forms.Label label18;

        private System.Windows.Forms.Label label20;

        private System.Windows.Forms.Label label19;

        private System.Windows.Forms.CheckBox checkBoxGridEnable;

        private System.Windows.Forms.HScrollBar ScrollBarHysteresis;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.TextBox textBoxHorizontalDelayps;

        private System.Windows.Forms.Label label22;

        private System.Windows.Forms.Button buttonSetProbeAndInputDelay;

        private System.Windows.Forms.ComboBox comboBoxMeasureType;

        private System.Windows.Forms.Button buttonAddMeasurement;

        private System.Windows.Forms.Button buttonClearMeasurments;

        private System.Windows.Forms.TextBox textBoxPositionmV1;

        private System.Windows.Forms.TextBox textBoxPositionmV2;

        public System.Windows.Forms.TabPage tabVoltage;

        private System.Windows.Forms.Button buttonHorizontalDelayIncrement;

        private System.Windows.Forms.Button buttonVertPosIncrementCH1;

        private System.Windows.Forms.Button buttonHorizontalDelayDecrement;

        private System.Windows.Forms.Button buttonVertPosDecrementCH2;

        private System.Windows.Forms.Button buttonVertPosDecrementCH1;

        private System.Windows.Forms.Button buttonVertPosIncrementCH2;

        private System.Windows.Forms.CheckBox checkBoxHorPosTrigger10;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.CheckBox checkBoxHorPosTrigger50;

        private System.Windows.Forms.CheckBox checkBoxHorPosTrigger90;

        private System.Windows.Forms.RadioButton radioButtonHorizontalManual;

        private System.Windows.Forms.RadioButton radioButtonHorizontal50;

        private System.Windows.Forms.RadioButton radioButtonHorizontal10;

        private System.Windows.Forms.ComboBox comboBoxMeasureLocation;

        private System.Windows.Forms.TextBox textBoxProbeAttenCH2;

        private System.Windows.Forms.CheckBox checkBoxDisplayTrigger;

        private System.Windows.Forms.Label labelHorizError;

        private System.Windows.Forms.ToolStripMenuItem StripMenuItemOptions;

        private System.Windows.Forms.TabControl tabControlTriggerSource;

        private System.Windows.Forms.TabPage tabPageTR1;

        private System.Windows.Forms.TabPage tabPageTR2;

        private System.Windows.Forms.TabControl tabControlTriggerEdge;

        private System.Windows.Forms.TabPage tabPagePositive;

        private System.Windows.Forms.TabPage tabPageNegative;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoadSetup;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveSetup;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveBitmap;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveSamples;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;

        private System.Windows.Forms.ToolStripMenuItem FileMenu;

        private System.Windows.Forms.ToolStripMenuItem LoadSetupMenuItem;

        private System.Windows.Forms.ToolStripMenuItem SaveSetupMenuItem;

        private System.Windows.Forms.ToolStripMenuItem SaveBitmapMenuItem;

        private System.Windows.Forms.ToolStripMenuItem SaveSamplesMenuItem;

        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;

        private System.Windows.Forms.ToolStripMenuItem CalibrationMenu;

        private System.Windows.Forms.ToolStripMenuItem CompensateOffsetMenuItem;

        private System.Windows.Forms.ToolStripMenuItem EditCalibrationMenuItem;

        private System.Windows.Forms.ToolStripMenuItem OptionsMenu;

        private System.Windows.Forms.ToolStripMenuItem ColorsMenuItem;

        private System.Windows.Forms.ToolStripMenuItem HelpMenu;

        private System.Windows.Forms.ToolStripMenuItem ManualDownloadMenuItem;

        private System.Windows.Forms.ToolStripMenuItem SWdownloadMenuItem;

        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;

        /// <summary>
        /// Builds the window and brings the device, bitmaps, settings and on-screen positions up in
        /// a fixed order.
        /// </summary>
        public FormMain()
        {
            // Controls must exist before anything reads or moves them, so this runs first. Opening
            // the device comes next and ends the process when no device is found, before any
            // drawing or file loading.
            this.InitializeComponent();
            this.InitializeUSBDevices();
            this.GenerateGridPoints();
            this.GenerateNoGridPoints();
            this.oldformload();
            // The setup file is loaded before the measurement labels, grid, channel positions,
            // horizontal scale and cursors are initialised, so those steps see the loaded values.
            this.loadconfigsmon("ConfigsDS8GA.TXT");
            this.initMeasureLabels();
            this.initGrid();
            this.InitCH1position();
            this.InitCH2position();
            this.UpdateHorizontalScale();
            this.initHorizPosition();
            this.InitCursors();
        }

        /// <summary>
        /// Replaces bmpGrid with a blank image of the same size, then paints the composite
        /// bmpGridAndSine to the panel through DrawGridOnPanel.
        /// </summary>
        public void InitApp()
        {
            this.bmpGrid = new System.Drawing.Bitmap(676, 546);
            this.DrawGridOnPanel();
        }

        /// <summary>
        /// Asks the library how many devices exist and stops the application when there are none or
        /// the query fails. Each device whose product string contains "ds8gaa" is opened and given
        /// 1000 ms read and write timeouts and a baud rate of 833000.
        /// </summary>
        public void InitializeUSBDevices()
        {
            DS800_usbhandle = default;
            int deviceCount = 0;
            // The return value is the status code; the device count arrives through the ref
            // argument.
            int numDevices = USBXpress.SI_GetNumDevices(ref deviceCount);
            if (deviceCount < 1 || numDevices != SI_SUCCESS)
            {
                _ = Microsoft.VisualBasic.Interaction.MsgBox(
                    "No DS800 device found. Please connect the device and restart the application.",
                    Microsoft.VisualBasic.MsgBoxStyle.Critical, "Device Not Found");
                System.Environment.Exit(0);
                Program.OnApplicationExit(this, System.EventArgs.Empty);
                return;
            }

            // Indices run from 0 to deviceCount - 1, and devices without the "ds8gaa" product
            // string are skipped.
            for (int i = 0; i < deviceCount; i++)
            {
                if (!USBXpress.GetProductString(i).Contains("ds8gaa")) continue;
                this.ds800_device = i;
                FormMain.Status = USBXpress.SI_Open(i, ref FormMain.DS800_usbhandle);
                if (FormMain.Status != SI_SUCCESS)
                {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Usb device is used by another app.",
                        Microsoft.VisualBasic.MsgBoxStyle.Critical, "Device Not Found");
                    System.Environment.Exit(0);
                    continue;
                }

                // Timeouts are set only after a successful open; if this call fails, the baud rate
                // is not set for that device.
                FormMain.Status = USBXpress.SI_SetTimeouts(1000, 1000);
                if (FormMain.Status != SI_SUCCESS) continue;
                FormMain.Status = USBXpress.SI_SetBaudRate(FormMain.DS800_usbhandle, 833000);
            }
        }

        /// <summary>
        /// Flushes both buffers of the selected device and writes one 8-byte packet. Payload and
        /// checksum come from the TxData field, and any exception is shown in a message box rather
        /// than thrown to the caller.
        /// </summary>
        private void CommSend(int device, int Command, byte[] MyData)
        {
            int written = 0;
            try
            {
                this.usbDevices[device].FlushBuffers(1, 1);
                // The sum of payload bytes 1 to 5 plus the command is kept to one byte: command
                // 250 with five payload bytes of 10 sums to 300, giving checksum 44.
                int chksum = (this.TxData[1] + this.TxData[2] + this.TxData[3] + this.TxData[4] + this.TxData[5] + Command) % 256;
                this.TxBuffer[0] = 4;
                this.TxBuffer[1] = (byte)Command;
                this.TxBuffer[2] = this.TxData[1];
                this.TxBuffer[3] = this.TxData[2];
                this.TxBuffer[4] = this.TxData[3];
                this.TxBuffer[5] = this.TxData[4];
                this.TxBuffer[6] = this.TxData[5];
                this.TxBuffer[7] = (byte)chksum;
                this.usbDevices[device].Write(ref this.TxBuffer, 8, ref written, 0);
            }
            catch (System.Exception ex)
            {
                _ = System.Windows.Forms.MessageBox.Show(ex.Message + "CommSendString Error  ''." + System.Environment.NewLine, "Error", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>Sending Command and waiting ACK</summary>
        public bool sendk(int device, int Command, byte[] Data, int retries)
        {
            int reply = 0;
            int received = 0;
            // Retries count down, so a value of zero or less sends nothing and returns false. The
            // loop otherwise ends either by running out of retries or by the early return on ACK.
            for (; retries > 0 & (reply != ACK); retries += -1)
            {
                // Each attempt clears stale bytes, waits 2 ms, sends the TxData packet and waits 1
                // ms before reading one reply byte.
                this.usbDevices[device].FlushBuffers(1, 1);
                System.Threading.Thread.Sleep(2);
                this.CommSend(device, Command, this.TxData);
                System.Threading.Thread.Sleep(1);
                // A failed read or any byte other than ACK falls through to the next attempt.
                if (this.usbDevices[device].Read(this.RxBuffer, 1, ref received, 0))
                {
                    if (this.RxBuffer[0] == ACK)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sleeps the whole timeout_ms first, then makes one single-byte read into a local buffer,
        /// leaving the RxBuffer field untouched. ACK and NACK are passed back as received; any
        /// other byte or a failed read gives NONE.
        /// </summary>
        public int CommRxAckOrNackOrNone(int device, int timeout_ms)
        {
            int Received = 0;
            byte[] RxBuffer = new byte[8];
            System.Threading.Thread.Sleep(timeout_ms);
            if (this.usbDevices[device].Read(RxBuffer, 1, ref Received, 0))
            {
                if (RxBuffer[0] == ACK)
                {
                    return ACK;
                }
                else if (RxBuffer[0] == NACK)
                {
                    return NACK;
                }
                else
                {
                    return NONE;
                }
            }
            else
            {
                return NONE;
            }
        }

        /// <summary>
        /// Waits until the receive queue stops growing by polling every 100 ms, at most 40 times or
        /// about 4 seconds. It stops at the first poll whose count equals the previous one: counts
        /// 120, 240, 240 stop on the third poll after about 300 ms, and an empty queue stops on the
        /// first poll because the previous count starts at 0.
        /// </summary>
        public void waitforrxdone()
        {
            int Received = 0;
            int BytesAvailable = 0;
            int RxBytes_Old = 0;
            for (int i = 1; i <= 40; i++)
            {
                System.Threading.Thread.Sleep(100);
                USBXpress.SI_CheckRXQueue(FormMain.DS800_usbhandle, ref Received, ref BytesAvailable);
                if (Received == RxBytes_Old)
                {
                    break;
                }
                RxBytes_Old = Received;
            }
        }

        /// <summary>
        /// Copies the composite bitmap bmpGridAndSine to the panel at the origin, so the panel
        /// shows whatever was last drawn into that bitmap.
        /// </summary>
        private void Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawImage(bmpGridAndSine, 0, 0);
        }

        /// <summary>
        /// Joins all 675 points of SinePointsCH1 into one yellow polyline, including any entries
        /// still at the default (0, 0).
        /// </summary>
        private void Panel1_PaintCH1(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawLines(System.Drawing.Pens.Yellow, SinePointsCH1);
        }

        /// <summary>
        /// Draws the previous channel 1 trace as the same kind of polyline in black.
        /// </summary>
        private void Panel1_PaintCH1old(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawLines(System.Drawing.Pens.Black, SinePointsCH1old);
        }

        private void Panel1_PaintDots(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.DrawImage(bmpGridAndSine, 0, 0);
        }

        /// <summary>
        /// Calls the paint handler directly with a Graphics from CreateGraphics, so drawing happens
        /// at once outside the normal paint cycle, and the using block disposes the Graphics
        /// afterwards.
        /// </summary>
        private void buttonDrawSineOnPanel_Click(object sender, System.EventArgs e)
        {
            using (System.Drawing.Graphics graphics = panel1.CreateGraphics())
            {
                System.Windows.Forms.PaintEventArgs pe = new System.Windows.Forms.PaintEventArgs(graphics, panel1.ClientRectangle);
                Panel1_Paint(panel1, pe);
            }
        }

        /// <summary>
        /// Fills SinePoints with a test sine whose x is the index, so three full periods span the
        /// first 640 points and the last 35 continue into a fourth. The peak swing is 80 percent of
        /// half the panel height: for a panel 546 high the centre is y 273 and the curve runs from
        /// 54.6 to 491.4.
        /// </summary>
        private void buttonGenerateSinePoints_Click(object sender, System.EventArgs e)
        {
            int pointsPerScreen = 640;
            int panelHeight = panel1.Height;
            double periods = 3.0;
            double amplitude = 1.0;
            for (int i = 0; i < SinePoints.Length; i++)
            {
                double value = System.Math.Sin((double)i / (double)pointsPerScreen * periods * 2.0 * System.Math.PI) * amplitude;
                // panelHeight / 2 is integer division, so an odd height loses its half pixel;
                // screen y grows downward, hence subtracting the sine value.
                float y = (float)(panelHeight / 2 - value * (panelHeight / 2 * 0.8));
                SinePoints[i] = new System.Drawing.PointF((float)i, y);
            }
        }

        /// <summary>
        /// Plots the graticule pixel by pixel into bmpGrid: dotted lines every 64 pixels with a dot
        /// every 16, a solid border, 7-pixel ticks every 16 pixels on both centre axes, and short
        /// inward ticks along the edges.
        /// </summary>
        public void GenerateGridPoints()
        {
            // Horizontal dotted lines fall at rows 21, 85 and so on up to 469; row 533 is excluded
            // by the strict bound and is drawn by the border loop instead.
            for (int i = GridLocationTop; i < GridHaight + GridLocationTop; i += 64)
            {
                for (int j = GridLocationLeft; j < GridLocationLeft + GridWidth; j += 16)
                {
                    this.bmpGrid.SetPixel(j, i, ColorGrid);
                }
            }

            // Vertical dotted lines fall at columns 24, 88 and so on up to 600, leaving column 664
            // to the border loop.
            for (int k = GridLocationLeft; k < GridLocationLeft + GridWidth; k += 64)
            {
                for (int l = GridLocationTop; l < GridHaight + GridLocationTop; l += 16)
                {
                    this.bmpGrid.SetPixel(k, l, ColorGrid);
                }
            }

            // The border rows 21 and 533 and the border columns 24 and 664 sit on the bound
            // values, so the bitmap must be at least 665 wide and 534 high or SetPixel throws.
            for (int m = GridLocationLeft; m < GridLocationLeft + GridWidth; m++)
            {
                this.bmpGrid.SetPixel(m, GridLocationTop, ColorGrid);
                this.bmpGrid.SetPixel(m, GridHaight + GridLocationTop, ColorGrid);
            }

            for (int n = GridLocationTop; n < GridHaight + GridLocationTop; n++)
            {
                this.bmpGrid.SetPixel(GridLocationLeft, n, ColorGrid);
                this.bmpGrid.SetPixel(GridWidth + GridLocationLeft, n, ColorGrid);
            }

            // Ticks on the centre vertical axis cover columns 341 to 347 around column 344,
            // repeated on every 16th row.
            for (int row = GridLocationTop; row < GridHaight + GridLocationTop; row += 16)
            {
                for (int col = GridWidth / 2 + GridLocationLeft - 3; col < 4 + GridWidth / 2 + GridLocationLeft; col++)
                {
                    this.bmpGrid.SetPixel(col, row, ColorGrid);
                }
            }

            // Ticks on the centre horizontal axis cover rows 274 to 280 around row 277, repeated
            // on every 16th column.
            for (int col2 = GridLocationLeft; col2 < GridLocationLeft + GridWidth; col2 += 16)
            {
                for (int row2 = GridHaight / 2 + GridLocationTop - 3; row2 < 4 + GridHaight / 2 + GridLocationTop; row2++)
                {
                    this.bmpGrid.SetPixel(col2, row2, ColorGrid);
                }
            }

            // Edge ticks point inward: columns 24 to 28 on the left, 660 to 663 on the right, rows
            // 21 to 25 at the top and 529 to 532 at the bottom.
            for (int row3 = GridLocationTop; row3 < GridHaight + GridLocationTop; row3 += 16)
            {
                for (int col3 = GridLocationLeft; col3 < GridLocationLeft + 5; col3++)
                {
                    this.bmpGrid.SetPixel(col3, row3, ColorGrid);
                }
            }

            for (int row4 = GridLocationTop; row4 < GridHaight + GridLocationTop; row4 += 16)
            {
                for (int col4 = GridWidth + GridLocationLeft - 4; col4 < GridLocationLeft + GridWidth; col4++)
                {
                    this.bmpGrid.SetPixel(col4, row4, ColorGrid);
                }
            }

            for (int col5 = GridLocationLeft; col5 < GridLocationLeft + GridWidth; col5 += 16)
            {
                for (int row5 = GridLocationTop; row5 < GridLocationTop + 5; row5++)
                {
                    this.bmpGrid.SetPixel(col5, row5, ColorGrid);
                }
            }

            for (int col6 = GridLocationLeft; col6 < GridLocationLeft + GridWidth; col6 += 16)
            {
                for (int row6 = GridLocationTop + GridHaight - 4; row6 < GridHaight + GridLocationTop; row6++)
                {
                    this.bmpGrid.SetPixel(col6, row6, ColorGrid);
                }
            }
        }

        /// <summary>
        /// Draws only the solid border into bmpNoGrid, using a local colour equal to the field's
        /// default, so later changes to the ColorGrid field do not reach this image.
        /// </summary>
        public void GenerateNoGridPoints()
        {
            var ColorGrid = System.Drawing.Color.FromArgb(100, 100, 100);

            for (int m = GridLocationLeft; m < GridLocationLeft + GridWidth; m++)
            {
                this.bmpNoGrid.SetPixel(m, GridLocationTop, ColorGrid);
                this.bmpNoGrid.SetPixel(m, GridHaight + GridLocationTop, ColorGrid);
            }

            for (int n = GridLocationTop; n < GridHaight + GridLocationTop; n++)
            {
                this.bmpNoGrid.SetPixel(GridLocationLeft, n, ColorGrid);
                this.bmpNoGrid.SetPixel(GridWidth + GridLocationLeft, n, ColorGrid);
            }
        }

        /// <summary>
        /// Paints through the dots handler, which copies bmpGridAndSine rather than bmpGrid,
        /// drawing once on a CreateGraphics surface.
        /// </summary>
        private void DrawGridOnPanel()
        {
            using (System.Drawing.Graphics graphics = panel1.CreateGraphics())
            {
                System.Windows.Forms.PaintEventArgs pe = new System.Windows.Forms.PaintEventArgs(graphics, panel1.ClientRectangle);
                Panel1_PaintDots(panel1, pe);
            }
        }

        /// <summary>
        /// Converts the typed trigger level into ADC counts and a label row, then hands a "changes"
        /// state to the timer so acquisition restarts with the new level.
        /// </summary>
        private void textBoxTrLevelmV_TextChanged(object sender, System.EventArgs e)
        {
            if (this.TriggerMoving)
            {
                return;
            }
            try
            {
                // Empty or non-numeric text, or a value past int, throws and returns before anything
                // is stored. Parsing follows the current culture's decimal separator.
                this.trigPosMiliVolts = System.Convert.ToInt32(System.Double.Parse(this.textBoxTrLevelmV.Text));
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                return;
            }
            if (System.String.IsNullOrWhiteSpace(this.textBoxTrLevelmV.Text))
            {
                return;
            }
            // Each millivolt adds two counts to 2048, clamped to 0 to 4095: 100 mV gives 2248,
            // 1100 mV would give 4248 and is held at 4095, and -1500 mV gives 0.
            this.trigPosCounts12b = 2048 + System.Convert.ToInt32(System.Double.Parse(this.textBoxTrLevelmV.Text) * 2.0);
            if (this.trigPosCounts12b < 0)
            {
                this.trigPosCounts12b = 0;
            }
            else if (this.trigPosCounts12b > 4095)
            {
                this.trigPosCounts12b = 4095;
            }

            // Scale is 1024 pixels over the span Module1.fsadcinmv1; a span of 1600 reproduces the
            // 0.64 default.
            this.pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv1;

            // Row 256 is zero volts; at 0.64 pixels per millivolt a level of 100 mV maps to 256 -
            // 64 = 192.
            this.trigPosPixels512p = 256 - System.Convert.ToInt32((double)this.trigPosMiliVolts * this.pixelsPerMiliVolt);
            // Stores the distance from the channel 1 row to the trigger row; subtracting it back
            // from the channel 1 row yields the same trigger row again.
            this.deltaCH1toTrigerPosPixels = this.ch1PosPixels512p - this.trigPosPixels512p;
            this.trigPosPixels512p = this.ch1PosPixels512p - this.deltaCH1toTrigerPosPixels;
            if (this.trigPosPixels512p < 0)
            {
                this.trigPosPixels512p = 0;
            }
            else if (this.trigPosPixels512p > 512)
            {
                this.trigPosPixels512p = 512;
            }

            int charOffset = 12;
            // The label row is recomputed from channel 1 offset plus trigger level, so the marker
            // moves with channel 1, and this result replaces the clamped row without a clamp of
            // its own. With channel 1 at 100 mV, trigger 50 mV and 0.64 pixels per millivolt, the
            // row is 256 - 96 = 160 and the label top is 160 + 21 - 12 = 169.
            this.sumOfCH1andTriggerPosMiliVolts = this.ch1PosMiliVolts + this.trigPosMiliVolts;
            this.trigPosPixels512p = 256 - System.Convert.ToInt32((double)this.sumOfCH1andTriggerPosMiliVolts * this.pixelsPerMiliVolt);
            this.labelTextTriggerVertical.Top = this.trigPosPixels512p + this.GridLocationTop - charOffset;
            // On later ticks this state drains the receive queue and restarts the scope if it was
            // running, or moves to stoped otherwise.
            Module1.istate = "changes";
        }

        /// <summary>
        /// Repeats the text-changed conversion for callers outside the event, reading the level
        /// from the same text box, so the two methods must be changed together.
        /// </summary>
        public void updateVertTriggerPosition()
        {
            if (this.TriggerMoving)
            {
                return;
            }
            try
            {
                this.trigPosMiliVolts = System.Convert.ToInt32(System.Double.Parse(this.textBoxTrLevelmV.Text));
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                return;
            }
            if (System.String.IsNullOrWhiteSpace(this.textBoxTrLevelmV.Text))
            {
                return;
            }
            this.trigPosCounts12b = 2048 + System.Convert.ToInt32(System.Double.Parse(this.textBoxTrLevelmV.Text) * 2.0);
            if (this.trigPosCounts12b < 0)
            {
                this.trigPosCounts12b = 0;
            }
            else if (this.trigPosCounts12b > 4095)
            {
                this.trigPosCounts12b = 4095;
            }

            this.pixelsPerMiliVolt = 1024.0 / Module1.fsadcinmv1;

            this.trigPosPixels512p = 256 - System.Convert.ToInt32((double)this.trigPosMiliVolts * this.pixelsPerMiliVolt);
            this.deltaCH1toTrigerPosPixels = this.ch1PosPixels512p - this.trigPosPixels512p;
            this.trigPosPixels512p = this.ch1PosPixels512p - this.deltaCH1toTrigerPosPixels;

            if (this.trigPosPixels512p < 0)
            {
                this.trigPosPixels512p = 0;
            }
            else if (this.trigPosPixels512p > 512)
            {
                this.trigPosPixels512p = 512;
            }

            int charOffset = 12;
            // Same sum-based placement as the event handler: the label follows channel 1 plus the
            // trigger level.
            this.sumOfCH1andTriggerPosMiliVolts = this.ch1PosMiliVolts + this.trigPosMiliVolts;
            this.trigPosPixels512p = 256 - System.Convert.ToInt32((double)this.sumOfCH1andTriggerPosMiliVolts * this.pixelsPerMiliVolt);
            this.labelTextTriggerVertical.Top = this.trigPosPixels512p + this.GridLocationTop - charOffset;
            Module1.istate = "changes";
        }

        /// <summary>
        /// Each tick advances the acquisition state machine held in Module1.istate by one step.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is disabled before the modal box, because such a box keeps processing
            // messages and further ticks would otherwise run behind it; the process exits once the
            // box is closed.
            if (Module1.commError)
            {
                this.timer1.Enabled = false;
                Interaction.MsgBox("Communication error with DS800 device. Please makes ure that device is powered, connected and restart the application.", MsgBoxStyle.Critical, "Communication Error");
                System.Environment.Exit(0);
                return;
            }

            try
            {
                // startscope configures both channels and the trigger and goes to scope, or to
                // scopech2f when checkBoxTDRoN is checked. scopech1f and scopech2f redraw a
                // channel on each tick; changes and changes1 drain input and restart; stoped and
                // pause only redraw.
                switch (Module1.istate)
                {
                    case "startscope":
                        this.UpdateVrticalScaleCH1();
                        this.UpdateVrticalScaleCH2();
                        this.settriger();
                        // Copies the per-channel offsets into Module1 on every start, so values
                        // changed while stopped apply from the next start.
                        Module1.timebaseoffsetpsch1 = this.psofsetch1;
                        Module1.timebaseoffsetpsch2 = this.psofsetch2;
                        // istate is set to scope before setscope8ghz runs; the
                        // checked-checkBoxTDRoN branch replaces it with scopech2f.
                        Module1.istate = "scope";
                        if (this.checkBoxTDRoN.CheckState == System.Windows.Forms.CheckState.Unchecked)
                        {
                            this.setscope8ghz();
                        }
                        else
                        {
                            Module1.istate = "scopech2f";
                        }

                        this.refreshCR();
                        break;
                    case "scope":
                        // A slow scope only records that it was running. Otherwise the state
                        // returns to startscope, which reruns the full setup on the next tick.
                        if (Module1.slowscope)
                        {
                            Module1.scopewasruning = true;
                        }
                        else
                        {
                            Module1.istate = "startscope";
                        }

                        break;
                    case "scopech1f":
                        if (checkBoxEnableCH1.Checked)
                            this.sdisplaych1f();
                        Module1.mylastscopemode = "scopech1f";
                        Module1.scopewasruning = true;
                        break;
                    case "scopech2f":
                        // Channel 2 is drawn whenever checkBoxTDRoN is unchecked, and with it
                        // checked only when channel 2 is enabled.
                        if (this.checkBoxTDRoN.CheckState == System.Windows.Forms.CheckState.Unchecked || this.checkBoxEnableCH2.Checked)
                        {
                            this.sdisplaych2f();
                        }

                        Module1.mylastscopemode = "scopech2f";
                        Module1.scopewasruning = true;
                        break;
                    case "calibrationint":
                        this.caldelaypstint();
                        break;
                    case "changes":
                        // If the scope was running, waitforrxdone blocks the UI thread for up to
                        // about 4 seconds until data stops arriving, and changes1 then passes
                        // control to startscope on the following tick.
                        if (Module1.scopewasruning)
                        {
                            Module1.istate = "changes";
                            this.waitforrxdone();
                            Module1.istate = "changes1";
                        }
                        else
                        {
                            Module1.istate = "stoped";
                        }

                        break;
                    case "changes1":
                        Module1.istate = "startscope";
                        break;
                    case "stoped":
                        this.refreshPlots1and2();
                        break;
                    case "pause":
                        this.refreshPlots1and2();
                        // The non-short-circuit | evaluates every flag; pause persists while any
                        // of the eight moving flags is set, then returns to the state saved in
                        // Module1.istatePrevious.
                        if (this.ChanelMoving1 | this.ChanelMoving2 | this.CursorMovingH1 | this.CursorMovingH2 | this.CursorMovingV1 | this.CursorMovingV2 | this.TriggerMoving | this.TriggerMovingH)
                        {
                            Module1.istate = "pause";
                        }
                        else
                        {
                            Module1.istate = Module1.istatePrevious;
                        }

                        break;
                    case "idle":
                        break;
                }

            }
            catch (System.Exception)
            {
            }
        }
    }
}
