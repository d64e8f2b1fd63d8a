/*
 * A modal dialog that asks for the name under which a style scheme is saved. OK and Cancel set
 * DialogResult, which closes the dialog and tells the caller which was chosen; the caller then
 * reads StyleName. ControlBox is false, so the title bar shows no close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEZA.DBY.Entity;
using BRITEZA.DBY.Controls;

namespace BRITEZA.DBY.AddIns
{
    public class FrmSaveStyle : FrmDialogBase
    {
        private Label lblStyleName;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtStyleName;
        private System.ComponentModel.IContainer components = null;

        public FrmSaveStyle()
        {
            InitializeComponent();
        }

        public string StyleName
        {
            // Removes every space, not just leading or trailing ones, so "my style 1" becomes
            // "mystyle1"; an empty box yields an empty string, which is not checked here.
            get { return this.txtStyleName.Text.Replace(" ", ""); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
            this.lblStyleName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtStyleName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblStyleName
            // 
            this.lblStyleName.AutoSize = true;
            this.lblStyleName.Location = new System.Drawing.Point(12, 37);
            this.lblStyleName.Name = "lblStyleName";
            this.lblStyleName.Size = new System.Drawing.Size(149, 12);
            this.lblStyleName.TabIndex = 0;
            this.lblStyleName.Text = "请输入要保存的方案名称：";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.Location = new System.Drawing.Point(105, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.Location = new System.Drawing.Point(186, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtStyleName
            // 
            this.txtStyleName.Location = new System.Drawing.Point(14, 63);
            this.txtStyleName.Name = "txtStyleName";
            this.txtStyleName.Size = new System.Drawing.Size(247, 21);
            this.txtStyleName.TabIndex = 4;
            // 
            // FrmSaveStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 130);
            this.ControlBox = false;
            this.Controls.Add(this.lblStyleName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtStyleName);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmSaveStyle";
            this.Text = "保存方案";
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.txtStyleName, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.lblStyleName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
