/*
 * A plain value struct; lists of it supply the arguments that FUNC_CMD matches to JSON entries by
 * type.
 */
namespace combo_at.common_class.com_json
{
    /// <summary>
    /// AT命令参数：type对应json中的valueType，StringConvert为true时type_value加双引号发送
    /// </summary>
    struct ST_AtParam
    {
        public string type;
        public bool StringConvert;
        public string type_value;
    }
}
