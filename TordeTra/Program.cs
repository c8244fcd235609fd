/*
 * Entry point: runs MainForm on a single-threaded apartment until it closes.
 */
using System;
using System.Windows.Forms;

namespace TordeTra
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
