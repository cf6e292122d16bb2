namespace combo_at
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panelSelMenu = new System.Windows.Forms.Panel();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelSeries = new System.Windows.Forms.Label();
            this.BT_SwitchPort = new System.Windows.Forms.Button();
            this.CB_StopBits = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.CB_DataBits = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CB_Parity = new System.Windows.Forms.ComboBox();
            this.labelCheck = new System.Windows.Forms.Label();
            this.CB_Bautrate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CB_PortNum = new System.Windows.Forms.ComboBox();
            this.labelPortChosse = new System.Windows.Forms.Label();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.labelModule = new System.Windows.Forms.Label();
            this.checkBoxDtr = new System.Windows.Forms.CheckBox();
            this.checkBoxRts = new System.Windows.Forms.CheckBox();
            this.BT_SwitchPortHead = new System.Windows.Forms.Button();
            this.labelState = new System.Windows.Forms.Label();
            this.labelBautrate = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.打开隐藏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出调试器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonShowLog = new System.Windows.Forms.Button();
            this.BtExpandBottom = new System.Windows.Forms.Button();
            this.LanguageButton = new System.Windows.Forms.Button();
            this.BtExit = new System.Windows.Forms.Button();
            this.BtMax = new System.Windows.Forms.Button();
            this.BtMin = new System.Windows.Forms.Button();
            this.BtApplicationMarket = new System.Windows.Forms.Button();
            this.BtAbout = new System.Windows.Forms.Button();
            this.BtTool = new System.Windows.Forms.Button();
            this.BtAtApp = new System.Windows.Forms.Button();
            this.BtHome = new System.Windows.Forms.Button();
            this.BtExpandMenu = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelMenu.SuspendLayout();
            this.panelLogo.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(45)))), ((int)(((byte)(86)))));
            this.panelMenu.Controls.Add(this.BtApplicationMarket);
            this.panelMenu.Controls.Add(this.BtAbout);
            this.panelMenu.Controls.Add(this.BtTool);
            this.panelMenu.Controls.Add(this.BtAtApp);
            this.panelMenu.Controls.Add(this.panelSelMenu);
            this.panelMenu.Controls.Add(this.BtHome);
            this.panelMenu.Controls.Add(this.panelLogo);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Location = new System.Drawing.Point(0, 0);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(234, 684);
            this.panelMenu.TabIndex = 1;
            // 
            // panelSelMenu
            // 
            this.panelSelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(141)))), ((int)(((byte)(162)))));
            this.panelSelMenu.Location = new System.Drawing.Point(0, 52);
            this.panelSelMenu.Name = "panelSelMenu";
            this.panelSelMenu.Size = new System.Drawing.Size(5, 56);
            this.panelSelMenu.TabIndex = 3;
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(55)))), ((int)(((byte)(58)))));
            this.panelLogo.Controls.Add(this.BtExpandMenu);
            this.panelLogo.Controls.Add(this.label1);
            this.panelLogo.Controls.Add(this.pictureBox1);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLogo.ForeColor = System.Drawing.Color.White;
            this.panelLogo.Location = new System.Drawing.Point(0, 0);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(234, 46);
            this.panelLogo.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(108)))), ((int)(((byte)(199)))));
            this.label1.Location = new System.Drawing.Point(65, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "Combo-AT";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(155)))), ((int)(((byte)(233)))));
            this.panelTop.Controls.Add(this.LanguageButton);
            this.panelTop.Controls.Add(this.BtExit);
            this.panelTop.Controls.Add(this.BtMax);
            this.panelTop.Controls.Add(this.BtMin);
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(234, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1200, 46);
            this.panelTop.TabIndex = 2;
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(155)))), ((int)(((byte)(233)))));
            this.labelTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(226, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(699, 28);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "安信可模组万能调试助手";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelBottom);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(234, 46);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1200, 638);
            this.panelContent.TabIndex = 4;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(155)))), ((int)(((byte)(233)))));
            this.panelBottom.Controls.Add(this.buttonShowLog);
            this.panelBottom.Controls.Add(this.labelSeries);
            this.panelBottom.Controls.Add(this.BT_SwitchPort);
            this.panelBottom.Controls.Add(this.CB_StopBits);
            this.panelBottom.Controls.Add(this.label10);
            this.panelBottom.Controls.Add(this.CB_DataBits);
            this.panelBottom.Controls.Add(this.label9);
            this.panelBottom.Controls.Add(this.CB_Parity);
            this.panelBottom.Controls.Add(this.labelCheck);
            this.panelBottom.Controls.Add(this.CB_Bautrate);
            this.panelBottom.Controls.Add(this.label7);
            this.panelBottom.Controls.Add(this.CB_PortNum);
            this.panelBottom.Controls.Add(this.labelPortChosse);
            this.panelBottom.Controls.Add(this.textBoxInfo);
            this.panelBottom.Controls.Add(this.labelModule);
            this.panelBottom.Controls.Add(this.checkBoxDtr);
            this.panelBottom.Controls.Add(this.checkBoxRts);
            this.panelBottom.Controls.Add(this.BT_SwitchPortHead);
            this.panelBottom.Controls.Add(this.labelState);
            this.panelBottom.Controls.Add(this.labelBautrate);
            this.panelBottom.Controls.Add(this.labelPort);
            this.panelBottom.Controls.Add(this.BtExpandBottom);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelBottom.Location = new System.Drawing.Point(0, 503);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1200, 135);
            this.panelBottom.TabIndex = 0;
            // 
            // labelSeries
            // 
            this.labelSeries.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelSeries.Location = new System.Drawing.Point(7, 8);
            this.labelSeries.Name = "labelSeries";
            this.labelSeries.Size = new System.Drawing.Size(111, 20);
            this.labelSeries.TabIndex = 31;
            this.labelSeries.Text = "XXXX";
            this.labelSeries.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSeries.Click += new System.EventHandler(this.labelSeries_Click);
            // 
            // BT_SwitchPort
            // 
            this.BT_SwitchPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(155)))), ((int)(((byte)(233)))));
            this.BT_SwitchPort.FlatAppearance.BorderSize = 0;
            this.BT_SwitchPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SwitchPort.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BT_SwitchPort.ForeColor = System.Drawing.Color.White;
            this.BT_SwitchPort.Location = new System.Drawing.Point(935, 90);
            this.BT_SwitchPort.Name = "BT_SwitchPort";
            this.BT_SwitchPort.Size = new System.Drawing.Size(172, 33);
            this.BT_SwitchPort.TabIndex = 30;
            this.BT_SwitchPort.Text = "打开串口";
            this.BT_SwitchPort.UseVisualStyleBackColor = false;
            this.BT_SwitchPort.Click += new System.EventHandler(this.BT_SwitchPort_Click);
            // 
            // CB_StopBits
            // 
            this.CB_StopBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_StopBits.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CB_StopBits.FormattingEnabled = true;
            this.CB_StopBits.Items.AddRange(new object[] {
            "One",
            "OnePointFive",
            "Two"});
            this.CB_StopBits.Location = new System.Drawing.Point(992, 50);
            this.CB_StopBits.Name = "CB_StopBits";
            this.CB_StopBits.Size = new System.Drawing.Size(131, 20);
            this.CB_StopBits.TabIndex = 29;
            this.CB_StopBits.SelectedIndexChanged += new System.EventHandler(this.CB_StopBits_SelectedIndexChanged);
            this.CB_StopBits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CB_com_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(933, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 28;
            this.label10.Text = "停止位：";
            // 
            // CB_DataBits
            // 
            this.CB_DataBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_DataBits.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CB_DataBits.FormattingEnabled = true;
            this.CB_DataBits.Items.AddRange(new object[] {
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.CB_DataBits.Location = new System.Drawing.Point(709, 96);
            this.CB_DataBits.Name = "CB_DataBits";
            this.CB_DataBits.Size = new System.Drawing.Size(115, 20);
            this.CB_DataBits.TabIndex = 19;
            this.CB_DataBits.SelectedIndexChanged += new System.EventHandler(this.CB_DataBits_SelectedIndexChanged);
            this.CB_DataBits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CB_com_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(624, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 27;
            this.label9.Text = "数据位：";
            // 
            // CB_Parity
            // 
            this.CB_Parity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_Parity.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CB_Parity.FormattingEnabled = true;
            this.CB_Parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.CB_Parity.Location = new System.Drawing.Point(709, 48);
            this.CB_Parity.Name = "CB_Parity";
            this.CB_Parity.Size = new System.Drawing.Size(115, 20);
            this.CB_Parity.TabIndex = 18;
            this.CB_Parity.SelectedIndexChanged += new System.EventHandler(this.CB_Parity_SelectedIndexChanged);
            this.CB_Parity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CB_com_KeyPress);
            // 
            // labelCheck
            // 
            this.labelCheck.AutoSize = true;
            this.labelCheck.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCheck.Location = new System.Drawing.Point(624, 51);
            this.labelCheck.Name = "labelCheck";
            this.labelCheck.Size = new System.Drawing.Size(53, 12);
            this.labelCheck.TabIndex = 26;
            this.labelCheck.Text = "校验位：";
            // 
            // CB_Bautrate
            // 
            this.CB_Bautrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_Bautrate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CB_Bautrate.FormattingEnabled = true;
            this.CB_Bautrate.IntegralHeight = false;
            this.CB_Bautrate.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200",
            "128000",
            "230400",
            "256000",
            "460800",
            "500000",
            "512000",
            "576000",
            "600000",
            "750000",
            "921600",
            "1000000",
            "1500000",
            "2000000"});
            this.CB_Bautrate.Location = new System.Drawing.Point(431, 96);
            this.CB_Bautrate.Name = "CB_Bautrate";
            this.CB_Bautrate.Size = new System.Drawing.Size(115, 20);
            this.CB_Bautrate.TabIndex = 17;
            this.CB_Bautrate.SelectedIndexChanged += new System.EventHandler(this.CB_Bautrate_SelectedIndexChanged);
            this.CB_Bautrate.TextUpdate += new System.EventHandler(this.CB_Bautrate_TextUpdate);
            this.CB_Bautrate.DropDownClosed += new System.EventHandler(this.CB_Bautrate_DropDownClosed);
            this.CB_Bautrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CB_Bautrate_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(347, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 25;
            this.label7.Text = "波特率：";
            // 
            // CB_PortNum
            // 
            this.CB_PortNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB_PortNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CB_PortNum.FormattingEnabled = true;
            this.CB_PortNum.Location = new System.Drawing.Point(431, 48);
            this.CB_PortNum.Name = "CB_PortNum";
            this.CB_PortNum.Size = new System.Drawing.Size(115, 20);
            this.CB_PortNum.TabIndex = 16;
            this.CB_PortNum.SelectedIndexChanged += new System.EventHandler(this.CB_PortNum_SelectedIndexChanged);
            this.CB_PortNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CB_com_KeyPress);
            // 
            // labelPortChosse
            // 
            this.labelPortChosse.AutoSize = true;
            this.labelPortChosse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelPortChosse.Location = new System.Drawing.Point(347, 54);
            this.labelPortChosse.Name = "labelPortChosse";
            this.labelPortChosse.Size = new System.Drawing.Size(53, 12);
            this.labelPortChosse.TabIndex = 24;
            this.labelPortChosse.Text = "串口号：";
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInfo.Location = new System.Drawing.Point(10, 45);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(331, 78);
            this.textBoxInfo.TabIndex = 23;
            // 
            // labelModule
            // 
            this.labelModule.AutoSize = true;
            this.labelModule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelModule.Location = new System.Drawing.Point(139, 12);
            this.labelModule.Name = "labelModule";
            this.labelModule.Size = new System.Drawing.Size(82, 14);
            this.labelModule.TabIndex = 22;
            this.labelModule.Text = "模组型号：";
            // 
            // checkBoxDtr
            // 
            this.checkBoxDtr.AutoSize = true;
            this.checkBoxDtr.Location = new System.Drawing.Point(782, 12);
            this.checkBoxDtr.Name = "checkBoxDtr";
            this.checkBoxDtr.Size = new System.Drawing.Size(42, 16);
            this.checkBoxDtr.TabIndex = 13;
            this.checkBoxDtr.Text = "DTR";
            this.checkBoxDtr.UseVisualStyleBackColor = true;
            this.checkBoxDtr.CheckedChanged += new System.EventHandler(this.checkBoxDtr_CheckedChanged);
            // 
            // checkBoxRts
            // 
            this.checkBoxRts.AutoSize = true;
            this.checkBoxRts.Location = new System.Drawing.Point(734, 12);
            this.checkBoxRts.Name = "checkBoxRts";
            this.checkBoxRts.Size = new System.Drawing.Size(42, 16);
            this.checkBoxRts.TabIndex = 12;
            this.checkBoxRts.Text = "RTS";
            this.checkBoxRts.UseVisualStyleBackColor = true;
            this.checkBoxRts.CheckedChanged += new System.EventHandler(this.checkBoxRts_CheckedChanged);
            // 
            // BT_SwitchPortHead
            // 
            this.BT_SwitchPortHead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BT_SwitchPortHead.Location = new System.Drawing.Point(990, 8);
            this.BT_SwitchPortHead.Name = "BT_SwitchPortHead";
            this.BT_SwitchPortHead.Size = new System.Drawing.Size(133, 23);
            this.BT_SwitchPortHead.TabIndex = 8;
            this.BT_SwitchPortHead.Text = "打开串口";
            this.BT_SwitchPortHead.UseVisualStyleBackColor = true;
            this.BT_SwitchPortHead.Click += new System.EventHandler(this.BT_SwitchPortHead_Click);
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelState.Location = new System.Drawing.Point(932, 12);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(52, 14);
            this.labelState.TabIndex = 7;
            this.labelState.Text = "状态：";
            // 
            // labelBautrate
            // 
            this.labelBautrate.AutoSize = true;
            this.labelBautrate.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelBautrate.Location = new System.Drawing.Point(540, 12);
            this.labelBautrate.Name = "labelBautrate";
            this.labelBautrate.Size = new System.Drawing.Size(67, 14);
            this.labelBautrate.TabIndex = 6;
            this.labelBautrate.Text = "波特率：";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelPort.Location = new System.Drawing.Point(340, 12);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(60, 14);
            this.labelPort.TabIndex = 5;
            this.labelPort.Text = "串口号:";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Combo-AT";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
            this.notifyIcon1.BalloonTipShown += new System.EventHandler(this.notifyIcon1_BalloonTipShown);
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开隐藏ToolStripMenuItem,
            this.退出调试器ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 48);
            // 
            // 打开隐藏ToolStripMenuItem
            // 
            this.打开隐藏ToolStripMenuItem.Name = "打开隐藏ToolStripMenuItem";
            this.打开隐藏ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.打开隐藏ToolStripMenuItem.Text = "打开/隐藏";
            this.打开隐藏ToolStripMenuItem.Click += new System.EventHandler(this.打开隐藏ToolStripMenuItem_Click);
            // 
            // 退出调试器ToolStripMenuItem
            // 
            this.退出调试器ToolStripMenuItem.Name = "退出调试器ToolStripMenuItem";
            this.退出调试器ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.退出调试器ToolStripMenuItem.Text = "退出调试器";
            this.退出调试器ToolStripMenuItem.Click += new System.EventHandler(this.退出调试器ToolStripMenuItem_Click);
            // 
            // buttonShowLog
            // 
            this.buttonShowLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonShowLog.FlatAppearance.BorderSize = 0;
            this.buttonShowLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShowLog.Image = ((System.Drawing.Image)(resources.GetObject("buttonShowLog.Image")));
            this.buttonShowLog.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonShowLog.Location = new System.Drawing.Point(1157, 58);
            this.buttonShowLog.Name = "buttonShowLog";
            this.buttonShowLog.Size = new System.Drawing.Size(40, 62);
            this.buttonShowLog.TabIndex = 32;
            this.buttonShowLog.Text = "日志";
            this.buttonShowLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonShowLog.UseVisualStyleBackColor = true;
            this.buttonShowLog.Click += new System.EventHandler(this.buttonShowLog_Click);
            // 
            // BtExpandBottom
            // 
            this.BtExpandBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtExpandBottom.FlatAppearance.BorderSize = 0;
            this.BtExpandBottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExpandBottom.Image = ((System.Drawing.Image)(resources.GetObject("BtExpandBottom.Image")));
            this.BtExpandBottom.Location = new System.Drawing.Point(1167, 2);
            this.BtExpandBottom.Name = "BtExpandBottom";
            this.BtExpandBottom.Size = new System.Drawing.Size(30, 35);
            this.BtExpandBottom.TabIndex = 4;
            this.BtExpandBottom.UseVisualStyleBackColor = true;
            this.BtExpandBottom.Click += new System.EventHandler(this.BtExpandBottom_Click);
            // 
            // LanguageButton
            // 
            this.LanguageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LanguageButton.FlatAppearance.BorderSize = 0;
            this.LanguageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LanguageButton.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.LanguageButton.ForeColor = System.Drawing.Color.White;
            this.LanguageButton.Image = global::combo_at.Properties.Resources.En;
            this.LanguageButton.Location = new System.Drawing.Point(1057, 7);
            this.LanguageButton.Name = "LanguageButton";
            this.LanguageButton.Size = new System.Drawing.Size(30, 30);
            this.LanguageButton.TabIndex = 4;
            this.LanguageButton.UseVisualStyleBackColor = true;
            this.LanguageButton.Click += new System.EventHandler(this.LanguageButton_Click);
            // 
            // BtExit
            // 
            this.BtExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtExit.FlatAppearance.BorderSize = 0;
            this.BtExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExit.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.BtExit.ForeColor = System.Drawing.Color.White;
            this.BtExit.Image = ((System.Drawing.Image)(resources.GetObject("BtExit.Image")));
            this.BtExit.Location = new System.Drawing.Point(1165, 2);
            this.BtExit.Name = "BtExit";
            this.BtExit.Size = new System.Drawing.Size(30, 30);
            this.BtExit.TabIndex = 3;
            this.BtExit.UseVisualStyleBackColor = true;
            this.BtExit.Click += new System.EventHandler(this.BtExit_Click);
            // 
            // BtMax
            // 
            this.BtMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtMax.FlatAppearance.BorderSize = 0;
            this.BtMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtMax.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.BtMax.ForeColor = System.Drawing.Color.White;
            this.BtMax.Image = global::combo_at.Properties.Resources.最大化;
            this.BtMax.Location = new System.Drawing.Point(1129, 2);
            this.BtMax.Name = "BtMax";
            this.BtMax.Size = new System.Drawing.Size(30, 30);
            this.BtMax.TabIndex = 2;
            this.BtMax.UseVisualStyleBackColor = true;
            this.BtMax.Click += new System.EventHandler(this.BtMax_Click);
            // 
            // BtMin
            // 
            this.BtMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtMin.FlatAppearance.BorderSize = 0;
            this.BtMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtMin.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.BtMin.ForeColor = System.Drawing.Color.White;
            this.BtMin.Image = ((System.Drawing.Image)(resources.GetObject("BtMin.Image")));
            this.BtMin.Location = new System.Drawing.Point(1093, 2);
            this.BtMin.Name = "BtMin";
            this.BtMin.Size = new System.Drawing.Size(30, 30);
            this.BtMin.TabIndex = 1;
            this.BtMin.UseVisualStyleBackColor = true;
            this.BtMin.Click += new System.EventHandler(this.BtMin_Click);
            // 
            // BtApplicationMarket
            // 
            this.BtApplicationMarket.FlatAppearance.BorderSize = 0;
            this.BtApplicationMarket.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtApplicationMarket.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtApplicationMarket.ForeColor = System.Drawing.Color.White;
            this.BtApplicationMarket.Image = ((System.Drawing.Image)(resources.GetObject("BtApplicationMarket.Image")));
            this.BtApplicationMarket.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtApplicationMarket.Location = new System.Drawing.Point(6, 238);
            this.BtApplicationMarket.Name = "BtApplicationMarket";
            this.BtApplicationMarket.Size = new System.Drawing.Size(228, 56);
            this.BtApplicationMarket.TabIndex = 9;
            this.BtApplicationMarket.Text = "应用市场";
            this.BtApplicationMarket.UseVisualStyleBackColor = true;
            this.BtApplicationMarket.Click += new System.EventHandler(this.BtApplicationMarket_Click);
            // 
            // BtAbout
            // 
            this.BtAbout.FlatAppearance.BorderSize = 0;
            this.BtAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtAbout.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtAbout.ForeColor = System.Drawing.Color.White;
            this.BtAbout.Image = ((System.Drawing.Image)(resources.GetObject("BtAbout.Image")));
            this.BtAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtAbout.Location = new System.Drawing.Point(6, 300);
            this.BtAbout.Name = "BtAbout";
            this.BtAbout.Size = new System.Drawing.Size(228, 56);
            this.BtAbout.TabIndex = 7;
            this.BtAbout.Text = "关于软件";
            this.BtAbout.UseVisualStyleBackColor = true;
            this.BtAbout.Click += new System.EventHandler(this.BtAbout_Click);
            // 
            // BtTool
            // 
            this.BtTool.FlatAppearance.BorderSize = 0;
            this.BtTool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtTool.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtTool.ForeColor = System.Drawing.Color.White;
            this.BtTool.Image = ((System.Drawing.Image)(resources.GetObject("BtTool.Image")));
            this.BtTool.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtTool.Location = new System.Drawing.Point(6, 176);
            this.BtTool.Name = "BtTool";
            this.BtTool.Size = new System.Drawing.Size(228, 56);
            this.BtTool.TabIndex = 6;
            this.BtTool.Text = "开发工具";
            this.BtTool.UseVisualStyleBackColor = true;
            this.BtTool.Click += new System.EventHandler(this.BtTool_Click);
            // 
            // BtAtApp
            // 
            this.BtAtApp.FlatAppearance.BorderSize = 0;
            this.BtAtApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtAtApp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtAtApp.ForeColor = System.Drawing.Color.White;
            this.BtAtApp.Image = ((System.Drawing.Image)(resources.GetObject("BtAtApp.Image")));
            this.BtAtApp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtAtApp.Location = new System.Drawing.Point(6, 114);
            this.BtAtApp.Name = "BtAtApp";
            this.BtAtApp.Size = new System.Drawing.Size(228, 56);
            this.BtAtApp.TabIndex = 4;
            this.BtAtApp.Text = "AT应用";
            this.BtAtApp.UseVisualStyleBackColor = true;
            this.BtAtApp.Click += new System.EventHandler(this.BtAtApp_Click);
            // 
            // BtHome
            // 
            this.BtHome.FlatAppearance.BorderSize = 0;
            this.BtHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtHome.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtHome.ForeColor = System.Drawing.Color.White;
            this.BtHome.Image = ((System.Drawing.Image)(resources.GetObject("BtHome.Image")));
            this.BtHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtHome.Location = new System.Drawing.Point(6, 52);
            this.BtHome.Name = "BtHome";
            this.BtHome.Size = new System.Drawing.Size(228, 56);
            this.BtHome.TabIndex = 3;
            this.BtHome.Text = "Home";
            this.BtHome.UseVisualStyleBackColor = true;
            this.BtHome.Click += new System.EventHandler(this.BtHome_Click);
            // 
            // BtExpandMenu
            // 
            this.BtExpandMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtExpandMenu.FlatAppearance.BorderSize = 0;
            this.BtExpandMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExpandMenu.Image = ((System.Drawing.Image)(resources.GetObject("BtExpandMenu.Image")));
            this.BtExpandMenu.Location = new System.Drawing.Point(181, 3);
            this.BtExpandMenu.Name = "BtExpandMenu";
            this.BtExpandMenu.Size = new System.Drawing.Size(53, 40);
            this.BtExpandMenu.TabIndex = 0;
            this.BtExpandMenu.UseVisualStyleBackColor = true;
            this.BtExpandMenu.Click += new System.EventHandler(this.BtExpandMenu_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(6, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(53, 40);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // FrmMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1434, 684);
            this.ControlBox = false;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelMenu);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1450, 700);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.panelMenu.ResumeLayout(false);
            this.panelLogo.ResumeLayout(false);
            this.panelLogo.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtHome;
        private System.Windows.Forms.Panel panelSelMenu;
        private System.Windows.Forms.Button BtAtApp;
        private System.Windows.Forms.Button BtAbout;
        private System.Windows.Forms.Button BtTool;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button BtExpandMenu;
        private System.Windows.Forms.Button BtExit;
        private System.Windows.Forms.Button BtMax;
        private System.Windows.Forms.Button BtMin;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button BT_SwitchPort;
        private System.Windows.Forms.ComboBox CB_StopBits;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox CB_DataBits;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CB_Parity;
        private System.Windows.Forms.Label labelCheck;
        private System.Windows.Forms.ComboBox CB_Bautrate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CB_PortNum;
        private System.Windows.Forms.Label labelPortChosse;
        private System.Windows.Forms.CheckBox checkBoxDtr;
        private System.Windows.Forms.CheckBox checkBoxRts;
        private System.Windows.Forms.Button BT_SwitchPortHead;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelBautrate;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Button BtExpandBottom;
        public System.Windows.Forms.Label labelModule;
        public System.Windows.Forms.Label labelSeries;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Button buttonShowLog;
        public System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 打开隐藏ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出调试器ToolStripMenuItem;
        private System.Windows.Forms.Button BtApplicationMarket;
        private System.Windows.Forms.Button LanguageButton;
    }
}
