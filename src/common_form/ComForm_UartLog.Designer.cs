namespace combo_at.common_form
{
    partial class ComForm_UartLog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.uc_UartLog1 = new combo_at.user_control.uc_UartLog();
            this.SuspendLayout();
            // 
            // uc_UartLog1
            // 
            this.uc_UartLog1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_UartLog1.Location = new System.Drawing.Point(0, 0);
            this.uc_UartLog1.Name = "uc_UartLog1";
            this.uc_UartLog1.Size = new System.Drawing.Size(637, 406);
            this.uc_UartLog1.TabIndex = 0;
            // 
            // ComForm_UartLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 406);
            this.Controls.Add(this.uc_UartLog1);
            this.Name = "ComForm_UartLog";
            this.Text = "串口日志";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComForm_UartLog_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private combo_at.user_control.uc_UartLog uc_UartLog1;
    }
}
