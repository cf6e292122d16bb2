/*
 * Holds one value as a type string, an integer index and text.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_atValue
    {
        public string valueType { get; set; }
        public int valueIndex { get; set; }
        public string value { get; set; }
    }
}
