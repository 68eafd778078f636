namespace Watermark_Studio
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>The pictures to watermark are the command-line arguments.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Both calls must come before the first window exists; text rendering cannot be
            // changed afterwards.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
