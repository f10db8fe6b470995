/*
 * Converts a batch of input files into a zipped project package by running two external conversion
 * steps in order. Each target file goes through FcModule into the shared TcOutputDirectory.
 * NcmModule then reads that whole directory with the project's coordinate and unit settings and
 * writes to NcmOutputDirectory, which is zipped to RpzFile. ConvertRequest carries the paths and
 * settings in, and CreateProjectResult carries back a status, a message, and either error details
 * or the package path. Cancellation is checked only between steps, and any exception becomes a
 * failure result instead of propagating.
 */
using Newtonsoft.Json;
using ProjectFileConverter.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;

namespace ProjectFileConverter
{
    public class CreateProjectResult
    {
        /// <summary>
        /// Success form: Details stays null.
        /// </summary>
        public CreateProjectResult(CreateProjectStatus status, string message, string rpzFile)
        {
            this.CreateProjectStatus = status;
            this.Message = message;
            this.RpzFile = rpzFile;
        }
        /// <summary>
        /// Failure and cancel form: RpzFile stays null, and Details is null unless error lines are
        /// given.
        /// </summary>
        public CreateProjectResult(CreateProjectStatus status, string message, IEnumerable<string> details=null)
        {
            this.CreateProjectStatus = status;
            this.Message = message;
            this.Details = details;
        }

        public CreateProjectStatus CreateProjectStatus { get; private set; }
        public string Message { get; private set; }
        public IEnumerable<string> Details { get; private set; }
        public string RpzFile { get; private set; }
    }

    public class ConvertRequest
    {
        public string LogDirectory { get; set; }
        public string TcOutputDirectory { get; set; }
        public string TcWorkingDirectory { get; set; }
        public string NcmOutputDirectory { get; set; }
        public string NcmParameterFile { get; set; }
        public string NcmLogFile { get; set; }
        public string RpzFile { get; set; }
        public List<string> TargetFiles { get; set; }
        public ProjectInfo Project { get; set; }
    }

    public class ProjectInfo
    {
        public string ProjectName { get; set; }
        public string ProjectVersion { get; set; }
        public string CoordinateSystem { get; set; }
        public string Region { get; set; }
        public string Projection { get; set; }
        public string Datum { get; set; }
        public string Geoid { get; set; }
        public string UnitOfLength { get; set; }
    }

    public class ExternalModules
    {
        public CreateProjectResult CreateProjectFile(ConvertRequest req, CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                // Writes the whole request, including every path and project setting, to the
                // console as JSON before any work starts.
                Console.WriteLine(JsonConvert.SerializeObject(req));
                Directory.CreateDirectory(req.LogDirectory);
                // An empty list goes straight to NcmModule. A null list or a null Project throws,
                // and the catch below returns that as Fail.
                foreach (var file in req.TargetFiles)
                {
                    if (cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        return new CreateProjectResult(CreateProjectStatus.Cancel, Resources.msgProjectFileConversionCanceled);
                    }

                    // Each file gets a new GUID-named subdirectory under TcWorkingDirectory, so
                    // conversions do not share scratch space. All outputs land in the one
                    // TcOutputDirectory that NcmModule reads next.
                    var ret = FcModule.Execute(file, req.LogDirectory, req.TcOutputDirectory, Path.Combine(req.TcWorkingDirectory, Guid.NewGuid().ToString()), req.Project.UnitOfLength);
                    // The first nonzero code stops the batch, and files after it are not
                    // converted.
                    if (ret != 0)
                    {
                        return new CreateProjectResult(CreateProjectStatus.Fail, Resources.msgProjectFileConversionFailed, FcModule.GetErrorMessage(ret).ToArray());
                    }
                }

                if (cancellationTokenSource.Token.IsCancellationRequested)
                {
                    return new CreateProjectResult(CreateProjectStatus.Cancel, Resources.msgProjectFileConversionCanceled);
                }

                var r = NcmModule.Execute(req.TcOutputDirectory, req.NcmOutputDirectory, req.Project.ProjectName, req.Project.ProjectVersion, req.Project.CoordinateSystem, req.Project.Region,
                                req.Project.Projection, req.Project.Datum, req.Project.Geoid, req.NcmLogFile, req.NcmParameterFile, req.Project.UnitOfLength);
                if (r != 0)
                {
                    // A nonzero code seen after cancellation was requested is reported as Cancel,
                    // not Fail.
                    if (cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        return new CreateProjectResult(CreateProjectStatus.Cancel, Resources.msgProjectFileConversionCanceled);
                    }

                    return new CreateProjectResult(CreateProjectStatus.Fail, Resources.msgProjectFileConversionFailed, NcmModule.GetErrorMessage(r));
                }

                if (cancellationTokenSource.Token.IsCancellationRequested)
                {
                    return new CreateProjectResult(CreateProjectStatus.Cancel, Resources.msgProjectFileConversionCanceled);
                }
                // ZipFile throws if RpzFile already exists. That exception reaches the catch and
                // becomes Fail.
                ZipFile.CreateFromDirectory(req.NcmOutputDirectory, req.RpzFile);

                return new CreateProjectResult(CreateProjectStatus.Success, Resources.msgProjectFileConversionCompleted, req.RpzFile);
            }
            catch (Exception ex)
            {
                // The stack trace becomes the single Details line.
                return new CreateProjectResult(CreateProjectStatus.Fail, ex.Message, new string[] { ex.StackTrace });

            }

        }

    }

}
