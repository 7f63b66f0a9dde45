using System.Windows.Forms;

namespace DevExpressLib.Controls
{
    /// <summary>
    /// ErrorMessageBox가 띄우는 오류 대화 상자: the title in Text, the message and the stack trace.
    /// </summary>
    public partial class ErrorMessageBoxView : Form
    {
        public ErrorMessageBoxView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 오류 메시지
        /// </summary>
        public string Message
        {
            get { return textMessage.Text; }
            set { textMessage.Text = value; }
        }

        /// <summary>
        /// 스택 추적 (null은 빈 칸)
        /// </summary>
        public string StackTrace
        {
            get { return textStackTrace.Text; }
            set { textStackTrace.Text = value ?? ""; }
        }
    }
}
