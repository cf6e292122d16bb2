/*
 * Holds one command's three text parts and three integers, which default to zero and are never
 * range-checked.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_atParam
    {
        public string cmd { get; set; }
        public string cmd_value { get; set; }
        public string cmd_end { get; set; }
        public int cmd_timeout { get; set; }
        public int cmd_delayms { get; set; }
        public int cmd_retry { get; set; }
    }
}
