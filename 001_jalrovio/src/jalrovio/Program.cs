/*
 * Starts the ladder editor by running FormLad on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace jalrovio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormLad());
        }
    }
}
