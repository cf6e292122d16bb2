/*
 * Panel subclass that adds one settable string property, Start_path.
 */
using System.Windows.Forms;

namespace combo_at.common_class
{
    /// <summary>
    /// 固件卡片容器：Panel附带固件下载路径
    /// </summary>
    public class PanelEx : Panel
    {
        public string Start_path { get; set; }
    }
}
