using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorveRen;

namespace Tests
{
    /// <summary>
    /// Runs the device tool's forms on a UI thread of their own, with its message loop, and lets a
    /// test act on them there.
    /// </summary>
    static class Ui
    {
        private static Control marshal;

        private static Control Marshal
        {
            get
            {
                if (marshal == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        marshal = new Control();
                        IntPtr handle = marshal.Handle;
                        ready.Set();
                        Application.Run();
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    ready.WaitOne();
                }
                return marshal;
            }
        }

        public static T Do<T>(Func<T> action)
        {
            return (T)Marshal.Invoke(action);
        }

        public static void Do(Action action)
        {
            Marshal.Invoke(action);
        }

        /// <summary>
        /// Waits, off the UI thread, until the condition holds on it.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            return Sim.WaitFor(() => Do(condition), milliseconds);
        }

        public static MainWindow Start()
        {
            return Do(() =>
            {
                MainWindow window = new MainWindow();
                window.Show();
                return window;
            });
        }

        /// <summary>
        /// A click of the switch, as the mouse gives it.
        /// </summary>
        public static void Click(OnOffButton button)
        {
            Do(() => typeof(OnOffButton).GetMethod("bt_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { button, EventArgs.Empty }));
        }

        /// <summary>
        /// A press of the left mouse button at the point, as the mouse gives it.
        /// </summary>
        public static void MouseDown(Control control, System.Drawing.Point at)
        {
            Do(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) }));
        }

        public static void Click(Control control)
        {
            Do(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty }));
        }
    }
}
