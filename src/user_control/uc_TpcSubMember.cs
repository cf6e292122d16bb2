/*
 * Shows one subscribed topic and its QoS as a small labelled row, with a right-click menu that
 * sends an unsubscribe command for that topic and disposes the row when the command succeeds. Both
 * values are kept only in the label texts, so the properties read and write those labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace combo_at.user_control
{
    public partial class uc_TpcSubMember : UserControl
    {
        public string Topic
        {
            get
            {
                return this.labelTpc.Text;
            }
            set
            {
                this.labelTpc.Text = value;
            }
        }
        public int Qos
        {
            get
            {
                // Reads the number after the colon, so "Qos:1" gives 1; throws if the label text
                // has no colon or no number there.
                return int.Parse(this.labelQos.Text.Split(':')[1]);
            }
            set
            {
                this.labelQos.Text = "Qos:" + value.ToString();
            }
        }
        public uc_TpcSubMember()
        {
            InitializeComponent();
        }
        public uc_TpcSubMember(string Topic, int Qos)
        {
            InitializeComponent();
            this.Topic = Topic;
            this.Qos = Qos;
        }
        /// <summary>
        /// The designer wires this to the panel, both labels and the control itself, so a
        /// right-click anywhere on the row opens the menu at the cursor.
        /// </summary>
        private void uc_panel1_MouseDown(object sender, MouseEventArgs e)
        {
            Console.WriteLine("点击");
            if(e.Button == MouseButtons.Right)
                this.contextMenuStrip1.Show(Control.MousePosition);
        }

        private void 取消订阅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           common_class.com_json.Com_json_interface com_Json_Interface = new common_class.com_json.Com_json_interface("AT_MQTT", "AT_MQTT_UNSUB", at_form.at_form_mqtt.AT_TYPES_STRING);
            List<common_class.com_json.ST_AtParam> AtParams = new List<common_class.com_json.ST_AtParam>();
            common_class.com_json.ST_AtParam AtParam = default(common_class.com_json.ST_AtParam);
            AtParam.type = "topic";
            AtParam.StringConvert = false;
            AtParam.type_value = "\""+this.Topic+"\"";
            AtParams.Add(AtParam);
            if(com_Json_Interface.FUNC_CMD(in AtParams))
            {
                // Disposing also removes the row from its parent; on a false result the row stays.
                this.Dispose();
            }
        }
    }
}
