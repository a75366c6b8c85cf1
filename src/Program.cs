/*
 * Entry point: runs FormMain on an STA thread and, at exit, closes the USB handle the form left
 * open.
 */
using System;
using System.Windows.Forms;

namespace CYSABEX
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ApplicationExit += OnApplicationExit;
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Closes the device handle that FormMain opened, if any.
        /// </summary>
        public static void OnApplicationExit(object sender, EventArgs e)
        {
            // Zero marks no open handle; resetting it makes a second call do nothing.
            if (FormMain.DS800_usbhandle != 0)
            {
                USBXpress.SI_Close(FormMain.DS800_usbhandle);
                FormMain.DS800_usbhandle = 0;
            }
        }
    }
}
