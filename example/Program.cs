using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpressLib.Controls;
using DevExpressLib.RichEditControlL.Extensions;

namespace DevExpressLib.Example
{
    /// <summary>
    /// A host form: the three controls, a formatted word and the error dialog.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var form = new Form { Text = "DevExpressLib example", ClientSize = new Size(420, 220) };
            var dateEditEx = new DateEditEx { Location = new Point(10, 10), Width = 200, ShowCancelButton = true };
            dateEditEx.EditValueChanged += (s, e) => Console.WriteLine("DateEditEx: " + dateEditEx.Value.ToString("yyyy-MM-dd"));
            var dateEditSg = new DateEditSg { Location = new Point(220, 10), Width = 190 };
            var richEdit = new RichEditControl { Location = new Point(10, 50), Size = new Size(400, 120), Text = "Hello rich edit world" };
            richEdit.SetDefaultFont();
            richEdit.Document.Selection = richEdit.Document.CreateRange(6, 4);
            richEdit.SetSelectionFontWeight(true);
            richEdit.SetSelectionForeColor(Color.Red);
            richEdit.SetSelectionUnderline(UnderlineType.Single);
            richEdit.SetSelectionUnderlineColor(Color.Blue);
            SelectionProperties word = richEdit.GetSelectionProperties();
            Console.WriteLine($"rich: {word.FontName} {word.FontSize} bold={word.Bold} italic={word.Italic} " +
                $"underline={word.Underline} {word.UnderlineColor} fore={word.ForeColor} back={word.BackColor}");
            var button = new Button { Text = "Error", Location = new Point(10, 185) };
            button.Click += (s, e) =>
            {
                try
                {
                    throw new InvalidOperationException("Something went wrong");
                }
                catch (Exception ex)
                {
                    ErrorMessageBox.Show("Error", ex);
                }
            };
            form.Controls.AddRange(new Control[] { dateEditEx, dateEditSg, richEdit, button });
            Application.Run(form);
        }
    }
}
