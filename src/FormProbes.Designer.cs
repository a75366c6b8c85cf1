namespace CYSABEX
{
    partial class FormProbes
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxInputDelayCH1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxInputDelayCH2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxProbeDelayCH1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxProbeDelayCH2 = new System.Windows.Forms.TextBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Input delay line CH1 (ps)";
            // 
            // textBoxInputDelayCH1
            // 
            this.textBoxInputDelayCH1.Location = new System.Drawing.Point(240, 12);
            this.textBoxInputDelayCH1.Name = "textBoxInputDelayCH1";
            this.textBoxInputDelayCH1.Size = new System.Drawing.Size(80, 23);
            this.textBoxInputDelayCH1.TabIndex = 1;
            this.textBoxInputDelayCH1.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Input delay line CH2 (ps)";
            // 
            // textBoxInputDelayCH2
            // 
            this.textBoxInputDelayCH2.Location = new System.Drawing.Point(240, 41);
            this.textBoxInputDelayCH2.Name = "textBoxInputDelayCH2";
            this.textBoxInputDelayCH2.Size = new System.Drawing.Size(80, 23);
            this.textBoxInputDelayCH2.TabIndex = 3;
            this.textBoxInputDelayCH2.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 73);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Probe propagation delay CH1 (ps)";
            // 
            // textBoxProbeDelayCH1
            // 
            this.textBoxProbeDelayCH1.Location = new System.Drawing.Point(240, 70);
            this.textBoxProbeDelayCH1.Name = "textBoxProbeDelayCH1";
            this.textBoxProbeDelayCH1.Size = new System.Drawing.Size(80, 23);
            this.textBoxProbeDelayCH1.TabIndex = 5;
            this.textBoxProbeDelayCH1.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Probe propagation delay CH2 (ps)";
            // 
            // textBoxProbeDelayCH2
            // 
            this.textBoxProbeDelayCH2.Location = new System.Drawing.Point(240, 99);
            this.textBoxProbeDelayCH2.Name = "textBoxProbeDelayCH2";
            this.textBoxProbeDelayCH2.Size = new System.Drawing.Size(80, 23);
            this.textBoxProbeDelayCH2.TabIndex = 7;
            this.textBoxProbeDelayCH2.Text = "0";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(240, 128);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(80, 25);
            this.buttonApply.TabIndex = 8;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // FormProbes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 165);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.textBoxProbeDelayCH2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxProbeDelayCH1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxInputDelayCH2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxInputDelayCH1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormProbes";
            this.Text = "Probe and Input Delays";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxInputDelayCH1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxInputDelayCH2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxProbeDelayCH1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxProbeDelayCH2;
        private System.Windows.Forms.Button buttonApply;
    }
}
