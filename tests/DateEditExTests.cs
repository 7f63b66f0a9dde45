using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpressLib.Controls;
using Xunit;

namespace DevExpressLib.Tests
{
    public class DateEditExTests
    {
        private readonly DateEditEx dateEditEx = new DateEditEx();

        private DateEdit Editor => (DateEdit)dateEditEx.Controls[0];

        // Types into the inner editor as the keyboard does: Backspace over its text, the text, then Enter.
        private void Type(string text)
        {
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char c in new string('\b', Editor.Text.Length) + text + "\r")
            {
                onKeyPress.Invoke(Editor, new object[] { new KeyPressEventArgs(c) });
            }
        }

        [Fact]
        public void ValueSetsAndReadsTheDateAndMinValueEmptiesIt()
        {
            dateEditEx.Value = new DateTime(2026, 3, 4);
            Assert.Equal(new DateTime(2026, 3, 4), dateEditEx.DateTime);
            Assert.Equal(new DateTime(2026, 3, 4), Editor.EditValue);

            dateEditEx.DateTime = DateTime.MinValue;
            Assert.Null(Editor.EditValue);
            Assert.Equal("", Editor.Text);
            Assert.Equal(DateTime.MinValue, dateEditEx.Value);
        }

        [Fact]
        public void ShownTextAndTypedInputFollowCustomFormat()
        {
            dateEditEx.Value = new DateTime(2026, 3, 4);
            Assert.Equal("2026-03-04", Editor.Text);

            dateEditEx.CustomFormat = "dd/MM/yyyy";
            Assert.Equal("04/03/2026", Editor.Text);

            Type("05/01/2027");
            Assert.Equal(new DateTime(2027, 1, 5), dateEditEx.Value);

            // Text that does not parse with the format goes back to the last value.
            Type("2027-01-06");
            Assert.Equal(new DateTime(2027, 1, 5), dateEditEx.Value);
            Assert.Equal("05/01/2027", Editor.Text);
        }

        [Fact]
        public void TodayPutsTodayInAndClearEmptiesTheField()
        {
            Assert.False(Editor.Properties.Buttons[0].Visible);
            Assert.True(Editor.Properties.Buttons[1].Visible);
            dateEditEx.ShowCancelButton = true;
            dateEditEx.ShowTodayButton = false;
            Assert.True(Editor.Properties.Buttons[0].Visible);
            Assert.False(Editor.Properties.Buttons[1].Visible);

            Editor.PerformClick(Editor.Properties.Buttons[1]);
            Assert.Equal(DateTime.Today, dateEditEx.Value.Date);

            Editor.PerformClick(Editor.Properties.Buttons[0]);
            Assert.Null(Editor.EditValue);
        }

        [Fact]
        public void EditValueChangedRunsForCodeButtonAndTyping()
        {
            int changes = 0;
            object sender = null;
            dateEditEx.EditValueChanged += (s, e) => { changes++; sender = s; };

            dateEditEx.Value = new DateTime(2026, 3, 4);
            Editor.PerformClick(Editor.Properties.Buttons[1]);
            Type("2026-05-06");

            Assert.Equal(3, changes);
            Assert.Same(Editor, sender);
        }

        [Fact]
        public void AllowNullInputDecidesWhetherTheFieldMayBeLeftEmpty()
        {
            dateEditEx.Value = new DateTime(2026, 3, 4);
            dateEditEx.AllowNullInput = false;
            Type("");
            Assert.Equal(new DateTime(2026, 3, 4), dateEditEx.Value);

            dateEditEx.AllowNullInput = true;
            Assert.True(dateEditEx.AllowNullInput);
            Type("");
            Assert.Null(Editor.EditValue);
        }

        [Fact]
        public void FontGoesToTheEditorAndHeightFollowsIt()
        {
            int height = dateEditEx.Height;
            Assert.Equal(Editor.Height, height);

            dateEditEx.Font = new Font(FontFamily.GenericSansSerif, 20);
            Assert.Same(dateEditEx.Font, Editor.Font);
            Assert.True(dateEditEx.Height > height);
            Assert.Equal(Editor.Height, dateEditEx.Height);

            dateEditEx.Height = 200;
            Assert.Equal(Editor.Height, dateEditEx.Height);
        }
    }
}
