/*
 * Runs one debug form until it closes.
 */
using System;
using System.Windows.Forms;

namespace RenbeliaDebugView
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Only args[0] reaches the form; extra arguments are ignored.
            Application.Run(args.Length > 0 ? new RenbeliaDebugForm(args[0]) : new RenbeliaDebugForm());
        }
    }
}
