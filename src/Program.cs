/*
 * Runs a message loop on a new Form1 until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ValviBex {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new Form1());
        }
    }
}
