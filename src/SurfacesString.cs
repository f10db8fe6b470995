/*
 * Maps the LandXML Surfaces, Surface, Definition, Pnts/P and Faces/F elements with every value
 * held as a string. ConvertSurfaces copies this tree into a new one and reformats only the P
 * coordinates.
 */
using System.Xml.Serialization;

namespace ProjectFileConverter
{
    public class SurfacesString
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlElement("Surface")]
        public SurfaceString[] surfacesString { get; set; }
    }


    public class SurfaceString
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("desc")]
        public string Desc { get; set; }

        [XmlElement("Definition")]
        public DefinitionString definition { get; set; }
    }


    public class DefinitionString
    {
        [XmlAttribute("surfType")]
        public string SurfType { get; set; }

        [XmlElement("Pnts")]
        public PntsString pnts { get; set; }

        [XmlElement("Faces")]
        public FacesString faces { get; set; }
    }

    public class PntsString
    {
        [XmlElement("P")]
        public PString[] p { get; set; }
    }

    public class PString
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// Holds the point's coordinates separated by whitespace; ConvertSurfaces splits this text
        /// on any run of whitespace before converting each number.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }


    public class FacesString
    {
        [XmlElement("F")]
        public FaceString[] f { get; set; }
    }

    public class FaceString
    {
        [XmlAttribute("n")]
        public string N { get; set; }

        /// <summary>
        /// Copied exactly as read, without any number conversion.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
