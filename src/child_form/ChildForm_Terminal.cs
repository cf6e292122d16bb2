/*
 * Terminal page wrapping a docked UART log control; its only own logic is applying the current
 * language on load.
 */
using System;
using System.Windows.Forms;
using combo_at.CBB.CBB_Common;

namespace combo_at.child_form
{
    public partial class ChildForm_Terminal : Form
    {
        public ChildForm_Terminal()
        {
            InitializeComponent();
        }

        private void ChildForm_Terminal_Load(object sender, EventArgs e)
        {
            LanguageSwitch.LoadLanguage(this);
        }
    }
}
