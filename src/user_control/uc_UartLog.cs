/*
 * Shows a colored log of serial traffic and sends text from the input box, either once per button
 * press or repeatedly from a background thread. The constructor subscribes Display_TXR_Data to the
 * static com_uart handler, and that method re-posts itself to the UI thread when called from
 * elsewhere. TimeShow and EnterAdd read their menu items on every use, so toggling an item affects
 * the next log line or send. Hovering a menu item looks up translated text before the tooltip is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using static combo_at.common_class.com_uart;

namespace combo_at.user_control
{
    public partial class uc_UartLog : UserControl
    {
        /// <summary>
        /// One ToolTip instance serves every menu item.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private  List<string> strWarn=new List<string>();
        /// <summary>
        /// Gives a bracketed timestamp of year, month, day, hour, minute, second and milliseconds
        /// joined by underscores, with a trailing space, or an empty string when the show-time item
        /// is unchecked.
        /// </summary>
        private string TimeShow
        {
            get
            {
                if(TspShowTime.Checked) 
                {
                    return "["+System.DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss.fff")+"] ";
                }else 
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Both the Send button and the timed sender append this to the typed text.
        /// </summary>
        private string EnterAdd
        {
            get
            {
                if(TspAddEnter.Checked) 
                {
                    return  Environment.NewLine;
                }else 
                {
                    return string.Empty;
                }
            }
        }
      
      
        public uc_UartLog()
        {
            InitializeComponent();
            combo_at.common_class.com_uart.Uart_cb_handler += new common_class.UartTRXDataEventHandler(Display_TXR_Data);
            //释放后不再接收串口数据：已释放的控件无法BeginInvoke，接收线程会因异常退出程序
            Disposed += (s, e) => combo_at.common_class.com_uart.Uart_cb_handler -= Display_TXR_Data;
        }
       
       /// <summary>
       /// Returns start positions of non-overlapping matches by resuming after each match; for
       /// "aaaa" and "aa" the result is 0 and 2, not 0, 1 and 2.
       /// </summary>
       public  List<int> calculateIndex(string RichText,string Str)
        {
            List<int> Indexlist = new List<int>();
            int index = 0;
            while (index<RichText.Length)
            {
                int Findex = RichText.IndexOf(Str, index); 
                if (Findex < 0)
                {
                    break;
                }else
                {
                    Indexlist.Add(Findex);
                    index = Findex + Str.Length;
                }
            }
            return Indexlist;
        }
        private static int RichBoxcheckErrorflag=0;//检查串口打印输出卡死线程标志
        public void Display_TXR_Data( common_class.st_UartMsgParam  msg)
        {
          
            // Handlers can be called off the UI thread; BeginInvoke queues the same call on the UI
            // thread and returns without waiting.
            if (richTextBox1.InvokeRequired) {
                richTextBox1.BeginInvoke(new Action(()=>{Display_TXR_Data(msg); }));
                return;
            }
            // The length before appending is where the new entry starts, so the Select below
            // covers only that entry when coloring it.
            int index = richTextBox1.Text.Length;  
            common_class.EM_UartEvt  Uart_evt =msg.Evt;
            if(Uart_evt== common_class.EM_UartEvt.RECV_EVT)
            {//接收
                string str = System.Text.Encoding.UTF8.GetString(msg.ByteData).Replace("\r\n", Environment.NewLine);
                // Received text always ends with a line break, even when empty.
                if (!str.EndsWith(Environment.NewLine))
                    str += Environment.NewLine; 
                str = TimeShow + "recv:" + str ;
                richTextBox1.AppendText(str);
                richTextBox1.Select(index, str.Length);
                richTextBox1.SelectionColor = Color.Blue;//设置选中的颜色
            }else if(Uart_evt== common_class.EM_UartEvt.SEND_EVT)
            {//发送
                string str = System.Text.Encoding.UTF8.GetString(msg.ByteData).Replace("\r\n", Environment.NewLine);
                // Unlike received data, empty send text gets no line break appended.
                if (!str.EndsWith(Environment.NewLine) && str != string.Empty)
                    str += Environment.NewLine;
                str = TimeShow + "send:" + str;
                richTextBox1.AppendText(str);
                richTextBox1.Select(index, str.Length);
                richTextBox1.SelectionColor = Color.Red;//设置选中的颜色
            }else if(Uart_evt == common_class.EM_UartEvt.NOTE_EVT )
            {//noted 注释
                string str = System.Text.Encoding.UTF8.GetString(msg.ByteData).Replace("\r\n", Environment.NewLine);
                if (!str.EndsWith(Environment.NewLine) && str != string.Empty)
                    str += Environment.NewLine;
                str = TimeShow + "注释:" + str;
                richTextBox1.AppendText(str);
                richTextBox1.Select(index, str.Length);
                richTextBox1.SelectionColor = Color.Green;//设置选中的颜色
            }

            uc_UartLog.RichBoxcheckErrorflag = 0;
            // Collapses the selection to an empty caret at the end, so the colored entry is no
            // longer selected.
            richTextBox1.Select(richTextBox1.Text.Length, 0);
            Console.WriteLine("richboxText end val->"+RichBoxcheckErrorflag);

        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
                // An empty box still sends the line break when the add-enter item is checked.
                common_class.com_uart.Comm_DataSend(TxtSend.Text+EnterAdd);
        }

        private void TspClr_Click(object sender, EventArgs e)
        {
            this.richTextBox1.Text = string.Empty;
        }


        private void TspSave_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择保存所在文件夹";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (string.IsNullOrEmpty(dialog.SelectedPath))
                {
                    System.Windows.Forms.MessageBox.Show("文件夹路径不能为空","提示");
                    return;
                }
                Console.WriteLine(dialog.SelectedPath);
                // 保存
                string LogPath = dialog.SelectedPath;
                // The name is the current time in the culture's default format with slashes,
                // colons and spaces replaced; FileMode.Append adds to an existing file of the same
                // name.
                string fileName = DateTime.Now.ToString().Replace("/", "_").Replace(":", "_").Replace(" ", "-") + "_NetLog.txt";
                FileStream fs = new FileStream(LogPath + "/" + fileName, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs);
                // WriteLine writes the whole log followed by one extra line break.
                sw.WriteLine(this.richTextBox1.Text);
                sw.Close();
            }
        }

        //点击打开连接
        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Process.Start hands the link text to the shell, which opens it with its default
            // handler.
            System.Diagnostics.Process.Start(e.LinkText);
        }

        /// <summary>
        /// SetToolTip takes a Control and menu items are not controls, so the tip is attached to
        /// the whole menu strip; delays are in milliseconds.
        /// </summary>
        private void ShowContrlText(Control sender, string info)
        {

            this.toolTip.InitialDelay = 90;  //设置时间延迟
            this.toolTip.ReshowDelay = 50;
            this.toolTip.ShowAlways = true;   //设置提示框的状态
            this.toolTip.SetToolTip(sender, info);

        }
        private void updata_contorl_ToolTipText(ToolStripMenuItem Control)
        {
            // Takes the part after the last dot, so combo_at.user_control.uc_UartLog gives
            // uc_UartLog, used with the item name and property as the lookup key.
            string sFullPath = this.GetType().ToString();
            int iStart = sFullPath.LastIndexOf(".") + 1;
            int iLen = sFullPath.Length - iStart;
            string sFormName = sFullPath.Substring(iStart, iLen);
            string sResult = CBB.CBB_Common.LanguageSwitch.ContolLoadLanguage(sFormName, Control.Name, "ToolTipText");
            // A null result keeps the text already set on the item.
            if (sResult != null)
                Control.ToolTipText = sResult;
        }
        private void updata_contorl_Text(ToolStripMenuItem Control)
        {
            string sFullPath = this.GetType().ToString();
            int iStart = sFullPath.LastIndexOf(".") + 1;
            int iLen = sFullPath.Length - iStart;
            string sFormName = sFullPath.Substring(iStart, iLen);
            string sResult = CBB.CBB_Common.LanguageSwitch.ContolLoadLanguage(sFormName, Control.Name, "text");
            if (sResult != null)
                Control.Text = sResult;
        }
        /// <summary>
        /// Translations are fetched on each hover, so a language change shows the next time the
        /// pointer enters an item.
        /// </summary>
        private void TspClr_MouseEnter(object sender, EventArgs e)
        {
            updata_contorl_ToolTipText(TspClr);
            ShowContrlText(Menu, TspClr.ToolTipText);
        }
        private void TspSave_MouseEnter(object sender, EventArgs e)
        {
            updata_contorl_ToolTipText(TspSave);
            ShowContrlText(Menu, TspSave.ToolTipText);
        }

        private void 定时发送ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            updata_contorl_ToolTipText(定时发送ToolStripMenuItem);
            updata_contorl_Text(Ms_ToolStripMenuItem);

            ShowContrlText(Menu, 定时发送ToolStripMenuItem.ToolTipText);
        }

        private void moreToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            updata_contorl_ToolTipText(moreToolStripMenuItem);
            updata_contorl_Text(TspAddEnter);
            updata_contorl_Text(TspShowTime);
            ShowContrlText(Menu, moreToolStripMenuItem.ToolTipText);
        }
        private void Menu_MouseEnter(object sender, EventArgs e)
        {
            ShowContrlText(Menu, "");
        }
        /// <summary>
        /// Holds the running timed-send thread, or null when none runs.
        /// </summary>
        Thread ScheduledTransmission;
        private void ms次ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before Click fires, so unchecked here means timed sending
            // was just turned off.
            if (!this.Ms_ToolStripMenuItem.Checked)
            {
                if(ScheduledTransmission != null)
                {
                    ScheduledTransmission.Abort();
                    ScheduledTransmission = null;
                }
                return;
            }
            try
            {
                // Non-numeric text makes Parse throw into the outer catch, which unchecks the item
                // just as a zero or negative value does.
                int time = int.Parse(this.toolStripTextBox1.Text);
                if (time <=0)
                {
                    this.Ms_ToolStripMenuItem.Checked = false;
                    System.Windows.Forms.MessageBox.Show("请输入正确定时时间");
                    return ;
                }
                // The interval is captured once, so editing the box has no effect until the sender
                // is restarted. The empty catch also absorbs the abort from unchecking, and the
                // failed Invoke once the log is disposed. A background thread does not keep the
                // program running after its windows close.
                ScheduledTransmission = new Thread(delegate ()
                {
                    try
                    {
                        while (true)//定时发送
                        {
                            // With 500 in the box, the first send comes about 500 ms after
                            // starting and each later one about 500 ms after the previous send
                            // returns.
                            Thread.Sleep(time);
                            // 在界面线程上读取发送框和菜单的状态
                            common_class.com_uart.Comm_DataSend((string)Invoke(new Func<string>(() => TxtSend.Text + EnterAdd)));


                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true };
                ScheduledTransmission.Start();
            }catch(Exception)
            {
                this.Ms_ToolStripMenuItem.Checked = false;
                System.Windows.Forms.MessageBox.Show("请输入正确定时时间");
            }
        }
    }
}
