namespace combo_at.child_form
{
    partial class ChildForm_Terminal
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
            this.uc_UartLog1.Size = new System.Drawing.Size(733, 583);
            this.uc_UartLog1.TabIndex = 0;
            // 
            // ChildForm_Terminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 583);
            this.Controls.Add(this.uc_UartLog1);
            this.Name = "ChildForm_Terminal";
            this.Text = "终端";
            this.Load += new System.EventHandler(this.ChildForm_Terminal_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private combo_at.user_control.uc_UartLog uc_UartLog1;
    }
}
