namespace CYSABEX
{
    partial class FormCalibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.textBoxCalStatus = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.voffsetLowGainCH1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.voffsetHighGainCH1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.voffsetLowGainCH2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.voffsetHighGainCH2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.vGainLowCH1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.vGainHighCH1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.vGainLowCH2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.vGainHighCH2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxHorScale = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxHorBridge = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxHorADCdelay = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxDeviceHWversion = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxDeviceFWversion = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxCalReferencemVpp = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxCalReferenceFrequencyMHz = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxLinearityerrorCnt = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxLinearityerrorMax = new System.Windows.Forms.TextBox();
            this.buttonSetOffsetLow = new System.Windows.Forms.Button();
            this.buttonCalOffsetLow = new System.Windows.Forms.Button();
            this.buttonSetOffsetHigh = new System.Windows.Forms.Button();
            this.buttonCalOffsetHigh = new System.Windows.Forms.Button();
            this.buttonSetGainLowCH1 = new System.Windows.Forms.Button();
            this.buttonCalGainLowCH1 = new System.Windows.Forms.Button();
            this.buttonSetGainLowCH2 = new System.Windows.Forms.Button();
            this.buttonCalGainLowCH2 = new System.Windows.Forms.Button();
            this.buttonSetGainHighCH1 = new System.Windows.Forms.Button();
            this.buttonCalGainHighCH1 = new System.Windows.Forms.Button();
            this.buttonSetGainHighCH2 = new System.Windows.Forms.Button();
            this.buttonCalGainHighCH2 = new System.Windows.Forms.Button();
            this.buttonSetHorScale = new System.Windows.Forms.Button();
            this.buttonCalHorScale = new System.Windows.Forms.Button();
            this.buttonSetTBLinearity = new System.Windows.Forms.Button();
            this.buttonStartTBLinearity = new System.Windows.Forms.Button();
            this.buttonReadAll = new System.Windows.Forms.Button();
            this.buttonWriteAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxCalStatus
            // 
            this.textBoxCalStatus.Location = new System.Drawing.Point(12, 12);
            this.textBoxCalStatus.Name = "textBoxCalStatus";
            this.textBoxCalStatus.ReadOnly = true;
            this.textBoxCalStatus.Size = new System.Drawing.Size(878, 23);
            this.textBoxCalStatus.TabIndex = 0;
            this.textBoxCalStatus.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 53);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Offset low gain CH1";
            // 
            // voffsetLowGainCH1
            // 
            this.voffsetLowGainCH1.Location = new System.Drawing.Point(180, 50);
            this.voffsetLowGainCH1.Name = "voffsetLowGainCH1";
            this.voffsetLowGainCH1.Size = new System.Drawing.Size(80, 23);
            this.voffsetLowGainCH1.TabIndex = 2;
            this.voffsetLowGainCH1.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 82);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Offset high gain CH1";
            // 
            // voffsetHighGainCH1
            // 
            this.voffsetHighGainCH1.Location = new System.Drawing.Point(180, 79);
            this.voffsetHighGainCH1.Name = "voffsetHighGainCH1";
            this.voffsetHighGainCH1.Size = new System.Drawing.Size(80, 23);
            this.voffsetHighGainCH1.TabIndex = 4;
            this.voffsetHighGainCH1.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 111);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Offset low gain CH2";
            // 
            // voffsetLowGainCH2
            // 
            this.voffsetLowGainCH2.Location = new System.Drawing.Point(180, 108);
            this.voffsetLowGainCH2.Name = "voffsetLowGainCH2";
            this.voffsetLowGainCH2.Size = new System.Drawing.Size(80, 23);
            this.voffsetLowGainCH2.TabIndex = 6;
            this.voffsetLowGainCH2.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 140);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Offset high gain CH2";
            // 
            // voffsetHighGainCH2
            // 
            this.voffsetHighGainCH2.Location = new System.Drawing.Point(180, 137);
            this.voffsetHighGainCH2.Name = "voffsetHighGainCH2";
            this.voffsetHighGainCH2.Size = new System.Drawing.Size(80, 23);
            this.voffsetHighGainCH2.TabIndex = 8;
            this.voffsetHighGainCH2.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 169);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "Gain low CH1";
            // 
            // vGainLowCH1
            // 
            this.vGainLowCH1.Location = new System.Drawing.Point(180, 166);
            this.vGainLowCH1.Name = "vGainLowCH1";
            this.vGainLowCH1.Size = new System.Drawing.Size(80, 23);
            this.vGainLowCH1.TabIndex = 10;
            this.vGainLowCH1.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 198);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "Gain high CH1";
            // 
            // vGainHighCH1
            // 
            this.vGainHighCH1.Location = new System.Drawing.Point(180, 195);
            this.vGainHighCH1.Name = "vGainHighCH1";
            this.vGainHighCH1.Size = new System.Drawing.Size(80, 23);
            this.vGainHighCH1.TabIndex = 12;
            this.vGainHighCH1.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 227);
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Text = "Gain low CH2";
            // 
            // vGainLowCH2
            // 
            this.vGainLowCH2.Location = new System.Drawing.Point(180, 224);
            this.vGainLowCH2.Name = "vGainLowCH2";
            this.vGainLowCH2.Size = new System.Drawing.Size(80, 23);
            this.vGainLowCH2.TabIndex = 14;
            this.vGainLowCH2.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 256);
            this.label8.Name = "label8";
            this.label8.TabIndex = 15;
            this.label8.Text = "Gain high CH2";
            // 
            // vGainHighCH2
            // 
            this.vGainHighCH2.Location = new System.Drawing.Point(180, 253);
            this.vGainHighCH2.Name = "vGainHighCH2";
            this.vGainHighCH2.Size = new System.Drawing.Size(80, 23);
            this.vGainHighCH2.TabIndex = 16;
            this.vGainHighCH2.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 285);
            this.label9.Name = "label9";
            this.label9.TabIndex = 17;
            this.label9.Text = "Horizontal scale";
            // 
            // textBoxHorScale
            // 
            this.textBoxHorScale.Location = new System.Drawing.Point(180, 282);
            this.textBoxHorScale.Name = "textBoxHorScale";
            this.textBoxHorScale.Size = new System.Drawing.Size(80, 23);
            this.textBoxHorScale.TabIndex = 18;
            this.textBoxHorScale.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 314);
            this.label10.Name = "label10";
            this.label10.TabIndex = 19;
            this.label10.Text = "Horizontal bridge";
            // 
            // textBoxHorBridge
            // 
            this.textBoxHorBridge.Location = new System.Drawing.Point(180, 311);
            this.textBoxHorBridge.Name = "textBoxHorBridge";
            this.textBoxHorBridge.Size = new System.Drawing.Size(80, 23);
            this.textBoxHorBridge.TabIndex = 20;
            this.textBoxHorBridge.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 343);
            this.label11.Name = "label11";
            this.label11.TabIndex = 21;
            this.label11.Text = "Horizontal ADC delay";
            // 
            // textBoxHorADCdelay
            // 
            this.textBoxHorADCdelay.Location = new System.Drawing.Point(180, 340);
            this.textBoxHorADCdelay.Name = "textBoxHorADCdelay";
            this.textBoxHorADCdelay.Size = new System.Drawing.Size(80, 23);
            this.textBoxHorADCdelay.TabIndex = 22;
            this.textBoxHorADCdelay.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 372);
            this.label12.Name = "label12";
            this.label12.TabIndex = 23;
            this.label12.Text = "Device HW version";
            // 
            // textBoxDeviceHWversion
            // 
            this.textBoxDeviceHWversion.Location = new System.Drawing.Point(180, 369);
            this.textBoxDeviceHWversion.Name = "textBoxDeviceHWversion";
            this.textBoxDeviceHWversion.Size = new System.Drawing.Size(80, 23);
            this.textBoxDeviceHWversion.TabIndex = 24;
            this.textBoxDeviceHWversion.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 401);
            this.label13.Name = "label13";
            this.label13.TabIndex = 25;
            this.label13.Text = "Device FW version";
            // 
            // textBoxDeviceFWversion
            // 
            this.textBoxDeviceFWversion.Location = new System.Drawing.Point(180, 398);
            this.textBoxDeviceFWversion.Name = "textBoxDeviceFWversion";
            this.textBoxDeviceFWversion.Size = new System.Drawing.Size(80, 23);
            this.textBoxDeviceFWversion.TabIndex = 26;
            this.textBoxDeviceFWversion.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(290, 53);
            this.label14.Name = "label14";
            this.label14.TabIndex = 27;
            this.label14.Text = "Reference (mVpp)";
            // 
            // textBoxCalReferencemVpp
            // 
            this.textBoxCalReferencemVpp.Location = new System.Drawing.Point(460, 50);
            this.textBoxCalReferencemVpp.Name = "textBoxCalReferencemVpp";
            this.textBoxCalReferencemVpp.Size = new System.Drawing.Size(80, 23);
            this.textBoxCalReferencemVpp.TabIndex = 28;
            this.textBoxCalReferencemVpp.Text = "1000";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(290, 82);
            this.label15.Name = "label15";
            this.label15.TabIndex = 29;
            this.label15.Text = "Reference (MHz)";
            // 
            // textBoxCalReferenceFrequencyMHz
            // 
            this.textBoxCalReferenceFrequencyMHz.Location = new System.Drawing.Point(460, 79);
            this.textBoxCalReferenceFrequencyMHz.Name = "textBoxCalReferenceFrequencyMHz";
            this.textBoxCalReferenceFrequencyMHz.Size = new System.Drawing.Size(80, 23);
            this.textBoxCalReferenceFrequencyMHz.TabIndex = 30;
            this.textBoxCalReferenceFrequencyMHz.Text = "10";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(290, 111);
            this.label16.Name = "label16";
            this.label16.TabIndex = 31;
            this.label16.Text = "Linearity error count";
            // 
            // textBoxLinearityerrorCnt
            // 
            this.textBoxLinearityerrorCnt.Location = new System.Drawing.Point(460, 108);
            this.textBoxLinearityerrorCnt.Name = "textBoxLinearityerrorCnt";
            this.textBoxLinearityerrorCnt.Size = new System.Drawing.Size(80, 23);
            this.textBoxLinearityerrorCnt.TabIndex = 32;
            this.textBoxLinearityerrorCnt.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(290, 140);
            this.label17.Name = "label17";
            this.label17.TabIndex = 33;
            this.label17.Text = "Linearity error max";
            // 
            // textBoxLinearityerrorMax
            // 
            this.textBoxLinearityerrorMax.Location = new System.Drawing.Point(460, 137);
            this.textBoxLinearityerrorMax.Name = "textBoxLinearityerrorMax";
            this.textBoxLinearityerrorMax.Size = new System.Drawing.Size(80, 23);
            this.textBoxLinearityerrorMax.TabIndex = 34;
            this.textBoxLinearityerrorMax.Text = "0";
            // 
            // buttonSetOffsetLow
            // 
            this.buttonSetOffsetLow.Location = new System.Drawing.Point(580, 50);
            this.buttonSetOffsetLow.Name = "buttonSetOffsetLow";
            this.buttonSetOffsetLow.Size = new System.Drawing.Size(150, 25);
            this.buttonSetOffsetLow.TabIndex = 35;
            this.buttonSetOffsetLow.Tag = "SET_OFFSET_CAL_LOW";
            this.buttonSetOffsetLow.Text = "Set OffsetL";
            this.buttonSetOffsetLow.UseVisualStyleBackColor = true;
            this.buttonSetOffsetLow.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonCalOffsetLow
            // 
            this.buttonCalOffsetLow.Location = new System.Drawing.Point(740, 50);
            this.buttonCalOffsetLow.Name = "buttonCalOffsetLow";
            this.buttonCalOffsetLow.Size = new System.Drawing.Size(150, 25);
            this.buttonCalOffsetLow.TabIndex = 36;
            this.buttonCalOffsetLow.Tag = "CALL_OFFSET_LOW";
            this.buttonCalOffsetLow.Text = "Cal OffsetL";
            this.buttonCalOffsetLow.UseVisualStyleBackColor = true;
            this.buttonCalOffsetLow.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonSetOffsetHigh
            // 
            this.buttonSetOffsetHigh.Location = new System.Drawing.Point(580, 81);
            this.buttonSetOffsetHigh.Name = "buttonSetOffsetHigh";
            this.buttonSetOffsetHigh.Size = new System.Drawing.Size(150, 25);
            this.buttonSetOffsetHigh.TabIndex = 37;
            this.buttonSetOffsetHigh.Tag = "SET_OFFSET_CAL_HIGH";
            this.buttonSetOffsetHigh.Text = "Set OffsetH";
            this.buttonSetOffsetHigh.UseVisualStyleBackColor = true;
            this.buttonSetOffsetHigh.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonCalOffsetHigh
            // 
            this.buttonCalOffsetHigh.Location = new System.Drawing.Point(740, 81);
            this.buttonCalOffsetHigh.Name = "buttonCalOffsetHigh";
            this.buttonCalOffsetHigh.Size = new System.Drawing.Size(150, 25);
            this.buttonCalOffsetHigh.TabIndex = 38;
            this.buttonCalOffsetHigh.Tag = "CALL_OFFSET_HIGH";
            this.buttonCalOffsetHigh.Text = "Cal OffsetH";
            this.buttonCalOffsetHigh.UseVisualStyleBackColor = true;
            this.buttonCalOffsetHigh.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonSetGainLowCH1
            // 
            this.buttonSetGainLowCH1.Location = new System.Drawing.Point(580, 112);
            this.buttonSetGainLowCH1.Name = "buttonSetGainLowCH1";
            this.buttonSetGainLowCH1.Size = new System.Drawing.Size(150, 25);
            this.buttonSetGainLowCH1.TabIndex = 39;
            this.buttonSetGainLowCH1.Tag = "SET_GAIN_LOW_CH1";
            this.buttonSetGainLowCH1.Text = "Set GainL CH1";
            this.buttonSetGainLowCH1.UseVisualStyleBackColor = true;
            this.buttonSetGainLowCH1.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonCalGainLowCH1
            // 
            this.buttonCalGainLowCH1.Location = new System.Drawing.Point(740, 112);
            this.buttonCalGainLowCH1.Name = "buttonCalGainLowCH1";
            this.buttonCalGainLowCH1.Size = new System.Drawing.Size(150, 25);
            this.buttonCalGainLowCH1.TabIndex = 40;
            this.buttonCalGainLowCH1.Tag = "CAL_GAIN_LOW_CH1";
            this.buttonCalGainLowCH1.Text = "Cal GainL CH1";
            this.buttonCalGainLowCH1.UseVisualStyleBackColor = true;
            this.buttonCalGainLowCH1.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonSetGainLowCH2
            // 
            this.buttonSetGainLowCH2.Location = new System.Drawing.Point(580, 143);
            this.buttonSetGainLowCH2.Name = "buttonSetGainLowCH2";
            this.buttonSetGainLowCH2.Size = new System.Drawing.Size(150, 25);
            this.buttonSetGainLowCH2.TabIndex = 41;
            this.buttonSetGainLowCH2.Tag = "SET_GAIN_LOW_CH2";
            this.buttonSetGainLowCH2.Text = "Set GainL CH2";
            this.buttonSetGainLowCH2.UseVisualStyleBackColor = true;
            this.buttonSetGainLowCH2.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonCalGainLowCH2
            // 
            this.buttonCalGainLowCH2.Location = new System.Drawing.Point(740, 143);
            this.buttonCalGainLowCH2.Name = "buttonCalGainLowCH2";
            this.buttonCalGainLowCH2.Size = new System.Drawing.Size(150, 25);
            this.buttonCalGainLowCH2.TabIndex = 42;
            this.buttonCalGainLowCH2.Tag = "CAL_GAIN_LOW_CH2";
            this.buttonCalGainLowCH2.Text = "Cal GainL CH2";
            this.buttonCalGainLowCH2.UseVisualStyleBackColor = true;
            this.buttonCalGainLowCH2.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonSetGainHighCH1
            // 
            this.buttonSetGainHighCH1.Location = new System.Drawing.Point(580, 174);
            this.buttonSetGainHighCH1.Name = "buttonSetGainHighCH1";
            this.buttonSetGainHighCH1.Size = new System.Drawing.Size(150, 25);
            this.buttonSetGainHighCH1.TabIndex = 43;
            this.buttonSetGainHighCH1.Tag = "SET_GAIN_HIGH_CH1";
            this.buttonSetGainHighCH1.Text = "Set GainH CH1";
            this.buttonSetGainHighCH1.UseVisualStyleBackColor = true;
            this.buttonSetGainHighCH1.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonCalGainHighCH1
            // 
            this.buttonCalGainHighCH1.Location = new System.Drawing.Point(740, 174);
            this.buttonCalGainHighCH1.Name = "buttonCalGainHighCH1";
            this.buttonCalGainHighCH1.Size = new System.Drawing.Size(150, 25);
            this.buttonCalGainHighCH1.TabIndex = 44;
            this.buttonCalGainHighCH1.Tag = "CAL_GAIN_HIGH_CH1";
            this.buttonCalGainHighCH1.Text = "Cal GainH CH1";
            this.buttonCalGainHighCH1.UseVisualStyleBackColor = true;
            this.buttonCalGainHighCH1.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonSetGainHighCH2
            // 
            this.buttonSetGainHighCH2.Location = new System.Drawing.Point(580, 205);
            this.buttonSetGainHighCH2.Name = "buttonSetGainHighCH2";
            this.buttonSetGainHighCH2.Size = new System.Drawing.Size(150, 25);
            this.buttonSetGainHighCH2.TabIndex = 45;
            this.buttonSetGainHighCH2.Tag = "SET_GAIN_HIGH_CH2";
            this.buttonSetGainHighCH2.Text = "Set GainH CH2";
            this.buttonSetGainHighCH2.UseVisualStyleBackColor = true;
            this.buttonSetGainHighCH2.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonCalGainHighCH2
            // 
            this.buttonCalGainHighCH2.Location = new System.Drawing.Point(740, 205);
            this.buttonCalGainHighCH2.Name = "buttonCalGainHighCH2";
            this.buttonCalGainHighCH2.Size = new System.Drawing.Size(150, 25);
            this.buttonCalGainHighCH2.TabIndex = 46;
            this.buttonCalGainHighCH2.Tag = "CAL_GAIN_HIGH_CH2";
            this.buttonCalGainHighCH2.Text = "Cal GainH CH2";
            this.buttonCalGainHighCH2.UseVisualStyleBackColor = true;
            this.buttonCalGainHighCH2.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonSetHorScale
            // 
            this.buttonSetHorScale.Location = new System.Drawing.Point(580, 236);
            this.buttonSetHorScale.Name = "buttonSetHorScale";
            this.buttonSetHorScale.Size = new System.Drawing.Size(150, 25);
            this.buttonSetHorScale.TabIndex = 47;
            this.buttonSetHorScale.Tag = "SET_HOR_SCALE";
            this.buttonSetHorScale.Text = "Set Hor Scale";
            this.buttonSetHorScale.UseVisualStyleBackColor = true;
            this.buttonSetHorScale.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonCalHorScale
            // 
            this.buttonCalHorScale.Location = new System.Drawing.Point(740, 236);
            this.buttonCalHorScale.Name = "buttonCalHorScale";
            this.buttonCalHorScale.Size = new System.Drawing.Size(150, 25);
            this.buttonCalHorScale.TabIndex = 48;
            this.buttonCalHorScale.Tag = "CAL_HOR_SCALE";
            this.buttonCalHorScale.Text = "Cal Hor Scale";
            this.buttonCalHorScale.UseVisualStyleBackColor = true;
            this.buttonCalHorScale.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonSetTBLinearity
            // 
            this.buttonSetTBLinearity.Location = new System.Drawing.Point(580, 267);
            this.buttonSetTBLinearity.Name = "buttonSetTBLinearity";
            this.buttonSetTBLinearity.Size = new System.Drawing.Size(150, 25);
            this.buttonSetTBLinearity.TabIndex = 49;
            this.buttonSetTBLinearity.Tag = "SET_TB_LIN";
            this.buttonSetTBLinearity.Text = "Set Time Base Linearity";
            this.buttonSetTBLinearity.UseVisualStyleBackColor = true;
            this.buttonSetTBLinearity.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonStartTBLinearity
            // 
            this.buttonStartTBLinearity.Location = new System.Drawing.Point(740, 267);
            this.buttonStartTBLinearity.Name = "buttonStartTBLinearity";
            this.buttonStartTBLinearity.Size = new System.Drawing.Size(150, 25);
            this.buttonStartTBLinearity.TabIndex = 50;
            this.buttonStartTBLinearity.Tag = "START_TB_LIN";
            this.buttonStartTBLinearity.Text = "Cal. Time Base Linearity";
            this.buttonStartTBLinearity.UseVisualStyleBackColor = true;
            this.buttonStartTBLinearity.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonReadAll
            // 
            this.buttonReadAll.Location = new System.Drawing.Point(580, 298);
            this.buttonReadAll.Name = "buttonReadAll";
            this.buttonReadAll.Size = new System.Drawing.Size(150, 25);
            this.buttonReadAll.TabIndex = 51;
            this.buttonReadAll.Tag = "READ_ALL";
            this.buttonReadAll.Text = "Read All";
            this.buttonReadAll.UseVisualStyleBackColor = true;
            this.buttonReadAll.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // buttonWriteAll
            // 
            this.buttonWriteAll.Location = new System.Drawing.Point(740, 298);
            this.buttonWriteAll.Name = "buttonWriteAll";
            this.buttonWriteAll.Size = new System.Drawing.Size(150, 25);
            this.buttonWriteAll.TabIndex = 52;
            this.buttonWriteAll.Tag = "WRITE_ALL";
            this.buttonWriteAll.Text = "Write All";
            this.buttonWriteAll.UseVisualStyleBackColor = true;
            this.buttonWriteAll.Click += new System.EventHandler(this.buttonCalCommand_Click);
            // 
            // FormCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 435);
            this.Controls.Add(this.buttonWriteAll);
            this.Controls.Add(this.buttonReadAll);
            this.Controls.Add(this.buttonStartTBLinearity);
            this.Controls.Add(this.buttonSetTBLinearity);
            this.Controls.Add(this.buttonCalHorScale);
            this.Controls.Add(this.buttonSetHorScale);
            this.Controls.Add(this.buttonCalGainHighCH2);
            this.Controls.Add(this.buttonSetGainHighCH2);
            this.Controls.Add(this.buttonCalGainHighCH1);
            this.Controls.Add(this.buttonSetGainHighCH1);
            this.Controls.Add(this.buttonCalGainLowCH2);
            this.Controls.Add(this.buttonSetGainLowCH2);
            this.Controls.Add(this.buttonCalGainLowCH1);
            this.Controls.Add(this.buttonSetGainLowCH1);
            this.Controls.Add(this.buttonCalOffsetHigh);
            this.Controls.Add(this.buttonSetOffsetHigh);
            this.Controls.Add(this.buttonCalOffsetLow);
            this.Controls.Add(this.buttonSetOffsetLow);
            this.Controls.Add(this.textBoxLinearityerrorMax);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBoxLinearityerrorCnt);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.textBoxCalReferenceFrequencyMHz);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxCalReferencemVpp);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBoxDeviceFWversion);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBoxDeviceHWversion);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBoxHorADCdelay);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxHorBridge);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxHorScale);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.vGainHighCH2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.vGainLowCH2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.vGainHighCH1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.vGainLowCH1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.voffsetHighGainCH2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.voffsetLowGainCH2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.voffsetHighGainCH1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.voffsetLowGainCH1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCalStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormCalibration";
            this.Text = "Scope Calibration Data";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBoxCalStatus;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox voffsetLowGainCH1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox voffsetHighGainCH1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox voffsetLowGainCH2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox voffsetHighGainCH2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox vGainLowCH1;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox vGainHighCH1;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox vGainLowCH2;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox vGainHighCH2;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox textBoxHorScale;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox textBoxHorBridge;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textBoxHorADCdelay;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox textBoxDeviceHWversion;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox textBoxDeviceFWversion;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox textBoxCalReferencemVpp;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox textBoxCalReferenceFrequencyMHz;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox textBoxLinearityerrorCnt;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox textBoxLinearityerrorMax;
        private System.Windows.Forms.Button buttonSetOffsetLow;
        private System.Windows.Forms.Button buttonCalOffsetLow;
        private System.Windows.Forms.Button buttonSetOffsetHigh;
        private System.Windows.Forms.Button buttonCalOffsetHigh;
        private System.Windows.Forms.Button buttonSetGainLowCH1;
        private System.Windows.Forms.Button buttonCalGainLowCH1;
        private System.Windows.Forms.Button buttonSetGainLowCH2;
        private System.Windows.Forms.Button buttonCalGainLowCH2;
        private System.Windows.Forms.Button buttonSetGainHighCH1;
        private System.Windows.Forms.Button buttonCalGainHighCH1;
        private System.Windows.Forms.Button buttonSetGainHighCH2;
        private System.Windows.Forms.Button buttonCalGainHighCH2;
        private System.Windows.Forms.Button buttonSetHorScale;
        private System.Windows.Forms.Button buttonCalHorScale;
        private System.Windows.Forms.Button buttonSetTBLinearity;
        private System.Windows.Forms.Button buttonStartTBLinearity;
        private System.Windows.Forms.Button buttonReadAll;
        private System.Windows.Forms.Button buttonWriteAll;
    }
}
