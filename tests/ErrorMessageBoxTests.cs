/*
 * Opens ErrorMessageBox dialogs modally and closes them from a WinForms timer, because Show blocks
 * until the dialog ends. The tick runs inside the dialog's message loop, finds the open view by
 * name, records its title, message and stack trace joined by '|', then clicks its cancel button.
 * The recorded string is stored in the returned view's Tag so assertions run after Show returns.
 */
using System;
using System.Windows.Forms;
using DevExpressLib.Controls;
using Xunit;

namespace DevExpressLib.Tests
{
    public class ErrorMessageBoxTests
    {
        // Shows the dialog and, from a timer, reads the open view and presses Esc on it.
        private static ErrorMessageBoxView ShowAndClose(Action show)
        {
            ErrorMessageBoxView view = null;
            string seen = null;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Stopping first keeps the tick from firing again while the dialog closes.
                    timer.Stop();
                    view = Application.OpenForms["ErrorMessageBoxView"] as ErrorMessageBoxView;
                    seen = view.Text + "|" + view.Message + "|" + view.StackTrace;
                    view.CancelButton.PerformClick();
                };
                timer.Start();
                // Returns only after the tick has clicked the cancel button.
                show();
            }
            view.Tag = seen;
            return view;
        }

        [Fact]
        public void ShowsTitleMessageAndStackTraceThenDisposes()
        {
            ErrorMessageBoxView view = ShowAndClose(() => ErrorMessageBox.Show("Title", "Message", "at Stack"));
            Assert.Equal("Title|Message|at Stack", view.Tag);
            Assert.True(view.IsDisposed);

            Exception exception = null;
            try
            {
                throw new InvalidOperationException("Thrown");
            }
            catch (Exception ex)
            {
                exception = ex;
            }
            view = ShowAndClose(() => ErrorMessageBox.Show("Error", exception));
            // The throw and catch above filled StackTrace, so the view shows it unchanged.
            Assert.Equal("Error|Thrown|" + exception.StackTrace, view.Tag);

            view = ShowAndClose(() => ErrorMessageBox.Show("Error", new Exception("Never thrown")));
            // An exception that was never thrown has a null StackTrace, and concatenating null
            // adds nothing after the last '|'.
            Assert.Equal("Error|Never thrown|", view.Tag);
        }
    }
}
