/*
 * Main window of a serial AT debugging tool. It embeds one child form at a time in panelContent,
 * and has a collapsible left menu, a collapsible bottom serial-settings panel and a tray icon. The
 * bottom-panel combos write port name, baud rate, data bits, parity and stop bits into the static
 * com_uart settings, and push them onto the live com_uart.Sercom when the port is already open.
 * Device-change messages reach WndProc, which rebinds the port list and closes the port when its
 * device disappears. A background timer marshals SetData onto the UI thread; SetData steps the
 * menu and bottom-panel animations while their start flags are set. Whether the port is open or
 * closed is read from the switch button's text compared with LanguageSwitch strings, so the
 * language state and the port state are tied together.
 */
using System;
using System.Windows.Forms;
using combo_at.common_class;
using System.Text;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Threading;
using combo_at.child_form;
using combo_at.common_form;
using System.Runtime.InteropServices;
using combo_at.common_class.com_json;
using System.IO.Ports;
using FSLib.App.SimpleUpdater;
using Microsoft.Win32;//注册表操作专用
using combo_at.Properties;
using combo_at.CBB.CBB_Common;
using Newtonsoft.Json;

namespace combo_at
{
    public partial class FrmMain : Form
    {
        #region 注册表要用到的几个常量
        //以下是系统设备改变时(设备树中元素改变)产生的消息
        public const Int32 WM_DEVICE_CHANGE = 0x219;//硬件的改变消息
        /// <summary>
        /// WndProc compares this value with the message's WParam to recognise a newly arrived
        /// device; arrival then triggers the new-port balloon and a port-list rebind.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0x8000; //0x8000 ： 设备的一个插入，可用，并可以请求的,DBT—设备更改事件
        /// <summary>
        /// WndProc compares this value with WParam to recognise a removed device; removal triggers
        /// the rebind and the check for whether the open port is still present.
        /// </summary>
        public const int DBT_DEVICE_REMOVE_COMPLETE = 0x8004;

        /* 表示确认移除象柄推荐采用WM_DEVICE_CHANGE消息而不用WM_DEVICECHANGE，
         * 微软MSDN解释想使用WM_DEVICECHANGE消息需要在.NET中进行消息映射，比较麻烦，
         * 但推荐使用消息WM_DEVICE_CHANGE 采用Override WndProc （）*/
        #endregion

        #region 更改窗口属性相关DLL
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// panelTop_MouseDown uses this after ReleaseCapture to hand a mouse drag to Windows, so
        /// the borderless form can be moved by its top bar.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        #region 配置文件路径
        #region 存储配置文件路径
        /// <summary>
        /// The relative paths resolve against the process's current directory. This field must stay
        /// declared above the static initializers that read from it, because static field
        /// initializers run in textual order; moved below them, those reads would see a null path.
        /// </summary>
        static string system_config_path = "config/system_AtConfig.ini";
        static string system_tools_config_path = "config/system_ToolsConfig.ini";
        static string system_download_tools_config_path = "config/system_DowmLoadToolsConfig.ini";
        static string system_debug_tools_config_path = "config/system_DebugToolsConfig.ini";
        static string system_firms_config_path = "config/system_WifiFirmsConfig.ini";
        static string system_ble_firms_config_path = "config/system_BleFirmsConfig.ini";
        static string system_mqtt_config_path = "config/system_MqttConfig.ini";

        /// <summary>
        /// The setter reloads Com_json_load.JsonConfig only when the new path differs from the
        /// current one and the current one is non-null. Setting the same path again, or setting it
        /// for the first time, leaves the loaded JSON untouched.
        /// </summary>
        public static string System_default_load_module_path
        {
            get
            {
                return system_default_load_module_path;
            }

            set
            {
                if (system_default_load_module_path != value)
                    if (system_default_load_module_path != null)
                        try
                        {
                            // File.ReadAllText reads the whole module JSON with Encoding.Default,
                            // the system's current ANSI code page under .NET Framework.
                            Com_json_load.JsonConfig = File.ReadAllText(value, Encoding.Default);
                        }
                        catch
                        {
                            Com_json_load.JsonConfig = string.Empty;//读不到新模组的配置时不再保留旧模组的配置
                        }
                // The new path is stored even when reading it failed, so later reads of the
                // property return a path whose JSON is not loaded.
                system_default_load_module_path = value;
                Console.WriteLine(@"load path :" + system_default_load_module_path);
            }
        }

        /// <summary>
        /// The setter only swaps the path string. The default-load values below were read from the
        /// old path during type initialization and are not read again.
        /// </summary>
        public static string System_config_path
        {
            get
            {
                return system_config_path;
            }

            set
            {
                system_config_path = value;
            }
        }

        public static string System_tools_config_path
        {
            get
            {
                return system_tools_config_path;
            }

            set
            {
                system_tools_config_path = value;
            }
        }

