/*
 * Gives the tests one long-lived STA thread with a WinForms message loop that form code runs on,
 * plus helpers to find controls and pump messages. Run posts a test body to that thread, waits up
 * to two minutes, rethrows any exception wrapped with a "UI: " prefix and returns the message-box
 * texts gathered meanwhile. The assembly attribute switches off parallel tests, which the shared
 * static message list depends on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Almanara.Tests
{
    // Runs a test body on an STA thread as the window would run, closing each message box it shows and keeping its text.
    public static class Ui
    {
        /// <summary>
        /// Walks up from the test assembly's folder until a directory containing "stubs" is found.
        /// Each step trims a trailing '/' first, so GetDirectoryName moves to the parent instead of
        /// only dropping the slash. With no such directory above, the walk ends in an exception at
        /// the root instead of returning.
        /// </summary>
        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                return dir;
            }
        }

        /// <summary>
        /// Setting.json and ZidHistory.json are resolved against the test assembly's own folder.
        /// </summary>
        public static string ProgramFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>
        /// Run swaps in a fresh list on each call, and the timer on the UI thread appends to
        /// whichever list the field refers to at that moment.
        /// </summary>
        private static List<string> _messages = new List<string>();
        /// <summary>
        /// Built on the first use of Value; the factory blocks until the new thread has made its
        /// control and started the timer, so callers never get a control without a window handle.
        /// </summary>
        private static readonly Lazy<Control> UiThread = new Lazy<Control>(() =>
        {
            // one UI thread for the whole run, as the program has
            Control invoker = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                invoker = new Control();
                // CreateControl makes the handle on this thread, which BeginInvoke needs in order
                // to send calls here.
                invoker.CreateControl();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Every 100 ms, open message boxes are found by their form type name, and each
                    // one's text is read from its private msgbox_text field by reflection; ToList
                    // copies the matches before Close changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        _messages.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
                        form.Close();
                    }
                };
                timer.Start();
                ready.Set();
                // Application.Run with no form keeps the loop running for the rest of the process;
                // because the thread is a background thread, the test run can still exit.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return invoker;
        });

        public static List<string> Run(Action body)
        {
            List<string> messages = new List<string>();
            _messages = messages;
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // BeginInvoke only queues the body, and this thread then blocks on done.
            UiThread.Value.BeginInvoke(new Action(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                done.Set();
            }));
            // If the body has not finished after 120 seconds the assertion fails, though the body
            // itself is left running.
            Assert.True(done.WaitOne(120000), "the window did not finish");
            if (failure != null)
            {
                throw new Exception("UI: " + failure.Message, failure);
            }
            return messages;
        }

        /// <summary>
        /// Searches all descendants by Name and expects exactly one match: Single throws when there
        /// are none or several, and the cast throws when the control has another type.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Depth-first search that returns the first Button whose Text matches exactly, or null
        /// when there is none.
        /// </summary>
        public static Button ButtonByText(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                Button found = control.Text == text && control is Button ? (Button)control : ButtonByText(control, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Processes pending messages in 20 ms steps until the condition holds or the time runs out
        /// (10 s by default). It returns in either case without saying which, so callers must check
        /// the condition themselves.
        /// </summary>
        public static void Pump(Func<bool> until, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static Color StatusColor(Control page)
        {
            // Reads the pixel at (1,1) of the status picture, which the tests compare with a solid
            // colour; the image must be a Bitmap.
            return ((Bitmap)Find<PictureBox>(page, "ServiceStatusImage").Image).GetPixel(1, 1);
        }
    }
}
