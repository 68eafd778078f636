using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one settings file, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Watermark_Studio.Tests
{
    /// <summary>
    /// Runs a test on a UI thread of its own, with the settings file in a new temporary folder,
    /// and drives the panels as the main window hosts them.
    /// </summary>
    internal static class Ui
    {
        // test.runsettings points XDG_CONFIG_HOME, where Mono keeps the settings file, into this
        // folder before the test host starts.
        public static readonly string Folder = Path.GetDirectoryName(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"));

        // Mono's WindowsFormsSynchronizationContext posts through a control of the first thread
        // that uses it, so every test runs on this one UI thread, started by the first test.
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Thread thread;

        public static void Run(Action test)
        {
            // Each test starts with no settings file and no output.
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            if (thread == null)
            {
                KeepDisplayOpen();
                thread = new Thread(() =>
                {
                    foreach (Action next in work.GetConsumingEnumerable()) next();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                        {
                            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        }
                        try { test(); }
                        finally { foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close(); }
                    }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        /// <summary>
        /// Opens a connection to the display that stays open while the tests run. An X server
        /// resets when its last client leaves and then refuses connections for a moment, and
        /// Windows Forms under Mono tries to connect only once.
        /// </summary>
        private static void KeepDisplayOpen()
        {
            for (int i = 0; i < 100 && XOpenDisplay(IntPtr.Zero) == IntPtr.Zero; i++)
            {
                Thread.Sleep(100);
            }
        }

        public static T Show<T>(T panel) where T : Control
        {
            Form form = new Form { ClientSize = new Size(720, 540) };
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return panel;
        }

        public static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        /// <summary>Presses Start and returns the text of the message box that answers.</summary>
        public static string PressStart(OutputControl panel)
        {
            string message = null;
            FieldInfo text = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == text.DeclaringType).ToList())
                {
                    message = (string)text.GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            Find<Button>(panel, "StartButton").PerformClick();
            Stopwatch watch = Stopwatch.StartNew();
            while (message == null && watch.Elapsed < TimeSpan.FromSeconds(60))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            timer.Stop();
            return message;
        }

        /// <summary>A plain picture of one colour, made in the test folder.</summary>
        public static string Picture(string name, int width, int height, Color color)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            using (Bitmap bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
                bitmap.Save(path, name.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Counts the pixels in the area that lie within 60 of the colour on each channel.</summary>
        public static int Count(Bitmap bitmap, Rectangle area, Color color)
        {
            int count = 0;
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (Math.Abs(c.R - color.R) < 60 && Math.Abs(c.G - color.G) < 60 && Math.Abs(c.B - color.B) < 60) count++;
                }
            }
            return count;
        }
    }
}
