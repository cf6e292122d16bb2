/*
 * Pairs two URL strings, a default one and an English one.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_atWebInfo
    {
        public string url { get; set; }
        public string English_url { get; set; }
    }
}
