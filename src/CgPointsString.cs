/*
 * Maps a LandXML CgPoints element and its CgPoint children, keeping every attribute and the point
 * text as strings so that LandXMLParser can convert the numbers itself.
 */
using System.Xml.Serialization;

namespace ProjectFileConverter
{
    public class CgPointsString
    {
        /// <summary>
        /// When the input CgPoints has no name attribute, the deserializer leaves this default in
        /// place and ConvertCgPoints copies it to the output.
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; } = "Control Point";

        [XmlElement("CgPoint")]
        public LocalizationPointString[] CgPoint { get; set; }
    }


    public class LocalizationPointString
    {
        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlAttribute("desc")]
        public string Desc { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("role")]
        public string Role { get; set; }

        [XmlAttribute("latitude")]
        public string Latitude { get; set; }

        [XmlAttribute("longitude")]
        public string Longitude { get; set; }

        [XmlAttribute("ellipsoidHeight")]
        public string EllipsoidHeight { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
