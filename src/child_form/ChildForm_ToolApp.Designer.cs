namespace combo_at.child_form
{
    partial class ChildForm_ToolApp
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
            this.groupBoxTools = new System.Windows.Forms.GroupBox();
            this.LayoutPanelTools = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxDownloadTools = new System.Windows.Forms.GroupBox();
            this.LayoutPanelDownloadTools = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxDebugTools = new System.Windows.Forms.GroupBox();
            this.LayoutPanelDebugTools = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxTools.SuspendLayout();
            this.groupBoxDownloadTools.SuspendLayout();
            this.groupBoxDebugTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTools
            // 
            this.groupBoxTools.Controls.Add(this.LayoutPanelTools);
            this.groupBoxTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxTools.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTools.Name = "groupBoxTools";
            this.groupBoxTools.Size = new System.Drawing.Size(733, 190);
            this.groupBoxTools.TabIndex = 0;
            this.groupBoxTools.TabStop = false;
            this.groupBoxTools.Text = "常用工具";
            // 
            // LayoutPanelTools
            // 
            this.LayoutPanelTools.AutoScroll = true;
            this.LayoutPanelTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutPanelTools.Location = new System.Drawing.Point(3, 17);
            this.LayoutPanelTools.Name = "LayoutPanelTools";
            this.LayoutPanelTools.Size = new System.Drawing.Size(727, 170);
            this.LayoutPanelTools.TabIndex = 0;
            // 
            // groupBoxDownloadTools
            // 
            this.groupBoxDownloadTools.Controls.Add(this.LayoutPanelDownloadTools);
            this.groupBoxDownloadTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxDownloadTools.Location = new System.Drawing.Point(0, 190);
            this.groupBoxDownloadTools.Name = "groupBoxDownloadTools";
            this.groupBoxDownloadTools.Size = new System.Drawing.Size(733, 190);
            this.groupBoxDownloadTools.TabIndex = 1;
            this.groupBoxDownloadTools.TabStop = false;
            this.groupBoxDownloadTools.Text = "下载工具";
            // 
            // LayoutPanelDownloadTools
            // 
            this.LayoutPanelDownloadTools.AutoScroll = true;
            this.LayoutPanelDownloadTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutPanelDownloadTools.Location = new System.Drawing.Point(3, 17);
            this.LayoutPanelDownloadTools.Name = "LayoutPanelDownloadTools";
            this.LayoutPanelDownloadTools.Size = new System.Drawing.Size(727, 170);
            this.LayoutPanelDownloadTools.TabIndex = 0;
            // 
            // groupBoxDebugTools
            // 
            this.groupBoxDebugTools.Controls.Add(this.LayoutPanelDebugTools);
            this.groupBoxDebugTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxDebugTools.Location = new System.Drawing.Point(0, 380);
            this.groupBoxDebugTools.Name = "groupBoxDebugTools";
            this.groupBoxDebugTools.Size = new System.Drawing.Size(733, 190);
            this.groupBoxDebugTools.TabIndex = 2;
            this.groupBoxDebugTools.TabStop = false;
            this.groupBoxDebugTools.Text = "调试工具";
            // 
            // LayoutPanelDebugTools
            // 
            this.LayoutPanelDebugTools.AutoScroll = true;
            this.LayoutPanelDebugTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutPanelDebugTools.Location = new System.Drawing.Point(3, 17);
            this.LayoutPanelDebugTools.Name = "LayoutPanelDebugTools";
            this.LayoutPanelDebugTools.Size = new System.Drawing.Size(727, 170);
            this.LayoutPanelDebugTools.TabIndex = 0;
            // 
            // ChildForm_ToolApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(733, 583);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Controls.Add(this.groupBoxDebugTools);
            this.Controls.Add(this.groupBoxDownloadTools);
            this.Controls.Add(this.groupBoxTools);
            this.Name = "ChildForm_ToolApp";
            this.Text = "开发工具";
            this.Load += new System.EventHandler(this.ChildForm_ToolApp_Load);
            this.groupBoxTools.ResumeLayout(false);
            this.groupBoxDownloadTools.ResumeLayout(false);
            this.groupBoxDebugTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxTools;
        private System.Windows.Forms.FlowLayoutPanel LayoutPanelTools;
        private System.Windows.Forms.GroupBox groupBoxDownloadTools;
        private System.Windows.Forms.FlowLayoutPanel LayoutPanelDownloadTools;
        private System.Windows.Forms.GroupBox groupBoxDebugTools;
        private System.Windows.Forms.FlowLayoutPanel LayoutPanelDebugTools;
    }
}