        public static string System_download_tools_config_path
        {
            get
            {
                return system_download_tools_config_path;
            }

            set
            {
                system_download_tools_config_path = value;
            }
        }

        public static string System_debug_tools_config_path
        {
            get
            {
                return system_debug_tools_config_path;
            }

            set
            {
                system_debug_tools_config_path = value;
            }
        }

        public static string System_firms_config_path
        {
            get
            {
                return system_firms_config_path;
            }

            set
            {
                system_firms_config_path = value;
            }
        }

        public static string System_ble_firms_config_path
        {
            get
            {
                return system_ble_firms_config_path;
            }

            set
            {
                system_ble_firms_config_path = value;
            }
        }

        public static string System_mqtt_config_path
        {
            get
            {
                return system_mqtt_config_path;
            }

            set
            {
                system_mqtt_config_path = value;
            }
        }

        #endregion

        #region 存储默认加载文件路径
        //读取默认加载的配置文件路径
        static string system_default_load_module_path = com_iniHelper.Read("SYSTEM_DEFAULT", "LOAD_CONFIG_PATH", system_config_path);//读取指定的config文件
        /// <summary>
        /// The backing value is read from the SYSTEM_DEFAULT section, LOAD_MODULE key, of the
        /// system config file once, when the type is first used; the setter changes only memory,
        /// not the file.
        /// </summary>
        public static string System_default_load_module
        {
            get
            {
                return system_default_load_module;
            }

            set
            {
                system_default_load_module = value;
            }
        }

        //读取默认加载的配置文件模组小类
        static string system_default_load_module = com_iniHelper.Read("SYSTEM_DEFAULT", "LOAD_MODULE", system_config_path);//读取小类模组
        /// <summary>
        /// The backing value has every "_SERIES" occurrence removed, so a stored "ABC_SERIES"
        /// becomes "ABC". bottom_panel_init shows it in labelSeries.
        /// </summary>
        public static string System_default_load_series
        {
            get
            {
                return system_default_load_series;
            }

            set
            {
                system_default_load_series = value;
            }
        }

        //读取默认加载的配置文件模组大类
        static string system_default_load_series = com_iniHelper.Read("SYSTEM_DEFAULT", "LOAD_SERIES", system_config_path).Replace("_SERIES", "");//读取大类模组json名
        #endregion
        #endregion

        #region 变量定义
        /// <summary>
        /// This starts true, so the first timer tick runs the bottom animation. With isExpandBottom
        /// false and the designer height of 135, one tick adds 5 to reach 140, which is at least
        /// 135, so the panel is marked expanded and the animation stops.
        /// </summary>
        public bool ExpandBottom_start = true;
        /// <summary>
        /// This starts true to match the menu's designer width of 234, so the first click of
        /// BtExpandMenu collapses the menu.
        /// </summary>
        private bool isExpandMenu = true;
        /// <summary>
        /// Holds a freshly constructed form of the same type as the child last opened, not the form
        /// on screen. LanguageButton_Click hands this instance to OpenChildForm to redisplay the
        /// current page.
        /// </summary>
        private Form ChildForm;//子窗体
        private bool ExpandMenu_start;//菜单栏动画显示标志
        private bool isExpandBottom;//是否全屏
        /// <summary>
        /// The menu button highlighted last, so movePanelSelMenu can restore its background colour
        /// when another button is chosen.
        /// </summary>
        private Control button_last_ctrl;

        private ComForm_UartLog Uartlog;//日志窗口类
        #endregion

        #region 窗体初始化
        /// <summary>
        /// Turning off CheckForIllegalCrossThreadCalls is process-wide, not per form. Controls
        /// touched from worker threads then no longer raise the debug-time
        /// InvalidOperationException.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false; //跨线程调用Control类会抛出异常
        }

        #region 初次加载窗体函数
        /// <summary>
        /// Steps run in this order: set English and relabel this form, open Home, make one update
        /// check, start the animation timer thread, fill the bottom panel, create the hidden log
        /// window, then update the registry usage counter.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The language is set before the Home child is built, so every page opened afterwards
            // starts in English.
            CBB.CBB_Common.LanguageSwitch.setLanguageToEnglish();
            CBB.CBB_Common.LanguageSwitch.LoadLanguage(this);
            openChildForm(new ChildForm_Home(this));                              //窗体初始化函数
            // Any exception from the update check is swallowed, so a failed check never stops the
            // form from loading.
            try
            {
                // 初始化更新器
                Updater.CheckUpdateSimple("https://updates.example/COM-AT-APP/update_c.xml");
            }
            catch (System.Exception)
            {
            }

            Animation_timer_init();   //左上角动画定时器初始化
            bottom_panel_init();          //底部配置面板初始化

