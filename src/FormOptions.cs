/*
 * A small colour picker: the Color button opens a ColorDialog and keeps the choice as its own
 * BackColor, and Apply raises DataSubmitted with only a timestamp, so the target and colour stay
 * in the public radio buttons and buttonColor.
 */
using System;
using System.Windows.Forms;

namespace CYSABEX
{
    /// <summary>
    /// Picks a colour for the checked target; Apply hands it to FormMain through DataSubmitted.
    /// </summary>
    public partial class FormOptions : Form
    {
        public event EventHandler<FormCalibration.DataEventArgs> DataSubmitted;

        public FormOptions()
        {
            InitializeComponent();
        }

        private void buttonColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorDialog = new ColorDialog())
            {
                // Seeds the dialog with the current choice, yellow at first as the designer sets
                // it.
                colorDialog.Color = buttonColor.BackColor;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    buttonColor.BackColor = colorDialog.Color;
                }
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            DataSubmitted?.Invoke(this, new FormCalibration.DataEventArgs { Timestamp = DateTime.Now });
        }
    }
}
