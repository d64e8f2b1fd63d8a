/*
 * Lets the user pick a named colour scheme, edit a private copy of it in a PropertyGrid, and watch
 * a SchemeViewChart preview that is redrawn after every change. Picking another name reloads the
 * copy from the stored XML, which drops unsaved edits. Save As stores the copy under a new name
 * and selects it. OK writes the copy back under the selected name and makes that name current.
 * Cancel stores nothing.
 */
using System;
using System.Windows.Forms;
using BRITEZA.DBY.Entity;
using BRITEZA.DBY.Controls;

namespace BRITEZA.DBY.AddIns
{
    /// <summary>
    /// 自定义样式：选择、编辑、预览和保存方案
    /// </summary>
    public class FrmFrameConfig : FrmDialogBase
    {
        private Label lblStyle;
        private ComboBox cboStyle;
        private PropertyGrid pgStyle;
        private SchemeViewChart chartView;
        private Button btnSaveAs;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The working copy: the PropertyGrid and the preview both hold this one instance, so grid
        /// edits reach the preview and whatever gets saved.
        /// </summary>
        Style style = new Style();

        /// <summary>
        /// The dialog edits its own copy, so the given style is never changed here.
        /// </summary>
        public FrmFrameConfig(Style style)
        {
            InitializeComponent();
            this.cboStyle.Items.AddRange(StyleConfig.GetStyleNames());
            // Setting SelectedItem raises SelectedIndexChanged, which loads the stored scheme. The
            // next line must come after it, so the passed style replaces that and is what the grid
            // first shows.
            this.cboStyle.SelectedItem = StyleConfig.GetCurrentStyleName();
            this.ShowStyle(style.ToXML());
        }

        private void ShowStyle(string xml)
        {
            this.style.LoadFromXML(xml);
            // Assigning SelectedObject again makes the grid show the values just loaded, even
            // though the instance is the same.
            this.pgStyle.SelectedObject = this.style;
            this.chartView.InitStyle(this.style);
        }

        private void cboStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowStyle(StyleConfig.GetStyle((string)this.cboStyle.SelectedItem));
        }

        private void pgStyle_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // By the time this event fires, the grid has already written the new value into
            // this.style, so the preview only has to read it again.
            this.chartView.InitStyle(this.style);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            FrmSaveStyle frm = new FrmSaveStyle();
            // StyleName has the spaces removed, so a name of spaces alone saves nothing.
            if (frm.ShowDialog() == DialogResult.OK && frm.StyleName.Length > 0)
            {
                StyleConfig.SaveStyle(frm.StyleName, this.style.ToXML());
                // Saving under an existing name replaces that scheme in storage, so the list must
                // not gain a second entry.
                if (!this.cboStyle.Items.Contains(frm.StyleName))
                {
                    this.cboStyle.Items.Add(frm.StyleName);
                }
                // When this changes the selection, the copy is reloaded from the XML just saved,
                // so the grid matches what is stored.
                this.cboStyle.SelectedItem = frm.StyleName;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = (string)this.cboStyle.SelectedItem;
            // OK also overwrites the selected stored scheme with the edits, even when Save As was
            // never used.
            StyleConfig.SaveStyle(name, this.style.ToXML());
            StyleConfig.SetCurrentStyleName(name);
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStyle = new System.Windows.Forms.Label();
            this.cboStyle = new System.Windows.Forms.ComboBox();
            this.pgStyle = new System.Windows.Forms.PropertyGrid();
            this.chartView = new BRITEZA.DBY.AddIns.SchemeViewChart();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(12, 15);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(41, 12);
            this.lblStyle.TabIndex = 0;
            this.lblStyle.Text = "方案：";
            // 
            // cboStyle
            // 
            this.cboStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStyle.Location = new System.Drawing.Point(59, 12);
            this.cboStyle.Name = "cboStyle";
            this.cboStyle.Size = new System.Drawing.Size(233, 20);
            this.cboStyle.TabIndex = 1;
            this.cboStyle.SelectedIndexChanged += new System.EventHandler(this.cboStyle_SelectedIndexChanged);
            // 
            // pgStyle
            // 
            this.pgStyle.Location = new System.Drawing.Point(12, 40);
            this.pgStyle.Name = "pgStyle";
            this.pgStyle.Size = new System.Drawing.Size(280, 312);
            this.pgStyle.TabIndex = 2;
            this.pgStyle.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgStyle_PropertyValueChanged);
            // 
            // chartView
            // 
            this.chartView.Location = new System.Drawing.Point(304, 12);
            this.chartView.Name = "chartView";
            this.chartView.Size = new System.Drawing.Size(300, 340);
            this.chartView.TabIndex = 3;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(367, 365);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAs.TabIndex = 4;
            this.btnSaveAs.Text = "另存为";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(448, 365);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(529, 365);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmFrameConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 400);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.cboStyle);
            this.Controls.Add(this.pgStyle);
            this.Controls.Add(this.chartView);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmFrameConfig";
            this.Text = "自定义样式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
