/*
 * About page that applies the current language on load, then shows the executing assembly's name
 * and its three-part version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using combo_at.CBB.CBB_Common;

namespace combo_at.child_form
{
    public partial class ChildForm_About : Form
    {
        public ChildForm_About()
        {
            InitializeComponent();
        }

        private void ChildForm_About_Load(object sender, EventArgs e)
        {
            LanguageSwitch.LoadLanguage(this);
            //软件名称与版本号取自程序集
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            labelName.Text = assembly.Name;
            // Appends to the localized label text, so the language must be loaded first.
            labelVersion.Text += assembly.Version.ToString(3);
        }
    }
}
