/*
 * Maps the LandXML CoordinateSystem element, with every attribute held as a string. LandXMLParser
 * converts the numeric attributes only when gc3 is set.
 */
using System.Xml.Serialization;

namespace ProjectFileConverter
{
    public class LocalizationCoordinateSystemString
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("horizontalDatum")]
        public string HorizontalDatum { get; set; }

        [XmlAttribute("verticalDatum")]
        public string VerticalDatum { get; set; }

        [XmlAttribute("horizontalCoordinateSystemName")]
        public string HorizontalCoordinateSystemName { get; set; }

        /// <summary>
        /// The numeric attributes start here, and each one passes through DecimalStringToString;
        /// the four above are names and datums that are copied as text.
        /// </summary>
        [XmlAttribute("originEast")]
        public string OriginEast { get; set; }

        [XmlAttribute("originNorth")]
        public string OriginNorth { get; set; }

        [XmlAttribute("originLongitude")]
        public string OriginLongitude { get; set; }

        [XmlAttribute("originLatitude")]
        public string OriginLatitude { get; set; }

        [XmlAttribute("scale")]
        public string Scale { get; set; }

        [XmlAttribute("rotationAngle")]
        public string RotationAngle { get; set; }

        [XmlAttribute("verticalOffset")]
        public string VerticalOffset { get; set; }

        [XmlAttribute("inclineX")]
        public string InclineX { get; set; }

        [XmlAttribute("inclineY")]
        public string InclineY { get; set; }
    }
}
