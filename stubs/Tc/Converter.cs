// Stand-in for the outside converters Tp3Converter.exe, Tn3Converter.exe, Gc3Converter.exe and
// Ln3Converter.exe, which can't be had here. One source builds all four; the program's own
// assembly name says which it is. It takes "input" "outputDir" "constructionDir" (Tp3Converter a
// fourth, 1), takes the input as already converted (LandXML or DXF text) and puts it where
// FcModule looks for the converter's output. Exit 0, or 1 when the input does not exist.
using System.IO;
using System.Reflection;

namespace ProjectFileConverter.Stubs
{
    public static class Converter
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3 || !File.Exists(args[0])) return 1;
            var input = args[0];
            var outputDirectory = args[1];
            var name = Path.GetFileNameWithoutExtension(input);

            switch (Assembly.GetEntryAssembly().GetName().Name)
            {
                case "Tn3Converter":
                    Put(input, Path.Combine(outputDirectory, "LandXml", name + "_TN3.xml"));
                    break;
                case "Gc3Converter":
                    Put(input, Path.Combine(outputDirectory, "LandXml", name + "_GC3.xml"));
                    break;
                case "Ln3Converter":
                    Put(input, Path.Combine(outputDirectory, "DXF", name + ".dxf"));
                    break;
                case "Tp3Converter":
                    Put(input, Path.Combine(outputDirectory, name, "LandXml", name + "_TN3.xml"));
                    Put(input, Path.Combine(outputDirectory, name, "LandXml", name + "_GC3.xml"));
                    break;
            }
            return 0;
        }

        private static void Put(string input, string output)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(output));
            File.Copy(input, output, true);
        }
    }
}
