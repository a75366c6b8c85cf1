using System;
using System.Linq;
using System.Windows.Forms;

namespace CYSABEX
{
    /// <summary>
    /// Edits the input delay lines and probe propagation delays of the open FormMain, in ps.
    /// </summary>
    public partial class FormProbes : Form
    {
        private FormMain formMain;

        public FormProbes()
        {
            InitializeComponent();
            formMain = Application.OpenForms.OfType<FormMain>().First();
            textBoxInputDelayCH1.Text = formMain.InputDelayLInepsCH1.ToString();
            textBoxInputDelayCH2.Text = formMain.InputDelayLInepsCH2.ToString();
            textBoxProbeDelayCH1.Text = formMain.ProbePropagationDelaypsCH1.ToString();
            textBoxProbeDelayCH2.Text = formMain.ProbePropagationDelaypsCH2.ToString();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            formMain.InputDelayLInepsCH1 = ParseDelay(textBoxInputDelayCH1.Text, formMain.InputDelayLInepsCH1);
            formMain.InputDelayLInepsCH2 = ParseDelay(textBoxInputDelayCH2.Text, formMain.InputDelayLInepsCH2);
            formMain.ProbePropagationDelaypsCH1 = ParseDelay(textBoxProbeDelayCH1.Text, formMain.ProbePropagationDelaypsCH1);
            formMain.ProbePropagationDelaypsCH2 = ParseDelay(textBoxProbeDelayCH2.Text, formMain.ProbePropagationDelaypsCH2);
            formMain.updateHorizontalPosition();
        }

        /// <summary>
        /// The value in the box, or the old one when the text is not a number that int can hold.
        /// </summary>
        private static int ParseDelay(string text, int value)
        {
            try
            {
                return Convert.ToInt32(double.Parse(text));
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return value;
            }
        }
    }
}
