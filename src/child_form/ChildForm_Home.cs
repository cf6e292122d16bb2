/*
 * Module chooser. On load it builds a two-level tree from the system ini: one node for each
 * section ending in _SERIES, with that section's comma-separated MODULES as children. Selecting a
 * module updates FrmMain's static defaults and its labels, and writes the choice back to the
 * SYSTEM_DEFAULT section.
 */
using System;
using System.Windows.Forms;
using combo_at.CBB.CBB_Common;
using combo_at.common_class;

namespace combo_at.child_form
{
    public partial class ChildForm_Home : Form
    {
        private FrmMain frmMain;

        public ChildForm_Home(FrmMain frmMain)
        {
            InitializeComponent();
            this.frmMain = frmMain;
        }

        private void ChildForm_Home_Load(object sender, EventArgs e)
        {
            LanguageSwitch.LoadLanguage(this);
            //读取配置文件中的模组大类(*_SERIES)及其小类
            foreach (string series in com_iniHelper.GetAllSectionNames(FrmMain.System_config_path))
            {
                if (!series.EndsWith("_SERIES"))
                    continue;
                // The node key keeps the full section name while the shown text drops the suffix,
                // e.g. a section X_SERIES shows as X.
                TreeNode seriesNode = treeViewModule.Nodes.Add(series, series.Replace("_SERIES", ""));
                foreach (string module in com_iniHelper.Read(series, "MODULES", FrmMain.System_config_path).Split(','))
                {
                    // Skips empty entries from trailing or doubled commas, and from a missing
                    // MODULES key, which Read returns as an empty string.
                    if (module != string.Empty)
                        seriesNode.Nodes.Add(module, module).Tag = series;
                }
            }
            treeViewModule.ExpandAll();
        }

        //选择模组：加载其json配置，刷新主界面并保存为下次启动的默认模组
        private void treeViewModule_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string series = e.Node.Tag as string;
            // Only module nodes carry a Tag, so selecting a series node returns here.
            if (series == null)
                return;
            string module = e.Node.Text;
            string path = com_iniHelper.Read(series, module, FrmMain.System_config_path);
            FrmMain.System_default_load_series = series.Replace("_SERIES", "");
            FrmMain.System_default_load_module = module;
            FrmMain.System_default_load_module_path = path;
            frmMain.labelSeries.Text = FrmMain.System_default_load_series;
            frmMain.labelModule.Text = LanguageSwitch.ContolLoadLanguage(frmMain, "labelModule", "text") + module;
            com_iniHelper.Write("SYSTEM_DEFAULT", "LOAD_CONFIG_PATH", path, FrmMain.System_config_path);
            com_iniHelper.Write("SYSTEM_DEFAULT", "LOAD_MODULE", module, FrmMain.System_config_path);
            // LOAD_SERIES stores the section name with its suffix, while the static value keeps it
            // stripped.
            com_iniHelper.Write("SYSTEM_DEFAULT", "LOAD_SERIES", series, FrmMain.System_config_path);
        }
    }
}
