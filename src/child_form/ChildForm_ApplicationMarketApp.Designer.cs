namespace combo_at.child_form
{
    partial class ChildForm_ApplicationMarketApp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.LayoutPanel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelWifi = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelBle = new System.Windows.Forms.Label();
            this.LayoutPanel2 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ModuleSeriesComboBox = new System.Windows.Forms.ComboBox();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // LayoutPanel1
            // 
            this.LayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LayoutPanel1.AutoScroll = true;
            this.LayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.LayoutPanel1.Location = new System.Drawing.Point(5, 15);
            this.LayoutPanel1.Name = "LayoutPanel1";
            this.LayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LayoutPanel1.Size = new System.Drawing.Size(718, 226);
            this.LayoutPanel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.labelWifi);
            this.panel2.Controls.Add(this.LayoutPanel1);
            this.panel2.Location = new System.Drawing.Point(0, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(726, 256);
            this.panel2.TabIndex = 30;
            // 
            // labelWifi
            // 
            this.labelWifi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWifi.AutoSize = true;
            this.labelWifi.BackColor = System.Drawing.SystemColors.Window;
            this.labelWifi.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelWifi.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelWifi.Location = new System.Drawing.Point(3, 0);
            this.labelWifi.Name = "labelWifi";
            this.labelWifi.Size = new System.Drawing.Size(59, 12);
            this.labelWifi.TabIndex = 28;
            this.labelWifi.Text = "wifi固件";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this.labelBle);
            this.panel3.Controls.Add(this.LayoutPanel2);
            this.panel3.Location = new System.Drawing.Point(0, 315);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(726, 256);
            this.panel3.TabIndex = 31;
            // 
            // labelBle
            // 
            this.labelBle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBle.AutoSize = true;
            this.labelBle.BackColor = System.Drawing.SystemColors.Window;
            this.labelBle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelBle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelBle.Location = new System.Drawing.Point(3, 0);
            this.labelBle.Name = "labelBle";
            this.labelBle.Size = new System.Drawing.Size(52, 12);
            this.labelBle.TabIndex = 28;
            this.labelBle.Text = "BLE固件";
            // 
            // LayoutPanel2
            // 
            this.LayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LayoutPanel2.AutoScroll = true;
            this.LayoutPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.LayoutPanel2.Location = new System.Drawing.Point(5, 15);
            this.LayoutPanel2.Name = "LayoutPanel2";
            this.LayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LayoutPanel2.Size = new System.Drawing.Size(718, 226);
            this.LayoutPanel2.TabIndex = 1;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Location = new System.Drawing.Point(589, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(150, 21);
            this.textBox1.TabIndex = 32;
            this.textBox1.Text = "stgseetgse";
            this.textBox1.Visible = false;
            // 
            // ModuleSeriesComboBox
            // 
            this.ModuleSeriesComboBox.FormattingEnabled = true;
            this.ModuleSeriesComboBox.Location = new System.Drawing.Point(5, 13);
            this.ModuleSeriesComboBox.Name = "ModuleSeriesComboBox";
            this.ModuleSeriesComboBox.Size = new System.Drawing.Size(191, 20);
            this.ModuleSeriesComboBox.TabIndex = 34;
            this.ModuleSeriesComboBox.SelectedIndexChanged += new System.EventHandler(this.ModuleSeriesComboBox_SelectedIndexChanged);
            // 
            // ChildForm_ApplicationMarketApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 583);
            this.Controls.Add(this.ModuleSeriesComboBox);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "ChildForm_ApplicationMarketApp";
            this.Text = "ChildForm_ApplicationMarketApp";
            this.Load += new System.EventHandler(this.ChildForm_ApplicationMarketApp_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel LayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelWifi;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelBle;
        private System.Windows.Forms.Panel LayoutPanel2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ComboBox ModuleSeriesComboBox;
    }
}
