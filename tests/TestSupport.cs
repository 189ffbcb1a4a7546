using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Shared helpers: a temporary folder, and a timer that answers the next modal box or dialog.
    /// </summary>
    static class TestSupport
    {
        public static string NewFolder()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "evmefen-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            return sFolder;
        }

        /// <summary>
        /// Starts a UI timer that waits for an open form titled sTitle, hands it to onFound (which
        /// closes it) and stops. The timer ticks inside the modal loop of the box it answers.
        /// </summary>
        public static Timer AnswerForm(string sTitle, Action<Form> onFound)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == sTitle);
                if (form != null)
                {
                    timer.Stop();
                    onFound(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs the message loop until bDone holds or iSeconds have passed.</summary>
        public static bool PumpUntil(Func<bool> bDone, int iSeconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(iSeconds);
            while (!bDone() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return bDone();
        }

        /// <summary>Finds the control named sName on or below the parent.</summary>
        public static T Find<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true).First();
        }

        /// <summary>Raises the Click event of a control that has no PerformClick, such as a panel.</summary>
        public static void RaiseClick(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks the button named sButton on the form.</summary>
        public static void Click(Form form, string sButton)
        {
            ((Button)form.Controls.Find(sButton, true).First()).PerformClick();
        }
    }
}
