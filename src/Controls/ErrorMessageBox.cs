/*
 * Shows error details in a modal ErrorMessageBoxView, filling its title, message and stack trace
 * either from an exception or from plain strings.
 */
using System;
using System.Windows.Forms;

namespace DevExpressLib.Controls
{
    public class ErrorMessageBox
    {
        public static void Show(string title, Exception ex)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it after the dialog returns.
            using (ErrorMessageBoxView errorMessageBoxView = new ErrorMessageBoxView())
            {
                errorMessageBoxView.Text = title;
                errorMessageBoxView.Message = ex.Message;
                errorMessageBoxView.StackTrace = ex.StackTrace;
                errorMessageBoxView.ShowDialog();
            }
        }

        public static void Show(string title, string message, string stackTrace)
        {
            using (ErrorMessageBoxView errorMessageBoxView = new ErrorMessageBoxView())
            {
                errorMessageBoxView.Text = title;
                errorMessageBoxView.Message = message;
                errorMessageBoxView.StackTrace = stackTrace;
                errorMessageBoxView.ShowDialog();
            }
        }
    }
}
