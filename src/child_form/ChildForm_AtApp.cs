/*
 * AT application page that hosts the MQTT form as a borderless child control filling its whole
 * area.
 */
using System;
using System.Windows.Forms;
using combo_at.at_form;
using combo_at.CBB.CBB_Common;

namespace combo_at.child_form
{
    public partial class ChildForm_AtApp : Form
    {
        public ChildForm_AtApp()
        {
            InitializeComponent();
            //内嵌MQTT页面
            at_form_mqtt mqtt = new at_form_mqtt();
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection.
            mqtt.TopLevel = false;
            mqtt.FormBorderStyle = FormBorderStyle.None;
            mqtt.Dock = DockStyle.Fill;
            this.Controls.Add(mqtt);
            mqtt.Show();
        }

        private void ChildForm_AtApp_Load(object sender, EventArgs e)
        {
            LanguageSwitch.LoadLanguage(this);
        }
    }
}
