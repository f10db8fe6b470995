// Stand-in for the netDxf library, which no package registry here serves.
// It holds only what ProjectFileConverter calls: the version check, loading an ASCII DXF as
// its group-code/value pairs, the HEADER's $INSUNITS and saving the pairs back. The text is read
// and written as ISO-8859-1, so every byte comes back as it was, in whatever code page the file has.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using netDxf.Header;

namespace netDxf
{
    public class DxfDocument
    {
        private const string BinarySentinel = "AutoCAD Binary DXF\r\n\u001a\0";

        // One char a byte, so text read and written with it keeps every byte.
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        // Each pair keeps its group-code line and its value line as read.
        private readonly List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

        public HeaderVariables DrawingVariables { get; } = new HeaderVariables();

        /// <summary>
        /// Reads $ACADVER from the file's header; a missing or unknown version gives DxfVersion.Unknown.
        /// </summary>
        public static DxfVersion CheckDxfFileVersion(string file, out bool isBinary)
        {
            var text = Latin1.GetString(File.ReadAllBytes(file));
            isBinary = text.StartsWith(BinarySentinel, StringComparison.Ordinal);
            var index = text.IndexOf("$ACADVER", StringComparison.Ordinal);
            if (index < 0) return DxfVersion.Unknown;
            var match = new Regex(@"AC\d{4}").Match(text, index, Math.Min(40, text.Length - index));
            switch (match.Value)
            {
                case "AC1009": return DxfVersion.AutoCad12;
                case "AC1012": return DxfVersion.AutoCad13;
                case "AC1014": return DxfVersion.AutoCad14;
                case "AC1015": return DxfVersion.AutoCad2000;
                case "AC1018": return DxfVersion.AutoCad2004;
                case "AC1021": return DxfVersion.AutoCad2007;
                case "AC1024": return DxfVersion.AutoCad2010;
                case "AC1027": return DxfVersion.AutoCad2013;
                case "AC1032": return DxfVersion.AutoCad2018;
                default: return DxfVersion.Unknown;
            }
        }

        /// <summary>
        /// Reads an ASCII DXF; a binary one, or a group code that is not a number, is refused.
        /// </summary>
        public static DxfDocument Load(string file)
        {
            var lines = File.ReadAllLines(file, Latin1);
            if (lines.Length > 0 && lines[0].StartsWith("AutoCAD Binary DXF", StringComparison.Ordinal))
                throw new InvalidDataException("Not an ASCII DXF file: " + file);
            var document = new DxfDocument();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                int.Parse(lines[i].Trim());
                document.pairs.Add(new KeyValuePair<string, string>(lines[i], lines[i + 1]));
            }
            return document;
        }

        /// <summary>
        /// Writes the pairs back with the HEADER's $INSUNITS set to DrawingVariables.InsUnits.
        /// </summary>
        public void Save(string file)
        {
            var header = FindPair(0, "2", "HEADER");
            if (header < 0) throw new InvalidDataException("The DXF has no HEADER section.");
            var end = FindPair(header, "0", "ENDSEC");
            var units = ((int)DrawingVariables.InsUnits).ToString();
            var variable = FindPair(header, "9", "$INSUNITS");
            if (variable >= 0 && variable < end)
            {
                pairs[variable + 1] = new KeyValuePair<string, string>(pairs[variable + 1].Key, units);
            }
            else
            {
                pairs.Insert(end, new KeyValuePair<string, string>("  9", "$INSUNITS"));
                pairs.Insert(end + 1, new KeyValuePair<string, string>(" 70", units));
            }

            using (var writer = new StreamWriter(file, false, Latin1))
            {
                foreach (var pair in pairs)
                {
                    writer.WriteLine(pair.Key);
                    writer.WriteLine(pair.Value);
                }
            }
        }

        private int FindPair(int start, string code, string value)
        {
            return pairs.FindIndex(start, p => p.Key.Trim() == code && p.Value.Trim() == value);
        }
    }
}
