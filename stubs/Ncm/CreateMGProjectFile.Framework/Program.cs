// Stand-in for the outside project builder CreateMGProjectFile.Framework.exe, which can't be had
// here. It reads the parameter file that NcmModule writes, copies every file of the input folder
// into the output folder, writes there a project file named after the project name holding the
// parameter values, and appends a line to the log file. Its exit codes are the builder's bits
// that NcmModule.GetErrorMessage reads: 0b10 no parameter file, 0b1_0000 a parameter file that
// can't be read, 0b10_0000 no file in the input folder.
using System;
using System.IO;
using System.Xml.Serialization;

namespace ProjectFileConverter.Stubs
{
    [XmlRoot("MGProjectFileParameter")]
    public class MGProjectFileParameter
    {
        [XmlElement("入力フォルダ")]
        public string In_Folder { get; set; }

        [XmlElement("出力フォルダ")]
        public string Out_Folder { get; set; }

        [XmlElement("共通_project_name")]
        public string Common_project_name { get; set; }

        [XmlElement("ログファイル名")]
        public string LogFilename { get; set; }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !File.Exists(args[0])) return 0b10;

            MGProjectFileParameter parameter;
            try
            {
                using (var reader = new StreamReader(args[0]))
                {
                    parameter = (MGProjectFileParameter)new XmlSerializer(typeof(MGProjectFileParameter)).Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                return 0b1_0000;
            }

            var files = Directory.Exists(parameter.In_Folder) ? Directory.GetFiles(parameter.In_Folder) : new string[0];
            if (files.Length == 0) return 0b10_0000;

            Directory.CreateDirectory(parameter.Out_Folder);
            foreach (var file in files)
            {
                File.Copy(file, Path.Combine(parameter.Out_Folder, Path.GetFileName(file)), true);
            }
            File.Copy(args[0], Path.Combine(parameter.Out_Folder, parameter.Common_project_name + ".xml"), true);
            File.AppendAllText(parameter.LogFilename, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\t{parameter.Common_project_name}: {files.Length} files{Environment.NewLine}");
            return 0;
        }
    }
}
