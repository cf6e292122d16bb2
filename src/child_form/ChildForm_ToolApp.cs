/*
 * Tools page that reads three ini files on load and turns each section into a 150x60 button. The
 * button's caption comes from the name key and its Tag holds the exec_path key. Clicking a button
 * starts that path on a new thread.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using combo_at.CBB.CBB_Common;
using combo_at.common_class;

namespace combo_at.child_form
{
    public partial class ChildForm_ToolApp : Form
    {
        public ChildForm_ToolApp()
        {
            InitializeComponent();
        }

        private void ChildForm_ToolApp_Load(object sender, EventArgs e)
        {
            LanguageSwitch.LoadLanguage(this);
            ini_read_add_tools(FrmMain.System_tools_config_path, LayoutPanelTools);
            ini_read_add_tools(FrmMain.System_download_tools_config_path, LayoutPanelDownloadTools);
            ini_read_add_tools(FrmMain.System_debug_tools_config_path, LayoutPanelDebugTools);
        }

        //读取工具配置文件，每段一个工具，创建工具按钮
        private void ini_read_add_tools(string config_path, FlowLayoutPanel Layout)
        {
            // A missing file yields no sections, so its group box stays empty.
            foreach (string tool_str in com_iniHelper.GetAllSectionNames(config_path))
            {
                Button button = new Button();
                button.Size = new System.Drawing.Size(150, 60);
                button.Text = com_iniHelper.Read(tool_str, "name", config_path);
                button.Tag = com_iniHelper.Read(tool_str, "exec_path", config_path);
                button.Click += new EventHandler(this.Tool_Click);
                Layout.Controls.Add(button);
            }
        }

        //打开工具
        private void Tool_Click(object sender, EventArgs e)
        {
            // Concatenating with "" turns a null Tag into an empty string instead of null.
            string Start_path = "" + ((Button)sender).Tag;
            Console.WriteLine("exe_path:{0}", Start_path);

            // Runs on its own STA thread so the UI thread does not wait; the error box is shown
            // from that thread.
            new Thread(() =>
            {
                try
                {
                    Process.Start(Start_path);      //打开外部执行文件
                }
                catch (Exception ex)
                {
                    MessageBox.Show("未能找到:" + ex.Message);
                }
            })
            { ApartmentState = ApartmentState.STA }.Start();
        }
    }
}
