/*
 * Rewrites a LandXML file so that its decimal numbers use the separator of the culture the program
 * runs under. ChangeCultureInfo first guesses the file's separator with CheckCulture.
 * ConvertCulture then reads the file through CultureDeserialize into string-only classes and
 * copies a chosen subset into a new document. Each number passes through DecimalStringToString,
 * which parses it in the detected culture and formats it in the saved one. The thread's
 * CurrentCulture is shared state that these steps switch back and forth, so the running culture
 * must be captured before any switch and restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Globalization;

namespace ProjectFileConverter
{
    /// <summary>
    /// LandXML parser
    /// </summary>
    public class LandXMLParser
    {
        /// <summary>
        /// change culture info
        /// テキスト要素を文字列型で展開するため、ロケールが異なる環境での読込に対応
        /// </summary>
        public static int ChangeCultureInfo(string src, string dest, bool gc3 )
        {
            // Returns 0 on success, -100 when the decimal separator could not be decided, or -101
            // from ConvertCulture when CgPoints has no CgPoint elements; the output file is
            // written only for 0.
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            // A null here means that the last token with a separator which CheckCulture inspected
            // held both ',' and '.', so no single decimal separator could be picked.
            CultureInfo newCulture = CheckCulture(src);

            if (newCulture != null)
            {
                // ConvertCulture reassigns the thread's CurrentCulture several times; the returned
                // document must be serialized afterwards so numbers are written in the restored
                // local format.
                (LandXMLDocumentString doc, int errorCode) result;
                try
                {
                    result = ConvertCulture(src, newCulture, gc3);
                }
                finally
                {
                    // A value that fails to parse leaves the detected culture set; restore it.
                    CultureInfo.CurrentCulture = currentCulture;
                }
                if (result.errorCode == 0)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(LandXMLDocumentString));

                    // StreamWriter creates dest or overwrites an existing file and writes UTF-8.
                    using (var writer = new StreamWriter(dest))
                    {
                        serializer.Serialize(writer, result.doc);
                    }
                }
                return result.errorCode;
            }
            else
            {
                // This code is returned before any conversion or write, so dest is left untouched.
                return -100;
            }
        }

        /// <summary>
        /// Check culture
        /// </summary>
        /// <returns></returns>
        private static CultureInfo CheckCulture(string file)
        {
            // This starting value is returned unchanged when no line yields a first token holding
            // ',' or '.', for instance when every number is an integer.
            CultureInfo culture = CultureInfo.CurrentCulture;
            using (var reader = new StreamReader(file))
            {
                while (!reader.EndOfStream)
                {
                    string s = reader.ReadLine();
                    // The lazy pattern takes text from the first '>' on the line up to the next
                    // '<' after at least one character, and only the first match on each line is
                    // examined.
                    Regex reg = new Regex(">(.+?)<");
                    MatchCollection matches = reg.Matches(s);

                    if (matches.Count != 0)
                    {
                        // For the line <P id="1">12,5 30,25 4,0</P> the match is ">12,5 30,25
                        // 4,0<"; the brackets are stripped and tmp[0] becomes "12,5".
                        string[] tmp = matches[0].ToString().Replace(">", "").Replace("<", "").Split(' ');
                        // A token such as "1,234.5" fits neither guess, so null is recorded. The
                        // check below then parses it with the running culture and stops the scan
                        // only if that parse succeeds.
                        if (tmp[0].Contains(",") && tmp[0].Contains("."))
                        {
                            culture = null;
                        }
                        else if (tmp[0].Contains(","))
                        {
                            // fr-CA uses ',' as its decimal separator, so "12,5" parses as 12.5 in
                            // the check below.
                            culture = new CultureInfo("fr-CA");
                        }
                        else if (tmp[0].Contains("."))
                        {
                            // ja-jp uses '.' as its decimal separator, so "12.5" parses as 12.5 in
                            // the check below.
                            culture = new CultureInfo("ja-jp");
                        }
                        double dbl;
                        // Stops at the first token with a separator that parses as a number in the
                        // chosen culture; an integer such as "100" shows no separator, and text
                        // such as a name keeps the scan going too, so the last guess is returned
                        // if no such number is found.
                        if ((tmp[0].Contains(",") || tmp[0].Contains(".")) && double.TryParse(tmp[0], NumberStyles.Any, culture, out dbl))
                        {
                            break;
                        }
                    }
                }
            }
            return culture;
        }

        /// <summary>
        /// CultureDeserialize
        /// </summary>
        private static LandXMLDocumentString CultureDeserialize(string file )
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LandXMLDocumentString));

            LandXMLDocumentString doc;
            // ReadLine drops line breaks, so the lines up to and including the one after the root
            // tag are joined directly. ReadToEnd then appends the rest as read, line breaks
            // included, and the loop ends.
            string text = "";
            using (var reader = new StreamReader(file))
            {
                bool lxFlg = false;
                while (!reader.EndOfStream)
                {
                    string s = reader.ReadLine();

                    if (!lxFlg)
                    {
                        // Only a line that begins with "<LandXML" at its first character counts as
                        // the root tag; every line before it is copied unchanged.
                        if (s.StartsWith("<LandXML"))
                        {
                            // Replace acts on every '>' on this line. With a root tag that closes
                            // on this line, each missing attribute is placed just before its
                            // closing bracket.
                            if (!s.Contains("xmlns:xsi="))
                            {
                                // The xsi prefix added below must be declared.
                                s = s.Replace(">",
                                    " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
                            }
                            if (!s.Contains("xsi:schemaLocation="))
                            {
                                s = s.Replace(">",
                                    " xsi:schemaLocation=\"http://www.landxml.org/schema/LandXML-1.2 http://www.landxml.org/schema/LandXML-1.2/LandXML-1.2.xsd\">");
                            }
                            // Contains("xmlns=") does not match "xmlns:xsi=", so the declaration
                            // added above does not hide a missing default namespace. A file that
                            // already declares another default namespace is left as it is, and
                            // Deserialize then throws InvalidOperationException.
                            if (!s.Contains("xmlns="))
                            {
                                s = s.Replace(">",
                                    " xmlns=\"http://www.landxml.org/schema/LandXML-1.2\">");
                            }
                            if (s.Contains("xmlns:xsd="))
                            {
                                s = s.Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
                            }

                            lxFlg = true;
                        }
                        text += s;
                    }
                    else
                    {
                        text += s;
                        text += reader.ReadToEnd();
                    }
                }
            }

            // The rewritten text goes to the input's name with ".xml" appended, so "site.xml"
            // becomes "site.xml.xml". The finally below deletes that file whether or not
            // deserialization succeeds.
            using (var writer = new StreamWriter(file + ".xml"))
            {
                writer.WriteLine(text);
            }

            try
            {
                using (var reader = new StreamReader(file + ".xml"))
                {
                    doc = (LandXMLDocumentString)serializer.Deserialize(reader);
                }
            }
            finally
            {
                File.Delete(file + ".xml");
            }

            return doc;
        }

        /// <summary>
        /// Convert culture
        /// </summary>
        private static (LandXMLDocumentString doc, int errorCode) ConvertCulture(string file, CultureInfo current, bool gc3)
        {
            // When ConvertCulture is called from ChangeCultureInfo, this is the running culture
            // saved there. It becomes the target format that every conversion below writes in.
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = current;
            // Every attribute and text value in the document classes is a string, so values come
            // back exactly as written, whatever the culture during deserialization.
            LandXMLDocumentString doc = CultureDeserialize(file);
            CultureInfo.CurrentCulture = currentCulture;

            int errorCode = 0;
            // The output is built from scratch, so only the parts copied below reach the written
            // file.
            LandXMLDocumentString landXML = new LandXMLDocumentString();

            // With gc3 set, the output keeps the coordinate system and control points and leaves
            // surfaces out. Without gc3, it keeps control points and surfaces and has no
            // coordinate system.
            if (gc3)
            {
                //GC3有効時のみ座標系を変換
                if (doc.coordinateSystem != null)
                {
                    // Names and datums are copied as text, and only the numeric attributes pass
                    // through DecimalStringToString. An absent attribute stays null and is not
                    // written.
                    landXML.coordinateSystem = new LocalizationCoordinateSystemString
                    {
                        Name = doc.coordinateSystem.Name,
                        HorizontalCoordinateSystemName = doc.coordinateSystem.HorizontalCoordinateSystemName,
                        HorizontalDatum = doc.coordinateSystem.HorizontalDatum,
                        VerticalDatum = doc.coordinateSystem.VerticalDatum,
                        OriginEast = DecimalStringToString(current, currentCulture, doc.coordinateSystem.OriginEast),
                        OriginNorth = DecimalStringToString(current, currentCulture, doc.coordinateSystem.OriginNorth),
                        OriginLatitude = DecimalStringToString(current, currentCulture, doc.coordinateSystem.OriginLatitude),
                        OriginLongitude = DecimalStringToString(current, currentCulture, doc.coordinateSystem.OriginLongitude),
                        Scale = DecimalStringToString(current, currentCulture, doc.coordinateSystem.Scale),
                        RotationAngle = DecimalStringToString(current, currentCulture, doc.coordinateSystem.RotationAngle),
                        VerticalOffset = DecimalStringToString(current, currentCulture, doc.coordinateSystem.VerticalOffset),
                        InclineX = DecimalStringToString(current, currentCulture, doc.coordinateSystem.InclineX),
                        InclineY = DecimalStringToString(current, currentCulture, doc.coordinateSystem.InclineY)
                    };
                }
            }
            // A missing CgPoints element leaves cgPoints null with errorCode 0; only a CgPoints
            // element without any CgPoint gives -101.
            if (doc.cgPoints != null)
            {
                if (!ConvertCgPoints(current, currentCulture, doc, ref landXML))
                {
                    errorCode = -101;
                }
            }
            if (!gc3)
            {
                if (doc.surfaces != null && doc.surfaces.Any())
                {
                    ConvertSurfaces(current, currentCulture, doc, ref landXML);
                }
            }

            CultureInfo.CurrentCulture = currentCulture;

            return (landXML, errorCode);
        }

        /// <summary>
        /// Convert surfaces
        /// </summary>
        private static bool ConvertSurfaces(CultureInfo current, CultureInfo system, LandXMLDocumentString doc, ref LandXMLDocumentString landXML)
        {
            bool result = false;

            // This replaces the constructor's list. Each input Surfaces element with at least one
            // Surface child adds one entry, even when none of its surfaces pass the checks below.
            landXML.surfaces = new List<SurfacesString>();
            foreach (var surfaces in doc.surfaces)
            {
                SurfacesString resultSurfaces = new SurfacesString();
                resultSurfaces.Name = surfaces.Name;

                if (surfaces.surfacesString != null && surfaces.surfacesString.Any())
                {
                    List<SurfaceString> resultSurfaceList = new List<SurfaceString>();
                    foreach ( var s in surfaces.surfacesString)
                    {
                        // A Surface is kept only when its Definition has P elements under Pnts and
                        // F elements under Faces; any other Surface is left out of the output.
                        if ( s.definition != null)
                        {
                            SurfaceString surface = new SurfaceString();
                            surface.Name = s.Name;
                            surface.Desc = s.Desc;
                            surface.definition = new DefinitionString();
                            surface.definition.SurfType = s.definition.SurfType;

                            if (s.definition.pnts.p != null)
                            {
                                List<PString> resultPnts = new List<PString>();
                                foreach (var pnts in s.definition.pnts.p)
                                {
                                    PString p = new PString();
                                    p.Id = pnts.Id.ToString();
                                    // The point text is split on whitespace and each coordinate is
                                    // reformatted. For example, "10,5 20,25 3,0" read as fr-CA
                                    // becomes "10.5 20.25 3.0" under a culture that uses '.'.
                                    p.Value = DecimalStringToString(current, system, pnts.Value.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                                    resultPnts.Add(p);
                                }
                                surface.definition.pnts = new PntsString();
                                surface.definition.pnts.p = resultPnts.ToArray();

                                if (s.definition.faces.f != null)
                                {
                                    List<FaceString> resultFaces = new List<FaceString>();
                                    foreach (var faces in s.definition.faces.f)
                                    {
                                        FaceString f = new FaceString();
                                        // In LandXML, F text lists point ids rather than
                                        // measurements, so it is copied without conversion.
                                        f.N = faces.N;
                                        f.Value = faces.Value;
                                        resultFaces.Add(f);
                                    }
                                    surface.definition.faces = new FacesString();
                                    surface.definition.faces.f = resultFaces.ToArray();

                                    resultSurfaceList.Add(surface);
                                    result = true;
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                result = false;
                            }
                        }
                    }
                    resultSurfaces.surfacesString = resultSurfaceList.ToArray();
                    landXML.surfaces.Add(resultSurfaces);
                }
            }

            return result;
        }

        /// <summary>
        /// Convert cgpoints
        /// </summary>
        private static bool ConvertCgPoints(CultureInfo current, CultureInfo system, LandXMLDocumentString doc, ref LandXMLDocumentString landXML)
        {
            bool result = false;
            
            // cgPoints is created even when the input has no CgPoint; in that case false is
            // returned and ChangeCultureInfo writes nothing.
            landXML.cgPoints = new CgPointsString();
            landXML.cgPoints.Name = doc.cgPoints.Name;
            if (doc.cgPoints.CgPoint != null)
            {
                List<LocalizationPointString> resultCgPoint = new List<LocalizationPointString>();
                foreach (var cpoint in doc.cgPoints.CgPoint)
                {
                    LocalizationPointString tmpCpoint = new LocalizationPointString();
                    tmpCpoint.Code = cpoint.Code;
                    tmpCpoint.Name = cpoint.Name;
                    tmpCpoint.Desc = cpoint.Desc;
                    tmpCpoint.Role = cpoint.Role;
                    // Attributes that are absent from the input stay null through the conversion
                    // and are not written.
                    tmpCpoint.Latitude = DecimalStringToString(current, system, cpoint.Latitude);
                    tmpCpoint.Longitude = DecimalStringToString(current, system, cpoint.Longitude);
                    tmpCpoint.EllipsoidHeight = DecimalStringToString(current, system, cpoint.EllipsoidHeight);
                    // The point text is split on any run of spaces, tabs or line breaks.
                    tmpCpoint.Value = DecimalStringToString(current, system, cpoint.Value.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                    resultCgPoint.Add(tmpCpoint);
                }
                landXML.cgPoints.CgPoint = resultCgPoint.ToArray();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Decimal string to string
        /// </summary>
        private static string DecimalStringToString(CultureInfo current, CultureInfo system, string value)
        {
            if ( value != null)
            {
                // decimal.Parse reads with the thread's CurrentCulture and string.Format writes
                // with it, so the culture is switched between the two calls. With current fr-CA,
                // "1,500" parses to 1.500 and is written "1.500" under ja-JP, because decimal
                // keeps trailing zeros in its scale.
                CultureInfo.CurrentCulture = current;
                // The default number style accepts no exponent, so "1E-3" throws FormatException.
                // A value beyond the decimal range throws OverflowException.
                decimal dec = decimal.Parse(value);
                CultureInfo.CurrentCulture = system;
                return string.Format("{0}", dec);
            }
            return null;
        }

        /// <summary>
        /// Decimal string to string
        /// </summary>
        private static string DecimalStringToString(CultureInfo current, CultureInfo system, string[] values)
        {
            // Each entry is parsed and formatted as in the single-value overload and joined with
            // single spaces. {"1,5","2,25"} read as fr-CA gives "1.5 2.25" for a '.' culture, and
            // an empty array gives an empty string.
            if (values != null)
            {
                string text = "";
                foreach (string value in values)
                {
                    CultureInfo.CurrentCulture = current;
                    decimal dec = decimal.Parse(value);
                    CultureInfo.CurrentCulture = system;
                    // The leading space in front of each value is trimmed off once, after the
                    // loop.
                    text += string.Format(" {0}", dec);
                }
                text = text.Trim();
                return text;
            }
            return null;
        }

    }
}
