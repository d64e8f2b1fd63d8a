// Example host: stands in for the host program. It loads the add-ins beside it, injects what
// they ask for and shows them on its toolbar and menu.
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.Entity;
using BRITEZA.DBY.IoC;

namespace BRITEZA.DBY
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmMain(args));
        }
    }

    public class FrmMain : Form, IAddInContainer
    {
        private MenuStrip menuMain;
        private ToolStripMenuItem mnuTools;
        private ToolStrip tsMain;
        private Panel pnlView;
        Style style = new Style();

        public FrmMain(string[] args)
        {
            this.InitializeComponent();
            this.style.LoadFromXML(StyleConfig.GetStyle(StyleConfig.GetCurrentStyleName()));
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
                {
                    AddInToolStripItemAttribute[] attributes = (AddInToolStripItemAttribute[])type.GetCustomAttributes(typeof(AddInToolStripItemAttribute), false);
                    if (attributes.Length > 0)
                    {
                        this.AddItem((ToolStripItem)Activator.CreateInstance(type), attributes[0].Caption, args);
                    }
                }
            }
        }

        private void AddItem(ToolStripItem item, string caption, string[] args)
        {
            object[] services = new object[] { this, this.style };
            foreach (PropertyInfo property in item.GetType().GetProperties())
            {
                foreach (object service in services)
                {
                    if (property.IsDefined(typeof(DependencyAttribute), true) && property.PropertyType.IsInstanceOfType(service))
                    {
                        property.SetValue(item, service, null);
                    }
                }
                foreach (string arg in args)
                {
                    if (property.IsDefined(typeof(AddInParameterAttribute), true) && arg.StartsWith(property.Name + "="))
                    {
                        property.SetValue(item, arg.Substring(property.Name.Length + 1), null);
                    }
                }
            }
            if (string.IsNullOrEmpty(item.Text))
            {
                item.Text = caption;
            }
            if (item is ToolStripMenuItem)
            {
                this.mnuTools.DropDownItems.Add(item);
            }
            else
            {
                this.tsMain.Items.Add(item);
            }
        }

        private void pnlView_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(this.style.BackColor);
            e.Graphics.DrawString("证券一  19.83", this.style.DefaultFont, new SolidBrush(this.style.DownColor), 10, 10);
            e.Graphics.DrawString("证券二   6.07", this.style.DefaultFont, new SolidBrush(this.style.EqualColor), 10, 30);
            e.Graphics.DrawString("证券三  10.45", this.style.DefaultFont, new SolidBrush(this.style.UpColor), 10, 50);
        }

        private void InitializeComponent()
        {
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.pnlView = new System.Windows.Forms.Panel();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.Add(this.mnuTools);
            this.menuMain.Name = "menuMain";
            // 
            // mnuTools
            // 
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Text = "工具(&T)";
            // 
            // tsMain
            // 
            this.tsMain.Name = "tsMain";
            // 
            // pnlView
            // 
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Name = "pnlView";
            this.pnlView.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlView_Paint);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.pnlView);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "FrmMain";
            this.Text = "行情";
            this.menuMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
