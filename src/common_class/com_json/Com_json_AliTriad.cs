/*
 * Carries three string values together as one settable record, without logic.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_AliTriad
    {
        public string ProductKey { get; set; }
        public string DeviceName { get; set; }
        public string DeviceSecret { get; set; }
    }   
}
