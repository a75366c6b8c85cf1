using System;
using System.Windows.Forms;

namespace CYSABEX
{
    /// <summary>
    /// Shows the device's calibration words; each button hands its command (the button's Tag) to
    /// FormMain through DataSubmitted.
    /// </summary>
    public partial class FormCalibration : Form
    {
        public bool CalDataReadDone;

        private int clickCount;

        public event EventHandler<DataEventArgs> DataSubmitted;

        public class DataEventArgs : EventArgs
        {
            public int ClickCount { get; set; }

            public DateTime Timestamp { get; set; }

            public string CalCMD { get; set; }
        }

        public FormCalibration()
        {
            InitializeComponent();
        }

        private void buttonCalCommand_Click(object sender, EventArgs e)
        {
            clickCount++;
            DataSubmitted?.Invoke(this, new DataEventArgs { ClickCount = clickCount, Timestamp = DateTime.Now, CalCMD = (string)((Button)sender).Tag });
        }
    }
}
