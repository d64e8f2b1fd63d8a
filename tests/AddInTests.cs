/*
 * xUnit tests that drive the modal dialogs against the real Style.xml beside the test binaries.
 * Each test instance reads the file when it is built and writes it back in Dispose, so schemes
 * saved or made current do not carry over into other tests. ShowDialog blocks, so Answer sets up a
 * WinForms timer before the dialog opens. The modal loop pumps the timer, which finds the shown
 * form and clicks its buttons; that ends the dialog and returns control to the test. Container
 * counts Refresh calls so a test can check whether the add-in asked its host to redraw.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.Entity;
using Xunit;

namespace BRITEZA.DBY.AddIns.Tests
{
    public class AddInTests : IDisposable
    {
        static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Style.xml");
        /// <summary>
        /// xUnit builds a new instance for each test, so every test restores the file it found.
        /// This throws when Style.xml is missing.
        /// </summary>
        readonly string saved = File.ReadAllText(FileName);

        public void Dispose()
        {
            File.WriteAllText(FileName, this.saved);
        }

        /// <summary>
        /// Stands in for the host and only counts how often Refresh is called.
        /// </summary>
        class Container : IAddInContainer
        {
            public int Refreshes;

            public void Refresh()
            {
                this.Refreshes++;
            }
        }

        /// <summary>
        /// Runs the action on the first open form of type T, once it is shown.
        /// </summary>
        static void Answer<T>(Action<T> action) where T : Form
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread inside whatever modal
            // loop is running at the time.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Checking Visible skips a form that has been created but not yet shown, so
                    // clicks never reach a form whose ShowDialog has not started.
                    if (form is T && form.Visible)
                    {
                        // The timer stops before the action runs. The action may open a nested
                        // modal dialog, such as Save As, and a live timer would fire again inside
                        // it and repeat the action.
                        timer.Stop();
                        action((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls at every depth. Indexing [0] throws when no control has that
            // name.
            return (T)form.Controls.Find(name, true)[0];
        }

        static Style Load(string name)
        {
            Style style = new Style();
            style.LoadFromXML(StyleConfig.GetStyle(name));
            return style;
        }

        [Theory]
        [InlineData(typeof(FrameConfigPlugToolStripItem))]
        [InlineData(typeof(FrameConfigPlugToolStripMenuItem))]
        public void ToolItemReloadsStyleAndRefreshesOnlyOnOK(Type type)
        {
            ToolStripItem item = (ToolStripItem)Activator.CreateInstance(type);
            Container container = new Container();
            Style style = Load(StyleConfig.GetCurrentStyleName());
            // Pink marks the host's style, so the test can see whether the dialog changed it.
            style.BackColor = Color.Pink;
            type.GetProperty("AddInContainer").SetValue(item, container, null);
            type.GetProperty("Style").SetValue(item, style, null);

            Answer<FrmFrameConfig>(delegate(FrmFrameConfig frm)
            {
                ((Style)Find<PropertyGrid>(frm, "pgStyle").SelectedObject).BackColor = Color.Navy;
                // Cancel comes after an edit to the dialog's copy, so the asserts show that the
                // host's style stays Pink and no refresh is requested.
                Find<Button>(frm, "btnCancel").PerformClick();
            });
            item.PerformClick();
            Assert.Equal(Color.Pink, style.BackColor);
            Assert.Equal(0, container.Refreshes);

            Answer<FrmFrameConfig>(delegate(FrmFrameConfig frm)
            {
                ((Style)Find<PropertyGrid>(frm, "pgStyle").SelectedObject).BackColor = Color.Navy;
                Find<Button>(frm, "btnOK").PerformClick();
            });
            // After OK, the asserts expect Navy in the host's style and in the stored current
            // scheme, and exactly one refresh.
            item.PerformClick();
            Assert.Equal(Color.Navy, style.BackColor);
            Assert.Equal(Color.Navy, Load(StyleConfig.GetCurrentStyleName()).BackColor);
            Assert.Equal(1, container.Refreshes);
        }

        [Fact]
        public void PreviewPaintsInTheSchemeColours()
        {
            Style style = Load(StyleConfig.GetCurrentStyleName());
            style.BackColor = Color.Navy;
            style.KDownColor = Color.Lime;
            SchemeViewChart chart = new SchemeViewChart();
            chart.Size = new Size(300, 340);
            chart.InitStyle(style);
            Bitmap bitmap = new Bitmap(300, 340);
            chart.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 340));
            // The test expects BackColor near the bottom-left corner and KDownColor at (25, 90).
            // Both points depend on the chart being laid out at 300 × 340.
            Assert.Equal(Color.Navy.ToArgb(), bitmap.GetPixel(5, 330).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), bitmap.GetPixel(25, 90).ToArgb());
        }

        [Fact]
        public void ChoosingASchemeAndOKMakesItCurrent()
        {
            // Copies the current scheme under a second name, so there is another scheme to choose.
            StyleConfig.SaveStyle("另一", Load(StyleConfig.GetCurrentStyleName()).ToXML());
            Answer<FrmFrameConfig>(delegate(FrmFrameConfig frm)
            {
                Find<ComboBox>(frm, "cboStyle").SelectedItem = "另一";
                Find<Button>(frm, "btnOK").PerformClick();
            });
            // Choosing 另一 reloads the copy from storage, so the blank Style passed in is replaced
            // before OK saves it.
            Assert.Equal(DialogResult.OK, new FrmFrameConfig(new Style()).ShowDialog());
            Assert.Equal("另一", StyleConfig.GetCurrentStyleName());
        }

        [Theory]
        [InlineData("My Scheme", "MyScheme")]
        [InlineData("   ", null)]
        public void SaveAsStoresTheEditedCopyUnderTheNameWithoutSpaces(string typed, string stored)
        {
            Style style = Load(StyleConfig.GetCurrentStyleName());
            Color color = Color.Olive;
            int count = StyleConfig.GetStyleNames().Length;
            ComboBox list = null;
            Answer<FrmFrameConfig>(delegate(FrmFrameConfig frm)
            {
                list = Find<ComboBox>(frm, "cboStyle");
                ((Style)Find<PropertyGrid>(frm, "pgStyle").SelectedObject).BackColor = color;
                Answer<FrmSaveStyle>(delegate(FrmSaveStyle save)
                {
                    // The name has its spaces removed, so "My Scheme" is stored as "MyScheme" and
                    // "   " becomes empty and stores nothing.
                    Find<TextBox>(save, "txtStyleName").Text = typed;
                    Find<Button>(save, "btnOK").PerformClick();
                });
                Find<Button>(frm, "btnSaveAs").PerformClick();
                // Save As has already written the file. Cancel only closes the dialog, and the
                // stored scheme stays.
                Find<Button>(frm, "btnCancel").PerformClick();
            });
            new FrmFrameConfig(style).ShowDialog();
            // The dialog edited its own copy, so the style passed in keeps its colour.
            Assert.NotEqual(color, style.BackColor);
            if (stored == null)
            {
                Assert.Equal(count, StyleConfig.GetStyleNames().Length);
            }
            else
            {
                Assert.Equal(color.ToArgb(), Load(stored).BackColor.ToArgb());
                // The combo box was captured inside the callback. The closed dialog is not
                // disposed, so it can still be read here.
                Assert.Equal(stored, list.SelectedItem);
            }
        }
    }
}
