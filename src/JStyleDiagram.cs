/*
 * Paints a fixed sample picture showing each colour of a Style in use. It draws a title row, an
 * L-shaped axis, bar shapes in KDownColor, UpColor and EqualColor, highlight and shadow bands,
 * volume and other lines, flag symbols and a three-row table. Init must be called first to supply
 * the style and the area. Draw then fills bounds with the background and paints everything else at
 * fixed pixel positions that do not scale with bounds.
 */
using System.Drawing;
using BRITEZA.DBY.Entity;

namespace BRITEZA.DBY.AddIns
{
    public class JStyleDiagram
    {
        /// <summary>
        /// Null until Init runs, and Draw reads a colour from it for every element, so Draw must
        /// come after Init.
        /// </summary>
        Style style = null;
        /// <summary>
        /// Used only for the background fill; all later positions ignore it, so table rows reach y
        /// 280 and the last text y 320 whatever the height.
        /// </summary>
        RectangleF bounds = RectangleF.Empty;

        public void Init(RectangleF bounds, Style style)
        {
            this.style = style;
            this.bounds = bounds;
        }

        public void Draw(Graphics g)
        {
            #region 绘制示意图
            // The background goes first so that every later element lands on top of it.
            g.FillRectangle(new SolidBrush(style.BackColor), bounds);
            // Only the two title strings use style.DefaultFont; everything else uses
            // SystemFonts.DefaultFont or the 11-point font below.
            g.DrawString("标题", style.DefaultFont, new SolidBrush(style.TitleColor), new PointF(1, 1));
            g.DrawString("行情报价表股票代码和名称", style.DefaultFont, new SolidBrush(style.TitleColor), new PointF(70, 1));
            // Two 1-pixel lines meet at (5, 120): a vertical one from y 30 and a horizontal one
            // out to x 120.
            g.DrawLine(new Pen(style.ForeColor, 1.0f), new Point(5, 30), new Point(5, 120));
            g.DrawLine(new Pen(style.ForeColor, 1.0f), new Point(5, 120), new Point(120, 120));
            g.DrawString("坐标", SystemFonts.DefaultFont, new SolidBrush(style.ForeColor), new PointF(5, 122));

            // A 10-wide pen is centred on the edges of this 80-by-10 rectangle, so the stroke
            // covers x 7 to 97 and y 30 to 50 as a solid band under the label at (10, 30).
            g.DrawRectangle(new Pen(new SolidBrush(style.HotColor), 10), 12, 35, 80, 10);
            g.DrawString("高亮背景色", SystemFonts.DefaultFont, new SolidBrush(style.TagColor), new PointF(10, 30));


            g.DrawString("阴线", SystemFonts.DefaultFont, new SolidBrush(style.KDownColor), new PointF(20, 55));
            g.DrawLine(new Pen(style.KDownColor, 1.0f), new Point(25, 70), new Point(25, 115));
            g.DrawLine(new Pen(style.KDownColor, 1.0f), new Point(40, 70), new Point(40, 115));
            // With a 5-wide pen, this 5-by-25 rectangle fills x 20 to 30 and y 77.5 to 107.5
            // solidly over the line at x 25; the next one does the same at x 35 to 45 over x 40.
            g.DrawRectangle(new Pen(new SolidBrush(style.KDownColor), 5F), 22.5F, 80, 5F, 25F);
            g.DrawRectangle(new Pen(new SolidBrush(style.KDownColor), 5F), 37.5F, 80, 5F, 25F);

            g.DrawString("阳线", SystemFonts.DefaultFont, new SolidBrush(style.UpColor), new PointF(60, 55));
            // The segments stop at y 77.5 and resume at 107.5, which are the top and bottom of the
            // 10-by-30 outlined rectangles below, so no line crosses the hollow body.
            g.DrawLine(new Pen(style.UpColor, 1.0f), new Point(65, 70), new PointF(65, 77.5F));
            g.DrawLine(new Pen(style.UpColor, 1.0f), new PointF(65, 107.5F), new Point(65, 115));
            g.DrawLine(new Pen(style.UpColor, 1.0f), new Point(80, 70), new PointF(80, 77.5F));
            g.DrawLine(new Pen(style.UpColor, 1.0f), new PointF(80, 107.5F), new Point(80, 115));
            g.DrawRectangle(new Pen(new SolidBrush(style.UpColor), 1), 60, 77.5F, 10, 30);
            g.DrawRectangle(new Pen(new SolidBrush(style.UpColor), 1), 75, 77.5F, 10, 30);

            g.DrawString("平线", SystemFonts.DefaultFont, new SolidBrush(style.EqualColor), new PointF(95, 55));
            // This group has only two lines and no rectangle.
            g.DrawLine(new Pen(style.EqualColor, 1.0f), new Point(102, 70), new Point(102, 115));
            g.DrawLine(new Pen(style.EqualColor, 1.0f), new Point(112, 70), new Point(112, 115));
            g.DrawString("08/01/01 10:45", SystemFonts.DefaultFont, new SolidBrush(style.TagColor), new PointF(35, 122));


            g.DrawString("标签文字", SystemFonts.DefaultFont, new SolidBrush(style.TagColor), new PointF(95, 35));
            // This is the only text with its own 11-point font; its spaced headings sit over the
            // columns drawn at x 30, 110, 180 and 250.
            g.DrawString("名称          现价         总量         其他", new Font("system", 11F), new SolidBrush(style.TagColor), new PointF(40, 150));
            // Rows are 45 pixels apart, at y 190, 235 and 280, with the number at x 10 and the
            // name at x 30.
            g.DrawString("1", SystemFonts.DefaultFont, new SolidBrush(style.EqualColor), new PointF(10, 190));
            g.DrawString("2", SystemFonts.DefaultFont, new SolidBrush(style.EqualColor), new PointF(10, 235));
            g.DrawString("3", SystemFonts.DefaultFont, new SolidBrush(style.EqualColor), new PointF(10, 280));

            g.DrawString("证券一", SystemFonts.DefaultFont, new SolidBrush(style.TitleColor), new PointF(30, 190));
            g.DrawString("证券二", SystemFonts.DefaultFont, new SolidBrush(style.TitleColor), new PointF(30, 235));
            g.DrawString("证券三", SystemFonts.DefaultFont, new SolidBrush(style.TitleColor), new PointF(30, 280));

            // The three prices use DownColor, EqualColor and UpColor in turn; the middle one sits
            // at x 117, 7 pixels right of the others.
            g.DrawString("19.83", SystemFonts.DefaultFont, new SolidBrush(style.DownColor), new PointF(110, 190));
            g.DrawString("6.07", SystemFonts.DefaultFont, new SolidBrush(style.EqualColor), new PointF(117, 235));
            g.DrawString("10.45", SystemFonts.DefaultFont, new SolidBrush(style.UpColor), new PointF(110, 280));

            g.DrawString("19920", SystemFonts.DefaultFont, new SolidBrush(style.VolumeColor), new PointF(180, 190));
            g.DrawString("10512", SystemFonts.DefaultFont, new SolidBrush(style.VolumeColor), new PointF(180, 235));
            g.DrawString("10829", SystemFonts.DefaultFont, new SolidBrush(style.VolumeColor), new PointF(180, 280));

            g.DrawString("1.06", SystemFonts.DefaultFont, new SolidBrush(style.TagColor), new PointF(250, 190));
            g.DrawString("2.08", SystemFonts.DefaultFont, new SolidBrush(style.TagColor), new PointF(250, 235));
            g.DrawString("8.91", SystemFonts.DefaultFont, new SolidBrush(style.TagColor), new PointF(250, 280));

            g.DrawString("成交量", SystemFonts.DefaultFont, new SolidBrush(style.VolumeColor), new PointF(160, 35));
            g.DrawLine(new Pen(style.VolumeColor, 1.0f), new Point(200, 40), new Point(280, 40));
            g.DrawString("其他线", SystemFonts.DefaultFont, new SolidBrush(style.OtherColor), new PointF(160, 55));
            g.DrawLine(new Pen(style.OtherColor, 1.0f), new Point(200, 60), new Point(280, 60));
            // An 8-wide pen on this 112-by-8 rectangle fills x 160.5 to 280.5 and y 72 to 88, a
            // solid band behind the label drawn at (160, 75).
            g.DrawRectangle(new Pen(new SolidBrush(style.ShadowColor), 8), 164.5F, 76, 112, 8);
            g.DrawString("阴  影", SystemFonts.DefaultFont, new SolidBrush(style.TagColor), new PointF(160, 75));
            g.DrawString("标  记▼▲◆◇▽★☆", SystemFonts.DefaultFont, new SolidBrush(style.FlagColor), new PointF(160, 95));
            g.DrawString("      ●◎○◤◣◢◥", SystemFonts.DefaultFont, new SolidBrush(style.FlagColor), new PointF(160, 115));

            // This is the last and lowest element, at y 320.
            g.DrawString("资料和资讯文本F10", SystemFonts.DefaultFont, new SolidBrush(style.TitleColor), new PointF(100, 320));
            #endregion

        }
    }
}
