/*
 * Holds the current module's JSON configuration text, read once on first use of the class; an
 * unreadable file yields an empty string, and the field stays writable for replacement.
 */
using System.IO;
using System.Text;

namespace combo_at.common_class.com_json
{
    /// <summary>
    /// 当前加载模组的json配置文本，切换模组时由FrmMain.System_default_load_module_path替换
    /// </summary>
    public class Com_json_load
    {
        public static string JsonConfig = Load(FrmMain.System_default_load_module_path);

        static string Load(string path)
        {
            try
            {
                return File.ReadAllText(path, Encoding.Default);
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
