/*
 * A menu-item counterpart of the toolbar button, with the same injected container and Style and
 * the same click flow. A click opens the frame configuration dialog, and on OK the item reloads
 * the Style from the current stored style and refreshes the add-in container. Unlike the button,
 * it has no Text parameter and no designer setup.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BRITEZA.DBY.Controls;
using BRITEZA.DBY.Entity;
using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.IoC;

namespace BRITEZA.DBY.AddIns
{
    [AddInToolStripItem("自定义样式")]
    public class FrameConfigPlugToolStripMenuItem : ToolStripMenuItem
    {
        #region 组件注入
        IAddInContainer addInContainer;
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        Style style;
        [Dependency]
        public Style Style
        {
            set { style = value; }
        }
        #endregion

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            //读取默认样式    
            FrmFrameConfig frm = new FrmFrameConfig(style);
            frm.Icon = VersionUtility.GetObject<Icon>("logo");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //载入当前样式
                style.LoadFromXML(StyleConfig.GetStyle(StyleConfig.GetCurrentStyleName()));
                //更新App
                addInContainer.Refresh();
            }
            frm.Dispose();
        }
    }
}
