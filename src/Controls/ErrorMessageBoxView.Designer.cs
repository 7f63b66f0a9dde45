namespace DevExpressLib.Controls
{
    partial class ErrorMessageBoxView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textMessage = new System.Windows.Forms.TextBox();
            this.textStackTrace = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.textMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textMessage.Location = new System.Drawing.Point(12, 12);
            this.textMessage.Name = "textMessage";
            this.textMessage.ReadOnly = true;
            this.textMessage.Size = new System.Drawing.Size(460, 21);
            this.textMessage.TabIndex = 1;
            this.textStackTrace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textStackTrace.Location = new System.Drawing.Point(12, 42);
            this.textStackTrace.Multiline = true;
            this.textStackTrace.Name = "textStackTrace";
            this.textStackTrace.ReadOnly = true;
            this.textStackTrace.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textStackTrace.Size = new System.Drawing.Size(460, 200);
            this.textStackTrace.TabIndex = 2;
            this.textStackTrace.WordWrap = false;
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(397, 252);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(484, 287);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textStackTrace);
            this.Controls.Add(this.textMessage);
            this.Name = "ErrorMessageBoxView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textMessage;
        private System.Windows.Forms.TextBox textStackTrace;
        private System.Windows.Forms.Button buttonOk;
    }
}
