/*
 * Provides a fixed-size dialog frame, centred on its parent, in which Enter presses OK and Escape
 * presses Cancel.
 */
using System.Windows.Forms;

namespace wwdialog
{
    /// <summary>
    /// Base of the dialogs: OK and Cancel in a strip docked at the bottom, so a derived form's
    /// content fills or sits above it. Both buttons close the dialog with their result.
    /// </summary>
    public class BaseForm : Form
    {
        private System.Windows.Forms.Panel pnl_buttons;
        public System.Windows.Forms.Button btn_ok;
        public System.Windows.Forms.Button btn_cancel;

        public BaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because the buttons are anchored right, they stay at the strip's right edge when a
        /// derived form is wider.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_buttons = new System.Windows.Forms.Panel();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.pnl_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_buttons
            // 
            this.pnl_buttons.BackColor = System.Drawing.Color.Transparent;
            this.pnl_buttons.Controls.Add(this.btn_ok);
            this.pnl_buttons.Controls.Add(this.btn_cancel);
            this.pnl_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_buttons.Name = "pnl_buttons";
            this.pnl_buttons.Size = new System.Drawing.Size(320, 36);
            this.pnl_buttons.TabIndex = 100;
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(152, 7);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 101;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(236, 7);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 102;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // BaseForm
            // 
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(320, 81);
            this.Controls.Add(this.pnl_buttons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnl_buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
