using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace ProjectFileConverter
{
    /// <summary>
    /// Helpers shared by FcModule, NcmModule and UpdateProjectionData.
    /// </summary>
    public static class ProjectFileConverterUtility
    {
        // ExecuteBatch で起動中のプロセス。CancelBatch が実行ファイル名（拡張子なし）で探す。
        private static readonly Dictionary<string, Process> runningProcesses = new Dictionary<string, Process>();

        /// <summary>
        /// Writes the value to the file with XmlSerializer.
        /// </summary>
        public static void CreateXml<T>(string path, T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, value);
            }
        }

        /// <summary>
        /// Runs the executable, named relative to the working directory, without a window and waits
        /// for it. Returns its exit code, or -90 when it cannot be started.
        /// </summary>
        public static int ExecuteBatch(string exe, string arguments)
        {
            var name = Path.GetFileNameWithoutExtension(exe);
            try
            {
                var startInfo = new ProcessStartInfo(Path.GetFullPath(exe), arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                };
                using (var process = Process.Start(startInfo))
                {
                    lock (runningProcesses) runningProcesses[name] = process;
                    process.WaitForExit();
                    lock (runningProcesses) runningProcesses.Remove(name);
                    return process.ExitCode;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return -90;
            }
        }

        /// <summary>
        /// Ends the process that ExecuteBatch started for the executable of that name (without extension).
        /// </summary>
        public static void CancelBatch(string name)
        {
            lock (runningProcesses)
            {
                if (runningProcesses.TryGetValue(name, out var process))
                {
                    try
                    {
                        process.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // 終了済み
                    }
                }
            }
        }

        /// <summary>
        /// Clears the read-only attribute so that the file can be rewritten. Returns 0, or -91 on failure.
        /// </summary>
        public static int ChangeFileProperty(string path)
        {
            try
            {
                File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return -91;
            }
        }

        /// <summary>
        /// The ProjectFileConverter folder under CommonApplicationData, created when missing.
        /// </summary>
        public static string GetProjectionInfoPath()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ProjectFileConverter");
            return Directory.CreateDirectory(path).FullName;
        }

        /// <summary>
        /// Parses the text with the thread's current culture.
        /// </summary>
        public static double ToDouble(this string value)
        {
            return double.Parse(value);
        }

        /// <summary>
        /// Turns degrees.minutesseconds into decimal degrees, e.g. 35.3915 (35°39'15") into 35.654166...
        /// </summary>
        public static double ConvertSexagesimalToDecimalnumber(this double value)
        {
            // decimal で計算し、分・秒の桁が二進の丸めで崩れないようにする
            var sexagesimal = Math.Abs((decimal)value);
            var degrees = Math.Truncate(sexagesimal);
            var minutesSeconds = (sexagesimal - degrees) * 100;
            var minutes = Math.Truncate(minutesSeconds);
            var seconds = (minutesSeconds - minutes) * 100;
            return Math.Sign(value) * (double)(degrees + minutes / 60 + seconds / 3600);
        }
    }
}
