/*
 * A chart that previews a Style. InitStyle stores the style, copies its background colour to the
 * control and calls Draw. Each OnDraw lets the base chart draw first, then hands the current
 * bounds and style to a JStyleDiagram, which paints the sample picture.
 */
using BRITEZA.DBY.Controls;
using BRITEZA.DBY.Entity;
using System.Drawing;

namespace BRITEZA.DBY.AddIns
{
    /// <summary>
    /// 方案实时预览图
    /// </summary>
    public class SchemeViewChart : JChart
    {
        JStyleDiagram diagram = new JStyleDiagram();
        /// <summary>
        /// Non-null from construction, so OnDraw can pass it to the diagram even before InitStyle
        /// is called.
        /// </summary>
        Style style = new Style();

        public Style Style
        {
            get { return style; }
            set { style = value; }
        }

        public void InitStyle(Style style)
        {
            Style = style;
            this.BackColor = style.BackColor;
            Draw();
        }

        #region JChart
        protected override void OnDraw(Graphics g, RectangleF bounds)
        {
            base.OnDraw(g, bounds);

            diagram.Init(bounds, style);
            diagram.Draw(g);
        }
        #endregion
    }
}
