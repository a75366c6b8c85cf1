namespace CYSABEX
{
    partial class FormOptions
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
            this.radioButtonColorCH1 = new System.Windows.Forms.RadioButton();
            this.radioButtonColorCH2 = new System.Windows.Forms.RadioButton();
            this.radioButtonColorCursors = new System.Windows.Forms.RadioButton();
            this.radioButtonColorGrid = new System.Windows.Forms.RadioButton();
            this.buttonColor = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonColorCH1
            // 
            this.radioButtonColorCH1.AutoSize = true;
            this.radioButtonColorCH1.Checked = true;
            this.radioButtonColorCH1.Location = new System.Drawing.Point(12, 12);
            this.radioButtonColorCH1.Name = "radioButtonColorCH1";
            this.radioButtonColorCH1.TabIndex = 0;
            this.radioButtonColorCH1.TabStop = true;
            this.radioButtonColorCH1.Text = "CH1";
            this.radioButtonColorCH1.UseVisualStyleBackColor = true;
            // 
            // radioButtonColorCH2
            // 
            this.radioButtonColorCH2.AutoSize = true;
            this.radioButtonColorCH2.Location = new System.Drawing.Point(12, 37);
            this.radioButtonColorCH2.Name = "radioButtonColorCH2";
            this.radioButtonColorCH2.TabIndex = 1;
            this.radioButtonColorCH2.Text = "CH2";
            this.radioButtonColorCH2.UseVisualStyleBackColor = true;
            // 
            // radioButtonColorCursors
            // 
            this.radioButtonColorCursors.AutoSize = true;
            this.radioButtonColorCursors.Location = new System.Drawing.Point(12, 62);
            this.radioButtonColorCursors.Name = "radioButtonColorCursors";
            this.radioButtonColorCursors.TabIndex = 2;
            this.radioButtonColorCursors.Text = "Cursors";
            this.radioButtonColorCursors.UseVisualStyleBackColor = true;
            // 
            // radioButtonColorGrid
            // 
            this.radioButtonColorGrid.AutoSize = true;
            this.radioButtonColorGrid.Location = new System.Drawing.Point(12, 87);
            this.radioButtonColorGrid.Name = "radioButtonColorGrid";
            this.radioButtonColorGrid.TabIndex = 3;
            this.radioButtonColorGrid.Text = "Grid";
            this.radioButtonColorGrid.UseVisualStyleBackColor = true;
            // 
            // buttonColor
            // 
            this.buttonColor.BackColor = System.Drawing.Color.Yellow;
            this.buttonColor.Location = new System.Drawing.Point(120, 12);
            this.buttonColor.Name = "buttonColor";
            this.buttonColor.Size = new System.Drawing.Size(90, 25);
            this.buttonColor.TabIndex = 4;
            this.buttonColor.Text = "Color";
            this.buttonColor.UseVisualStyleBackColor = false;
            this.buttonColor.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(120, 84);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(90, 25);
            this.buttonApply.TabIndex = 5;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 122);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonColor);
            this.Controls.Add(this.radioButtonColorGrid);
            this.Controls.Add(this.radioButtonColorCursors);
            this.Controls.Add(this.radioButtonColorCH2);
            this.Controls.Add(this.radioButtonColorCH1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormOptions";
            this.Text = "Colors";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.RadioButton radioButtonColorCH1;
        public System.Windows.Forms.RadioButton radioButtonColorCH2;
        public System.Windows.Forms.RadioButton radioButtonColorCursors;
        public System.Windows.Forms.RadioButton radioButtonColorGrid;
        public System.Windows.Forms.Button buttonColor;
        private System.Windows.Forms.Button buttonApply;
    }
}