            /*实例化LOG窗口*/
            Uartlog = new ComForm_UartLog();
            // The log window is shown once and then hidden at once, so its window is created here;
            // buttonShowLog_Click later only flips Visible.
            Uartlog.Show();
            Uartlog.Visible = false;

            /*读取注册表项，累计使用次数*/
            try
            {
                // Creates the usagecounter subkeys under HKCU\software. The count itself is kept
                // in the UseTimes value of SOFTWARE\tryTimes, which is read and written only
                // through Registry.GetValue and SetValue.
                RegistryKey localMachine = Registry.CurrentUser;
                RegistryKey installPath = localMachine.OpenSubKey("software", true).CreateSubKey("usagecounter");//打开注册表软件文件夹，建立子文件夹
                installPath = installPath.CreateSubKey("usagecounter.ini");  							//新建一个注册表项
                // Registry.GetValue returns null when the tryTimes key does not exist, and the int
                // cast then throws, so the catch branch creates the value as 0. If the key exists
                // but UseTimes does not, the default 0 is returned instead.
                try
                {
                    //从注册表中读取使用次数
                    int readTry = (int)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\tryTimes", "UseTimes", 0);

                    //提示原有使用次数
                    MessageBox.Show("感谢您已使用了" + readTry.ToString() + "次", "提示", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch
                {
                    //设置新的注册表项
                    Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\tryTimes", "UseTimes", 0, RegistryValueKind.DWord);

                    //软件初次开启，提示
                    MessageBox.Show("欢迎新用户使用本软件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                //使用次数 + 1
                int tryTimes = (int)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\tryTimes", "UseTimes", 0);
                // Example: a stored 4 becomes 5, which is written back as an int, so it stays a
                // DWORD, and is reported as the fifth use.
                int TryTimes = tryTimes + 1;
                Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\tryTimes", "UseTimes", TryTimes);

                //显示使用次数
                MessageBox.Show("这是您第" + TryTimes.ToString() + "次使用。");
            }
            catch (Exception e1)
            {
                // Any failure in the counter block, such as a denied registry write, is reported
                // in a message box instead of stopping the load.
                MessageBox.Show("使用次数记录错误：" + e1.Message);
            }
        }
        #endregion

        #region 窗口展开动画定时器
        /// <summary>
        /// The thread only creates and starts the timer and then ends; the timer's Elapsed events
        /// keep firing on thread-pool threads after that.
        /// </summary>
        void Animation_timer_init()
        {
            new Thread(GetData) { IsBackground = true }.Start();
        }
        #endregion

        #region 底部菜单栏各控件初始化
        /// <summary>
        /// Binds the live port list, then fills the labels by appending to their designer prefixes.
        /// For example, labelBautrate becomes "波特率：" followed by the current rate.
        /// </summary>
        void bottom_panel_init()
        {
            //串口选择初始化
            CB_PortNum.DataSource = com_uart.AllPorts;

            //串口当前参数初始化
            labelSeries.Text = System_default_load_series;
            labelModule.Text += System_default_load_module;
            labelPort.Text += com_uart.PortName;
            labelBautrate.Text += com_uart.Bautrate.ToString();
            CB_Bautrate.Text = com_uart.Bautrate.ToString();
            CB_DataBits.Text = com_uart.DataBits.ToString();
            // Enum.GetName yields names such as "None" or "One", which match the designer's combo
            // items exactly; the change handlers turn these back into values with Enum.Parse.
            CB_Parity.Text = Enum.GetName(typeof(Parity), com_uart.Parity);
            CB_StopBits.Text = Enum.GetName(typeof(StopBits), com_uart.StopBits);
        }
        #endregion
        #endregion

        #region 系统事件响应函数
        private void notifyIcon1_BalloonTipShown(object sender, EventArgs e)
        {

        }

        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 检测系统消息和捕捉是否有设备改变，外置设备的插拔会引发系统消息传递
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Set only on removal, when the name shown in labelPort still appears in the refreshed
            // port list. While it stays false and the button shows the close text, the port is
            // closed.
            bool uartchange = false;       //判断当前串口是否被断开
            string addcom = string.Empty;       //记录开启的串口
            if (m.Msg == WM_DEVICE_CHANGE)
            {
                // 这是USB发生变化
                switch ((int)m.WParam)  // WParam 决定了消息类型
                {
                    // The check runs before RebindPorts, so any port missing from the combo's
                    // current items counts as new. For example, items {COM3} with ports {COM3,
                    // COM5} pop a balloon for COM5 only.
                    case DBT_DEVICEARRIVAL:  //0x8000 ： 设备的一个插入，可用，并可以请求的,DBT—设备更改事件
                                             //处理: notiry提示弹出新增加的串口设备
                                             //      genew更新串口列表
                        foreach (string i in com_uart.AllPorts)
                        {
                            if (!CB_PortNum.Items.Contains(i))
                            {
                                Console.WriteLine(@"--->" + i);
                                notifyIcon1.ShowBalloonTip(100, @"提示", @"检测到串口:" + i, ToolTipIcon.Info);
                            }
                        }
                        RebindPorts();
                        // The label is rebuilt with a fixed Chinese prefix and the combo's
                        // selection after the rebind, not the localized prefix that
                        // frmMainUartPortSwitch uses.
                        labelPort.Text = @"串口号:" + CB_PortNum.Text;
                        break;
                    case DBT_DEVICE_REMOVE_COMPLETE:  //0x8004 ： 一个设备或媒体已被remove.  
                                                      //处理：更新串口列表，如果当前串口是选中状态，则断开连接，并弹出弹窗提示
                        RebindPorts();
                        foreach (string i in com_uart.AllPorts)//设备移除后，检查下当前串口是否还存在，如果不存在，提示用户关闭目前选择的串口
                        {
                            // This is a substring test on the whole label text, prefix included,
                            // not an exact match on the port name.
                            if (labelPort.Text.Contains(i))
                            {
                                uartchange = true;
                                break;
                            }
                        }
                        //弹窗提示：关闭已拔出的串口，按钮文字按当前语言复原
                        if (!uartchange && BT_SwitchPort.Text == CBB.CBB_Common.LanguageSwitch.ContolLoadLanguage(this, "BT_SwitchPort", "CloseText"))
                        {
                            // The button shows the close text, so this call takes its close
                            // branch: it closes com_uart and resets both switch buttons to the
                            // open text.
                            frmMainUartPortSwitch();
                            System.Windows.Forms.MessageBox.Show(labelPort.Text + "检测不到");
                        }
                        labelPort.Text = @"串口号:" + CB_PortNum.Text;
                        break;
                    default:
                        break;
                }
            }
            //将windows消息继续传递给本窗体以外的部分
            base.WndProc(ref m);
        }

        /// <summary>
        /// 重新绑定串口列表：仍在列表中的所选串口保持选中，绑定过程不触发选择事件（否则会关闭打开的串口另开第一个）
        /// </summary>
        private void RebindPorts()
        {
            // The selection is captured before unbinding. Clearing DataSource forces the combo to
            // rebuild from the new AllPorts array.
            string port = CB_PortNum.Text;
            // The handler is detached while binding. If the old port is gone, the selection stays
            // wherever the binding puts it and com_uart.PortName keeps the old name until the user
            // picks a port.
            CB_PortNum.SelectedIndexChanged -= CB_PortNum_SelectedIndexChanged;
            CB_PortNum.DataSource = null;
            CB_PortNum.DataSource = com_uart.AllPorts;
            if (CB_PortNum.Items.Contains(port))
                CB_PortNum.SelectedItem = port;
            CB_PortNum.SelectedIndexChanged += CB_PortNum_SelectedIndexChanged;
        }
        #endregion

        #region  按钮事件
        #region  按钮方法
        /// <summary>
        /// 直接调用函数，打开指定窗口，用于首页函数初始化
        /// </summary>
        /// <param name="childForm"></param>
        private void openChildForm(Form childForm)
        {
            // The previously tracked instance is a spare copy that was never embedded, so closing
            // it here does not touch the page on screen. The switch then stores a fresh copy of
            // the requested type.
            if (ChildForm != null) //销毁子窗口实例
            {
                ChildForm.Close();
                ChildForm = null;
            }
            // Each case builds a new, unshown instance of the requested type; only Home receives
            // this form. An unlisted type leaves ChildForm null.
            switch (childForm)
            {
                case ChildForm_Home x:
                    ChildForm = new ChildForm_Home(this);
                    break;
                case ChildForm_AtApp x:
                    ChildForm = new ChildForm_AtApp();
                    break;
                case ChildForm_ToolApp x:
                    ChildForm = new ChildForm_ToolApp();
                    break;
                case ChildForm_ApplicationMarketApp x:
                    ChildForm = new ChildForm_ApplicationMarketApp();
                    break;
                case ChildForm_About x:
                    ChildForm = new ChildForm_About();
                    break;
                case ChildForm_Terminal x:
                    ChildForm = new ChildForm_Terminal();
                    break;
                default:
                    break;
            }
            //进行父子窗口绑定
            foreach (Control item in panelContent.Controls)
            {
                // Only Form children are closed; panelBottom is a Panel and stays in panelContent.
                if (item is Form myform)
                {
                    myform.Close();
                }
            }
            // TopLevel must be false before Parent is set, because Windows Forms throws
            // ArgumentException when a top-level form is added to a container.
            childForm.TopLevel = false;    //为真的时候窗体是没有边框的,MDI窗体的子窗体将该属性设置成false
            childForm.Parent = panelContent;    //该属性表示该窗体内嵌到哪个容器中
            childForm.FormBorderStyle = FormBorderStyle.None;    //指示窗体无边框的
            childForm.Dock = DockStyle.Fill;    //设置此控件停靠窗体的四个边框  
            childForm.Show();
            // SendToBack leaves panelBottom ahead of the child in z-order, so the bottom panel
            // stays on top of the filled child.
            childForm.SendToBack();    //子窗体置于底部面板之下
        }

        /// <summary>
        /// 点击按钮的时候调用
        /// </summary>
        /// <param name="childForm"></param>
        private void OpenChildForm(Form childForm)
        {
            // Unlike openChildForm, this shows the passed form itself and afterwards stores
            // another fresh copy of its type in ChildForm. Each language switch therefore displays
            // the stored copy and prepares the next one.
            foreach (Control item in panelContent.Controls)
            {
                if (item is Form controlname)
                {
                    controlname.Close();
                }
            }
            childForm.TopLevel = false;    //为真的时候窗体是没有边框的,MDI窗体的子窗体将该属性设置成false
            childForm.Parent = panelContent;    //该属性表示该窗体内嵌到哪个容器中
            childForm.FormBorderStyle = FormBorderStyle.None;    //指示窗体无边框的
            childForm.Dock = DockStyle.Fill;    //设置此控件停靠窗体的四个边框  
            childForm.Show();
            childForm.SendToBack();    //子窗体置于底部面板之下
            switch (childForm)
            {
                case ChildForm_Home x:
                    ChildForm = new ChildForm_Home(this);
                    break;
                case ChildForm_AtApp x:
                    ChildForm = new ChildForm_AtApp();
                    break;
                case ChildForm_ToolApp x:
                    ChildForm = new ChildForm_ToolApp();
                    break;
                case ChildForm_ApplicationMarketApp x:
                    ChildForm = new ChildForm_ApplicationMarketApp();
                    break;
                case ChildForm_About x:
                    ChildForm = new ChildForm_About();
                    break;
                case ChildForm_Terminal x:
                    ChildForm = new ChildForm_Terminal();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region  上方菜单栏按钮事件
        #region  顶栏拖动
        private void panelTop_MouseDown(object sender, MouseEventArgs e)
        {
            //拖动无窗体边框的窗体（可以代替panelTop_MouseDowm）
            ReleaseCapture();
            // The release-capture and send-message pair lets Windows run the move loop for the
            // caller; panelTop and labelTitle both route their MouseDown here.
            SendMessage(this.Handle, 0x0112, 0xf012, 0);
        }
        #endregion

        #region  顶栏按钮动画效果
        private void BtExpandMenu_Click(object sender, EventArgs e)
        {
            // This only raises the flag. The next timer tick in SetData starts the animation, and
            // isExpandMenu decides whether it shrinks or grows.
            ExpandMenu_start = true;
        }
        #endregion

        #region  系统定时器
        private void GetData()
        {
            // Interval is 1 ms, but in practice ticks arrive at the coarser system timer
            // resolution. AutoReset keeps the timer firing until the process ends.
            System.Timers.Timer timerUpdate = new System.Timers.Timer() { Interval = 1, Enabled = true, AutoReset = true }; //实例化Timer类，设置间隔时间
            timerUpdate.Start();
            timerUpdate.Elapsed += (o, a) => { SetData(); };
        }
        delegate void SetDataDelegate();
        /// <summary>
        /// Elapsed runs on a pool thread, so the method re-invokes itself on the UI thread; Invoke
        /// blocks that pool thread until the UI pass finishes. Invoke failures are swallowed, for
        /// example while the form is closing.
        /// </summary>
        private void SetData()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new SetDataDelegate(this.SetData));
                }
                catch (Exception)
                {
                }
            }
            else
            {
                //底部面板拉伸动画
                if (ExpandBottom_start)
                {
                    timerExpandBottom_Tick(null, null);
                }
                //左侧菜单栏拉伸动画
                if (ExpandMenu_start)
                {
                    timerExpandMenu_Tick(null, null);
                }
            }

        }
        #endregion

