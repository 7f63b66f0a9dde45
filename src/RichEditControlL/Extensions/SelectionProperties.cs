using System.Drawing;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpressLib.RichEditControlL.Extensions
{
    /// <summary>
    /// 선택 영역의 서식 정보. A property is null where the selection mixes values.
    /// </summary>
    public class SelectionProperties
    {
        /// <summary>글꼴 이름</summary>
        public string FontName { get; set; }

        /// <summary>글꼴 크기</summary>
        public float? FontSize { get; set; }

        /// <summary>밑줄 타입</summary>
        public UnderlineType? Underline { get; set; }

        /// <summary>밑줄 색상</summary>
        public Color? UnderlineColor { get; set; }

        /// <summary>굵게</summary>
        public bool? Bold { get; set; }

        /// <summary>기울임</summary>
        public bool? Italic { get; set; }

        /// <summary>글꼴 색상</summary>
        public Color? ForeColor { get; set; }

        /// <summary>배경 색상</summary>
        public Color? BackColor { get; set; }
    }
}
