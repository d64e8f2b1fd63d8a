/*
 * A toolbar button that opens the frame configuration dialog on the injected Style when clicked.
 * If the user confirms with OK, it reloads that Style from the stored current style and asks the
 * add-in container to refresh. The container and the Style arrive through write-only [Dependency]
 * properties, so both must be set before the first click. Text is re-exposed as an
 * [AddInParameter], so the host can supply the caption in place of the default set in
 * InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BRITEZA.DBY.Entity;
using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.IoC;
using BRITEZA.DBY.Controls;

namespace BRITEZA.DBY.AddIns
{
    [AddInToolStripItem("自定义样式")]
    public class FrameConfigPlugToolStripItem : ToolStripButton
    {
        private IContainer components = null;

        public FrameConfigPlugToolStripItem()
        {
            this.InitializeComponent();
        }
        #region 组件注入
        /// <summary>
        /// Set by injection and used only in OnClick, where Refresh is called on it after a
        /// confirmed dialog.
        /// </summary>
        IAddInContainer addInContainer;
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        /// <summary>
        /// The dialog receives this instance, and after OK it is reloaded in place from the current
        /// style's XML.
        /// </summary>
        Style style;
        [Dependency]
        public Style Style
        {
            set { style = value; }
        }
        #endregion

        #region 参数注入
        [Browsable(false)]
        [AddInParameter]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            //读取默认样式    
            FrmFrameConfig frm = new FrmFrameConfig(style);
            frm.Icon = VersionUtility.GetObject<Icon>("logo");
            // Only an OK result reloads and refreshes; any other result leaves the style and the
            // app untouched.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //载入当前样式
                style.LoadFromXML(StyleConfig.GetStyle(StyleConfig.GetCurrentStyleName()));
                //更新App
                addInContainer.Refresh();
            }
            // ShowDialog is modal, so the form is finished with once it returns, whatever the
            // result.
            frm.Dispose();
        }
        #region Component Designer generated code

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            //
            // FrameConfigPlugToolStripItem
            //
            this.Text = "样式";

        }

        #endregion
    }
}
