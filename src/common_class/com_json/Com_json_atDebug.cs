/*
 * Holds three independent string values; each stays null until assigned.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_atDebug
    {
        public string test { get; set; }
        public string src_path { get; set; }
        public string test2 { get; set; }
    }
}
