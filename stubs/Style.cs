// Stand-in for the host program's framework (BRITEZA.DBY.Entity): a colour scheme.
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Xml;

namespace BRITEZA.DBY.Entity
{
    public class Style
    {
        public Style()
        {
            this.DefaultFont = SystemFonts.DefaultFont;
        }

        Color backColor;
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        Color titleColor;
        public Color TitleColor
        {
            get { return titleColor; }
            set { titleColor = value; }
        }

        Color foreColor;
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

        Color hotColor;
        public Color HotColor
        {
            get { return hotColor; }
            set { hotColor = value; }
        }

        Color tagColor;
        public Color TagColor
        {
            get { return tagColor; }
            set { tagColor = value; }
        }

        Color kDownColor;
        public Color KDownColor
        {
            get { return kDownColor; }
            set { kDownColor = value; }
        }

        Color upColor;
        public Color UpColor
        {
            get { return upColor; }
            set { upColor = value; }
        }

        Color equalColor;
        public Color EqualColor
        {
            get { return equalColor; }
            set { equalColor = value; }
        }

        Color downColor;
        public Color DownColor
        {
            get { return downColor; }
            set { downColor = value; }
        }

        Color volumeColor;
        public Color VolumeColor
        {
            get { return volumeColor; }
            set { volumeColor = value; }
        }

        Color otherColor;
        public Color OtherColor
        {
            get { return otherColor; }
            set { otherColor = value; }
        }

        Color shadowColor;
        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }

        Color flagColor;
        public Color FlagColor
        {
            get { return flagColor; }
            set { flagColor = value; }
        }

        Font defaultFont;
        public Font DefaultFont
        {
            get { return defaultFont; }
            set { defaultFont = value; }
        }

        /// <summary>
        /// Sets each property named by a child element of the scheme's XML.
        /// </summary>
        public void LoadFromXML(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement element in doc.DocumentElement.SelectNodes("*"))
            {
                PropertyInfo property = this.GetType().GetProperty(element.Name);
                property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(element.InnerText), null);
            }
        }

        public string ToXML()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Style"));
            foreach (PropertyInfo property in this.GetType().GetProperties())
            {
                XmlElement element = doc.CreateElement(property.Name);
                element.InnerText = TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(this, null));
                doc.DocumentElement.AppendChild(element);
            }
            return doc.OuterXml;
        }
    }
}
