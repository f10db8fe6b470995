/*
 * Converts one project file into output files. The input is first copied into an Input folder
 * under the working directory with a GUID name, and its lowercased extension picks the route.
 * LandXML is rewritten through LandXMLParser.ChangeCultureInfo. DXF gets its drawing unit set with
 * netDxf. The tp3, tn3, gc3 and ln3 formats are handed to external converter executables that
 * write into the working Output folder, and their results are copied to the output directory.
 * Every step reports an int, where 0 is success and GetErrorMessage turns the negative codes into
 * messages; nested classes describe a LandXML control-point document for XmlSerializer.
 */
using netDxf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace ProjectFileConverter
{
    using System.Globalization;
    using netDxf.Header;

    /// <summary>
    /// Converts project files to LandXML and DXF.
    /// </summary>
    public static class FcModule
    {
        /// <summary>
        /// Converts a project file and writes the result to the output directory.
        /// </summary>
        /// <param name="inputFilePath">Input file path.</param>
        /// <param name="logDirectory">Log directory</param>
        /// <param name="outputDirectoryPath">Output directory path.</param>
        /// <param name="workingDirectoryPath">Work directory path.</param>
        /// <param name="unitOfLengthString">Unit of length ("m", "ft" or "Usft").</param>
        /// <returns>Return 0 if succeeded in execute. Another value is failed to execute.</returns>
        public static int Execute(
            string inputFilePath,
            string logDirectory,
            string outputDirectoryPath,
            string workingDirectoryPath,
            string unitOfLengthString = null)
        {
            // CreateDirectory does nothing if the folder already exists, so repeated runs into the
            // same output directory are fine.
            System.IO.Directory.CreateDirectory(outputDirectoryPath);
            // Input and Output are reused across runs because CreateDirectory returns existing
            // folders too; FullName makes both paths absolute before they are quoted into
            // converter arguments.
            var inputDirectoryPath = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(workingDirectoryPath, "Input")).FullName;
            var tempOutputDirectoryPath = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(workingDirectoryPath, "Output")).FullName;
            // The log directory is what every converter executable receives as its third argument.
            var constructionPointDirectoryPath = logDirectory;
            // A null or unrecognised unit string falls back to meters, as GetUnitOfLength shows.
            var unitOfLength = GetUnitOfLength(unitOfLengthString);

            // For example, "Site.TP3" becomes "<guid>.tp3". Because the extension is lowercased
            // here, the switch below matches any casing, and every output file is named after the
            // GUID copy, not the input name.
            var temporaryFilePath = Path.Combine(inputDirectoryPath, $"{Guid.NewGuid()}{Path.GetExtension(inputFilePath).ToLower()}");
            // Copy is called without overwrite, so it throws if the target exists; the fresh GUID
            // makes that practically impossible. The input file itself is never modified.
            File.Copy(inputFilePath, temporaryFilePath);

            // A nonzero result from the property change ends the run before any conversion is
            // attempted.
            var returnCode = ProjectFileConverterUtility.ChangeFileProperty(temporaryFilePath);
            if (returnCode != 0) return returnCode;

            switch (Path.GetExtension(temporaryFilePath))
            {
                case ".xml":
                    // The rewritten LandXML goes straight to the output directory under the GUID
                    // file name.
                    returnCode = ChangeCultureInfo(temporaryFilePath, Path.Combine(outputDirectoryPath, Path.GetFileName(temporaryFilePath)));
                    return returnCode;
                case ".dxf":
                    // The unit is written into the working copy in place, so the copy below only
                    // runs after a successful save.
                    returnCode = ModifyDxfUnitOfLength(temporaryFilePath, unitOfLength);
                    if (returnCode == 0)
                    {
                        // Overwrite is true here, so an earlier output with the same name is
                        // replaced.
                        File.Copy(temporaryFilePath, Path.Combine(outputDirectoryPath, Path.GetFileName(temporaryFilePath)), true);
                    }
                    return returnCode;
                case ".tp3":
                    var gc3OutputDirectoryPath = Path.Combine(tempOutputDirectoryPath, "gc3");
                    // The converter writes into the shared Output folder; a nonzero exit code is
                    // returned unchanged and nothing is copied.
                    returnCode = ConvertTp3ToLandXML(
                        temporaryFilePath, 
                        tempOutputDirectoryPath, 
                        constructionPointDirectoryPath,
                        gc3OutputDirectoryPath,
                        unitOfLength);
                    if (returnCode != 0) return returnCode;

                    string converterOutputDirectoryPath = "";
                    // Only direct subfolders of Output are searched, in the order
                    // Directory.GetDirectories returns them.
                    var directories = Directory.GetDirectories(tempOutputDirectoryPath);
                    foreach(var directory in directories){
                        var subDirectories = Directory.GetDirectories(directory);
                        // Picks the first converter output folder that holds a LandXml or DXF
                        // subfolder. If none qualifies, converterOutputDirectoryPath stays empty and the
                        // checks below resolve against the current directory.
                        if (subDirectories.Contains(Path.Combine(directory, "LandXml")) || subDirectories.Contains(Path.Combine(directory, "DXF"))){
                            converterOutputDirectoryPath = directory;
                            break;
                        }
                    }

                    // This is the GUID name without extension, so the code expects the converter
                    // to name its results after the temporary copy, e.g. "<guid>_TN3.xml".
                    var projectFileName = Path.GetFileNameWithoutExtension(temporaryFilePath);
                    // Each output is optional: only the files the converter produced are copied.
                    // returnCode keeps the first failing ChangeCultureInfo result, so a TN3
                    // failure is not hidden when the GC3 step succeeds.
                    if (File.Exists(Path.Combine(converterOutputDirectoryPath, "LandXml", projectFileName + "_TN3.xml"))){
                        returnCode = ChangeCultureInfo(Path.Combine(Path.Combine(converterOutputDirectoryPath, "LandXml"), projectFileName + "_TN3.xml"), Path.Combine(outputDirectoryPath, projectFileName + "_TN3.xml"));
                    }
                    if (File.Exists(Path.Combine(converterOutputDirectoryPath, "LandXml", projectFileName + "_GC3.xml"))){
                        var gc3ReturnCode = ChangeCultureInfo(Path.Combine(converterOutputDirectoryPath, "LandXml", projectFileName + "_GC3.xml"), Path.Combine(outputDirectoryPath, projectFileName + "_GC3.xml"), true);
                        if (returnCode == 0) returnCode = gc3ReturnCode;
                    }
                    // The DXF copy does not touch returnCode; an exception from File.Copy leaves
                    // Execute uncaught.
                    if (File.Exists(Path.Combine(converterOutputDirectoryPath, "DXF", projectFileName + ".dxf"))){
                        File.Copy(Path.Combine(converterOutputDirectoryPath, "DXF", projectFileName + ".dxf"), Path.Combine(outputDirectoryPath, projectFileName + ".dxf"), true);
                    }

                    return returnCode;
                case ".tn3":
                    // Unlike the tp3 route, the result is looked for directly in Output\LandXml,
                    // with no converter subfolder in between.
                    returnCode = ConvertTn3ToLandXML(temporaryFilePath, tempOutputDirectoryPath, constructionPointDirectoryPath);
                    if (returnCode == 0)
                    {
                        var fileName = Path.GetFileNameWithoutExtension(temporaryFilePath);
                        returnCode = ChangeCultureInfo(Path.Combine(tempOutputDirectoryPath, "LandXml", fileName + "_TN3.xml"), Path.Combine(outputDirectoryPath, fileName + "_TN3.xml"));
                    }
                    return returnCode;
                case ".gc3":
                    // The same layout as tn3, but the file suffix is _GC3 and ChangeCultureInfo
                    // gets gc3 set to true.
                    returnCode = ConvertGc3ToLandXML(temporaryFilePath, tempOutputDirectoryPath, constructionPointDirectoryPath);
                    if (returnCode == 0)
                    {
                        var fileName = Path.GetFileNameWithoutExtension(temporaryFilePath);
                        returnCode = ChangeCultureInfo(Path.Combine(tempOutputDirectoryPath, "LandXml", fileName + "_GC3.xml"), Path.Combine(outputDirectoryPath, fileName + "_GC3.xml"), true);
                    }
                    return returnCode;
                case ".ln3":
                    // The ln3 route yields only a DXF, read from Output\DXF. If that file is
                    // missing, File.Copy throws and the exception leaves Execute.
                    returnCode = ConvertLn3ToLandXML(temporaryFilePath, tempOutputDirectoryPath, constructionPointDirectoryPath);
                    if (returnCode == 0)
                    {
                        var fileName = Path.GetFileNameWithoutExtension(temporaryFilePath);
                        File.Copy(Path.Combine(tempOutputDirectoryPath, "DXF", fileName + ".dxf"), Path.Combine(outputDirectoryPath, fileName + ".dxf"), true);
                    }
                    return returnCode;
                default:
                    // Any other extension is copied unchanged and the run counts as a success.
                    System.IO.File.Copy(temporaryFilePath, Path.Combine(outputDirectoryPath, Path.GetFileName(temporaryFilePath)), true);
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Wraps LandXMLParser.ChangeCultureInfo so that any exception it throws becomes -100 after
        /// its message is written to the console, while the parser's own return code passes through
        /// unchanged.
        /// </summary>
        private static int ChangeCultureInfo(string src, string dest, bool gc3 = false)
        {
            int returnCode;
            try
            {
                returnCode = LandXMLParser.ChangeCultureInfo(src, dest, gc3);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                returnCode = -100;
            }
            return returnCode;
        }

        /// <summary>
        /// Maps an exit code from Execute to one resource message. -90 and -91 have messages here
        /// but are not produced by code in this class. Any code not listed, including 0 and
        /// positive converter exit codes, gets the generic design message.
        /// </summary>
        public static IEnumerable<string> GetErrorMessage(int exitCode)
        {
            switch (exitCode)
            {
                case -101:
                    return new string[] { Properties.Resources.msgNotFoundControlPoint};
                case -100:
                    return new string[] { Properties.Resources.msgInternalXmlParseError };
                case -91:
                    return new string[] { Properties.Resources.msgFcFilePropertyChangeError };
                case -90:
                    return new string[] { Properties.Resources.msgFcBatchSystemBatchError };
                case -200:
                    return new string[] { Properties.Resources.msgDxfSetUnitOfLengthError };
                case -201:
                    return new string[] { Properties.Resources.msgDxfDivisionError_1 };
                case -202:
                    return new string[] { Properties.Resources.msgDxfDivisionError_2 };
                case -203:
                    return new string[] { Properties.Resources.msgDxfDivisionError_3 };
                case -204:
                    return new string[] { Properties.Resources.msgDxfDivisionError_4 };
                case -205:
                    return new string[] { Properties.Resources.msgDxfDivisionError_5 };
                default:
                    return new string[] { Properties.Resources.msgFcBatchDesignError };
            }
        }

        /// <summary>
        /// Meter is 0, Feet is explicitly 2, and UsFeet follows as 3.
        /// </summary>
        private enum UnitOfLength
        {
            Meter,
            Feet = 2,
            UsFeet,
        }

        /// <summary>
        /// Builds a quoted argument string of input path, output folder and log folder followed by
        /// a literal 1, and returns the executable's result as is; the executable path is relative.
        /// </summary>
        private static int ConvertTp3ToLandXML(string inputFilePath, string outputDirectory, string constructionDirectory, string gc3OutputDirectory, UnitOfLength unitOfLength)
        {
            var batchFileName = @"Exe\Tc\Tp3Converter.exe";
            var arguments = $"\"{inputFilePath}\" \"{outputDirectory}\" \"{constructionDirectory}\" 1";
    
            return ProjectFileConverterUtility.ExecuteBatch(batchFileName, arguments);
        }

        /// <summary>
        /// The same pattern as the tp3 converter without the trailing argument: three quoted paths,
        /// and the exit code is returned untouched.
        /// </summary>
        private static int ConvertTn3ToLandXML(string inputFilePath, string outputDirectory, string constructionDirectory)
        {
            var batchFileName = @"Exe\Tc\Tn3Converter.exe";
            var arguments = $"\"{inputFilePath}\" \"{outputDirectory}\" \"{constructionDirectory}\"";

            return ProjectFileConverterUtility.ExecuteBatch(batchFileName, arguments);
        }

        private static int ConvertGc3ToLandXML(string inputFilePath, string outputDirectory, string constructionDirectory)
        {
            var batchFileName = @"Exe\Tc\Gc3Converter.exe";
            var arguments = $"\"{inputFilePath}\" \"{outputDirectory}\" \"{constructionDirectory}\"";
            return ProjectFileConverterUtility.ExecuteBatch(batchFileName, arguments);
        }

        private static int ConvertLn3ToLandXML(string inputFilePath, string outputDirectory, string constructionDirectory)
        {
            var batchFileName = @"Exe\Tc\Ln3Converter.exe";
            var arguments = $"\"{inputFilePath}\" \"{outputDirectory}\" \"{constructionDirectory}\"";
            return ProjectFileConverterUtility.ExecuteBatch(batchFileName, arguments);
        }

        /// <summary>
        /// Loads the DXF through ReadDxf, sets the $INSUNITS header to the chosen unit and saves
        /// over the same file. Any exception from reading or saving, including the version check in
        /// ReadDxf, becomes -200.
        /// </summary>
        private static int ModifyDxfUnitOfLength(string filePath, UnitOfLength unitOfLength)
        {
            var returnCode = 0;

            try
            {
                var dxf = ReadDxf(filePath);

                switch (unitOfLength)
                {
                    case UnitOfLength.Meter:
                        dxf.DrawingVariables.InsUnits = netDxf.Units.DrawingUnits.Meters;
                        break;
                    case UnitOfLength.Feet:
                        dxf.DrawingVariables.InsUnits = netDxf.Units.DrawingUnits.Feet;
                        break;
                    case UnitOfLength.UsFeet:
                        dxf.DrawingVariables.InsUnits = netDxf.Units.DrawingUnits.USSurveyFeet;
                        break;
                    // Unreachable with the three enum members, but it keeps meters as the unit for
                    // any out-of-range value.
                    default:
                        dxf.DrawingVariables.InsUnits = netDxf.Units.DrawingUnits.Meters;
                        break;
                }

                dxf.Save(filePath);
            }
            catch
            {
                return -200;
            }

            return returnCode;
        }

        /// <summary>
        /// Runs DxfDivision.exe on the whole folder that holds filePath, writing into a tmp
        /// subfolder of it, then moves the result for filePath back over the original. Exit codes
        /// -1 to -5 become -201 to -205, matching GetErrorMessage; other nonzero codes pass through
        /// unchanged.
        /// </summary>
        private static int ConvertDxfWithoutLayoutText(string filePath)
        {
            var tmpPath = Path.Combine(Path.GetDirectoryName(filePath), "tmp");
            Directory.CreateDirectory(tmpPath);
            var result = -2;

            var batchFileName = @"Exe\Tc\DxfDivision.exe";
            var arguments = $"\"{Path.GetDirectoryName(filePath)}\" \"{tmpPath}\"";
            // The initial -2 is always overwritten here, since ExecuteBatch's result is assigned
            // unconditionally.
            result = ProjectFileConverterUtility.ExecuteBatch(batchFileName, arguments);

            if (result == 0)
            {
                //入力と出力が同じだとファイルがロックされる模様なので一旦別のフォルダに出力してからmove
                var ocfPath = Path.Combine(tmpPath, Path.GetFileName(filePath));
                // If the tool reports success but wrote no file with this name, the original stays
                // in place and 0 is returned.
                if (File.Exists(ocfPath))
                {
                    File.Delete(filePath);
                    // The move waits five seconds after the delete.
                    System.Threading.Thread.Sleep(5000);
                    File.Move(ocfPath, filePath);
                }
            }
            else
            {
                switch (result)
                {
                    case -1:
                        result = -201;
                        break;
                    case -2:
                        result = -202;
                        break;
                    case -3:
                        result = -203;
                        break;
                    case -4:
                        result = -204;
                        break;
                    case -5:
                        result = -205;
                        break;
                }
            }

            // The tmp folder and everything in it are removed on both the success and failure
            // paths, unless an earlier step threw.
            Directory.Delete(tmpPath, true);
            return result;
        }
        /// <summary>
        /// Matching is exact and case sensitive: "m" gives Meter, "ft" gives Feet and "Usft" gives
        /// UsFeet, while "M", "usft", an empty string or null all give Meter.
        /// </summary>
        private static UnitOfLength GetUnitOfLength(string unitOfLength)
        {
            switch (unitOfLength)
            {
                case "m":
                    return UnitOfLength.Meter;
                case "ft":
                    return UnitOfLength.Feet;
                case "Usft":
                    return UnitOfLength.UsFeet;
                default:
                    return UnitOfLength.Meter;
            }
        }

        /// <summary>
        /// The root of a LandXML 1.2 document for XmlSerializer. The defaults fill version 1.2,
        /// language, readOnly and xsi:schemaLocation, so only date, time and points need setting.
        /// </summary>
        [XmlRoot(ElementName = "LandXML", Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
        [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
        [Serializable()]
        public class LocalizationLandXml
        {
            [XmlAttribute("version")]
            public decimal Version { get; set; } = 1.2m;

            [XmlAttribute("language")]
            public string Language { get; set; } = "Japanese";

            [XmlAttribute("readOnly")]
            public bool ReadOnly { get; set; } = false;

            [XmlAttribute("schemaLocation", Namespace = System.Xml.Schema.XmlSchema.InstanceNamespace)]
            public string xsiSchemaLocation = "http://www.landxml.org/schema/LandXML-1.2 http://www.landxml.org/schema/LandXML-1.2/LandXML-1.2.xsd";

            /// <summary>
            /// XmlSerializer omits a null element, so CoordinateSystem appears in the output only
            /// when it is assigned.
            /// </summary>
            public LandXMLCoordinateSystem CoordinateSystem { get; set; } = null;

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create the object when it
            /// deserializes.
            /// </summary>
            public LocalizationLandXml() { }

            public LocalizationLandXml(DateTime fileDatetime, IEnumerable<ReferencePoint> points)
            {
                // The custom format strings give a date as yyyy-MM-dd and a 24-hour time as
                // HH:mm:ss, each stored as its own attribute.
                Date = fileDatetime.ToString("yyyy-MM-dd");
                Time = fileDatetime.ToString("HH:mm:ss");
                CgPoints = new LocalizationLandXmlCgPoints(points);
            }

            public LocalizationLandXmlCgPoints CgPoints { get; set; }

            [XmlAttribute("date")]
            public string Date { get; set; }

            [XmlAttribute("time")]
            public string Time { get; set; }
        }

        [Serializable()]
        public class LocalizationLandXmlCgPoints
        {
            public LocalizationLandXmlCgPoints() { }
            /// <summary>
            /// Builds one CgPoint element per reference point, in input order; an empty sequence
            /// gives an empty array.
            /// </summary>
            public LocalizationLandXmlCgPoints(IEnumerable<ReferencePoint> param)
            {
                CgPoint = param.Select(x => new LocalizationLandXmlCgPointsCgPoint(x)).ToArray();
            }

            [XmlAttribute("name")]
            public string Name { get; set; } = "Control Point";

            /// <summary>
            /// XmlElement on an array writes each item as a sibling CgPoint element, with no
            /// wrapping element around them.
            /// </summary>
            [System.Xml.Serialization.XmlElement("CgPoint")]
            public LocalizationLandXmlCgPointsCgPoint[] CgPoint { get; set; }
        }

        [Serializable()]
        public class LocalizationLandXmlCgPointsCgPoint
        {
            public LocalizationLandXmlCgPointsCgPoint() { }
            /// <summary>
            /// Copies a ReferencePoint into attribute strings; ToString() without arguments formats
            /// the numbers with the current culture.
            /// </summary>
            public LocalizationLandXmlCgPointsCgPoint(ReferencePoint point)
            {
                Name = point.Name;
                Latitude = point.Latitude.ConvertSexagesimalToDecimalnumber().ToString();
                Longitude = point.Longitude.ConvertSexagesimalToDecimalnumber().ToString();
                EllipsoidHeight = point.EllipsoidHeight.ToString();
                // The text content is X, Y, Z. ReferencePoint fills Y from field 5 and X from
                // field 6, so the text reads field 6, field 5, field 7.
                Value = $"{point.X} {point.Y} {point.Z}";
                // Both flags give "both", only horizontal gives "h_use", only vertical gives
                // "v_use", and neither gives "none".
                Code = point.IsHorizontalLocalizationUse && point.IsVerticalLocalizationUse ? "both" : point.IsHorizontalLocalizationUse ? "h_use" : point.IsVerticalLocalizationUse ? "v_use" : "none";
            }

            [XmlAttribute("name")]
            public string Name { get; set; }

            [XmlAttribute("code")]
            public string Code { get; set; } = "none";

            [XmlAttribute("desc")]
            public string Desc { get; set; } = "";

            [XmlAttribute("latitude")]
            public string Latitude { get; set; }

            [XmlAttribute("longitude")]
            public string Longitude { get; set; }

            [XmlAttribute("ellipsoidHeight")]
            public string EllipsoidHeight { get; set; }

            [XmlText]
            public string Value { get; set; }

            [XmlAttribute("role")]
            public string Role { get; set; } = "control point";
        }

        [Serializable()]
        public class LandXMLCoordinateSystem
        {
            public LandXMLCoordinateSystem() { }

            [XmlAttribute("originEast")]
            public decimal OriginEast { get; set; }

            [XmlAttribute("originNorth")]
            public decimal OriginNorth { get; set; }

            [XmlAttribute("originLongitude")]
            public decimal OriginLongitude { get; set; }

            [XmlAttribute("originLatitude")]
            public decimal OriginLatitude { get; set; }

            [XmlAttribute("scale")]
            public decimal Scale { get; set; }

            [XmlAttribute("rotationAngle")]
            public decimal RotationAngle { get; set; }

            [XmlAttribute("verticalOffset")]
            public decimal VerticalOffset { get; set; }

            [XmlAttribute("inclineX")]
            public decimal InclineX { get; set; }

            [XmlAttribute("inclineY")]
            public decimal InclineY { get; set; }
        }

        public class CgPoint
        {
            /// <summary>
            /// Latitude, longitude and ellipsoid height start at double.MaxValue rather than 0,
            /// while N, E and Z keep the default 0.
            /// </summary>
            public CgPoint()
            {
                Code = "none";
                Latitude = double.MaxValue;
                Longitude = double.MaxValue;
                EllipsoidHeight = double.MaxValue;
            }
            public string Code { get; set; }
            public string Description { get; set; }
            public string Name { get; set; }
            public string Role { get; set; }
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public double EllipsoidHeight { get; set; }
            public double N { get; set; }
            public double E { get; set; }
            public double Z { get; set; }
        }

        public class ReferencePoint
        {
            /// <summary>
            /// Reads a split record by position: 0 name, 1 remark, 2 latitude, 3 longitude, 4
            /// ellipsoid height, 5 Y, 6 X, 7 Z, 8 horizontal flag and 9 vertical flag.
            /// </summary>
            public ReferencePoint(IEnumerable<string> fields)
            {
                var currentCultureInfo = CultureInfo.CurrentCulture;
                try
                {
                    for (int i = 2; i < 9; i++)
                    {
                        if (fields.ElementAtOrDefault(i).Contains(","))
                        {
                            CultureInfo.CurrentCulture = new CultureInfo("fr-CA");
                        }
                        else if (fields.ElementAtOrDefault(i).Contains("."))
                        {
                            CultureInfo.CurrentCulture = new CultureInfo("ja-jp");
                        }
                    }

                    Name = fields.ElementAtOrDefault(0);
                    Remark = fields.ElementAtOrDefault(1);
                    Latitude = fields.ElementAtOrDefault(2).ToDouble();
                    Longitude = fields.ElementAtOrDefault(3).ToDouble();
                    EllipsoidHeight = fields.ElementAtOrDefault(4).ToDouble();
                    Y = fields.ElementAtOrDefault(5).ToDouble();
                    X = fields.ElementAtOrDefault(6).ToDouble();
                    Z = fields.ElementAtOrDefault(7).ToDouble();
                    // A flag is true only for the exact string "1"; "0", "true" or a field that is
                    // absent (ElementAtOrDefault gives null) all give false.
                    IsHorizontalLocalizationUse = fields.ElementAtOrDefault(8) == "1";
                    IsVerticalLocalizationUse = fields.ElementAtOrDefault(9) == "1";
                }
                finally
                {
                    // The caller's culture is restored also when a field fails to parse.
                    CultureInfo.CurrentCulture = currentCultureInfo;
                }
            }
            public string Name { get; private set; }
            public string Remark { get; private set; }
            public double Latitude { get; private set; }
            public double Longitude { get; private set; }
            public double EllipsoidHeight { get; private set; }
            public double X { get; private set; }
            public double Y { get; private set; }
            public double Z { get; private set; }
            public bool IsHorizontalLocalizationUse { get; private set; }
            public bool IsVerticalLocalizationUse { get; private set; }
        }

        /// <summary>
        /// Loads a DXF with netDxf. Files older than AutoCAD 2000 raise
        /// ArgumentOutOfRangeException, which is rethrown unchanged, and any other failure is
        /// wrapped in a new Exception whose message includes the original message.
        /// </summary>
        private static DxfDocument ReadDxf(string dxfFileName)
        {
            DxfDocument temp;
            try
            {
                var version = DxfDocument.CheckDxfFileVersion(dxfFileName, out bool isBinary);
                if (version < DxfVersion.AutoCad2000) throw new ArgumentOutOfRangeException("DXFの特定バージョンより古い場合の対応");
                // A text DXF is first rewritten with LF line endings into a GUID-named file beside
                // it, loaded from there, and that file is deleted after loading; a binary DXF is
                // loaded directly.
                if (!isBinary)
                {
                    var tempFilename = Path.Combine(Path.GetDirectoryName(dxfFileName), Guid.NewGuid().ToString() + ".dxf");
                    ConvertEOL(dxfFileName, tempFilename, EOLCode.Lf);
                    temp = netDxf.DxfDocument.Load(tempFilename);
                    System.IO.File.Delete(tempFilename);
                }
                else temp = DxfDocument.Load(dxfFileName);

            }
            catch (ArgumentOutOfRangeException) { throw; }
            catch (Exception e)
            {
                throw new Exception("DXF ファイルを確認してください（" + e.Message + "）");
            }
            return temp;
        }

        private enum EOLCode
        {
            CrLf,
            Cr,
            Lf
        }
        /// <summary>
        /// Rewrites a text file line by line with the chosen line ending. A missing input leaves
        /// the output untouched, and an existing output is replaced. Every line, the last included,
        /// gets a terminator. Reading and writing as ISO-8859-1 keeps every byte, so text in the
        /// file's own code page (such as ANSI_932) is not lost.
        /// </summary>
        private static void ConvertEOL(string sInFilename, string sOutFilename, EOLCode enmEOLCode)
        {
            if (!File.Exists(sInFilename))
                return;
            if (File.Exists(sOutFilename))
                File.Delete(sOutFilename);

            StreamReader sReader = null;
            StreamWriter sWriter = null;
            try
            {
                // The false argument turns off byte-order-mark detection, so the reader keeps
                // ISO-8859-1 for the whole file.
                sReader = new System.IO.StreamReader(sInFilename, System.Text.Encoding.GetEncoding("ISO-8859-1"), false);
                sWriter = new System.IO.StreamWriter(sOutFilename, false, System.Text.Encoding.GetEncoding("ISO-8859-1"));
                string sText;
                // ReadLine ends a line at CR, LF or CRLF, so mixed endings all come out as the
                // chosen one: with Lf, "A\r\nB\rC" is written as "A\nB\nC\n".
                while ((sText = sReader.ReadLine()) != null)
                {
                    sWriter.Write(sText + EOLCodeString(enmEOLCode));
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged; the finally block still closes both
                // streams, so a partly written output file can remain.
                throw;
            }
            finally
            {
                if (sReader != null)
                    sReader.Close();
                if (sWriter != null)
                    sWriter.Close();
            }
        }

        /// <summary>
        /// Maps each EOLCode member to its characters; a value outside the enum gives an empty
        /// string, which would join all lines together.
        /// </summary>
        private static string EOLCodeString(EOLCode enmEOLCode)
        {
            string Result = "";
            switch (enmEOLCode)
            {
                case EOLCode.CrLf:
                    Result = "\r\n";
                    break;
                case EOLCode.Cr:
                    Result = "\r";
                    break;
                case EOLCode.Lf:
                    Result = "\n";
                    break;
            }

            return Result;
        }
    }
}
