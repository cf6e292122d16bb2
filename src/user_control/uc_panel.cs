/*
 * A Panel whose background is drawn by com_draw.Draw after the base paint, with its five
 * properties passed unchanged; setting a property does not repaint the panel by itself.
 */
using System.Drawing;
using System.Windows.Forms;
using combo_at.common_class;

namespace combo_at.user_control
{
    /// <summary>
    /// 用com_draw.Draw绘制圆角（可带箭头）渐变背景的面板
    /// </summary>
    public class uc_panel : Panel
    {
        public int Arc_radius { get; set; }
        public bool Cups { get; set; }
        public int Orientation { get; set; }
        public Color Color_begin { get; set; }
        public Color Color_end { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            com_draw.Draw(ClientRectangle, e.Graphics, Arc_radius, Cups, Orientation, Color_begin, Color_end);
        }
    }
}
