// Stand-in for the host program's framework (BRITEZA.DBY.Controls).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEZA.DBY.Controls
{
    /// <summary>
    /// A fixed dialog.
    /// </summary>
    public class FrmDialogBase : Form
    {
        public FrmDialogBase()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>
    /// A chart control that paints through OnDraw.
    /// </summary>
    public class JChart : Control
    {
        public JChart()
        {
            this.DoubleBuffered = true;
        }

        public void Draw()
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.OnDraw(e.Graphics, this.ClientRectangle);
        }

        protected virtual void OnDraw(Graphics g, RectangleF bounds)
        {
        }
    }

    public static class VersionUtility
    {
        /// <summary>
        /// The host's named resource, made from the stream embedded under that name.
        /// </summary>
        public static T GetObject<T>(string name)
        {
            return (T)Activator.CreateInstance(typeof(T), typeof(VersionUtility).Assembly.GetManifestResourceStream(name));
        }
    }
}
