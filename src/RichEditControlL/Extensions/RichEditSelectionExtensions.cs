using DevExpress.XtraRichEdit.Model;
using System;

namespace DevExpressLib.RichEditControlL.Extensions
{
    /// <summary>
    /// Each setter goes through SelectionChange, so every format change opens and closes its own
    /// update over the current selection.
    /// </summary>
    public static class RichEditSelectionExtensions
    {
        /// <summary>
        /// RichEditControl의 선택 영역의 서식 정보를 반환합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <returns>SelectionProperties 객체</returns>
        public static SelectionProperties GetSelectionProperties(this DevExpress.XtraRichEdit.RichEditControl richEdit)
        {
            var doc = richEdit.Document;
            var selection = doc.Selection;

            // BeginUpdateDocument and BeginUpdateCharacters must each be closed with their End
            // call on the same objects. Otherwise the selection stays in an update.
            var subDoc = selection.BeginUpdateDocument();
            var charProps = subDoc.BeginUpdateCharacters(selection);

            // These values are read from the whole selected range, so a range with mixed
            // formatting may not give one value per property.
            var properties = new SelectionProperties
            {
                FontName = charProps.FontName,
                FontSize = charProps.FontSize,
                Underline = charProps.Underline,
                UnderlineColor = charProps.UnderlineColor,
                Bold = charProps.Bold,
                Italic = charProps.Italic,
                ForeColor = charProps.ForeColor,
                BackColor = charProps.BackColor
            };

            // Close in reverse order: the characters first, then the sub-document.
            subDoc.EndUpdateCharacters(charProps);
            selection.EndUpdateDocument(subDoc);

            return properties;
        }
        /// <summary>
        /// RichEditControl의 기본 글꼴을 설정합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="fontFamily">글꼴 이름 (기본값: 굴림)</param>
        /// <param name="fontSize">글꼴 크기 (기본값: 10)</param>
        public static void SetDefaultFont(
            this DevExpress.XtraRichEdit.RichEditControl richEdit,
            string fontFamily = "굴림",
            float fontSize = 10)
        {
            // BeginUpdate/EndUpdate wrap all default changes so the control refreshes once, not
            // once per property.
            richEdit.BeginUpdate();
            richEdit.Document.DefaultCharacterProperties.FontName = fontFamily;
            richEdit.Document.DefaultCharacterProperties.FontSize = fontSize;
            // Korean goes into two of the three language slots of LangInfo and Arabic (Saudi
            // Arabia) into the remaining one.
            richEdit.Document.DefaultCharacterProperties.Language = new LangInfo(
                new System.Globalization.CultureInfo("ko-kr"),
                new System.Globalization.CultureInfo("ar-SA"),
                new System.Globalization.CultureInfo("ko-kr"));

            // The control's own text appearance gets the same family and size as the document
            // default.
            richEdit.Appearance.Text.Font = new System.Drawing.Font(fontFamily, fontSize);
            richEdit.EndUpdate();
        }
        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 글꼴 이름을 변경합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="fontFamily">변경할 글꼴 이름</param>
        public static void SetSelectionFontFamily(this DevExpress.XtraRichEdit.RichEditControl richEdit, string fontFamily)
        {
            SelectionChange(richEdit, ChangeType.FontName, fontFamily);
        }

        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 글꼴 크기를 변경합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="fontSize">변경할 글꼴 크기</param>
        public static void SetSelectionFontSize(this DevExpress.XtraRichEdit.RichEditControl richEdit, float fontSize)
        {
            SelectionChange(richEdit, ChangeType.FontSize, fontSize);
        }

        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 글꼴 굵기를 변경합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="bold">글꼴 굵기 여부</param>
        public static void SetSelectionFontWeight(this DevExpress.XtraRichEdit.RichEditControl richEdit, bool bold)
        {
            SelectionChange(richEdit, ChangeType.FontWeight, bold);
        }

        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 글꼴 기울임 여부를 변경합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="italic">글꼴 기울임 여부</param>
        public static void SetSelectionFontItalic(this DevExpress.XtraRichEdit.RichEditControl richEdit, bool italic)
        {
            SelectionChange(richEdit, ChangeType.Italic, italic);
        }


        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 글꼴 색상을 변경합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="color">변경할 글꼴 색상</param>
        public static void SetSelectionForeColor(this DevExpress.XtraRichEdit.RichEditControl richEdit, System.Drawing.Color color)
        {
            SelectionChange(richEdit, ChangeType.ForeColor, color);
        }

        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 배경 색상을 변경합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="color">변경할 배경 색상</param>
        public static void SetSelectionBackColor(this DevExpress.XtraRichEdit.RichEditControl richEdit, System.Drawing.Color color)
        {
            SelectionChange(richEdit, ChangeType.BackColor, color);
        }

