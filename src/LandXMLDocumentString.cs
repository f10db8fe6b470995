using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ProjectFileConverter
{
    /// <summary>
    /// The Serializable attribute does not affect XmlSerializer output; the XmlRoot and XmlType
    /// namespaces must match the xmlns that CultureDeserialize adds.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(ElementName = "LandXML", Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class LandXMLDocumentString
    {
        /// <summary>
        /// XmlSerializer does not serialize const members, so this attribute has no effect on the
        /// output.
        /// </summary>
        [XmlAttribute("schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public const string xsiSchemaLocation =
            "http://www.landxml.org/schema/LandXML-1.2 http://www.landxml.org/schema/LandXML-1.2/LandXML-1.2.xsd";

        /// <summary>
        /// 座標系
        /// </summary>
        [XmlElement("CoordinateSystem")]
        public LocalizationCoordinateSystemString coordinateSystem { get; set; }

        /// <summary>
        /// 座標点
        /// </summary>
        [XmlElement("CgPoints")]
        public CgPointsString cgPoints { get; set; }

        /// <summary>
        /// 面
        /// </summary>
        [XmlElement("Surfaces")]
        public List<SurfacesString> surfaces { get; set; }

        public LandXMLDocumentString()
        {
            // The list starts empty so callers can call Any() on it, but LandXML input with no
            // Surfaces element may still leave it non-null and empty.
            surfaces = new List<SurfacesString>();
        }
    }
}
