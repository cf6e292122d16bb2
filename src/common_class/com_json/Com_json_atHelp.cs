/*
 * Pairs two document path strings, a default one and an English one.
 */
namespace combo_at.common_class.com_json
{
    class Com_json_atHelp
    {
        public string doc_path { get; set; }
        public string English_doc_path { get; set; }
    }
}
