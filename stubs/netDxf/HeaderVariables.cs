// Part of the netDxf stand-in (see DxfDocument.cs).
using netDxf.Units;

namespace netDxf.Header
{
    public class HeaderVariables
    {
        /// <summary>
        /// $INSUNITS, the drawing's unit of length.
        /// </summary>
        public DrawingUnits InsUnits { get; set; }
    }

    /// <summary>
    /// The versions that $ACADVER names, oldest first.
    /// </summary>
    public enum DxfVersion
    {
        Unknown,
        AutoCad12,
        AutoCad13,
        AutoCad14,
        AutoCad2000,
        AutoCad2004,
        AutoCad2007,
        AutoCad2010,
        AutoCad2013,
        AutoCad2018,
    }
}

namespace netDxf.Units
{
    /// <summary>
    /// Each value is the unit's DXF code for $INSUNITS.
    /// </summary>
    public enum DrawingUnits
    {
        Feet = 2,
        Meters = 6,
        USSurveyFeet = 21,
    }
}
