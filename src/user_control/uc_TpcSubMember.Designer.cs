namespace combo_at.user_control
{
    partial class uc_TpcSubMember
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_TpcSubMember));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.取消订阅ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uc_panel1 = new uc_panel();
            this.labelQos = new System.Windows.Forms.Label();
            this.labelTpc = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.uc_panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.取消订阅ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // 取消订阅ToolStripMenuItem
            // 
            this.取消订阅ToolStripMenuItem.Name = "取消订阅ToolStripMenuItem";
            this.取消订阅ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.取消订阅ToolStripMenuItem.Text = "取消订阅";
            this.取消订阅ToolStripMenuItem.Click += new System.EventHandler(this.取消订阅ToolStripMenuItem_Click);
            // 
            // uc_panel1
            // 
            this.uc_panel1.Arc_radius = 20;
            this.uc_panel1.BackColor = System.Drawing.Color.White;
            this.uc_panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uc_panel1.BackgroundImage")));
            this.uc_panel1.Color_begin = System.Drawing.Color.FromArgb(87, 99, 120);
            this.uc_panel1.Color_end = System.Drawing.Color.FromArgb(87, 99, 120);
            this.uc_panel1.Controls.Add(this.labelQos);
            this.uc_panel1.Controls.Add(this.labelTpc);
            this.uc_panel1.Cups = true;
            this.uc_panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_panel1.Location = new System.Drawing.Point(0, 0);
            this.uc_panel1.Name = "uc_panel1";
            this.uc_panel1.Orientation = 2;
            this.uc_panel1.Padding = new System.Windows.Forms.Padding(7);
            this.uc_panel1.Size = new System.Drawing.Size(150, 33);
            this.uc_panel1.TabIndex = 4;
            this.uc_panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uc_panel1_MouseDown);
            // 
            // labelQos
            // 
            this.labelQos.AutoEllipsis = true;
            this.labelQos.BackColor = System.Drawing.Color.FromArgb(87, 99, 120);
            this.labelQos.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelQos.Font = new System.Drawing.Font("宋体", 9F);
            this.labelQos.ForeColor = System.Drawing.Color.White;
            this.labelQos.Location = new System.Drawing.Point(107, 7);
            this.labelQos.Name = "labelQos";
            this.labelQos.Size = new System.Drawing.Size(36, 19);
            this.labelQos.TabIndex = 1;
            this.labelQos.Text = "Qos:0";
            this.labelQos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelQos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uc_panel1_MouseDown);
            // 
            // labelTpc
            // 
            this.labelTpc.AutoEllipsis = true;
            this.labelTpc.BackColor = System.Drawing.Color.FromArgb(87, 99, 120);
            this.labelTpc.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTpc.Font = new System.Drawing.Font("宋体", 9F);
            this.labelTpc.ForeColor = System.Drawing.Color.White;
            this.labelTpc.Location = new System.Drawing.Point(7, 7);
            this.labelTpc.Name = "labelTpc";
            this.labelTpc.Size = new System.Drawing.Size(94, 19);
            this.labelTpc.TabIndex = 0;
            this.labelTpc.Text = "label1";
            this.labelTpc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTpc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uc_panel1_MouseDown);
            // 
            // uc_TpcSubMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uc_panel1);
            this.Name = "uc_TpcSubMember";
            this.Size = new System.Drawing.Size(150, 33);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uc_panel1_MouseDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.uc_panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private uc_panel uc_panel1;
        private System.Windows.Forms.Label labelTpc;
        private System.Windows.Forms.Label labelQos;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 取消订阅ToolStripMenuItem;
    }
}