        #region  顶栏菜单栏按钮宽度动画函数
        /// <summary>
        /// The menu moves 20 px per tick. Collapsing from 234 takes nine ticks to reach 54, the
        /// first width at or below 70; expanding from 54 takes nine ticks back to 234. The expand
        /// button snaps to x 6 or 180 at the two ends.
        /// </summary>
        private void timerExpandMenu_Tick(object sender, EventArgs e)
        {
            if (isExpandMenu)
            {
                panelMenu.Width -= 20;
                BtExpandMenu.Left -= 20;
                if (panelMenu.Width <= 70)
                {
                    isExpandMenu = false;
                    ExpandMenu_start = false;
                    BtExpandMenu.Left = 6;
                }
            }
            else
            {
                panelMenu.Width += 20;
                BtExpandMenu.Left += 20;
                if (panelMenu.Width >= 234)
                {
                    isExpandMenu = true;
                    ExpandMenu_start = false;
                    BtExpandMenu.Left = 180;
                }
            }
        }
        #endregion

        #region  底栏串口配置展开动画函数
        private void BtExpandBottom_Click(object sender, EventArgs e)
        {
            ExpandBottom_start = true;
        }
        /// <summary>
        /// The panel moves 5 px per tick. From 140 (the height after the startup tick), collapsing
        /// takes 21 ticks to reach 35; expanding from 35 takes 20 ticks to reach 135, where it
        /// stops.
        /// </summary>
        private void timerExpandBottom_Tick(object sender, EventArgs e)
        {
            if (isExpandBottom)
            {
                panelBottom.Height -= 5;
                if (panelBottom.Height <= 35)
                {
                    isExpandBottom = false;
                    ExpandBottom_start = false;
                }
            }
            else
            {
                panelBottom.Height += 5;
                if (panelBottom.Height >= 135)
                {
                    isExpandBottom = true;
                    ExpandBottom_start = false;
                }
            }
        }
        #endregion
        #endregion

