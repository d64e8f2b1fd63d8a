// Stand-in for the host program's framework (BRITEZA.DBY.AddIn): how an add-in meets the host.
using System;

namespace BRITEZA.DBY.AddIn
{
    /// <summary>
    /// Marks a ToolStripItem that the host shows; the caption is its text when it has none.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInToolStripItemAttribute : Attribute
    {
        string caption;
        public AddInToolStripItemAttribute(string caption)
        {
            this.caption = caption;
        }

        public string Caption
        {
            get { return caption; }
        }
    }

    /// <summary>
    /// Marks a property that the host sets from a name=value argument of its command line.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AddInParameterAttribute : Attribute
    {
    }

    public interface IAddInContainer
    {
        void Refresh();
    }
}
