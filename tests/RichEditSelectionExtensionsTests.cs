/*
 * Exercises RichEditControl extension methods that set the document's default font and format the
 * current selection, reading results back through GetSelectionProperties. Each test selects part
 * of the fixed text "Hello rich world" and then applies or reads formatting. SelectionProperties
 * gives null for a property that differs inside the selection. SelectionChange takes a loosely
 * typed value per ChangeType, accepting the string "12" for FontSize but throwing
 * InvalidCastException for an int underline or a color name.
 */
using System;
using System.Drawing;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpressLib.RichEditControlL.Extensions;
using Xunit;

namespace DevExpressLib.Tests
{
    public class RichEditSelectionExtensionsTests
    {
        private readonly RichEditControl richEdit = new RichEditControl { Text = "Hello rich world" };

        private void Select(int start, int length) => richEdit.Document.Selection = richEdit.Document.CreateRange(start, length);

        [Fact]
        public void SetDefaultFontSetsFamilySizeLanguagesAndTextFont()
        {
            richEdit.SetDefaultFont();
            DefaultCharacterProperties defaults = richEdit.Document.DefaultCharacterProperties;
            // Without arguments SetDefaultFont uses this font at 10 points, ko-KR for Latin and
            // East Asian text and ar-SA for Bidi, and also sets the control's text appearance
            // size.
            Assert.Equal("굴림", defaults.FontName);
            Assert.Equal(10f, defaults.FontSize);
            Assert.Equal(new[] { "ko-KR", "ar-SA", "ko-KR" }, new[] { defaults.Language.Latin.Name, defaults.Language.Bidi.Name, defaults.Language.EastAsia.Name });
            Assert.Equal(10f, richEdit.Appearance.Text.Font.Size);

            richEdit.SetDefaultFont("Arial", 12);
            // "Hello" has no direct formatting, so it shows the new default font.
            Select(0, 5);
            SelectionProperties properties = richEdit.GetSelectionProperties();
            Assert.Equal("Arial", properties.FontName);
            Assert.Equal(12f, properties.FontSize);
        }

        [Fact]
        public void SettersFormatTheSelectionAndGetSelectionPropertiesReadsIt()
        {
            // Start 6, length 4 selects "rich".
            Select(6, 4);
            richEdit.SetSelectionFontFamily("Courier New");
            richEdit.SetSelectionFontSize(14);
            richEdit.SetSelectionFontWeight(true);
            richEdit.SetSelectionFontItalic(true);
            richEdit.SetSelectionForeColor(Color.Red);
            richEdit.SetSelectionBackColor(Color.Yellow);
            richEdit.SetSelectionUnderline(UnderlineType.Double);
            richEdit.SetSelectionUnderlineColor(Color.Blue);

            SelectionProperties word = richEdit.GetSelectionProperties();
            Assert.Equal("Courier New", word.FontName);
            Assert.Equal(14f, word.FontSize);
            Assert.True(word.Bold);
            Assert.True(word.Italic);
            Assert.Equal(Color.Red, word.ForeColor);
            Assert.Equal(Color.Yellow, word.BackColor);
            Assert.Equal(UnderlineType.Double, word.Underline);
            Assert.Equal(Color.Blue, word.UnderlineColor);

            Select(0, 5);
            // "Hello" was never formatted, so Bold reads false rather than null.
            Assert.False(richEdit.GetSelectionProperties().Bold);
        }

        [Fact]
        public void MixedSelectionReadsNull()
        {
            Select(6, 4);
            richEdit.SetSelectionFontWeight(true);
            richEdit.SetSelectionFontSize(20);
            // Start 4, length 4 covers "o ri", mixing plain text with the bold 20-point "ri", so
            // Bold and FontSize read null while the uniform font name still reads.
            Select(4, 4);
            SelectionProperties mixed = richEdit.GetSelectionProperties();
            Assert.Null(mixed.Bold);
            Assert.Null(mixed.FontSize);
            Assert.Equal(richEdit.Font.Name, mixed.FontName);
        }

        [Fact]
        public void SelectionChangeTakesOnlyConvertibleValues()
        {
            Select(0, 5);
            RichEditSelectionExtensions.SelectionChange(richEdit, ChangeType.FontSize, "12");
            Assert.Equal(12f, richEdit.GetSelectionProperties().FontSize);
            // An int is not taken as an underline type.
            Assert.Throws<InvalidCastException>(() => RichEditSelectionExtensions.SelectionChange(richEdit, ChangeType.Underline, 1));
            Assert.Throws<InvalidCastException>(() => RichEditSelectionExtensions.SelectionChange(richEdit, ChangeType.ForeColor, "Red"));
        }
    }
}
