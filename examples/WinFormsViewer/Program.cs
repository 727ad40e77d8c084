using System;
using System.Windows.Forms;
using AlraLios.Windows.Forms;

namespace WinFormsViewer
{
    /// <summary>
    /// A window holding the report viewer, showing the report file named on the command line.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: WinFormsViewer.exe <report file>");
                // Exit code 2 means a usage error; no window is opened.
                return 2;
            }
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = args[0];
            form.Size = new System.Drawing.Size(1024, 768);
            RaltaNixViewer viewer = new RaltaNixViewer();
            viewer.Dock = DockStyle.Fill;
            form.Controls.Add(viewer);
            // The path is resolved against the current directory when the form loads, so the
            // viewer opens the report once the window exists.
            form.Load += delegate { viewer.ReportSource = System.IO.Path.GetFullPath(args[0]); };
            Application.Run(form);
            return 0;
        }
    }
}
