/*
 * A window that hosts the serial log control; a close by the user only hides it, so the instance
 * and its log survive, while closes for other reasons go ahead.
 */
using System.Windows.Forms;

namespace combo_at.common_form
{
    /// <summary>
    /// 串口日志窗口，主窗口只创建一次并切换Visible
    /// </summary>
    public partial class ComForm_UartLog : Form
    {
        public ComForm_UartLog()
        {
            InitializeComponent();
        }

        //点标题栏关闭只隐藏窗口
        private void ComForm_UartLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }
    }
}
