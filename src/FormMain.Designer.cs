namespace CYSABEX
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new CYSABEX.DoubleBufferedPanel();
            this.labelDeltaCursor = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelMeasCH14 = new System.Windows.Forms.Label();
            this.labelTimeDiv = new System.Windows.Forms.Label();
            this.labelVoltDivCH2 = new System.Windows.Forms.Label();
            this.labelVoltDivCH1 = new System.Windows.Forms.Label();
            this.labelMeasCH24 = new System.Windows.Forms.Label();
            this.labelMeasCH23 = new System.Windows.Forms.Label();
            this.labelMeasCH22 = new System.Windows.Forms.Label();
            this.labelMeasCH21 = new System.Windows.Forms.Label();
            this.labelMeasCH13 = new System.Windows.Forms.Label();
            this.labelMeasCH12 = new System.Windows.Forms.Label();
            this.labelTextTriggerVertical = new System.Windows.Forms.Label();
            this.labelMeasCH11 = new System.Windows.Forms.Label();
            this.centerfr = new System.Windows.Forms.Label();
            this.labelTextTopCH2 = new System.Windows.Forms.Label();
            this.labelTextTopTR = new System.Windows.Forms.Label();
            this.labelTextTopCH1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonRun = new System.Windows.Forms.Button();
            this.textBoxMainStatus = new System.Windows.Forms.TextBox();
            this.groupBoxVertical = new System.Windows.Forms.GroupBox();
            this.buttonVertPosDecrementCH2 = new System.Windows.Forms.Button();
            this.buttonVertPosDecrementCH1 = new System.Windows.Forms.Button();
            this.buttonVertPosIncrementCH2 = new System.Windows.Forms.Button();
            this.buttonVertPosIncrementCH1 = new System.Windows.Forms.Button();
            this.textBoxPositionmV2 = new System.Windows.Forms.TextBox();
            this.textBoxPositionmV1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxProbeAttenCH2 = new System.Windows.Forms.TextBox();
            this.checkBoxEnableCH2 = new System.Windows.Forms.CheckBox();
            this.comboBoxVoltDivCH2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxProbeAttenCH1 = new System.Windows.Forms.TextBox();
            this.checkBoxEnableCH1 = new System.Windows.Forms.CheckBox();
            this.comboBoxVoltDivCH1 = new System.Windows.Forms.ComboBox();
            this.groupBoxCursor = new System.Windows.Forms.GroupBox();
            this.tabControlCursorChannel = new System.Windows.Forms.TabControl();
            this.tabCH1 = new System.Windows.Forms.TabPage();
            this.tabCH2 = new System.Windows.Forms.TabPage();
            this.tabControlCursor = new System.Windows.Forms.TabControl();
            this.tabVoltage = new System.Windows.Forms.TabPage();
            this.tabTime = new System.Windows.Forms.TabPage();
            this.tabOFF = new System.Windows.Forms.TabPage();
            this.groupBoxMeasure = new System.Windows.Forms.GroupBox();
            this.comboBoxMeasureLocation = new System.Windows.Forms.ComboBox();
            this.buttonClearMeasurments = new System.Windows.Forms.Button();
            this.comboBoxMeasureType = new System.Windows.Forms.ComboBox();
            this.buttonAddMeasurement = new System.Windows.Forms.Button();
            this.radioButtonMeasureCH2 = new System.Windows.Forms.RadioButton();
            this.radioButtonMeasureCH1 = new System.Windows.Forms.RadioButton();
            this.groupBoxDisplay = new System.Windows.Forms.GroupBox();
            this.checkBoxDisplayTrigger = new System.Windows.Forms.CheckBox();
            this.checkBoxEyeOn = new System.Windows.Forms.CheckBox();
            this.checkBoxTDRoN = new System.Windows.Forms.CheckBox();
            this.checkBoxAverage = new System.Windows.Forms.CheckBox();
            this.checkBoxPersistance = new System.Windows.Forms.CheckBox();
            this.checkBoxDrawDots = new System.Windows.Forms.CheckBox();
            this.checkBoxGridEnable = new System.Windows.Forms.CheckBox();
            this.groupBoxHorizontal = new System.Windows.Forms.GroupBox();
            this.labelHorizError = new System.Windows.Forms.Label();
            this.radioButtonHorizontal10 = new System.Windows.Forms.RadioButton();
            this.radioButtonHorizontalManual = new System.Windows.Forms.RadioButton();
            this.radioButtonHorizontal50 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonHorizontalDelayDecrement = new System.Windows.Forms.Button();
            this.buttonHorizontalDelayIncrement = new System.Windows.Forms.Button();
            this.buttonSetProbeAndInputDelay = new System.Windows.Forms.Button();
            this.textBoxHorizontalDelayps = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxTimeDiv = new System.Windows.Forms.ComboBox();
            this.groupBoxTrigger = new System.Windows.Forms.GroupBox();
            this.tabControlTriggerEdge = new System.Windows.Forms.TabControl();
            this.tabPagePositive = new System.Windows.Forms.TabPage();
            this.tabPageNegative = new System.Windows.Forms.TabPage();
            this.tabControlTriggerSource = new System.Windows.Forms.TabControl();
            this.tabPageTR1 = new System.Windows.Forms.TabPage();
            this.tabPageTR2 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.ScrollBarHysteresis = new System.Windows.Forms.HScrollBar();
            this.label17 = new System.Windows.Forms.Label();
            this.buttonSetTrLevelToZero = new System.Windows.Forms.Button();
            this.labelTrLevel = new System.Windows.Forms.Label();
            this.textBoxTrLevelmV = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveBitmapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveSamplesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CalibrationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CompensateOffsetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCalibrationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ColorsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ManualDownloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SWdownloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxVertical.SuspendLayout();
            this.groupBoxCursor.SuspendLayout();
            this.tabControlCursorChannel.SuspendLayout();
            this.tabControlCursor.SuspendLayout();
            this.groupBoxMeasure.SuspendLayout();
            this.groupBoxDisplay.SuspendLayout();
            this.groupBoxHorizontal.SuspendLayout();
            this.groupBoxTrigger.SuspendLayout();
            this.tabControlTriggerEdge.SuspendLayout();
            this.tabControlTriggerSource.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.labelDeltaCursor);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.labelMeasCH14);
            this.panel1.Controls.Add(this.labelTimeDiv);
            this.panel1.Controls.Add(this.labelVoltDivCH2);
            this.panel1.Controls.Add(this.labelVoltDivCH1);
            this.panel1.Controls.Add(this.labelMeasCH24);
            this.panel1.Controls.Add(this.labelMeasCH23);
            this.panel1.Controls.Add(this.labelMeasCH22);
            this.panel1.Controls.Add(this.labelMeasCH21);
            this.panel1.Controls.Add(this.labelMeasCH13);
            this.panel1.Controls.Add(this.labelMeasCH12);
            this.panel1.Controls.Add(this.labelTextTriggerVertical);
            this.panel1.Controls.Add(this.labelMeasCH11);
            this.panel1.Controls.Add(this.centerfr);
            this.panel1.Controls.Add(this.labelTextTopCH2);
            this.panel1.Controls.Add(this.labelTextTopTR);
            this.panel1.Controls.Add(this.labelTextTopCH1);
            this.panel1.Location = new System.Drawing.Point(9, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 576);
            this.panel1.TabIndex = 0;
            this.panel1.Tag = "PNL1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel1_MouseUp);
            // 
            // labelDeltaCursor
            // 
            this.labelDeltaCursor.AutoSize = true;
            this.labelDeltaCursor.Font = new System.Drawing.Font("Consolas", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeltaCursor.ForeColor = System.Drawing.Color.White;
            this.labelDeltaCursor.Location = new System.Drawing.Point(520, 540);
            this.labelDeltaCursor.Name = "labelDeltaCursor";
            this.labelDeltaCursor.Size = new System.Drawing.Size(129, 28);
            this.labelDeltaCursor.TabIndex = 21;
            this.labelDeltaCursor.Text = "dt: 512ps";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Cyan;
            this.label15.Location = new System.Drawing.Point(700, 420);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(45, 19);
            this.label15.TabIndex = 20;
            this.label15.Text = "CH2:";
            // 
            // labelMeasCH14
            // 
            this.labelMeasCH14.AutoSize = true;
            this.labelMeasCH14.BackColor = System.Drawing.Color.Transparent;
            this.labelMeasCH14.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH14.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH14.Location = new System.Drawing.Point(700, 120);
            this.labelMeasCH14.Name = "labelMeasCH14";
            this.labelMeasCH14.Size = new System.Drawing.Size(108, 19);
            this.labelMeasCH14.TabIndex = 19;
            this.labelMeasCH14.Text = "f:1025.5MHz";
            // 
            // labelTimeDiv
            // 
            this.labelTimeDiv.AutoSize = true;
            this.labelTimeDiv.Font = new System.Drawing.Font("Consolas", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeDiv.ForeColor = System.Drawing.Color.White;
            this.labelTimeDiv.Location = new System.Drawing.Point(315, 540);
            this.labelTimeDiv.Name = "labelTimeDiv";
            this.labelTimeDiv.Size = new System.Drawing.Size(77, 28);
            this.labelTimeDiv.TabIndex = 18;
            this.labelTimeDiv.Text = "500ps";
            // 
            // labelVoltDivCH2
            // 
            this.labelVoltDivCH2.AutoSize = true;
            this.labelVoltDivCH2.Font = new System.Drawing.Font("Consolas", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVoltDivCH2.ForeColor = System.Drawing.Color.Cyan;
            this.labelVoltDivCH2.Location = new System.Drawing.Point(170, 540);
            this.labelVoltDivCH2.Name = "labelVoltDivCH2";
            this.labelVoltDivCH2.Size = new System.Drawing.Size(64, 28);
            this.labelVoltDivCH2.TabIndex = 17;
            this.labelVoltDivCH2.Text = "0.2V";
            this.labelVoltDivCH2.Click += new System.EventHandler(this.labelVoltDivCH2_Click);
            // 
            // labelVoltDivCH1
            // 
            this.labelVoltDivCH1.AutoSize = true;
            this.labelVoltDivCH1.Font = new System.Drawing.Font("Consolas", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVoltDivCH1.ForeColor = System.Drawing.Color.Yellow;
            this.labelVoltDivCH1.Location = new System.Drawing.Point(20, 540);
            this.labelVoltDivCH1.Name = "labelVoltDivCH1";
            this.labelVoltDivCH1.Size = new System.Drawing.Size(64, 28);
            this.labelVoltDivCH1.TabIndex = 16;
            this.labelVoltDivCH1.Text = "0.2V";
            this.labelVoltDivCH1.Click += new System.EventHandler(this.labelVoltDivCH1_Click);
            // 
            // labelMeasCH24
            // 
            this.labelMeasCH24.AutoSize = true;
            this.labelMeasCH24.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH24.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH24.Location = new System.Drawing.Point(700, 520);
            this.labelMeasCH24.Name = "labelMeasCH24";
            this.labelMeasCH24.Size = new System.Drawing.Size(108, 19);
            this.labelMeasCH24.TabIndex = 15;
            this.labelMeasCH24.Text = "f:1025.5MHz";
            // 
            // labelMeasCH23
            // 
            this.labelMeasCH23.AutoSize = true;
            this.labelMeasCH23.Font = new System.Drawing.Font("Lucida Console", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH23.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH23.Location = new System.Drawing.Point(700, 495);
            this.labelMeasCH23.Name = "labelMeasCH23";
            this.labelMeasCH23.Size = new System.Drawing.Size(106, 15);
            this.labelMeasCH23.TabIndex = 14;
            this.labelMeasCH23.Text = "f:1025.5MHz";
            // 
            // labelMeasCH22
            // 
            this.labelMeasCH22.AutoSize = true;
            this.labelMeasCH22.Font = new System.Drawing.Font("Lucida Console", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH22.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH22.Location = new System.Drawing.Point(700, 470);
            this.labelMeasCH22.Name = "labelMeasCH22";
            this.labelMeasCH22.Size = new System.Drawing.Size(106, 15);
            this.labelMeasCH22.TabIndex = 13;
            this.labelMeasCH22.Text = "f:1025.5MHz";
            // 
            // labelMeasCH21
            // 
            this.labelMeasCH21.AutoSize = true;
            this.labelMeasCH21.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH21.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH21.Location = new System.Drawing.Point(700, 445);
            this.labelMeasCH21.Name = "labelMeasCH21";
            this.labelMeasCH21.Size = new System.Drawing.Size(108, 19);
            this.labelMeasCH21.TabIndex = 12;
            this.labelMeasCH21.Text = "f:1025.5MHz";
            // 
            // labelMeasCH13
            // 
            this.labelMeasCH13.AutoSize = true;
            this.labelMeasCH13.BackColor = System.Drawing.Color.Transparent;
            this.labelMeasCH13.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH13.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH13.Location = new System.Drawing.Point(700, 95);
            this.labelMeasCH13.Name = "labelMeasCH13";
            this.labelMeasCH13.Size = new System.Drawing.Size(90, 19);
            this.labelMeasCH13.TabIndex = 11;
            this.labelMeasCH13.Text = "tf: 369ps";
            // 
            // labelMeasCH12
            // 
            this.labelMeasCH12.AutoSize = true;
            this.labelMeasCH12.BackColor = System.Drawing.Color.Transparent;
            this.labelMeasCH12.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH12.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH12.Location = new System.Drawing.Point(700, 70);
            this.labelMeasCH12.Name = "labelMeasCH12";
            this.labelMeasCH12.Size = new System.Drawing.Size(90, 19);
            this.labelMeasCH12.TabIndex = 10;
            this.labelMeasCH12.Text = "tr: 164ps";
            // 
            // labelTextTriggerVertical
            // 
            this.labelTextTriggerVertical.AutoSize = true;
            this.labelTextTriggerVertical.BackColor = System.Drawing.Color.Transparent;
            this.labelTextTriggerVertical.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTextTriggerVertical.ForeColor = System.Drawing.Color.White;
            this.labelTextTriggerVertical.Location = new System.Drawing.Point(660, 95);
            this.labelTextTriggerVertical.Name = "labelTextTriggerVertical";
            this.labelTextTriggerVertical.Size = new System.Drawing.Size(30, 22);
            this.labelTextTriggerVertical.TabIndex = 9;
            this.labelTextTriggerVertical.Text = "-T";
            this.labelTextTriggerVertical.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelTextTriggerVertical_MouseDown);
            this.labelTextTriggerVertical.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelTextTriggerVertical_MouseMove);
            this.labelTextTriggerVertical.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelTextTriggerVertical_MouseUp);
            // 
            // labelMeasCH11
            // 
            this.labelMeasCH11.AutoSize = true;
            this.labelMeasCH11.BackColor = System.Drawing.Color.Transparent;
            this.labelMeasCH11.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeasCH11.ForeColor = System.Drawing.Color.White;
            this.labelMeasCH11.Location = new System.Drawing.Point(700, 45);
            this.labelMeasCH11.Name = "labelMeasCH11";
            this.labelMeasCH11.Size = new System.Drawing.Size(99, 19);
            this.labelMeasCH11.TabIndex = 7;
            this.labelMeasCH11.Text = "Vpp: 236mV";
            // 
            // centerfr
            // 
            this.centerfr.AutoSize = true;
            this.centerfr.BackColor = System.Drawing.Color.Transparent;
            this.centerfr.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.centerfr.ForeColor = System.Drawing.Color.Yellow;
            this.centerfr.Location = new System.Drawing.Point(700, 20);
            this.centerfr.Name = "centerfr";
            this.centerfr.Size = new System.Drawing.Size(45, 19);
            this.centerfr.TabIndex = 6;
            this.centerfr.Text = "CH1:";
            // 
            // labelTextTopCH2
            // 
            this.labelTextTopCH2.AutoSize = true;
            this.labelTextTopCH2.BackColor = System.Drawing.Color.Transparent;
            this.labelTextTopCH2.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTextTopCH2.ForeColor = System.Drawing.Color.Cyan;
            this.labelTextTopCH2.Location = new System.Drawing.Point(1, 324);
            this.labelTextTopCH2.Name = "labelTextTopCH2";
            this.labelTextTopCH2.Size = new System.Drawing.Size(30, 22);
            this.labelTextTopCH2.TabIndex = 5;
            this.labelTextTopCH2.Text = "2-";
            this.labelTextTopCH2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelTextTopCH2_MouseDown);
            this.labelTextTopCH2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelTextTopCH2_MouseMove);
            this.labelTextTopCH2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelTextTopCH2_MouseUp);
            // 
            // labelTextTopTR
            // 
            this.labelTextTopTR.AutoSize = true;
            this.labelTextTopTR.BackColor = System.Drawing.Color.Transparent;
            this.labelTextTopTR.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.labelTextTopTR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTextTopTR.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTextTopTR.ForeColor = System.Drawing.Color.White;
            this.labelTextTopTR.Location = new System.Drawing.Point(250, 0);
            this.labelTextTopTR.Name = "labelTextTopTR";
            this.labelTextTopTR.Size = new System.Drawing.Size(24, 24);
            this.labelTextTopTR.TabIndex = 4;
            this.labelTextTopTR.Text = "T ";
            this.labelTextTopTR.UseCompatibleTextRendering = true;
            this.labelTextTopTR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelTextTopTR_MouseDown);
            this.labelTextTopTR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelTextTopTR_MouseMove);
            this.labelTextTopTR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelTextTopTR_MouseUp);
            // 
            // labelTextTopCH1
            // 
            this.labelTextTopCH1.AutoSize = true;
            this.labelTextTopCH1.BackColor = System.Drawing.Color.Transparent;
            this.labelTextTopCH1.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.labelTextTopCH1.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTextTopCH1.ForeColor = System.Drawing.Color.Yellow;
            this.labelTextTopCH1.Location = new System.Drawing.Point(1, 276);
            this.labelTextTopCH1.Name = "labelTextTopCH1";
            this.labelTextTopCH1.Size = new System.Drawing.Size(28, 28);
            this.labelTextTopCH1.TabIndex = 3;
            this.labelTextTopCH1.Text = "1-";
            this.labelTextTopCH1.UseCompatibleTextRendering = true;
            this.labelTextTopCH1.Click += new System.EventHandler(this.labelTextTopCH1_Click);
            this.labelTextTopCH1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelTextTopCH1_MouseDown);
            this.labelTextTopCH1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LabelTextTopCH1_MouseMove);
            this.labelTextTopCH1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LabelTextTopCH1_MouseUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonStop);
            this.groupBox1.Controls.Add(this.buttonRun);
            this.groupBox1.Controls.Add(this.textBoxMainStatus);
            this.groupBox1.Location = new System.Drawing.Point(846, 621);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 99);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // buttonStop
            // 
            this.buttonStop.BackColor = System.Drawing.Color.OrangeRed;
            this.buttonStop.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStop.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.ForeColor = System.Drawing.Color.Black;
            this.buttonStop.Location = new System.Drawing.Point(107, 16);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(70, 34);
            this.buttonStop.TabIndex = 8;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonRun
            // 
            this.buttonRun.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.buttonRun.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.buttonRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRun.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRun.Location = new System.Drawing.Point(16, 16);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(69, 34);
            this.buttonRun.TabIndex = 7;
            this.buttonRun.Text = "Run";
            this.buttonRun.UseVisualStyleBackColor = false;
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            // 
            // textBoxMainStatus
            // 
            this.textBoxMainStatus.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.textBoxMainStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMainStatus.Location = new System.Drawing.Point(16, 60);
            this.textBoxMainStatus.Name = "textBoxMainStatus";
            this.textBoxMainStatus.Size = new System.Drawing.Size(338, 29);
            this.textBoxMainStatus.TabIndex = 3;
            this.textBoxMainStatus.Text = "...";
            // 
            // groupBoxVertical
            // 
            this.groupBoxVertical.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxVertical.Controls.Add(this.buttonVertPosDecrementCH2);
            this.groupBoxVertical.Controls.Add(this.buttonVertPosDecrementCH1);
            this.groupBoxVertical.Controls.Add(this.buttonVertPosIncrementCH2);
            this.groupBoxVertical.Controls.Add(this.buttonVertPosIncrementCH1);
            this.groupBoxVertical.Controls.Add(this.textBoxPositionmV2);
            this.groupBoxVertical.Controls.Add(this.textBoxPositionmV1);
            this.groupBoxVertical.Controls.Add(this.label20);
            this.groupBoxVertical.Controls.Add(this.label19);
            this.groupBoxVertical.Controls.Add(this.label18);
            this.groupBoxVertical.Controls.Add(this.label5);
            this.groupBoxVertical.Controls.Add(this.textBoxProbeAttenCH2);
            this.groupBoxVertical.Controls.Add(this.checkBoxEnableCH2);
            this.groupBoxVertical.Controls.Add(this.comboBoxVoltDivCH2);
            this.groupBoxVertical.Controls.Add(this.label3);
            this.groupBoxVertical.Controls.Add(this.textBoxProbeAttenCH1);
            this.groupBoxVertical.Controls.Add(this.checkBoxEnableCH1);
            this.groupBoxVertical.Controls.Add(this.comboBoxVoltDivCH1);
            this.groupBoxVertical.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxVertical.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxVertical.Location = new System.Drawing.Point(844, 193);
            this.groupBoxVertical.Name = "groupBoxVertical";
            this.groupBoxVertical.Size = new System.Drawing.Size(377, 121);
            this.groupBoxVertical.TabIndex = 19;
            this.groupBoxVertical.TabStop = false;
            this.groupBoxVertical.Text = "Vertical";
            this.groupBoxVertical.Enter += new System.EventHandler(this.groupBoxVertical_Enter);
            // 
            // buttonVertPosDecrementCH2
            // 
            this.buttonVertPosDecrementCH2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVertPosDecrementCH2.Location = new System.Drawing.Point(240, 80);
            this.buttonVertPosDecrementCH2.Name = "buttonVertPosDecrementCH2";
            this.buttonVertPosDecrementCH2.Size = new System.Drawing.Size(26, 26);
            this.buttonVertPosDecrementCH2.TabIndex = 29;
            this.buttonVertPosDecrementCH2.Text = "<<";
            this.buttonVertPosDecrementCH2.UseVisualStyleBackColor = true;
            this.buttonVertPosDecrementCH2.Click += new System.EventHandler(this.buttonVertPosDecrementCH2_Click);
            // 
            // buttonVertPosDecrementCH1
            // 
            this.buttonVertPosDecrementCH1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVertPosDecrementCH1.Location = new System.Drawing.Point(240, 40);
            this.buttonVertPosDecrementCH1.Name = "buttonVertPosDecrementCH1";
            this.buttonVertPosDecrementCH1.Size = new System.Drawing.Size(26, 26);
            this.buttonVertPosDecrementCH1.TabIndex = 28;
            this.buttonVertPosDecrementCH1.Text = "<<";
            this.buttonVertPosDecrementCH1.UseVisualStyleBackColor = true;
            this.buttonVertPosDecrementCH1.Click += new System.EventHandler(this.buttonVertPosDecrementCH1_Click);
            // 
            // buttonVertPosIncrementCH2
            // 
            this.buttonVertPosIncrementCH2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVertPosIncrementCH2.Location = new System.Drawing.Point(330, 80);
            this.buttonVertPosIncrementCH2.Name = "buttonVertPosIncrementCH2";
            this.buttonVertPosIncrementCH2.Size = new System.Drawing.Size(26, 26);
            this.buttonVertPosIncrementCH2.TabIndex = 27;
            this.buttonVertPosIncrementCH2.Text = ">";
            this.buttonVertPosIncrementCH2.UseVisualStyleBackColor = true;
            this.buttonVertPosIncrementCH2.Click += new System.EventHandler(this.buttonVertPosIncrementCH2_Click);
            // 
            // buttonVertPosIncrementCH1
            // 
            this.buttonVertPosIncrementCH1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonVertPosIncrementCH1.Location = new System.Drawing.Point(330, 40);
            this.buttonVertPosIncrementCH1.Name = "buttonVertPosIncrementCH1";
            this.buttonVertPosIncrementCH1.Size = new System.Drawing.Size(26, 26);
            this.buttonVertPosIncrementCH1.TabIndex = 23;
            this.buttonVertPosIncrementCH1.Text = ">";
            this.buttonVertPosIncrementCH1.UseVisualStyleBackColor = true;
            this.buttonVertPosIncrementCH1.Click += new System.EventHandler(this.buttonVertPosIncrementCH1_Click);
            // 
            // textBoxPositionmV2
            // 
            this.textBoxPositionmV2.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPositionmV2.Location = new System.Drawing.Point(275, 80);
            this.textBoxPositionmV2.Name = "textBoxPositionmV2";
            this.textBoxPositionmV2.Size = new System.Drawing.Size(49, 26);
            this.textBoxPositionmV2.TabIndex = 26;
            this.textBoxPositionmV2.Text = "0";
            this.textBoxPositionmV2.TextChanged += new System.EventHandler(this.textBoxPositionmV2_TextChanged);
            // 
            // textBoxPositionmV1
            // 
            this.textBoxPositionmV1.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPositionmV1.Location = new System.Drawing.Point(275, 40);
            this.textBoxPositionmV1.Name = "textBoxPositionmV1";
            this.textBoxPositionmV1.Size = new System.Drawing.Size(49, 26);
            this.textBoxPositionmV1.TabIndex = 25;
            this.textBoxPositionmV1.Text = "0";
            this.textBoxPositionmV1.TextChanged += new System.EventHandler(this.textBoxPositionmV1_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.SystemColors.Control;
            this.label20.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(319, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0, 17);
            this.label20.TabIndex = 23;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.SystemColors.Control;
            this.label19.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(275, 17);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 17);
            this.label19.TabIndex = 22;
            this.label19.Text = "Position";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.SystemColors.Control;
            this.label18.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(145, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 17);
            this.label18.TabIndex = 21;
            this.label18.Text = "Probe";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(192, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 19);
            this.label5.TabIndex = 18;
            this.label5.Text = "X";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // textBoxProbeAttenCH2
            // 
            this.textBoxProbeAttenCH2.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProbeAttenCH2.Location = new System.Drawing.Point(148, 80);
            this.textBoxProbeAttenCH2.Name = "textBoxProbeAttenCH2";
            this.textBoxProbeAttenCH2.Size = new System.Drawing.Size(45, 26);
            this.textBoxProbeAttenCH2.TabIndex = 15;
            this.textBoxProbeAttenCH2.Text = "1";
            this.textBoxProbeAttenCH2.TextChanged += new System.EventHandler(this.textBoxProbeAttenCH2_TextChanged);
            // 
            // checkBoxEnableCH2
            // 
            this.checkBoxEnableCH2.AutoSize = true;
            this.checkBoxEnableCH2.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableCH2.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEnableCH2.Location = new System.Drawing.Point(18, 79);
            this.checkBoxEnableCH2.Name = "checkBoxEnableCH2";
            this.checkBoxEnableCH2.Size = new System.Drawing.Size(39, 26);
            this.checkBoxEnableCH2.TabIndex = 14;
            this.checkBoxEnableCH2.Text = "2";
            this.checkBoxEnableCH2.UseVisualStyleBackColor = true;
            this.checkBoxEnableCH2.CheckedChanged += new System.EventHandler(this.checkBoxEnableCH2_CheckedChanged);
            // 
            // comboBoxVoltDivCH2
            // 
            this.comboBoxVoltDivCH2.BackColor = System.Drawing.Color.Black;
            this.comboBoxVoltDivCH2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxVoltDivCH2.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVoltDivCH2.ForeColor = System.Drawing.Color.Cyan;
            this.comboBoxVoltDivCH2.FormattingEnabled = true;
            this.comboBoxVoltDivCH2.Items.AddRange(new object[] {
            "1V",
            "0.5V",
            "0.2V",
            "0.1V",
            "50mV",
            "20mV",
            "10mV"});
            this.comboBoxVoltDivCH2.Location = new System.Drawing.Point(60, 79);
            this.comboBoxVoltDivCH2.Name = "comboBoxVoltDivCH2";
            this.comboBoxVoltDivCH2.Size = new System.Drawing.Size(74, 30);
            this.comboBoxVoltDivCH2.TabIndex = 12;
            this.comboBoxVoltDivCH2.Text = "0.2V";
            this.comboBoxVoltDivCH2.SelectedIndexChanged += new System.EventHandler(this.comboBoxVoltDivCH2_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(192, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 19);
            this.label3.TabIndex = 11;
            this.label3.Text = "X";
            // 
            // textBoxProbeAttenCH1
            // 
            this.textBoxProbeAttenCH1.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxProbeAttenCH1.Location = new System.Drawing.Point(148, 40);
            this.textBoxProbeAttenCH1.Name = "textBoxProbeAttenCH1";
            this.textBoxProbeAttenCH1.Size = new System.Drawing.Size(43, 26);
            this.textBoxProbeAttenCH1.TabIndex = 8;
            this.textBoxProbeAttenCH1.Text = "1";
            this.textBoxProbeAttenCH1.TextChanged += new System.EventHandler(this.textBoxProbeAttenCH1_TextChanged);
            // 
            // checkBoxEnableCH1
            // 
            this.checkBoxEnableCH1.AutoSize = true;
            this.checkBoxEnableCH1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEnableCH1.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableCH1.ForeColor = System.Drawing.Color.Black;
            this.checkBoxEnableCH1.Location = new System.Drawing.Point(18, 40);
            this.checkBoxEnableCH1.Name = "checkBoxEnableCH1";
            this.checkBoxEnableCH1.Size = new System.Drawing.Size(39, 26);
            this.checkBoxEnableCH1.TabIndex = 7;
            this.checkBoxEnableCH1.Text = "1";
            this.checkBoxEnableCH1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxEnableCH1.UseVisualStyleBackColor = false;
            this.checkBoxEnableCH1.CheckedChanged += new System.EventHandler(this.checkBoxEnableCH1_CheckedChanged);
            // 
            // comboBoxVoltDivCH1
            // 
            this.comboBoxVoltDivCH1.BackColor = System.Drawing.Color.Black;
            this.comboBoxVoltDivCH1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBoxVoltDivCH1.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVoltDivCH1.ForeColor = System.Drawing.Color.Yellow;
            this.comboBoxVoltDivCH1.FormattingEnabled = true;
            this.comboBoxVoltDivCH1.Items.AddRange(new object[] {
            "1V",
            "0.5V",
            "0.2V",
            "0.1V",
            "50mV",
            "20mV",
            "10mV"});
            this.comboBoxVoltDivCH1.Location = new System.Drawing.Point(60, 39);
            this.comboBoxVoltDivCH1.Name = "comboBoxVoltDivCH1";
            this.comboBoxVoltDivCH1.Size = new System.Drawing.Size(74, 30);
            this.comboBoxVoltDivCH1.TabIndex = 5;
            this.comboBoxVoltDivCH1.Text = "0.2V";
            this.comboBoxVoltDivCH1.SelectedIndexChanged += new System.EventHandler(this.comboBoxVoltDivCH1_SelectedIndexChanged);
            // 
            // groupBoxCursor
            // 
            this.groupBoxCursor.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCursor.Controls.Add(this.tabControlCursorChannel);
            this.groupBoxCursor.Controls.Add(this.tabControlCursor);
            this.groupBoxCursor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxCursor.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCursor.Location = new System.Drawing.Point(411, 621);
            this.groupBoxCursor.Name = "groupBoxCursor";
            this.groupBoxCursor.Size = new System.Drawing.Size(423, 99);
            this.groupBoxCursor.TabIndex = 23;
            this.groupBoxCursor.TabStop = false;
            this.groupBoxCursor.Text = "Cursor";
            // 
            // tabControlCursorChannel
            // 
            this.tabControlCursorChannel.AllowDrop = true;
            this.tabControlCursorChannel.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlCursorChannel.Controls.Add(this.tabCH1);
            this.tabControlCursorChannel.Controls.Add(this.tabCH2);
            this.tabControlCursorChannel.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlCursorChannel.Location = new System.Drawing.Point(18, 27);
            this.tabControlCursorChannel.Multiline = true;
            this.tabControlCursorChannel.Name = "tabControlCursorChannel";
            this.tabControlCursorChannel.SelectedIndex = 0;
            this.tabControlCursorChannel.Size = new System.Drawing.Size(77, 60);
            this.tabControlCursorChannel.TabIndex = 1;
            this.tabControlCursorChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlCursorChannel_SelectedIndexChanged);
            // 
            // tabCH1
            // 
            this.tabCH1.BackColor = System.Drawing.Color.DimGray;
            this.tabCH1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabCH1.Location = new System.Drawing.Point(4, 61);
            this.tabCH1.Name = "tabCH1";
            this.tabCH1.Padding = new System.Windows.Forms.Padding(3);
            this.tabCH1.Size = new System.Drawing.Size(69, 0);
            this.tabCH1.TabIndex = 0;
            this.tabCH1.Text = "  CH1  ";
            // 
            // tabCH2
            // 
            this.tabCH2.Location = new System.Drawing.Point(4, 61);
            this.tabCH2.Name = "tabCH2";
            this.tabCH2.Padding = new System.Windows.Forms.Padding(3);
            this.tabCH2.Size = new System.Drawing.Size(69, 0);
            this.tabCH2.TabIndex = 1;
            this.tabCH2.Text = "  CH2  ";
            this.tabCH2.UseVisualStyleBackColor = true;
            // 
            // tabControlCursor
            // 
            this.tabControlCursor.AllowDrop = true;
            this.tabControlCursor.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlCursor.Controls.Add(this.tabVoltage);
            this.tabControlCursor.Controls.Add(this.tabTime);
            this.tabControlCursor.Controls.Add(this.tabOFF);
            this.tabControlCursor.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlCursor.Location = new System.Drawing.Point(108, 27);
            this.tabControlCursor.Multiline = true;
            this.tabControlCursor.Name = "tabControlCursor";
            this.tabControlCursor.SelectedIndex = 0;
            this.tabControlCursor.Size = new System.Drawing.Size(300, 22);
            this.tabControlCursor.TabIndex = 0;
            this.tabControlCursor.SelectedIndexChanged += new System.EventHandler(this.tabControlCursor_SelectedIndexChanged);
            this.tabControlCursor.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlCursor_Selected);
            // 
            // tabVoltage
            // 
            this.tabVoltage.BackColor = System.Drawing.Color.DimGray;
            this.tabVoltage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabVoltage.Location = new System.Drawing.Point(4, 31);
            this.tabVoltage.Name = "tabVoltage";
            this.tabVoltage.Padding = new System.Windows.Forms.Padding(3);
            this.tabVoltage.Size = new System.Drawing.Size(292, 0);
            this.tabVoltage.TabIndex = 0;
            this.tabVoltage.Text = "  Voltage  ";
            // 
            // tabTime
            // 
            this.tabTime.Location = new System.Drawing.Point(4, 31);
            this.tabTime.Name = "tabTime";
            this.tabTime.Padding = new System.Windows.Forms.Padding(3);
            this.tabTime.Size = new System.Drawing.Size(292, 0);
            this.tabTime.TabIndex = 1;
            this.tabTime.Text = "  Time   ";
            this.tabTime.UseVisualStyleBackColor = true;
            // 
            // tabOFF
            // 
            this.tabOFF.Location = new System.Drawing.Point(4, 31);
            this.tabOFF.Name = "tabOFF";
            this.tabOFF.Size = new System.Drawing.Size(292, 0);
            this.tabOFF.TabIndex = 2;
            this.tabOFF.Text = "  OFF   ";
            this.tabOFF.UseVisualStyleBackColor = true;
            // 
            // groupBoxMeasure
            // 
            this.groupBoxMeasure.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxMeasure.Controls.Add(this.comboBoxMeasureLocation);
            this.groupBoxMeasure.Controls.Add(this.buttonClearMeasurments);
            this.groupBoxMeasure.Controls.Add(this.comboBoxMeasureType);
            this.groupBoxMeasure.Controls.Add(this.buttonAddMeasurement);
            this.groupBoxMeasure.Controls.Add(this.radioButtonMeasureCH2);
            this.groupBoxMeasure.Controls.Add(this.radioButtonMeasureCH1);
            this.groupBoxMeasure.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxMeasure.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxMeasure.Location = new System.Drawing.Point(12, 621);
            this.groupBoxMeasure.Name = "groupBoxMeasure";
            this.groupBoxMeasure.Size = new System.Drawing.Size(381, 99);
            this.groupBoxMeasure.TabIndex = 22;
            this.groupBoxMeasure.TabStop = false;
            this.groupBoxMeasure.Text = "Measure";
            // 
            // comboBoxMeasureLocation
            // 
            this.comboBoxMeasureLocation.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMeasureLocation.FormattingEnabled = true;
            this.comboBoxMeasureLocation.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxMeasureLocation.Location = new System.Drawing.Point(169, 43);
            this.comboBoxMeasureLocation.Name = "comboBoxMeasureLocation";
            this.comboBoxMeasureLocation.Size = new System.Drawing.Size(38, 29);
            this.comboBoxMeasureLocation.TabIndex = 11;
            this.comboBoxMeasureLocation.Text = "1";
            // 
            // buttonClearMeasurments
            // 
            this.buttonClearMeasurments.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClearMeasurments.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.buttonClearMeasurments.Location = new System.Drawing.Point(305, 43);
            this.buttonClearMeasurments.Name = "buttonClearMeasurments";
            this.buttonClearMeasurments.Size = new System.Drawing.Size(70, 29);
            this.buttonClearMeasurments.TabIndex = 10;
            this.buttonClearMeasurments.Text = "CLR All";
            this.buttonClearMeasurments.UseVisualStyleBackColor = true;
            this.buttonClearMeasurments.Click += new System.EventHandler(this.buttonClearMeasurments_Click);
            // 
            // comboBoxMeasureType
            // 
            this.comboBoxMeasureType.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMeasureType.FormattingEnabled = true;
            this.comboBoxMeasureType.Items.AddRange(new object[] {
            "Vpp",
            "Freq",
            "tRise",
            "tFall",
            "None"});
            this.comboBoxMeasureType.Location = new System.Drawing.Point(80, 43);
            this.comboBoxMeasureType.Name = "comboBoxMeasureType";
            this.comboBoxMeasureType.Size = new System.Drawing.Size(75, 29);
            this.comboBoxMeasureType.TabIndex = 8;
            this.comboBoxMeasureType.Text = "Vpp";
            // 
            // buttonAddMeasurement
            // 
            this.buttonAddMeasurement.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddMeasurement.Location = new System.Drawing.Point(228, 43);
            this.buttonAddMeasurement.Name = "buttonAddMeasurement";
            this.buttonAddMeasurement.Size = new System.Drawing.Size(53, 29);
            this.buttonAddMeasurement.TabIndex = 7;
            this.buttonAddMeasurement.Text = "Add";
            this.buttonAddMeasurement.UseVisualStyleBackColor = true;
            this.buttonAddMeasurement.Click += new System.EventHandler(this.buttonAddMeasurement_Click);
            // 
            // radioButtonMeasureCH2
            // 
            this.radioButtonMeasureCH2.AutoSize = true;
            this.radioButtonMeasureCH2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonMeasureCH2.Location = new System.Drawing.Point(19, 57);
            this.radioButtonMeasureCH2.Name = "radioButtonMeasureCH2";
            this.radioButtonMeasureCH2.Size = new System.Drawing.Size(55, 24);
            this.radioButtonMeasureCH2.TabIndex = 1;
            this.radioButtonMeasureCH2.TabStop = true;
            this.radioButtonMeasureCH2.Text = "CH2";
            this.radioButtonMeasureCH2.UseVisualStyleBackColor = true;
            this.radioButtonMeasureCH2.CheckedChanged += new System.EventHandler(this.radioButtonMeasureCH2_CheckedChanged);
            // 
            // radioButtonMeasureCH1
            // 
            this.radioButtonMeasureCH1.AutoSize = true;
            this.radioButtonMeasureCH1.Checked = true;
            this.radioButtonMeasureCH1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonMeasureCH1.Location = new System.Drawing.Point(19, 28);
            this.radioButtonMeasureCH1.Name = "radioButtonMeasureCH1";
            this.radioButtonMeasureCH1.Size = new System.Drawing.Size(55, 24);
            this.radioButtonMeasureCH1.TabIndex = 0;
            this.radioButtonMeasureCH1.TabStop = true;
            this.radioButtonMeasureCH1.Text = "CH1";
            this.radioButtonMeasureCH1.UseVisualStyleBackColor = true;
            this.radioButtonMeasureCH1.CheckedChanged += new System.EventHandler(this.radioButtonMeasureCH1_CheckedChanged);
            // 
            // groupBoxDisplay
            // 
            this.groupBoxDisplay.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayTrigger);
            this.groupBoxDisplay.Controls.Add(this.checkBoxEyeOn);
            this.groupBoxDisplay.Controls.Add(this.checkBoxTDRoN);
            this.groupBoxDisplay.Controls.Add(this.checkBoxAverage);
            this.groupBoxDisplay.Controls.Add(this.checkBoxPersistance);
            this.groupBoxDisplay.Controls.Add(this.checkBoxDrawDots);
            this.groupBoxDisplay.Controls.Add(this.checkBoxGridEnable);
            this.groupBoxDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxDisplay.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDisplay.Location = new System.Drawing.Point(846, 517);
            this.groupBoxDisplay.Name = "groupBoxDisplay";
            this.groupBoxDisplay.Size = new System.Drawing.Size(375, 96);
            this.groupBoxDisplay.TabIndex = 21;
            this.groupBoxDisplay.TabStop = false;
            this.groupBoxDisplay.Text = "Display";
            // 
            // checkBoxDisplayTrigger
            // 
            this.checkBoxDisplayTrigger.AutoSize = true;
            this.checkBoxDisplayTrigger.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDisplayTrigger.Location = new System.Drawing.Point(197, 24);
            this.checkBoxDisplayTrigger.Name = "checkBoxDisplayTrigger";
            this.checkBoxDisplayTrigger.Size = new System.Drawing.Size(78, 25);
            this.checkBoxDisplayTrigger.TabIndex = 14;
            this.checkBoxDisplayTrigger.Text = "Trigger";
            this.checkBoxDisplayTrigger.UseVisualStyleBackColor = true;
            // 
            // checkBoxEyeOn
            // 
            this.checkBoxEyeOn.AutoSize = true;
            this.checkBoxEyeOn.Enabled = false;
            this.checkBoxEyeOn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEyeOn.Location = new System.Drawing.Point(300, 55);
            this.checkBoxEyeOn.Name = "checkBoxEyeOn";
            this.checkBoxEyeOn.Size = new System.Drawing.Size(54, 25);
            this.checkBoxEyeOn.TabIndex = 13;
            this.checkBoxEyeOn.Text = "EYE";
            this.checkBoxEyeOn.UseVisualStyleBackColor = true;
            // 
            // checkBoxTDRoN
            // 
            this.checkBoxTDRoN.AutoSize = true;
            this.checkBoxTDRoN.Enabled = false;
            this.checkBoxTDRoN.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTDRoN.Location = new System.Drawing.Point(300, 24);
            this.checkBoxTDRoN.Name = "checkBoxTDRoN";
            this.checkBoxTDRoN.Size = new System.Drawing.Size(58, 25);
            this.checkBoxTDRoN.TabIndex = 12;
            this.checkBoxTDRoN.Text = "TDR";
            this.checkBoxTDRoN.UseVisualStyleBackColor = true;
            // 
            // checkBoxAverage
            // 
            this.checkBoxAverage.AutoSize = true;
            this.checkBoxAverage.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAverage.Location = new System.Drawing.Point(117, 55);
            this.checkBoxAverage.Name = "checkBoxAverage";
            this.checkBoxAverage.Size = new System.Drawing.Size(62, 25);
            this.checkBoxAverage.TabIndex = 11;
            this.checkBoxAverage.Text = "Avrg";
            this.checkBoxAverage.UseVisualStyleBackColor = true;
            // 
            // checkBoxPersistance
            // 
            this.checkBoxPersistance.AutoSize = true;
            this.checkBoxPersistance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPersistance.Location = new System.Drawing.Point(117, 24);
            this.checkBoxPersistance.Name = "checkBoxPersistance";
            this.checkBoxPersistance.Size = new System.Drawing.Size(74, 25);
            this.checkBoxPersistance.TabIndex = 10;
            this.checkBoxPersistance.Text = "Persist";
            this.checkBoxPersistance.UseVisualStyleBackColor = true;
            this.checkBoxPersistance.CheckedChanged += new System.EventHandler(this.checkBoxPersistance_CheckedChanged);
            // 
            // checkBoxDrawDots
            // 
            this.checkBoxDrawDots.AutoSize = true;
            this.checkBoxDrawDots.Checked = true;
            this.checkBoxDrawDots.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDrawDots.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxDrawDots.Location = new System.Drawing.Point(27, 55);
            this.checkBoxDrawDots.Name = "checkBoxDrawDots";
            this.checkBoxDrawDots.Size = new System.Drawing.Size(61, 25);
            this.checkBoxDrawDots.TabIndex = 9;
            this.checkBoxDrawDots.Text = "Dots";
            this.checkBoxDrawDots.UseVisualStyleBackColor = true;
            // 
            // checkBoxGridEnable
            // 
            this.checkBoxGridEnable.AutoSize = true;
            this.checkBoxGridEnable.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxGridEnable.Location = new System.Drawing.Point(27, 28);
            this.checkBoxGridEnable.Name = "checkBoxGridEnable";
            this.checkBoxGridEnable.Size = new System.Drawing.Size(59, 25);
            this.checkBoxGridEnable.TabIndex = 8;
            this.checkBoxGridEnable.Text = "Grid";
            this.checkBoxGridEnable.UseVisualStyleBackColor = true;
            this.checkBoxGridEnable.CheckedChanged += new System.EventHandler(this.checkBoxGridEnable_CheckedChanged_1);
            // 
            // groupBoxHorizontal
            // 
            this.groupBoxHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxHorizontal.Controls.Add(this.labelHorizError);
            this.groupBoxHorizontal.Controls.Add(this.radioButtonHorizontal10);
            this.groupBoxHorizontal.Controls.Add(this.radioButtonHorizontalManual);
            this.groupBoxHorizontal.Controls.Add(this.radioButtonHorizontal50);
            this.groupBoxHorizontal.Controls.Add(this.label1);
            this.groupBoxHorizontal.Controls.Add(this.buttonHorizontalDelayDecrement);
            this.groupBoxHorizontal.Controls.Add(this.buttonHorizontalDelayIncrement);
            this.groupBoxHorizontal.Controls.Add(this.buttonSetProbeAndInputDelay);
            this.groupBoxHorizontal.Controls.Add(this.textBoxHorizontalDelayps);
            this.groupBoxHorizontal.Controls.Add(this.label22);
            this.groupBoxHorizontal.Controls.Add(this.comboBoxTimeDiv);
            this.groupBoxHorizontal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBoxHorizontal.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxHorizontal.Location = new System.Drawing.Point(844, 326);
            this.groupBoxHorizontal.Name = "groupBoxHorizontal";
            this.groupBoxHorizontal.Size = new System.Drawing.Size(377, 185);
            this.groupBoxHorizontal.TabIndex = 20;
            this.groupBoxHorizontal.TabStop = false;
            this.groupBoxHorizontal.Text = "Horizontal";
            this.groupBoxHorizontal.Enter += new System.EventHandler(this.groupBoxHorizontal_Enter);
            // 
            // labelHorizError
            // 
            this.labelHorizError.AutoSize = true;
            this.labelHorizError.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHorizError.ForeColor = System.Drawing.Color.Red;
            this.labelHorizError.Location = new System.Drawing.Point(27, 154);
            this.labelHorizError.Name = "labelHorizError";
            this.labelHorizError.Size = new System.Drawing.Size(0, 17);
            this.labelHorizError.TabIndex = 33;
            this.labelHorizError.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioButtonHorizontal10
            // 
            this.radioButtonHorizontal10.AutoSize = true;
            this.radioButtonHorizontal10.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonHorizontal10.Location = new System.Drawing.Point(247, 114);
            this.radioButtonHorizontal10.Name = "radioButtonHorizontal10";
            this.radioButtonHorizontal10.Size = new System.Drawing.Size(59, 25);
            this.radioButtonHorizontal10.TabIndex = 32;
            this.radioButtonHorizontal10.TabStop = true;
            this.radioButtonHorizontal10.Text = "10%";
            this.radioButtonHorizontal10.UseVisualStyleBackColor = true;
            this.radioButtonHorizontal10.CheckedChanged += new System.EventHandler(this.radioButtonHorizontal10_CheckedChanged);
            // 
            // radioButtonHorizontalManual
            // 
            this.radioButtonHorizontalManual.AutoSize = true;
            this.radioButtonHorizontalManual.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonHorizontalManual.Location = new System.Drawing.Point(184, 114);
            this.radioButtonHorizontalManual.Name = "radioButtonHorizontalManual";
            this.radioButtonHorizontalManual.Size = new System.Drawing.Size(59, 25);
            this.radioButtonHorizontalManual.TabIndex = 31;
            this.radioButtonHorizontalManual.TabStop = true;
            this.radioButtonHorizontalManual.Text = "Man";
            this.radioButtonHorizontalManual.UseVisualStyleBackColor = true;
            this.radioButtonHorizontalManual.CheckedChanged += new System.EventHandler(this.radioButtonHorizontalManual_CheckedChanged);
            // 
            // radioButtonHorizontal50
            // 
            this.radioButtonHorizontal50.AutoSize = true;
            this.radioButtonHorizontal50.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonHorizontal50.Location = new System.Drawing.Point(312, 114);
            this.radioButtonHorizontal50.Name = "radioButtonHorizontal50";
            this.radioButtonHorizontal50.Size = new System.Drawing.Size(59, 25);
            this.radioButtonHorizontal50.TabIndex = 30;
            this.radioButtonHorizontal50.TabStop = true;
            this.radioButtonHorizontal50.Text = "50%";
            this.radioButtonHorizontal50.UseVisualStyleBackColor = true;
            this.radioButtonHorizontal50.CheckedChanged += new System.EventHandler(this.radioButtonHorizontal50_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(187, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(165, 17);
            this.label1.TabIndex = 28;
            this.label1.Text = "Trigger Position (%Display)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonHorizontalDelayDecrement
            // 
            this.buttonHorizontalDelayDecrement.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHorizontalDelayDecrement.Location = new System.Drawing.Point(24, 112);
            this.buttonHorizontalDelayDecrement.Name = "buttonHorizontalDelayDecrement";
            this.buttonHorizontalDelayDecrement.Size = new System.Drawing.Size(26, 26);
            this.buttonHorizontalDelayDecrement.TabIndex = 23;
            this.buttonHorizontalDelayDecrement.Text = "<";
            this.buttonHorizontalDelayDecrement.UseVisualStyleBackColor = true;
            this.buttonHorizontalDelayDecrement.Click += new System.EventHandler(this.buttonHorizontalDelayDecrement_Click);
            // 
            // buttonHorizontalDelayIncrement
            // 
            this.buttonHorizontalDelayIncrement.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHorizontalDelayIncrement.Location = new System.Drawing.Point(136, 112);
            this.buttonHorizontalDelayIncrement.Name = "buttonHorizontalDelayIncrement";
            this.buttonHorizontalDelayIncrement.Size = new System.Drawing.Size(26, 26);
            this.buttonHorizontalDelayIncrement.TabIndex = 22;
            this.buttonHorizontalDelayIncrement.Text = ">";
            this.buttonHorizontalDelayIncrement.UseVisualStyleBackColor = true;
            this.buttonHorizontalDelayIncrement.Click += new System.EventHandler(this.buttonHorizontalDelayIncrement_Click);
            // 
            // buttonSetProbeAndInputDelay
            // 
            this.buttonSetProbeAndInputDelay.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetProbeAndInputDelay.Location = new System.Drawing.Point(164, 32);
            this.buttonSetProbeAndInputDelay.Name = "buttonSetProbeAndInputDelay";
            this.buttonSetProbeAndInputDelay.Size = new System.Drawing.Size(192, 30);
            this.buttonSetProbeAndInputDelay.TabIndex = 17;
            this.buttonSetProbeAndInputDelay.Text = "Edit Probe and Input Delays";
            this.buttonSetProbeAndInputDelay.UseVisualStyleBackColor = true;
            this.buttonSetProbeAndInputDelay.Click += new System.EventHandler(this.buttonSetProbeAndInputDelay_Click);
            // 
            // textBoxHorizontalDelayps
            // 
            this.textBoxHorizontalDelayps.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHorizontalDelayps.Location = new System.Drawing.Point(56, 113);
            this.textBoxHorizontalDelayps.Name = "textBoxHorizontalDelayps";
            this.textBoxHorizontalDelayps.Size = new System.Drawing.Size(73, 26);
            this.textBoxHorizontalDelayps.TabIndex = 15;
            this.textBoxHorizontalDelayps.Text = "0";
            this.textBoxHorizontalDelayps.TextChanged += new System.EventHandler(this.textBoxHorizontalDelayps_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(65, 91);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 17);
            this.label22.TabIndex = 14;
            this.label22.Text = "Delay (ps)";
            // 
            // comboBoxTimeDiv
            // 
            this.comboBoxTimeDiv.BackColor = System.Drawing.Color.Black;
            this.comboBoxTimeDiv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxTimeDiv.Font = new System.Drawing.Font("Consolas", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeDiv.ForeColor = System.Drawing.Color.White;
            this.comboBoxTimeDiv.FormattingEnabled = true;
            this.comboBoxTimeDiv.Items.AddRange(new object[] {
            "100us/div",
            "50us/div",
            "20us/div",
            "10us/div",
            "5us/div",
            "2us/div",
            "1us/div",
            "500ns/div",
            "200ns/div",
            "100ns/div",
            "50ns/div",
            "20ns/div",
            "10ns/div",
            "5ns/div",
            "2ns/div",
            "1ns/div",
            "500ps/div",
            "200ps/div",
            "100ps/div",
            "50ps/div",
            "25ps/div"});
            this.comboBoxTimeDiv.Location = new System.Drawing.Point(24, 33);
            this.comboBoxTimeDiv.Name = "comboBoxTimeDiv";
            this.comboBoxTimeDiv.Size = new System.Drawing.Size(112, 30);
            this.comboBoxTimeDiv.TabIndex = 13;
            this.comboBoxTimeDiv.Text = "200ps/div";
            this.comboBoxTimeDiv.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeDiv_SelectedIndexChanged);
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTrigger.Controls.Add(this.tabControlTriggerEdge);
            this.groupBoxTrigger.Controls.Add(this.tabControlTriggerSource);
            this.groupBoxTrigger.Controls.Add(this.label6);
            this.groupBoxTrigger.Controls.Add(this.ScrollBarHysteresis);
            this.groupBoxTrigger.Controls.Add(this.label17);
            this.groupBoxTrigger.Controls.Add(this.buttonSetTrLevelToZero);
            this.groupBoxTrigger.Controls.Add(this.labelTrLevel);
            this.groupBoxTrigger.Controls.Add(this.textBoxTrLevelmV);
            this.groupBoxTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxTrigger.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTrigger.Location = new System.Drawing.Point(844, 37);
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.Size = new System.Drawing.Size(377, 141);
            this.groupBoxTrigger.TabIndex = 18;
            this.groupBoxTrigger.TabStop = false;
            this.groupBoxTrigger.Text = "Trigger";
            this.groupBoxTrigger.Enter += new System.EventHandler(this.groupBoxTrigger_Enter);
            // 
            // tabControlTriggerEdge
            // 
            this.tabControlTriggerEdge.AllowDrop = true;
            this.tabControlTriggerEdge.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlTriggerEdge.Controls.Add(this.tabPagePositive);
            this.tabControlTriggerEdge.Controls.Add(this.tabPageNegative);
            this.tabControlTriggerEdge.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlTriggerEdge.Location = new System.Drawing.Point(15, 65);
            this.tabControlTriggerEdge.Multiline = true;
            this.tabControlTriggerEdge.Name = "tabControlTriggerEdge";
            this.tabControlTriggerEdge.SelectedIndex = 0;
            this.tabControlTriggerEdge.Size = new System.Drawing.Size(142, 26);
            this.tabControlTriggerEdge.TabIndex = 25;
            this.tabControlTriggerEdge.SelectedIndexChanged += new System.EventHandler(this.tabControlTriggerEdge_SelectedIndexChanged);
            // 
            // tabPagePositive
            // 
            this.tabPagePositive.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabPagePositive.Location = new System.Drawing.Point(4, 31);
            this.tabPagePositive.Name = "tabPagePositive";
            this.tabPagePositive.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePositive.Size = new System.Drawing.Size(134, 0);
            this.tabPagePositive.TabIndex = 0;
            this.tabPagePositive.Text = " /+";
            // 
            // tabPageNegative
            // 
            this.tabPageNegative.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabPageNegative.Location = new System.Drawing.Point(4, 31);
            this.tabPageNegative.Name = "tabPageNegative";
            this.tabPageNegative.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNegative.Size = new System.Drawing.Size(134, 0);
            this.tabPageNegative.TabIndex = 1;
            this.tabPageNegative.Text = "  -\\";
            // 
            // tabControlTriggerSource
            // 
            this.tabControlTriggerSource.AllowDrop = true;
            this.tabControlTriggerSource.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlTriggerSource.Controls.Add(this.tabPageTR1);
            this.tabControlTriggerSource.Controls.Add(this.tabPageTR2);
            this.tabControlTriggerSource.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlTriggerSource.Location = new System.Drawing.Point(15, 32);
            this.tabControlTriggerSource.Multiline = true;
            this.tabControlTriggerSource.Name = "tabControlTriggerSource";
            this.tabControlTriggerSource.SelectedIndex = 0;
            this.tabControlTriggerSource.Size = new System.Drawing.Size(142, 26);
            this.tabControlTriggerSource.TabIndex = 24;
            this.tabControlTriggerSource.SelectedIndexChanged += new System.EventHandler(this.tabControlTriggerSource_SelectedIndexChanged);
            // 
            // tabPageTR1
            // 
            this.tabPageTR1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabPageTR1.Location = new System.Drawing.Point(4, 31);
            this.tabPageTR1.Name = "tabPageTR1";
            this.tabPageTR1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTR1.Size = new System.Drawing.Size(134, 0);
            this.tabPageTR1.TabIndex = 0;
            this.tabPageTR1.Text = "  TR1";
            // 
            // tabPageTR2
            // 
            this.tabPageTR2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabPageTR2.Location = new System.Drawing.Point(4, 31);
            this.tabPageTR2.Name = "tabPageTR2";
            this.tabPageTR2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTR2.Size = new System.Drawing.Size(134, 0);
            this.tabPageTR2.TabIndex = 1;
            this.tabPageTR2.Text = "  TR2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(257, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 17);
            this.label6.TabIndex = 23;
            this.label6.Text = "Hysteresis";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // ScrollBarHysteresis
            // 
            this.ScrollBarHysteresis.Location = new System.Drawing.Point(220, 45);
            this.ScrollBarHysteresis.Maximum = 200;
            this.ScrollBarHysteresis.Name = "ScrollBarHysteresis";
            this.ScrollBarHysteresis.Size = new System.Drawing.Size(138, 21);
            this.ScrollBarHysteresis.TabIndex = 14;
            this.ScrollBarHysteresis.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBarHysteresis_Scroll);
            this.ScrollBarHysteresis.MouseCaptureChanged += new System.EventHandler(this.ScrollBarHysteresis_MouseCaptureChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.SystemColors.Control;
            this.label17.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(135, 102);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 19);
            this.label17.TabIndex = 13;
            this.label17.Text = "mV";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // buttonSetTrLevelToZero
            // 
            this.buttonSetTrLevelToZero.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetTrLevelToZero.Location = new System.Drawing.Point(220, 96);
            this.buttonSetTrLevelToZero.Name = "buttonSetTrLevelToZero";
            this.buttonSetTrLevelToZero.Size = new System.Drawing.Size(138, 26);
            this.buttonSetTrLevelToZero.TabIndex = 6;
            this.buttonSetTrLevelToZero.Text = "Zero Level and Hyst.";
            this.buttonSetTrLevelToZero.UseVisualStyleBackColor = true;
            this.buttonSetTrLevelToZero.Click += new System.EventHandler(this.buttonSetTrLevelToZero_Click);
            // 
            // labelTrLevel
            // 
            this.labelTrLevel.AutoSize = true;
            this.labelTrLevel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTrLevel.Location = new System.Drawing.Point(20, 100);
            this.labelTrLevel.Name = "labelTrLevel";
            this.labelTrLevel.Size = new System.Drawing.Size(46, 21);
            this.labelTrLevel.TabIndex = 3;
            this.labelTrLevel.Text = "Level";
            // 
            // textBoxTrLevelmV
            // 
            this.textBoxTrLevelmV.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTrLevelmV.Location = new System.Drawing.Point(80, 99);
            this.textBoxTrLevelmV.Name = "textBoxTrLevelmV";
            this.textBoxTrLevelmV.Size = new System.Drawing.Size(49, 26);
            this.textBoxTrLevelmV.TabIndex = 2;
            this.textBoxTrLevelmV.Text = "0";
            this.textBoxTrLevelmV.TextChanged += new System.EventHandler(this.textBoxTrLevelmV_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // menuStrip
            // 
            this.menuStrip.AutoSize = false;
            this.menuStrip.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.CalibrationMenu,
            this.OptionsMenu,
            this.HelpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1236, 23);
            this.menuStrip.TabIndex = 18;
            this.menuStrip.Text = "menuStrip1";
            this.menuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip_ItemClicked);
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadSetupMenuItem,
            this.SaveSetupMenuItem,
            this.SaveBitmapMenuItem,
            this.SaveSamplesMenuItem,
            this.ExitMenuItem});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Size = new System.Drawing.Size(39, 19);
            this.FileMenu.Text = "File";
            // 
            // LoadSetupMenuItem
            // 
            this.LoadSetupMenuItem.Name = "LoadSetupMenuItem";
            this.LoadSetupMenuItem.Size = new System.Drawing.Size(189, 22);
            this.LoadSetupMenuItem.Text = "Load Setup";
            this.LoadSetupMenuItem.Click += new System.EventHandler(this.LoadSetupMenuItem_Click);
            // 
            // SaveSetupMenuItem
            // 
            this.SaveSetupMenuItem.Name = "SaveSetupMenuItem";
            this.SaveSetupMenuItem.Size = new System.Drawing.Size(189, 22);
            this.SaveSetupMenuItem.Text = "Save Setup";
            this.SaveSetupMenuItem.Click += new System.EventHandler(this.SaveSetupMenuItem_Click);
            // 
            // SaveBitmapMenuItem
            // 
            this.SaveBitmapMenuItem.Name = "SaveBitmapMenuItem";
            this.SaveBitmapMenuItem.Size = new System.Drawing.Size(189, 22);
            this.SaveBitmapMenuItem.Text = "Save Bitmap";
            this.SaveBitmapMenuItem.Click += new System.EventHandler(this.SaveBitmapMenuItem_Click);
            // 
            // SaveSamplesMenuItem
            // 
            this.SaveSamplesMenuItem.Name = "SaveSamplesMenuItem";
            this.SaveSamplesMenuItem.Size = new System.Drawing.Size(189, 22);
            this.SaveSamplesMenuItem.Text = "Save Sample Points";
            this.SaveSamplesMenuItem.Click += new System.EventHandler(this.SaveSamplesMenuItem_Click);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(189, 22);
            this.ExitMenuItem.Text = "Exit";
            this.ExitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // CalibrationMenu
            // 
            this.CalibrationMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CompensateOffsetMenuItem,
            this.EditCalibrationMenuItem});
            this.CalibrationMenu.Name = "CalibrationMenu";
            this.CalibrationMenu.Size = new System.Drawing.Size(83, 19);
            this.CalibrationMenu.Text = "Calibration";
            this.CalibrationMenu.Click += new System.EventHandler(this.CalibrationMenu_Click);
            // 
            // CompensateOffsetMenuItem
            // 
            this.CompensateOffsetMenuItem.Name = "CompensateOffsetMenuItem";
            this.CompensateOffsetMenuItem.Size = new System.Drawing.Size(287, 22);
            this.CompensateOffsetMenuItem.Text = "Compensate Offset";
            // 
            // EditCalibrationMenuItem
            // 
            this.EditCalibrationMenuItem.Name = "EditCalibrationMenuItem";
            this.EditCalibrationMenuItem.Size = new System.Drawing.Size(287, 22);
            this.EditCalibrationMenuItem.Text = "Edit Device - Scope Calibration Data";
            this.EditCalibrationMenuItem.Click += new System.EventHandler(this.EditCalibrationMenuItem_Click);
            // 
            // OptionsMenu
            // 
            this.OptionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ColorsMenuItem});
            this.OptionsMenu.Name = "OptionsMenu";
            this.OptionsMenu.Size = new System.Drawing.Size(66, 19);
            this.OptionsMenu.Text = "Options";
            this.OptionsMenu.Click += new System.EventHandler(this.OptionsMenu_Click);
            // 
            // ColorsMenuItem
            // 
            this.ColorsMenuItem.Name = "ColorsMenuItem";
            this.ColorsMenuItem.Size = new System.Drawing.Size(114, 22);
            this.ColorsMenuItem.Text = "Colors";
            this.ColorsMenuItem.Click += new System.EventHandler(this.ColorsMenuItem_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ManualDownloadMenuItem,
            this.SWdownloadMenuItem,
            this.AboutMenuItem});
            this.HelpMenu.Name = "HelpMenu";
            this.HelpMenu.Size = new System.Drawing.Size(47, 19);
            this.HelpMenu.Text = "Help";
            // 
            // ManualDownloadMenuItem
            // 
            this.ManualDownloadMenuItem.Name = "ManualDownloadMenuItem";
            this.ManualDownloadMenuItem.Size = new System.Drawing.Size(253, 22);
            this.ManualDownloadMenuItem.Text = "Manual Download Web Page";
            // 
            // SWdownloadMenuItem
            // 
            this.SWdownloadMenuItem.Name = "SWdownloadMenuItem";
            this.SWdownloadMenuItem.Size = new System.Drawing.Size(253, 22);
            this.SWdownloadMenuItem.Text = "Software Download Web Page";
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(253, 22);
            this.AboutMenuItem.Text = "About";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1231, 725);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxCursor);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxMeasure);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.groupBoxVertical);
            this.Controls.Add(this.groupBoxTrigger);
            this.Controls.Add(this.groupBoxDisplay);
            this.Controls.Add(this.groupBoxHorizontal);
            this.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.Text = "TORRARO-DS800 V2.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxVertical.ResumeLayout(false);
            this.groupBoxVertical.PerformLayout();
            this.groupBoxCursor.ResumeLayout(false);
            this.tabControlCursorChannel.ResumeLayout(false);
            this.tabControlCursor.ResumeLayout(false);
            this.groupBoxMeasure.ResumeLayout(false);
            this.groupBoxMeasure.PerformLayout();
            this.groupBoxDisplay.ResumeLayout(false);
            this.groupBoxDisplay.PerformLayout();
            this.groupBoxHorizontal.ResumeLayout(false);
            this.groupBoxHorizontal.PerformLayout();
            this.groupBoxTrigger.ResumeLayout(false);
            this.groupBoxTrigger.PerformLayout();
            this.tabControlTriggerEdge.ResumeLayout(false);
            this.tabControlTriggerSource.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
