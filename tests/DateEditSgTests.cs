/*
 * Checks how a DateEditSg paints its top border: the NoTextBackground color while empty,
 * FocusBorderColor after Enter, the highlight again after Leave, and no highlight when IsStopKey
 * is set, the control is disabled or it holds a date. The control is rendered to a bitmap and one
 * border pixel is compared, while focus is driven through protected Control handlers.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpressLib.Controls;
using Xunit;

namespace DevExpressLib.Tests
{
    public class DateEditSgTests
    {
        private readonly DateEditSg dateEditSg = new DateEditSg { Width = 100 };

        // The pixel in the middle of the top border.
        private Color BorderPixel()
        {
            using (var bitmap = new Bitmap(dateEditSg.Width, dateEditSg.Height))
            {
                dateEditSg.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                // With Width 100 this samples x = 50 on row y = 1.
                return bitmap.GetPixel(dateEditSg.Width / 2, 1);
            }
        }

        private void Raise(string name)
        {
            // OnEnter and OnLeave are protected on Control, so they are reached by reflection; a
            // misspelled name makes GetMethod return null and Invoke fail.
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dateEditSg, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void EmptyFieldGetsTheHighlightUntilItHasText()
        {
            dateEditSg.NoTextBackground = Color.Red;
            dateEditSg.FocusBorderColor = Color.Lime;
            Assert.Equal(Color.Red.ToArgb(), BorderPixel().ToArgb());

            Raise("OnEnter");
            Assert.Equal(Color.Lime.ToArgb(), BorderPixel().ToArgb());
            Raise("OnLeave");
            Assert.Equal(Color.Red.ToArgb(), BorderPixel().ToArgb());

            dateEditSg.IsStopKey = true;
            Assert.NotEqual(Color.Red.ToArgb(), BorderPixel().ToArgb());
            // Each toggle is undone before the next check, so only one cause can clear the
            // highlight at a time.
            dateEditSg.IsStopKey = false;

            dateEditSg.Enabled = false;
            Assert.NotEqual(Color.Red.ToArgb(), BorderPixel().ToArgb());
            dateEditSg.Enabled = true;

            dateEditSg.DateTime = new DateTime(2026, 3, 4);
            Assert.NotEqual(Color.Red.ToArgb(), BorderPixel().ToArgb());
        }
    }
}
