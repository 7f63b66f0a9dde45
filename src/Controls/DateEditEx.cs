/*
 * Wraps a DevExpress DateEdit that fills this user control and exposes its date, display pattern
 * and extra buttons as plain properties. Every property and handler reads or writes the inner
 * editor, so the constructor runs InitializeComponent before any setter. A DateTime.MinValue
 * written to Value empties the editor, which is also how the Clear button works. The inner
 * editor's EditValueChanged is re-raised as this control's own event. Font, size and
 * button-visibility changes all end by copying the inner editor's height to the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpressLib.Controls
{
    [DefaultEvent("EditValueChanged")]
    public partial class DateEditEx : UserControl
    {
        /// <summary>
        /// The constructor applies this initial value to dateEdit1 through the CustomFormat setter.
        /// </summary>
        private string _customFormat = "yyyy-MM-dd";

        // 외부 EditValueChanged 이벤트
        public event EventHandler EditValueChanged;

        public DateEditEx()
        {
            InitializeComponent();
            // Hides button 0, the Clear glyph created in InitializeComponent, and the setter then
            // resyncs the control's height.
            this.ShowCancelButton = false;
            this.CustomFormat = _customFormat;
            SetFont();
            SetHeight();
        }

        #region 외부 노출 메서드 및 속성

        // CustomFormat 사용자 정의 형식 속성
        [DefaultValue("yyyy-MM-dd")]
        public string CustomFormat
        {
            get { return _customFormat; }
            set
            {
                // One pattern drives display, editing and the input mask, so with yyyy-MM-dd the
                // shown text, the edited text and the keystrokes the mask accepts all follow the
                // same four-two-two digit layout.
                _customFormat = value;
                dateEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                dateEdit1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                dateEdit1.Properties.DisplayFormat.FormatString = _customFormat;
                dateEdit1.Properties.EditFormat.FormatString = _customFormat;
                dateEdit1.Properties.MaskSettings.Set("mask", _customFormat);
            }
        }

        // Value 속성
        public DateTime Value
        {
            get { return dateEdit1.DateTime; }
            set
            {
                // DateTime.MinValue, which equals default(DateTime), stands for no date, so the
                // editor's EditValue becomes null rather than holding that date; the Clear button
                // relies on this.
                if (value == DateTime.MinValue)
                {
                    dateEdit1.EditValue = null;
                }
                else
                {
                    dateEdit1.DateTime = value;
                }
            }
        }

        // DateTime 속성
        public DateTime DateTime
        {
            // Alias of Value with the same empty-value rule.
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>
        /// AllowNullInput
        /// </summary>
        [DefaultValue(false)]
        public bool AllowNullInput
        {
            get
            {
                return dateEdit1.Properties.AllowNullInput == DevExpress.Utils.DefaultBoolean.True;
            }
            set
            {
                if (value)
                {
                    dateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    dateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                }
            }
        }

        /// <summary>
        /// ShowCancelButton
        /// </summary>
        [DefaultValue(false)]
        public bool ShowCancelButton
        {
            get
            {
                // Buttons[0] is the glyph button captioned Clear in InitializeComponent, so
                // reordering the designer's buttons would change what this property toggles.
                return dateEdit1.Properties.Buttons[0].Visible;
            }
            set
            {
                dateEdit1.Properties.Buttons[0].Visible = value;
                SetHeight();
            }
        }

        /// <summary>
        /// ShowTodayButton
        /// </summary>
        public bool ShowTodayButton
        {
            get
            {
                // Buttons[1] is the Today glyph button. Unlike ShowCancelButton, this property has
                // no DefaultValue attribute, and the constructor leaves the button as
                // InitializeComponent created it.
                return dateEdit1.Properties.Buttons[1].Visible;
            }
            set
            {
                dateEdit1.Properties.Buttons[1].Visible = value;
                SetHeight();
            }
        }
        #endregion

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SetFont();
            SetHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Setting Height to the value it already has raises no new SizeChanged, which ends the
            // resize-then-SetHeight cycle once both heights match.
            SetHeight();
        }


        private void SetFont() => dateEdit1.Font = this.Font;

        /// <summary>
        /// The control's height follows the inner docked editor, so it is re-applied after a resize,
        /// a font change or a change in button visibility.
        /// </summary>
        private void SetHeight() => this.Height = dateEdit1.Height;

        /// <summary>
        /// Subscribers receive the inner DateEdit as sender, not this control.
        /// </summary>
        private void dateEdit1_EditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);

        private void dateEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Buttons are told apart by the captions set in InitializeComponent; the drop-down
            // Combo button has no caption and matches neither case.
            switch (e.Button.Caption)
            {
                case "Today":
                    this.DateTime = DateTime.Now;
                    break;
                case "Clear":
                    // default(DateTime) is DateTime.MinValue, which the Value setter turns into an
                    // empty editor.
                    this.Value = default(DateTime);
                    break;
            }
        }
    }
}
