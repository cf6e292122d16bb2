/*
 * Embedded MQTT page that subscribes to a topic. The topic text and the chosen QoS fill an AT
 * command built from the AT_MQTT/AT_MQTT_SUB JSON entry. A topic card is added to the list panel
 * only when that command succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using combo_at.CBB.CBB_Common;
using combo_at.common_class.com_json;
using combo_at.user_control;

namespace combo_at.at_form
{
    public partial class at_form_mqtt : Form
    {
        /// <summary>
        /// json中MQTT命令参数列表的名称
        /// </summary>
        public const string AT_TYPES_STRING = "atValues";

        public at_form_mqtt()
        {
            InitializeComponent();
            // Starts at QoS "0" so the list never has an empty selection for int.Parse to reject.
            comboBoxQos.SelectedIndex = 0;
        }

        private void at_form_mqtt_Load(object sender, EventArgs e)
        {
            LanguageSwitch.LoadLanguage(this);
        }

        //订阅主题，模组应答OK后添加主题卡片
        private void buttonSub_Click(object sender, EventArgs e)
        {
            Com_json_interface com_Json_Interface = new Com_json_interface("AT_MQTT", "AT_MQTT_SUB", AT_TYPES_STRING);
            List<ST_AtParam> AtParams = new List<ST_AtParam>
            {
                new ST_AtParam { type = "topic", StringConvert = true, type_value = textBoxTopic.Text },
                new ST_AtParam { type = "qos", StringConvert = false, type_value = comboBoxQos.Text }
            };
            if (com_Json_Interface.FUNC_CMD(in AtParams))
            {
                // The card shows the same text and QoS that were sent; subscribing to a topic
                // again adds another card.
                flowLayoutPanelTpc.Controls.Add(new uc_TpcSubMember(textBoxTopic.Text, int.Parse(comboBoxQos.Text)));
            }
        }
    }
}
