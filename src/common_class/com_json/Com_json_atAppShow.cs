/*
 * Groups panel settings: a PANEL string array plus three nested records, each holding only string
 * properties for one panel group. The classes have no behavior, and every property stays null
 * until set, so callers must check nested objects before use.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_atAppShow
    {
        /// <summary>
        /// May be null or empty; nothing here limits which names it holds.
        /// </summary>
        public string[] PANEL { get; set; }
        public Com_json_at_com AT_COM_PANEL { get; set; }
        public Com_json_at_wifi AT_WIFI_PANEL { get; set; }
        public Com_json_at_bt AT_BT_PANEL { get; set; }
    }
    class Com_json_at_bt
    {
        public string AT_BLE_SETTING { get; set; }
        public string AT_BLE_MESH { get; set; }
        public string AT_BLE_SPP { get; set; }
        public string AT_BLE_SERIVER { get; set; }
    }
    class Com_json_at_com
    {
        public string AT_HELP { get; set; }
        public string AT_DEBUG { get; set; }
        public string AT_IO_CONTROL { get; set; }
        public string AT_WEB_INFO { get; set; }
    }

    class Com_json_at_wifi
    {
        public string AT_WIFI_SETTING { get; set; }
        public string AT_NET_COM { get; set; }
        public string AT_MQTT { get; set; }
        public string AT_HTTP { get; set; }
        public string AT_SNTP { get; set; }
        public string AT_PING { get; set; }
        public string AT_DNS { get; set; }
    }
}
