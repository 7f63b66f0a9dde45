/*
 * Extends the DevExpress DateEdit with a highlight painted over the normal rendering while the
 * editor is enabled and its text is empty or whitespace. The highlight is a rounded rectangle
 * filled with a faint tint of NoTextBackground. It is outlined in FocusBorderColor while focused
 * and in NoTextBackground otherwise. OnEnter and OnLeave keep the hasFocus flag current and force
 * a repaint, so the outline color follows focus. Setting IsStopKey to true skips the highlight
 * entirely.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpressLib.Controls
{
    public class DateEditSg : DateEdit
    {
        /// <summary>
        /// 배경색
        /// </summary>
        public Color NoTextBackground { get; set; } = Color.FromArgb(255, 192, 203);

        /// <summary>
        /// 테두리 두께
        /// </summary>
        public int NoTextBorderWidth { get; set; } = 3;

        /// <summary>
        /// 포커스 테두리색
        /// </summary>
        public Color FocusBorderColor { get; set; } = Color.Blue;

        /// <summary>
        /// Set only by OnEnter and OnLeave, and read during painting to choose the border color.
        /// </summary>
        private bool hasFocus = false;

        public DateEditSg() : base() { }

        public bool IsStopKey { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Base painting has already run, so returning here leaves the stock editor look.
            if (IsStopKey)
            { 
                return;
            }

            var isEmpty = string.IsNullOrWhiteSpace(this.Text);

            if (this.Enabled && isEmpty)
            {
                // An alpha of 50 out of 255 keeps the underlying editor visible through the fill.
                Color backColorWithOpacity = Color.FromArgb(50, NoTextBackground);

                // 패스을 사용하여 모서리를 둥글게 그리기
                Rectangle rectangle = new Rectangle(NoTextBorderWidth / 2,
                                                    NoTextBorderWidth / 2,
                                                    Width - NoTextBorderWidth,
                                                    Height - NoTextBorderWidth);
                // The rectangle is inset by half the border width so the centered pen stays inside
                // the control. With width 3 the offset is 1 by integer division, and a 100 by 22
                // control gets the rectangle 1,1,97,19.
                int roundRadius = 4;
                using (GraphicsPath path = GetRoundedRectanglePath(rectangle, roundRadius))
                // 배경색을 투명도 50%로 채우기
                using (SolidBrush brush = new SolidBrush(backColorWithOpacity))
                {
                    // The fill comes before the border so the outline is drawn on top of the tint.
                    e.Graphics.FillPath(brush, path);

                    // 테두리 그리기
                    using (Pen borderPen = new Pen(hasFocus ? FocusBorderColor : NoTextBackground, NoTextBorderWidth))
                    {
                        e.Graphics.DrawPath(borderPen, path);
                    }
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            hasFocus = true;
            Invalidate(); // 컨트롤을 다시 그려서 포커스 상태를 반영
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            hasFocus = false;
            Invalidate(); // 컨트롤을 다시 그려서 포커스 상태를 제거
        }

        // 둥근 사각형 경로 생성 메서드
        private GraphicsPath GetRoundedRectanglePath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // Each corner arc lies in a square whose side is twice the radius. With radius 4 and
            // rectangle 1,1,97,19, Right is 98 and Bottom is 20, so those squares sit at x 1 or 90
            // and y 1 or 12.
            int diameter = radius * 2;

            // 모서리 좌표 설정
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));

            // 왼쪽 상단 모서리
            path.AddArc(arcRect, 180, 90);

            // 오른쪽 상단 모서리
            arcRect.X = rect.Right - diameter;
            // AddArc joins each new arc to the previous arc's end with a straight line, which
            // draws the top edge; the same happens for the right and bottom edges below.
            path.AddArc(arcRect, 270, 90);

            // 오른쪽 하단 모서리
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 왼쪽 하단 모서리
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // 경로 닫기
            path.CloseFigure();
            // CloseFigure has added the left edge back to the first arc. Callers own the returned
            // path and must dispose it, as OnPaint does with using.
            return path;
        }
    }

}