        #region  左侧功能界面按钮事件
        #region  左侧功能界面按钮 from_to_form动画函数
        /// <summary>
        /// The colour restored to the previous button is the same as panelMenu's background in the
        /// designer. The indicator bar takes the clicked button's top and height, so it lines up
        /// beside it.
        /// </summary>
        private void movePanelSelMenu(Control bt)
        {
            if (button_last_ctrl != null)
            {
                button_last_ctrl.BackColor = Color.FromArgb(14, 45, 86);
            }
            panelSelMenu.Top = bt.Top;
            panelSelMenu.Height = bt.Height;
            bt.BackColor = Color.FromArgb(40, 43, 62);
            button_last_ctrl = bt;
        }
        #endregion

        #region  
        private void BtMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void BtMax_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                // Example: a 1920x1040 working area caps the form at 1936x1056 before maximizing.
                // Restoring does not clear this MaximumSize.
                this.MaximumSize = new Size(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width + 16, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height + 16);
                WindowState = FormWindowState.Maximized;
                BtMax.Image = Properties.Resources.正常;
            }
            else
            {
                BtMax.Image = Properties.Resources.最大化;
                WindowState = FormWindowState.Normal;
            }
        }

        private void BtExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtHome_Click(object sender, EventArgs e)
        {
            movePanelSelMenu(sender as Control);
            openChildForm(new ChildForm_Home(this));
        }

        private void BtAtApp_Click(object sender, EventArgs e)
        {
            movePanelSelMenu(sender as Control);
            openChildForm(new ChildForm_AtApp());
        }

        private void BtTerminal_Click(object sender, EventArgs e)
        {
            movePanelSelMenu(sender as Control);
            openChildForm(new ChildForm_Terminal());
        }

        private void BtApplicationMarket_Click(object sender, EventArgs e)
        {
            movePanelSelMenu(sender as Control);
            openChildForm(new ChildForm_ApplicationMarketApp());
        }

        private void BtTool_Click(object sender, EventArgs e)
        {
            movePanelSelMenu(sender as Control);
            openChildForm(new ChildForm_ToolApp());
        }
        private void BtAbout_Click(object sender, EventArgs e)
        {
            movePanelSelMenu(sender as Control);
            openChildForm(new ChildForm_About());
        }
        #endregion
        #endregion

        #region  底栏串口配置按钮事件
        //主界面打开串口
        public void frmMainUartPortSwitch()
        {
            //切换语言以后让串口关闭按钮不会失效
            string BT_SwitchPortCloseText = CBB.CBB_Common.LanguageSwitch.ContolLoadLanguage(this, "BT_SwitchPort", "CloseText");
            string BT_SwitchPortText = CBB.CBB_Common.LanguageSwitch.ContolLoadLanguage(this, "BT_SwitchPort", "text");
            string BT_SwitchPortHeadText = CBB.CBB_Common.LanguageSwitch.ContolLoadLanguage(this, "labelPort", "text");
            // The current state is read from BT_SwitchPort's text. If the text equals the
            // localized open text, the settings are applied and the port opened; if it equals the
            // close text, the port is closed; any other text does nothing.
            if (BT_SwitchPort.Text == BT_SwitchPortText)//由打开到关闭状态切换
            {
                com_uart.PortName = CB_PortNum.Text;                    //串口名
                // An empty or non-numeric combo text makes int.Parse throw FormatException, and a
                // name outside the enum makes Enum.Parse throw ArgumentException; neither is
                // caught here.
                com_uart.Bautrate = int.Parse(CB_Bautrate.Text);        //波特率
                com_uart.DataBits = int.Parse(CB_DataBits.Text);        //数据位
                com_uart.Parity = (Parity)Enum.Parse(typeof(Parity), CB_Parity.Text);          //结偶校验，协调数据位使其使用7位或9位
                com_uart.StopBits = (StopBits)Enum.Parse(typeof(StopBits), CB_StopBits.Text); //停止位

                // The labels and buttons change only when open_uart reports success. On failure
                // both buttons keep the open text, so the next click tries to open again.
                if (com_uart.open_uart())
                {
                    // The prefix comes from labelPort's localized text, so the label follows the
                    // current language.
                    labelPort.Text = BT_SwitchPortHeadText + CB_PortNum.Text;    //窗口提示
                    BT_SwitchPort.Text = BT_SwitchPortCloseText;     //按钮名称
                    BT_SwitchPortHead.Text = BT_SwitchPortCloseText;
                }
            }
            else if (BT_SwitchPort.Text == BT_SwitchPortCloseText)
            {

                com_uart.close_uart();
                BT_SwitchPort.Text = BT_SwitchPortText;
                BT_SwitchPortHead.Text = BT_SwitchPortText;
            }
            if (com_uart.UartIsOpen)
            {
                Console.WriteLine(@"串口打开");
            }
            else
            {
                Console.WriteLine(@"串口关闭");
            }
        }

        //打开与关闭串口按钮
        private void BT_SwitchPort_Click(object sender, EventArgs e)
        {
            frmMainUartPortSwitch();
        }

        //模块切换界面的打开串口按钮
        private void BT_SwitchPortHead_Click(object sender, EventArgs e)
        {
            BT_SwitchPort_Click(sender, e);
        }

        //调试串口
        private void buttonShowLog_Click(object sender, EventArgs e)
        {
            // LoadLanguage runs on every show, so the log window picks up a language switch made
            // while it was hidden.
            if (!Uartlog.Visible)
            {
                Uartlog.Visible = true;
                //切换语言以后重新LoadLanguage
                CBB.CBB_Common.LanguageSwitch.LoadLanguage(Uartlog);
            }
            else
            {
                if (Uartlog.Visible)
                {
                    Uartlog.Visible = false;
                }
            }
        }
        #endregion



        #region 底栏串口配置选项事件
        private void checkBoxRts_CheckedChanged(object sender, EventArgs e)
        {
            // RTS reaches the port only while it is open; a change made while closed is not
            // recorded anywhere here.
            if (com_uart.UartIsOpen)
            {
                com_uart.Sercom.RtsEnable = checkBoxRts.Checked;
            }
        }

        private void checkBoxDtr_CheckedChanged(object sender, EventArgs e)
        {
            if (com_uart.UartIsOpen)
            {
                com_uart.Sercom.DtrEnable = checkBoxDtr.Checked;
            }

        }

        private void CB_Bautrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制波特率框只能填入小于等于500万的数字
            int keyChar = Convert.ToInt32(e.KeyChar);//将其转换成键值
            // Key code 8 is backspace. On an empty box it is swallowed and the method returns, so
            // the checks below never run on an empty box.
            if ((CB_Bautrate.Text.Length == 0) && (keyChar == 8))//如果你是空白的，你尝试输入退格键删除：则无法输入
            {
                Console.WriteLine(@"2CB_Bautrate_KeyPress:{0}", keyChar.ToString());
                e.Handled = true;
                return;
            }
            // Keys other than 0-9 are swallowed, except backspace with text present. Enter is
            // swallowed too but still applied at the end of the method.
            if (!((48 <= keyChar) && (keyChar <= 57)))//如果你不是开始在空白处：则进入用户的第一个字符0-9之间的代码且必须是数字
            {
                if (!((keyChar == 8) && (CB_Bautrate.Text.Length > 0)))//数字后面必须允许按下退格
                {
                    Console.WriteLine(@"0CB_Bautrate_KeyPress:{0}", keyChar.ToString());
                    e.Handled = true;
                }
            }
            // Builds the text the box would hold if the key were accepted, with the selection
            // replaced. For example, "9600" fully selected plus '7' gives "7"; it is parsed only
            // for digit keys.
            string typed = CB_Bautrate.Text.Remove(CB_Bautrate.SelectionStart, CB_Bautrate.SelectionLength).Insert(CB_Bautrate.SelectionStart, e.KeyChar.ToString());//按下数字后框里的文字
            // Example: "500000" plus '1' gives 5000001, which is over 5,000,000 and rejected;
            // "11520" plus '0' gives 115200 and is accepted.
            if ((48 <= keyChar) && (keyChar <= 57) && (long.Parse(typed) > 5000000))//输入数和必须小于500万（数字键）
            {
                Console.WriteLine(@"1CB_Bautrate_KeyPress:{0}", keyChar.ToString());
                e.Handled = true;
            }
            // Enter commits the typed rate to com_uart and, while the port is open, to
            // Sercom.BaudRate at once.
            if ((keyChar == 13) && (CB_Bautrate.Text.Length != 0))
            {
                com_uart.Bautrate = int.Parse(CB_Bautrate.Text);
                if (com_uart.UartIsOpen)
                {
                    com_uart.Sercom.BaudRate = com_uart.Bautrate;
                }
                Console.WriteLine(@"CB_Bautrate_KeyPress:{0}", keyChar);
            }
        }

        /// <summary>
        /// Swallowing every key keeps these combos limited to their list items, so the Parse calls
        /// in the change handlers only see valid names and numbers.
        /// </summary>
        private void CB_com_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制其他控件不允许从键盘输入内容
            e.Handled = true;//将e.handler设置为true，表示相应按键被处理，不在向下传递
        }

        private void CB_Bautrate_DropDownClosed(object sender, EventArgs e)
        {
            //选择选项框的值确认把波特率值传送到窗口
            labelBautrate.Text = "波特率:" + CB_Bautrate.Text;
        }

        private void CB_Bautrate_TextUpdate(object sender, EventArgs e)
        {
            //在波特率框输入值将值传送到窗口
            labelBautrate.Text = "波特率:" + CB_Bautrate.Text;
        }
        #endregion

        #region 任务栏右键菜单单击事件

        //任务栏隐藏与打开
        private void 打开隐藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding also sets Minimized, so a later left click on the tray icon passes
            // notifyIcon1_Click's minimized check and restores the window.
            if (Visible == true)
            {
                Hide();
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
        }
        //任务栏退出
        private void 退出调试器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            // NotifyIcon passes MouseEventArgs to Click, so the cast exposes the button. Only a
            // left click restores, and only from the minimized state.
            if (((MouseEventArgs)e).Button == MouseButtons.Left && WindowState == FormWindowState.Minimized)
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
        }
        #endregion

        #region 底栏串口配置选择按钮事件
        /// <summary>
        /// 选择串口号下拉框事件
        /// </summary>
        private void CB_PortNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            //串口名称
            com_uart.PortName = CB_PortNum.Text;
            // SerialPort's PortName cannot be changed while the port is open, so the port is
            // closed, renamed and reopened. When the port is closed, only the stored name changes.
            if (com_uart.UartIsOpen)
            {
                com_uart.close_uart();//将串口关闭
                com_uart.Sercom.PortName = com_uart.PortName;
                com_uart.open_uart();//将串口打开
                
            }
        }

        /// <summary>
        /// 波特率下拉框事件
        /// </summary>
        private void CB_Bautrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Baud rate, data bits, parity and stop bits can be changed on an open SerialPort, so
            // these handlers apply the new value live without reopening.
            com_uart.Bautrate = int.Parse(CB_Bautrate.Text);
            if (com_uart.UartIsOpen)
            {
                com_uart.Sercom.BaudRate = com_uart.Bautrate;
            }
        }

        private void CB_DataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            com_uart.DataBits = int.Parse(CB_DataBits.Text);
            if (com_uart.UartIsOpen)
            {
                com_uart.Sercom.DataBits = com_uart.DataBits;
            }
        }

        private void CB_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            com_uart.Parity = (Parity)Enum.Parse(typeof(Parity), CB_Parity.Text);
            if (com_uart.UartIsOpen)
            {
                com_uart.Sercom.Parity = com_uart.Parity;
            }
        }

        private void CB_StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            com_uart.StopBits = (StopBits)Enum.Parse(typeof(StopBits), CB_StopBits.Text);
            if (com_uart.UartIsOpen)
            {
                com_uart.Sercom.StopBits = com_uart.StopBits;
            }
        }
        #endregion
        private void LanguageButton_Click(object sender, EventArgs e)
        {
            // The current language is toggled. The form is relabeled first, then OpenChildForm
            // shows a newly constructed copy of the current page so it is built after the switch.
            if (CBB.CBB_Common.LanguageSwitch.DefaultLanguage == "Chinese")
            {
                this.LanguageButton.Image = global::combo_at.Properties.Resources.En;
                CBB.CBB_Common.LanguageSwitch.setLanguageToEnglish();
                CBB.CBB_Common.LanguageSwitch.LoadLanguage(this);
                OpenChildForm(ChildForm);
            }
            else
            {
                CBB.CBB_Common.LanguageSwitch.setLanguageToChinese();
                CBB.CBB_Common.LanguageSwitch.LoadLanguage(this);
                OpenChildForm(ChildForm);//刷新窗口语言
                this.LanguageButton.Image = global::combo_at.Properties.Resources.CN;
            }
        }
        #endregion

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Opening Home again replaces the Home page shown during Load. The left menu highlight
            // is not moved here.
            openChildForm(new ChildForm_Home(this));
        }

        private void labelSeries_Click(object sender, EventArgs e)
        {

        }
    }
}
