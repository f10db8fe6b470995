/*
 * Runs ExternalModules.CreateProjectFile end to end on files written to a fresh temporary
 * directory, then checks the result status, message, details and the .rpz archive. Each test
 * builds its request with NewRequest and its inputs with the FcModuleTests helpers and sample
 * contents. The cases are a successful mixed batch, a LandXML file that FcModule rejects, a token
 * cancelled in advance, and an .rpz that already exists. In the last three the archive is either
 * never written or left as it was.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using ProjectFileConverter.Properties;
using Xunit;

namespace ProjectFileConverter.Tests
{
    public class ExternalModulesTests
    {
        /// <summary>
        /// Places every output, working, log and parameter path under the given directory, so a
        /// test writes only inside its own temporary folder; the project is named Site A, uses
        /// JGD2011 and measures length in ft.
        /// </summary>
        private static ConvertRequest NewRequest(string directory, IEnumerable<string> files)
        {
            return new ConvertRequest
            {
                LogDirectory = Path.Combine(directory, "Log"),
                TcOutputDirectory = Path.Combine(directory, "TcOutput"),
                TcWorkingDirectory = Path.Combine(directory, "TcWorking"),
                NcmOutputDirectory = Path.Combine(directory, "NcmOutput"),
                NcmParameterFile = Path.Combine(directory, "NcmParameter.xml"),
                NcmLogFile = Path.Combine(directory, "Ncm.log"),
                RpzFile = Path.Combine(directory, "project.rpz"),
                TargetFiles = files.ToList(),
                Project = new ProjectInfo { ProjectName = "Site A", ProjectVersion = "0.0.2", CoordinateSystem = "JGD2011", Region = "Japan", UnitOfLength = "ft" },
            };
        }

        [Fact]
        public void CreateProjectFile_EveryKindOfFile_WritesRpz()
        {
            // Invariant culture keeps the expected '.' separators independent of the culture of
            // the machine running the tests.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var directory = FcModuleTests.NewDirectory();
            // Content is chosen per kind: LandXML with decimal commas for .xml, .tn3, .gc3 and
            // .tp3, DXF text for .dxf and .ln3, and plain text for the .txt.
            var files = new[]
            {
                FcModuleTests.WriteFile(directory, "design.xml", FcModuleTests.CommaLandXml),
                FcModuleTests.WriteFile(directory, "plan.dxf", FcModuleTests.Dxf2000),
                FcModuleTests.WriteFile(directory, "survey.tn3", FcModuleTests.CommaLandXml),
                FcModuleTests.WriteFile(directory, "control.gc3", FcModuleTests.CommaLandXml),
                FcModuleTests.WriteFile(directory, "lines.ln3", FcModuleTests.Dxf2000),
                FcModuleTests.WriteFile(directory, "project.tp3", FcModuleTests.CommaLandXml),
                FcModuleTests.WriteFile(directory, "notes.txt", "notes"),
            };
            var request = NewRequest(directory, files);

            // A fresh, uncancelled token source lets the conversion run to completion.
            var result = new ExternalModules().CreateProjectFile(request, new CancellationTokenSource());

            // On failure the assertion text joins the message with any details, guarded with an
            // empty array in case Details is null.
            Assert.True(result.CreateProjectStatus == CreateProjectStatus.Success, result.Message + string.Join("\n", result.Details ?? new string[0]));
            Assert.Equal(Resources.msgProjectFileConversionCompleted, result.Message);
            using (var zip = ZipFile.OpenRead(request.RpzFile))
            {
                var names = zip.Entries.Select(x => x.Name).ToList();
                // The four suffix checks below account for seven of the nine entries; Site A.xml,
                // read below, is one of the other two.
                Assert.Equal(9, names.Count);
                Assert.Equal(2, names.Count(x => x.EndsWith("_TN3.xml")));
                Assert.Equal(2, names.Count(x => x.EndsWith("_GC3.xml")));
                Assert.Equal(2, names.Count(x => x.EndsWith(".dxf")));
                Assert.Single(names, x => x.EndsWith(".txt"));
                using (var reader = new StreamReader(zip.GetEntry("Site A.xml").Open()))
                {
                    var projectFile = reader.ReadToEnd();
                    Assert.Contains("Site A", projectFile);
                    // JGD2011 from the request is expected in lower case in the project file.
                    Assert.Contains("jgd2011", projectFile);
                }
                // Every TN3 entry must hold the point-separated form of CommaLandXml's '100,5
                // 200,25 10,125'.
                Assert.All(names.Where(x => x.EndsWith("_TN3.xml")), x => Assert.Contains("100.5 200.25 10.125", new StreamReader(zip.GetEntry(x).Open()).ReadToEnd()));
            }
        }

        [Fact]
        public void CreateProjectFile_FileThatFails_ReturnsFailWithFcModuleMessage()
        {
            var directory = FcModuleTests.NewDirectory();
            // An empty CgPoints element makes FcModule return -101, the code ErrorMessageTests
            // maps to msgNotFoundControlPoint, which comes back here as the only detail.
            var xml = FcModuleTests.LandXmlWith("<CgPoints/>");
            var request = NewRequest(directory, new[] { FcModuleTests.WriteFile(directory, "empty.xml", xml) });

            var result = new ExternalModules().CreateProjectFile(request, new CancellationTokenSource());

            Assert.Equal(CreateProjectStatus.Fail, result.CreateProjectStatus);
            Assert.Equal(Resources.msgProjectFileConversionFailed, result.Message);
            Assert.Equal(new[] { Resources.msgNotFoundControlPoint }, result.Details);
            // A failed conversion leaves no .rpz behind.
            Assert.False(File.Exists(request.RpzFile));
        }

        [Fact]
        public void CreateProjectFile_CancelledToken_ReturnsCancel()
        {
            var directory = FcModuleTests.NewDirectory();
            var request = NewRequest(directory, new[] { FcModuleTests.WriteFile(directory, "notes.txt", "notes") });
            var cancellationTokenSource = new CancellationTokenSource();
            // Cancelled before the call, so the run stops without writing the archive.
            cancellationTokenSource.Cancel();

            var result = new ExternalModules().CreateProjectFile(request, cancellationTokenSource);

            Assert.Equal(CreateProjectStatus.Cancel, result.CreateProjectStatus);
            Assert.False(File.Exists(request.RpzFile));
        }

        [Fact]
        public void CreateProjectFile_ExistingRpz_ReturnsFail()
        {
            var directory = FcModuleTests.NewDirectory();
            var request = NewRequest(directory, new[] { FcModuleTests.WriteFile(directory, "notes.txt", "notes") });
            // An existing .rpz is not overwritten: the call fails and the old contents stay.
            File.WriteAllText(request.RpzFile, "old");

            var result = new ExternalModules().CreateProjectFile(request, new CancellationTokenSource());

            Assert.Equal(CreateProjectStatus.Fail, result.CreateProjectStatus);
            Assert.Equal("old", File.ReadAllText(request.RpzFile));
        }
    }
}
