namespace combo_at.at_form
{
    partial class at_form_mqtt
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
            this.labelTopic = new System.Windows.Forms.Label();
            this.textBoxTopic = new System.Windows.Forms.TextBox();
            this.labelQos = new System.Windows.Forms.Label();
            this.comboBoxQos = new System.Windows.Forms.ComboBox();
            this.buttonSub = new System.Windows.Forms.Button();
            this.labelSubList = new System.Windows.Forms.Label();
            this.flowLayoutPanelTpc = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labelTopic
            // 
            this.labelTopic.AutoSize = true;
            this.labelTopic.Location = new System.Drawing.Point(20, 22);
            this.labelTopic.Name = "labelTopic";
            this.labelTopic.Size = new System.Drawing.Size(29, 12);
            this.labelTopic.TabIndex = 0;
            this.labelTopic.Text = "主题";
            // 
            // textBoxTopic
            // 
            this.textBoxTopic.Location = new System.Drawing.Point(70, 18);
            this.textBoxTopic.Name = "textBoxTopic";
            this.textBoxTopic.Size = new System.Drawing.Size(300, 21);
            this.textBoxTopic.TabIndex = 1;
            // 
            // labelQos
            // 
            this.labelQos.AutoSize = true;
            this.labelQos.Location = new System.Drawing.Point(390, 22);
            this.labelQos.Name = "labelQos";
            this.labelQos.Size = new System.Drawing.Size(23, 12);
            this.labelQos.TabIndex = 2;
            this.labelQos.Text = "QoS";
            // 
            // comboBoxQos
            // 
            this.comboBoxQos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQos.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.comboBoxQos.Location = new System.Drawing.Point(430, 18);
            this.comboBoxQos.Name = "comboBoxQos";
            this.comboBoxQos.Size = new System.Drawing.Size(60, 20);
            this.comboBoxQos.TabIndex = 3;
            // 
            // buttonSub
            // 
            this.buttonSub.Location = new System.Drawing.Point(510, 16);
            this.buttonSub.Name = "buttonSub";
            this.buttonSub.Size = new System.Drawing.Size(80, 25);
            this.buttonSub.TabIndex = 4;
            this.buttonSub.Text = "订阅";
            this.buttonSub.UseVisualStyleBackColor = true;
            this.buttonSub.Click += new System.EventHandler(this.buttonSub_Click);
            // 
            // labelSubList
            // 
            this.labelSubList.AutoSize = true;
            this.labelSubList.Location = new System.Drawing.Point(20, 58);
            this.labelSubList.Name = "labelSubList";
            this.labelSubList.Size = new System.Drawing.Size(65, 12);
            this.labelSubList.TabIndex = 5;
            this.labelSubList.Text = "已订阅主题";
            // 
            // flowLayoutPanelTpc
            // 
            this.flowLayoutPanelTpc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelTpc.AutoScroll = true;
            this.flowLayoutPanelTpc.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelTpc.Location = new System.Drawing.Point(20, 78);
            this.flowLayoutPanelTpc.Name = "flowLayoutPanelTpc";
            this.flowLayoutPanelTpc.Size = new System.Drawing.Size(760, 352);
            this.flowLayoutPanelTpc.TabIndex = 6;
            // 
            // at_form_mqtt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.flowLayoutPanelTpc);
            this.Controls.Add(this.labelSubList);
            this.Controls.Add(this.buttonSub);
            this.Controls.Add(this.comboBoxQos);
            this.Controls.Add(this.labelQos);
            this.Controls.Add(this.textBoxTopic);
            this.Controls.Add(this.labelTopic);
            this.Name = "at_form_mqtt";
            this.Text = "MQTT";
            this.Load += new System.EventHandler(this.at_form_mqtt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTopic;
        private System.Windows.Forms.TextBox textBoxTopic;
        private System.Windows.Forms.Label labelQos;
        private System.Windows.Forms.ComboBox comboBoxQos;
        private System.Windows.Forms.Button buttonSub;
        private System.Windows.Forms.Label labelSubList;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTpc;
    }
}
