/*
 * Describes an expected response as head, value and end strings, plus three flags that default to
 * false.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_atResponseParam
    {
        public string response_head { get; set; }
        public string response_value { get; set; }
        public string response_end { get; set; }
        public bool isTrimHead { get; set; }
        public bool isTrimEnd { get; set; }
        public bool isSync { get; set; }
    }
}
