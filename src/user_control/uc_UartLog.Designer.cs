namespace combo_at.user_control
{
    partial class uc_UartLog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uc_UartLog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.TxtSend = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnSend = new System.Windows.Forms.Button();
            this.Menu = new System.Windows.Forms.MenuStrip();
            this.TspClr = new System.Windows.Forms.ToolStripMenuItem();
            this.TspSave = new System.Windows.Forms.ToolStripMenuItem();
            this.定时发送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.Ms_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TspAddEnter = new System.Windows.Forms.ToolStripMenuItem();
            this.TspShowTime = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Menu.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TxtSend);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.Menu);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 254);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(637, 152);
            this.panel1.TabIndex = 0;
            // 
            // TxtSend
            // 
            this.TxtSend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtSend.Location = new System.Drawing.Point(0, 24);
            this.TxtSend.Multiline = true;
            this.TxtSend.Name = "TxtSend";
            this.TxtSend.Size = new System.Drawing.Size(637, 78);
            this.TxtSend.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.BtnSend);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 102);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(637, 50);
            this.panel2.TabIndex = 2;
            // 
            // BtnSend
            // 
            this.BtnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSend.Location = new System.Drawing.Point(548, 8);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(75, 39);
            this.BtnSend.TabIndex = 0;
            this.BtnSend.Text = "发送";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // Menu
            // 
            this.Menu.BackColor = System.Drawing.Color.White;
            this.Menu.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TspClr,
            this.TspSave,
            this.定时发送ToolStripMenuItem,
            this.moreToolStripMenuItem});
            this.Menu.Location = new System.Drawing.Point(0, 0);
            this.Menu.Name = "Menu";
            this.Menu.Size = new System.Drawing.Size(637, 24);
            this.Menu.TabIndex = 0;
            this.Menu.Text = "menuStrip1";
            this.Menu.MouseEnter += new System.EventHandler(this.Menu_MouseEnter);
            // 
            // TspClr
            // 
            this.TspClr.AutoToolTip = true;
            this.TspClr.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.TspClr.Image = ((System.Drawing.Image)(resources.GetObject("TspClr.Image")));
            this.TspClr.Name = "TspClr";
            this.TspClr.Size = new System.Drawing.Size(28, 20);
            this.TspClr.ToolTipText = "清除日志";
            this.TspClr.Click += new System.EventHandler(this.TspClr_Click);
            this.TspClr.MouseEnter += new System.EventHandler(this.TspClr_MouseEnter);
            // 
            // TspSave
            // 
            this.TspSave.AutoToolTip = true;
            this.TspSave.Image = ((System.Drawing.Image)(resources.GetObject("TspSave.Image")));
            this.TspSave.Name = "TspSave";
            this.TspSave.Size = new System.Drawing.Size(28, 20);
            this.TspSave.ToolTipText = "保存日志";
            this.TspSave.Click += new System.EventHandler(this.TspSave_Click);
            this.TspSave.MouseEnter += new System.EventHandler(this.TspSave_MouseEnter);
            // 
            // 定时发送ToolStripMenuItem
            // 
            this.定时发送ToolStripMenuItem.AutoToolTip = true;
            this.定时发送ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox1,
            this.Ms_ToolStripMenuItem});
            this.定时发送ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("定时发送ToolStripMenuItem.Image")));
            this.定时发送ToolStripMenuItem.Name = "定时发送ToolStripMenuItem";
            this.定时发送ToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.定时发送ToolStripMenuItem.ToolTipText = "定时发送";
            this.定时发送ToolStripMenuItem.MouseEnter += new System.EventHandler(this.定时发送ToolStripMenuItem_MouseEnter);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 23);
            // 
            // Ms_ToolStripMenuItem
            // 
            this.Ms_ToolStripMenuItem.CheckOnClick = true;
            this.Ms_ToolStripMenuItem.Name = "Ms_ToolStripMenuItem";
            this.Ms_ToolStripMenuItem.Size = new System.Drawing.Size(180, 26);
            this.Ms_ToolStripMenuItem.Text = "ms/次";
            this.Ms_ToolStripMenuItem.Click += new System.EventHandler(this.ms次ToolStripMenuItem_Click);
            // 
            // moreToolStripMenuItem
            // 
            this.moreToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moreToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TspAddEnter,
            this.TspShowTime});
            this.moreToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("moreToolStripMenuItem.Image")));
            this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
            this.moreToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.moreToolStripMenuItem.ToolTipText = "更多设置";
            this.moreToolStripMenuItem.MouseEnter += new System.EventHandler(this.moreToolStripMenuItem_MouseEnter);
            // 
            // TspAddEnter
            // 
            this.TspAddEnter.Checked = true;
            this.TspAddEnter.CheckOnClick = true;
            this.TspAddEnter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TspAddEnter.Name = "TspAddEnter";
            this.TspAddEnter.Size = new System.Drawing.Size(160, 26);
            this.TspAddEnter.Text = "加回车换行";
            // 
            // TspShowTime
            // 
            this.TspShowTime.Checked = true;
            this.TspShowTime.CheckOnClick = true;
            this.TspShowTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TspShowTime.Name = "TspShowTime";
            this.TspShowTime.Size = new System.Drawing.Size(160, 26);
            this.TspShowTime.Text = "显示时间";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.richTextBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(637, 254);
            this.panel3.TabIndex = 1;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.HideSelection = false;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox1.Size = new System.Drawing.Size(637, 254);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
            // 
            // uc_UartLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "uc_UartLog";
            this.Size = new System.Drawing.Size(637, 406);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.Menu.ResumeLayout(false);
            this.Menu.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip Menu;
        private System.Windows.Forms.TextBox TxtSend;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.ToolStripMenuItem TspClr;
        private System.Windows.Forms.ToolStripMenuItem TspSave;
        private System.Windows.Forms.ToolStripMenuItem 定时发送ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TspAddEnter;
        private System.Windows.Forms.ToolStripMenuItem TspShowTime;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripMenuItem Ms_ToolStripMenuItem;
    }
}
