/*
 * Exercises FcModule.Execute and its LandXML and DXF handling on small inline samples written to
 * per-test temporary directories. LandXML tests feed numbers using ',' as the decimal separator
 * and check that the output uses '.', that surfaces and coordinate systems are kept or dropped by
 * output kind, and that malformed points give negative return codes. DXF tests check the $INSUNITS
 * rewrite for feet, that code page 932 text survives, and that pre-2000 files are refused. The
 * last test serializes a LocalizationLandXml built from reference point rows and checks the codes
 * and degree values it writes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace ProjectFileConverter.Tests
{
    public class FcModuleTests
    {
        /// <summary>
        /// Every sample declares this as its default namespace, so element lookups with Descendants
        /// must be qualified with it.
        /// </summary>
        private static readonly XNamespace LandXml = "http://www.landxml.org/schema/LandXML-1.2";

        // A LandXML file written where ',' is the decimal separator.
        internal const string CommaLandXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<LandXML xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xsi:schemaLocation=""http://www.landxml.org/schema/LandXML-1.2 http://www.landxml.org/schema/LandXML-1.2/LandXML-1.2.xsd"" xmlns=""http://www.landxml.org/schema/LandXML-1.2"" version=""1.2"">
  <CoordinateSystem name=""JGD2011"" originEast=""10,5"" originNorth=""20,25"" scale=""1,0""/>
  <CgPoints name=""pts"">
    <CgPoint name=""P1"" latitude=""35,5"">100,5 200,25 10,125</CgPoint>
  </CgPoints>
  <Surfaces>
    <Surface name=""S1"">
      <Definition surfType=""TIN"">
        <Pnts>
          <P id=""1"">1,5 2,5 3,5</P>
          <P id=""2"">4,5 5,5 6,5</P>
          <P id=""3"">7,5 8,5 9,5</P>
        </Pnts>
        <Faces>
          <F>1 2 3</F>
        </Faces>
      </Definition>
    </Surface>
  </Surfaces>
</LandXML>
";

        /// <summary>
        /// A minimal DXF with $ACADVER AC1015 and $INSUNITS 6 in the header and one LINE on layer 0
        /// from (0,0) to (10,5); group codes and their values alternate line by line.
        /// </summary>
        internal const string Dxf2000 = "  0\nSECTION\n  2\nHEADER\n  9\n$ACADVER\n  1\nAC1015\n  9\n$INSUNITS\n 70\n     6\n  0\nENDSEC\n"
            + "  0\nSECTION\n  2\nENTITIES\n  0\nLINE\n  8\n0\n 10\n0.0\n 20\n0.0\n 11\n10.0\n 21\n5.0\n  0\nENDSEC\n  0\nEOF\n";

        // A LandXML document around the given elements, its root declaring xsi and the LandXML namespace.
        internal static string LandXmlWith(string body)
        {
            return "<?xml version=\"1.0\"?>\n<LandXML xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://www.landxml.org/schema/LandXML-1.2\">\n"
                + body + "\n</LandXML>\n";
        }

        internal static string NewDirectory()
        {
            // A new GUID-named folder under the temp path on each call keeps tests from sharing
            // files.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ProjectFileConverter.Tests", Guid.NewGuid().ToString())).FullName;
        }

        internal static string WriteFile(string directory, string name, string text)
        {
            var path = Path.Combine(directory, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static int Execute(string input, string output, string unitOfLength = null)
        {
            // The log and tc paths sit beside the input, so each test chooses only the input, the
            // output and optionally a unit of length.
            var work = Path.GetDirectoryName(input);
            return FcModule.Execute(input, Path.Combine(work, "log"), output, Path.Combine(work, "tc"), unitOfLength);
        }

        [Fact]
        public void Execute_LandXmlWithDecimalCommas_WritesDecimalPointsAndKeepsSurfaces()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var directory = NewDirectory();
            var output = Path.Combine(directory, "out");

            var returnCode = Execute(WriteFile(directory, "design.xml", CommaLandXml), output);

            Assert.Equal(0, returnCode);
            // Single also asserts that exactly one file was written to the output folder.
            var document = XDocument.Load(Directory.GetFiles(output).Single());
            var point = document.Descendants(LandXml + "CgPoint").Single();
            // Text and attributes are both converted: '100,5 200,25 10,125' becomes '100.5 200.25
            // 10.125' and latitude '35,5' becomes '35.5'.
            Assert.Equal("100.5 200.25 10.125", point.Value);
            Assert.Equal("35.5", (string)point.Attribute("latitude"));
            Assert.Equal(new[] { "1.5 2.5 3.5", "4.5 5.5 6.5", "7.5 8.5 9.5" }, document.Descendants(LandXml + "P").Select(x => x.Value));
            // Face indices have no separators and come through unchanged.
            Assert.Equal("1 2 3", document.Descendants(LandXml + "F").Single().Value);
            // Execute drops the coordinate system for this .xml input, while ChangeCultureInfo
            // called with true, as in the Gc3 test below, keeps it.
            Assert.Empty(document.Descendants(LandXml + "CoordinateSystem"));
        }

        [Theory]
        // The first number has no separator, so the commas later on decide the culture.
        [InlineData("<CgPoint name=\"P0\">100 200 10</CgPoint>\n<CgPoint name=\"P1\">100,5 200,25 10,125</CgPoint>", "100 200 10|100.5 200.25 10.125")]
        // Numbers separated by double spaces, a tab and a line break.
        [InlineData("<CgPoint name=\"P1\">100,5  200,25\t10,125</CgPoint>\n<CgPoint name=\"P2\">1,5\n2,5 3,5</CgPoint>", "100.5 200.25 10.125|1.5 2.5 3.5")]
        public void Execute_CommaPointText_WritesDecimalPoints(string cgPoints, string expected)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var directory = NewDirectory();
            var output = Path.Combine(directory, "out");
            var xml = LandXmlWith("<CgPoints name=\"pts\">\n" + cgPoints + "\n</CgPoints>");

            Assert.Equal(0, Execute(WriteFile(directory, "points.xml", xml), output));

            var document = XDocument.Load(Directory.GetFiles(output).Single());
            // Output points are compared in order with the '|'-separated expectation; runs of
            // spaces, tabs and line breaks between numbers come out as single spaces.
            Assert.Equal(expected.Split('|'), document.Descendants(LandXml + "CgPoint").Select(x => x.Value));
        }

        [Fact]
        public void Execute_LandXmlRootWithoutXsi_Converts()
        {
            var directory = NewDirectory();
            // The root declares only the default namespace, with no xsi prefix and no
            // schemaLocation, unlike the other samples.
            var xml = "<?xml version=\"1.0\"?>\n<LandXML xmlns=\"http://www.landxml.org/schema/LandXML-1.2\" version=\"1.2\">\n<CgPoints name=\"pts\">\n<CgPoint name=\"P1\">1.5 2.5 3.5</CgPoint>\n</CgPoints>\n</LandXML>\n";

            Assert.Equal(0, Execute(WriteFile(directory, "plain.xml", xml), Path.Combine(directory, "out")));
        }

        [Fact]
        public void ChangeCultureInfo_Gc3_KeepsCoordinateSystemAndDropsSurfaces()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var directory = NewDirectory();
            var dist = Path.Combine(directory, "gc3.xml");

            // The third argument true selects the Gc3 form: the coordinate system stays with its
            // attributes converted and the surfaces are dropped.
            Assert.Equal(0, LandXMLParser.ChangeCultureInfo(WriteFile(directory, "src.xml", CommaLandXml), dist, true));

            var document = XDocument.Load(dist);
            var coordinateSystem = document.Descendants(LandXml + "CoordinateSystem").Single();
            Assert.Equal("10.5", (string)coordinateSystem.Attribute("originEast"));
            Assert.Equal("20.25", (string)coordinateSystem.Attribute("originNorth"));
            Assert.Equal("100.5 200.25 10.125", document.Descendants(LandXml + "CgPoint").Single().Value);
            Assert.Empty(document.Descendants(LandXml + "Surface"));
        }

        /// <summary>
        /// An empty CgPoints gives -101; a point whose first number mixes ',' and '.', as in
        /// '1,234.5', is rejected with -100.
        /// </summary>
        [Theory]
        [InlineData("<CgPoints name=\"pts\"/>", -101)]
        [InlineData("<CgPoints name=\"pts\">\n<CgPoint name=\"P1\">1,234.5 2.0 3.0</CgPoint>\n</CgPoints>", -100)]
        public void Execute_BadLandXml_ReturnsParserCode(string cgPoints, int expected)
        {
            var directory = NewDirectory();
            var xml = LandXmlWith(cgPoints);

            Assert.Equal(expected, Execute(WriteFile(directory, "bad.xml", xml), Path.Combine(directory, "out")));
        }

        [Fact]
        public void Execute_Tp3WhoseTn3OutputFails_ReturnsTheTn3Error()
        {
            // Tn3 conversion reads the surface and fails on its point; Gc3 conversion drops surfaces and succeeds.
            var directory = NewDirectory();
            // Replacing the third coordinate of surface point 1 with 'z' leaves CgPoints valid but
            // breaks the surface.
            var xml = CommaLandXml.Replace("<P id=\"1\">1,5 2,5 3,5</P>", "<P id=\"1\">1,5 2,5 z</P>");

            // -100 is the same code a malformed point gives in
            // Execute_BadLandXml_ReturnsParserCode.
            Assert.Equal(-100, Execute(WriteFile(directory, "project.tp3", xml), Path.Combine(directory, "out")));
        }

        [Fact]
        public void Execute_DxfInFeet_WritesInsUnits2()
        {
            var directory = NewDirectory();
            var output = Path.Combine(directory, "out");

            // A layer name in the ANSI_932 code page of AutoCAD 2000 files.
            var input = Path.Combine(directory, "plan.DXF");
            // The layer name is replaced with Japanese text encoded in code page 932, and the file
            // gets an upper-case .DXF extension.
            File.WriteAllBytes(input, Encoding.GetEncoding(932).GetBytes(Dxf2000.Replace("  8\n0\n", "  8\n測量\n")));

            // Passing 'ft' as the unit of length is what triggers the $INSUNITS rewrite.
            Assert.Equal(0, Execute(input, output, "ft"));

            // Lines are read back with the same code page and trimmed, because DXF group codes are
            // padded with spaces, as in ' 70'.
            var lines = File.ReadAllLines(Directory.GetFiles(output, "*.dxf").Single(), Encoding.GetEncoding(932)).Select(x => x.Trim()).ToList();
            var index = lines.IndexOf("$INSUNITS");
            // The two lines after $INSUNITS are group code 70 and its value; the 6 from Dxf2000
            // must now read 2.
            Assert.Equal(new[] { "70", "2" }, lines.Skip(index + 1).Take(2));
            Assert.Contains("LINE", lines);
            Assert.Contains("測量", lines);
        }

        [Fact]
        public void Execute_DxfOlderThan2000_Returns200()
        {
            var directory = NewDirectory();

            // Changing $ACADVER to AC1009 makes the file older than the 2000 format, and Execute
            // returns -200 instead of converting it.
            Assert.Equal(-200, Execute(WriteFile(directory, "old.dxf", Dxf2000.Replace("AC1015", "AC1009")), Path.Combine(directory, "out"), "m"));
        }

        [Fact]
        public void LocalizationLandXml_FromReferencePoints_WritesDecimalDegreesAndCodes()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // Row P1 uses ',' and the others '.', so both separators must be parsed; only the last
            // two fields differ between P2, P3 and P4.
            var points = new[]
            {
                new[] { "P1", "", "35,3915", "139,4430", "40,5", "-1000,5", "2000,25", "30,5", "1", "1" },
                new[] { "P2", "", "-35.3915", "139.4430", "40.5", "1.0", "2.0", "3.0", "1", "0" },
                new[] { "P3", "", "35.3915", "139.4430", "40.5", "1.0", "2.0", "3.0", "0", "1" },
                new[] { "P4", "", "35.3915", "139.4430", "40.5", "1.0", "2.0", "3.0", "0", "0" },
            }.Select(x => new FcModule.ReferencePoint(x));
            // The timestamp goes only to the constructor; no assertion reads it back.
            var landXml = new FcModule.LocalizationLandXml(new DateTime(2026, 12, 14, 14, 5, 9), points);

            var writer = new StringWriter();
            new XmlSerializer(typeof(FcModule.LocalizationLandXml)).Serialize(writer, landXml);

            var cgPoints = XDocument.Parse(writer.ToString()).Descendants(LandXml + "CgPoint").ToList();
            // The last two fields choose the code: 1 1 gives both, 1 0 h_use, 0 1 v_use and 0 0
            // none.
            Assert.Equal(new[] { "both", "h_use", "v_use", "none" }, cgPoints.Select(x => (string)x.Attribute("code")));
            // '35,3915' is read as degrees, minutes and seconds: 35 + 39/60 + 15/3600 =
            // 35.6541666…; longitude 139.4430 gives 139 + 44/60 + 30/3600 = 139.7416666…; both
            // compared to 8 decimal places.
            Assert.Equal(35.654166666, double.Parse((string)cgPoints[0].Attribute("latitude")), 8);
            Assert.Equal(139.741666666, double.Parse((string)cgPoints[0].Attribute("longitude")), 8);
            // The sign applies to the whole value, so -35.3915 becomes -35.654166… rather than -35
            // plus the minutes.
            Assert.Equal(-35.654166666, double.Parse((string)cgPoints[1].Attribute("latitude")), 8);
            // Ellipsoid height is only culture-converted, '40,5' to '40.5', with no degree
            // conversion.
            Assert.Equal("40.5", (string)cgPoints[0].Attribute("ellipsoidHeight"));
            // Fields 5 and 6 come out swapped: '-1000,5' and '2000,25' become '2000.25 -1000.5',
            // followed by '30.5'.
            Assert.Equal("2000.25 -1000.5 30.5", cgPoints[0].Value);
        }
    }
}
