using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PictureFlip.Tests
{
    /// <summary>
    /// Runs Program.Main on a thread of its own, as the program starts, and acts on its form on that
    /// thread. A MessageBox that an action shows is closed and its text kept in Messages.
    /// </summary>
    sealed class RunningProgram : IDisposable
    {
        private readonly Thread thread;
        public readonly Form Form;
        public readonly List<string> Messages = new List<string>();

        public RunningProgram()
        {
            thread = new Thread(() => typeof(pictureflipForm).Assembly.EntryPoint.Invoke(null, null));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            while (Application.OpenForms.Count == 0)
            {
                if (thread.Join(100))
                {
                    throw new InvalidOperationException("Program.Main ended before its form opened.");
                }
            }
            Form = Application.OpenForms[0];
            WaitUntilActive();
            Settle();
        }

        /// <summary>
        /// The window manager activates the form when it opens and again when a MessageBox closes;
        /// until then Form.ActiveForm is null.
        /// </summary>
        private void WaitUntilActive()
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!Do(() => Form.ActiveForm == Form))
            {
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException("The form did not become active.");
                }
                Thread.Sleep(100);
            }
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public T Do<T>(Func<T> action)
        {
            IAsyncResult result = Form.BeginInvoke(action);
            DateTime deadline = DateTime.Now.AddSeconds(30);
            int messages = Messages.Count;
            while (!result.AsyncWaitHandle.WaitOne(100))
            {
                CloseMessageBox();
                if (DateTime.Now > deadline)
                {
                    throw new TimeoutException("The form did not answer.");
                }
            }
            if (Messages.Count > messages)
            {
                WaitUntilActive();
            }
            return (T)Form.EndInvoke(result);
        }

        public void Do(Action action)
        {
            Do<object>(() => { action(); return null; });
        }

        public void Click(string button)
        {
            Do(() => Get<Button>(button).PerformClick());
        }

        /// <summary>
        /// Lets the form handle what is pending, painting among it.
        /// </summary>
        public void Settle()
        {
            Thread.Sleep(300);
            Do(Application.DoEvents);
        }

        /// <summary>
        /// The colour shown on the screen at a point of a control.
        /// </summary>
        public Color PixelOf(string control, int x, int y)
        {
            return Do(() =>
            {
                using (var bitmap = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(Get<Control>(control).PointToScreen(new Point(x, y)), Point.Empty, bitmap.Size);
                    return bitmap.GetPixel(0, 0);
                }
            });
        }

        /// <summary>
        /// Under Mono a MessageBox is a form of its own, which keeps its text in msgbox_text.
        /// </summary>
        private void CloseMessageBox()
        {
            Form.BeginInvoke((Action)(() =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(box));
                        box.Close();
                        return;
                    }
                }
            })).AsyncWaitHandle.WaitOne(5000);
        }

        /// <summary>
        /// Disconnects and selects USB through the form, so the stand-in cameras are left as the
        /// next start finds them, and closes the form.
        /// </summary>
        public void Dispose()
        {
            Do(() =>
            {
                if (Get<Button>("ConnectBtn").Text == "&Disconnect")
                {
                    Get<Button>("ConnectBtn").PerformClick();
                }
                Get<RadioButton>("Usb2RB").Checked = true;
                Form.Close();
            });
            thread.Join(10000);
        }
    }
}