        /// <summary>
        /// RichEditControl에서 선택된 텍스트에 밑줄 효과를 설정합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="underlineType">밑줄 타입</param>
        public static void SetSelectionUnderline(this DevExpress.XtraRichEdit.RichEditControl richEdit, DevExpress.XtraRichEdit.API.Native.UnderlineType underlineType)
        {
            SelectionChange(richEdit, ChangeType.Underline, underlineType);
        }

        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 밑줄 색상을 변경합니다.
        /// </summary>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="color">변경할 밑줄 색상</param>
        public static void SetSelectionUnderlineColor(this DevExpress.XtraRichEdit.RichEditControl richEdit, System.Drawing.Color color)
        {
            SelectionChange(richEdit, ChangeType.UnderlineColor, color);
        }


        /// <summary>
        /// RichEditControl에서 선택된 텍스트의 서식을 변경합니다.
        /// </summary>
        /// <typeparam name="PropertyType">속성 타입</typeparam>
        /// <param name="richEdit">RichEditControl 인스턴스</param>
        /// <param name="changeType">변경 유형 (폰트 이름, 폰트 크기, 색상 등)</param>
        /// <param name="value">변경할 속성 값</param>
        public static void SelectionChange<PropertyType>(DevExpress.XtraRichEdit.RichEditControl richEdit, ChangeType changeType, PropertyType value)
        {
            var doc = richEdit.Document;
            var selection = doc.Selection;

            // Same Begin/End pairing as in GetSelectionProperties. Every change runs inside one
            // character update over the selection.
            var subDoc = selection.BeginUpdateDocument();
            var charProps = subDoc.BeginUpdateCharacters(selection);

            // A value that fails to convert still closes both updates in finally.
            try
            {
                // 변경 유형에 따른 서식 업데이트
                switch (changeType)
                {
                    // A ChangeType not listed here changes nothing, but the update is still opened and
                    // closed.
                    case ChangeType.FontName:
                        // Convert.ChangeType returns a value unchanged when it already has the target
                        // type. Other types must implement IConvertible or it throws
                        // InvalidCastException. A null value becomes null for string and throws for
                        // float, bool and the enum.
                        charProps.FontName = (string)Convert.ChangeType(value, typeof(string));
                        break;

                    case ChangeType.FontSize:
                        // A string such as "12" is parsed with the current culture, so "12.5" and
                        // "12,5" depend on the machine settings.
                        charProps.FontSize = (float)Convert.ChangeType(value, typeof(float));
                        break;

                    case ChangeType.FontWeight:
                        charProps.Bold = (bool)Convert.ChangeType(value, typeof(bool));
                        break;

                    case ChangeType.ForeColor:
                        // Color does not implement IConvertible, so this only works when the value is
                        // already a Color. Any other type throws.
                        charProps.ForeColor = (System.Drawing.Color)Convert.ChangeType(value, typeof(System.Drawing.Color));
                        break;

                    case ChangeType.BackColor:
                        charProps.BackColor = (System.Drawing.Color)Convert.ChangeType(value, typeof(System.Drawing.Color));
                        break;

                    case ChangeType.Underline:
                        // Conversion to an enum type is not supported by Convert.ChangeType, so an int
                        // throws here. Only an UnderlineType value passes.
                        charProps.Underline = (DevExpress.XtraRichEdit.API.Native.UnderlineType)Convert.ChangeType(value, typeof(DevExpress.XtraRichEdit.API.Native.UnderlineType));
                        break;

                    case ChangeType.UnderlineColor:
                        charProps.UnderlineColor = (System.Drawing.Color)Convert.ChangeType(value, typeof(System.Drawing.Color));
                        break;

                    case ChangeType.Italic:
                        charProps.Italic = (bool)Convert.ChangeType(value, typeof(bool));
                        break;
                }
            }
            finally
            {
                // 서식 적용 완료
                subDoc.EndUpdateCharacters(charProps);
                selection.EndUpdateDocument(subDoc);
            }
        }

    }
}
