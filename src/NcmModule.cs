/*
 * Runs the external program at exe and turns its exit code into messages. Execute fills an
 * MGProjectFileParameter and writes it as XML to parameterFile. It then logs the program's path
 * and file version to the console and starts the program with that file's path as its argument,
 * returning the batch result. Cancel targets the same program by its file name, and
 * GetErrorMessage decodes the code that Execute returns.
 */
using Newtonsoft.Json;
using ProjectFileConverter.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace ProjectFileConverter
{
    /// <summary>
    /// ncm module
    /// </summary>
    public static class NcmModule
    {
        /// <summary>
        /// The relative path is resolved against the process's current directory by the FileInfo
        /// and version lookup in Execute.
        /// </summary>
        private static string exe = @".\Exe\Ncm\CreateMGProjectFile.Framework.exe";

        public static int Execute(string inputDirectory, string outputDirectory, string projectName,string version, string coordinateType, string region, string projection, string datum, string geoid, string logFileName, string parameterFile, string unitOfLength)
        {
            // パラメーターファイルを出力
            MGProjectFileParameter parameter = new MGProjectFileParameter();
            parameter.In_Folder = inputDirectory;
            parameter.Out_Folder = outputDirectory;
            // Only "m", in any letter case, gives 1. Any other unit, and null, gives 0, which
            // replaces the default of 1.
            parameter.CvFactor_Insunits = unitOfLength?.ToLower() == "m" ? 1 : 0;
            parameter.Common_project_name = projectName;
            // A null version replaces the "0.0.2" default, and the element is then left out of the
            // XML.
            parameter.Common_file_version = version;
            // Null settings are written as the literal text "null", and only the coordinate type
            // is lower-cased.
            parameter.Project_coordinate_type = coordinateType?.ToLower() ?? "null";
            parameter.Project_region = region ?? "null";
            parameter.Project_projection = projection ?? "null";
            parameter.Project_datum = datum ?? "null";
            parameter.Project_geoid = geoid ?? "null";
            parameter.LogFilename = logFileName;
            // The parameter file must exist before the launch below, because the program receives
            // only its path.
            ProjectFileConverterUtility.CreateXml<MGProjectFileParameter>(parameterFile, parameter);

            // FileVersionInfo
            Console.WriteLine(Assembly.GetEntryAssembly()?.Location ?? "");
            Console.WriteLine(exe);
            FileInfo fileInfo = new FileInfo(exe);
            Console.WriteLine(fileInfo.FullName);
            // GetVersionInfo throws FileNotFoundException when the program is missing, so Execute
            // stops before anything is launched.
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(fileInfo.FullName);
            Console.WriteLine(JsonConvert.SerializeObject(fileVersionInfo, Formatting.Indented));

            // The path is wrapped in double quotes so that a path containing spaces reaches the
            // program as one argument.
            return ProjectFileConverterUtility.ExecuteBatch(exe, "\"" + parameterFile + "\"");
        }

        /// <summary>
        /// cancel
        /// </summary>
        public static void Cancel()
        {
            // This passes "CreateMGProjectFile.Framework", the file name without its folder or
            // extension.
            ProjectFileConverterUtility.CancelBatch(Path.GetFileNameWithoutExtension(exe));
        }

        /// <summary>
        /// Get error list
        /// </summary>
        public static IEnumerable<string> GetErrorMessage(int exitCode)
        {
            // -90 is checked before the bit tests because its two's-complement bits would
            // otherwise set several flags below.
            if (exitCode == -90)
            {
                return new string[] { Resources.msgNcmBatchSystemBatchError };
            }
            List<string> messages = new List<string>();

            // バッチシステムログの出力
            // データ面のログ出力
            if ((exitCode & 0b0_0000_0001) != 0)
            {
                messages.Add(Resources.msgNcmBatchSystemParameterError);     // パラメータエラー
            }
            if ((exitCode & 0b0_0000_0010) != 0)
            {
                messages.Add(Resources.msgNcmBatchSystemParameterfileNotfound); // パラメータファイル無し
            }
            if ((exitCode & 0b0_0000_0100) != 0)
            {
                messages.Add(Resources.msgNcmBatchSystemException);       // 例外検出
            }
            if ((exitCode & 0b0_0000_1000) != 0)
            {
                messages.Add(Resources.msgNcmBatchSystemLogfileError);      // ログファイル出力エラー
            }
            if ((exitCode & 0b0_0001_0000) != 0)
            {
                messages.Add(Resources.msgNcmBatchSystemParameterfileParameterError);    // パラメータファイル不正値
            }
            if ((exitCode & 0b0_0010_0000) != 0)
            {
                messages.Add(Resources.msgNcmBatchDesignLocalizationError);   // データ面エラー
            }
            if ((exitCode & 0b0_0100_0000) != 0)
            {
                messages.Add(Resources.msgNcmBatchDesignNoSupportDxfError);   // 未対応DXF
            }
            if ((exitCode & 0b0_1000_0000) != 0)
            {
                messages.Add(Resources.msgNcmBatchDesignTileError);   // 作業タイルが無い
            }
            if ((exitCode & 0b1_0000_0000) != 0)
            {
                messages.Add(Resources.msgNcmBatchDesignOutlineError);   // 作業タイル外周が無い
            }
            if ((exitCode & 0b10_0000_0000) != 0)
            {
                messages.Add(Resources.msgNcmBatchDesignAreaLengthError);   // 作業タイル面積・延長エラー
            }

            return messages;
        }


        /// <summary>
        /// Element names are written in Japanese, as given in the XmlElement attributes. Properties
        /// that Execute does not set keep these initializers, such as the thresholds, divide counts
        /// and tolerance.
        /// </summary>
        [Serializable]
        [XmlRoot("MGProjectFileParameter")]
        public class MGProjectFileParameter
        {
            [XmlElement("入力フォルダ")]
            public string In_Folder { get; set; }

            [XmlElement("出力フォルダ")]
            public string Out_Folder { get; set; }

            [XmlElement("DXF_INSUNITSの扱い")]
            public int CvFactor_Insunits { get; set; } = 1;

            [XmlElement("共通_project_name")]
            public string Common_project_name { get; set; }

            [XmlElement("共通_file_version")]
            public string Common_file_version { get; set; } = "0.0.2";

            [XmlElement("プロジェクト_coordinate_type")]
            public string Project_coordinate_type { get; set; }

            [XmlElement("プロジェクト_region")]
            public string Project_region { get; set; }

            [XmlElement("プロジェクト_projection")]
            public string Project_projection { get; set; }

            [XmlElement("プロジェクト_datum")]
            public string Project_datum { get; set; }

            [XmlElement("プロジェクト_geoid")]
            public string Project_geoid { get; set; }

            /// <summary>
            /// Execute never sets this property, so it is written as "none".
            /// </summary>
            [XmlElement("プロジェクト_site_identifier")]
            public string Project_site_identifier { get; set; } = "none";

            [XmlElement("ログファイル名")]
            public string LogFilename { get; set; }

            [XmlElement("データチェック閾値_面積")]
            public double Threshold_Area { get; set; } = 5000000;

            [XmlElement("データチェック閾値_延長")]
            public double Threshold_Length { get; set; } = 500000;

            [XmlElement("プロジェクト_divide_n")]
            public int Project_divide_n { get; set; } = 20;

            [XmlElement("プロジェクト_divide_e")]
            public int Project_divide_e { get; set; } = 20;

            [XmlElement("幾何演算_公差")]
            public double Tolerance { get; set; } = 0.00005;

            [XmlElement("線形_補間点発生間隔")]
            public double PointInterval { get; set; } = 0.5;

            [XmlElement("ドロネー分割_初期三角形拡張長さ")]
            public double Extension { get; set; } = 1000.0;

            [XmlElement("スムージング_乖離距離")]
            public double SmoothingWidth { get; set; } = 0.01;

            [XmlElement("プロジェクト_背景ライン_rgb")]
            public string Project_background_line_rgb { get; set; } = "0 0 0";

            [XmlElement("境界線_TIN外周線_rgb")]
            public string Boundary_perimeter_line_rgb { get; set; } = "0 0 0";
        }
    }
}
