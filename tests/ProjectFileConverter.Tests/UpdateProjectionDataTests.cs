/*
 * Tests UpdateProjectionData against a local ProjectionService that serves .list files from a
 * temporary folder. Each test starts its own service on a free loopback port, points
 * Settings.Default at it, and disposes the service afterwards. One test checks that the
 * highest-numbered geoid and proj lists end up in Geoids.csv and Projections.csv; the other checks
 * that a missing proj list makes the update fail and log NODATA.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ProjectFileConverter.Properties;
using ProjectFileConverter.Stubs;
using Xunit;

namespace ProjectFileConverter.Tests
{
    public class UpdateProjectionDataTests : IDisposable
    {
        private readonly string lists = FcModuleTests.NewDirectory();
        private readonly ProjectionService service;

        // 試験ごとにスタンドインを空きポートで起動し、設定をそこへ向ける
        public UpdateProjectionDataTests()
        {
            // Port 0 lets the OS choose a free port, which is read back and released for
            // ProjectionService to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            service = new ProjectionService(port, lists);
            service.Start();
            // The indexer changes the setting for this run only, aiming the API base URL at this
            // test's port.
            Settings.Default["ProjectionApiBaseUrl"] = $"http://127.0.0.1:{port}/3dmg-api";
        }

        public void Dispose()
        {
            service.Dispose();
        }

        [Fact]
        public void UpdateProjectionDatas_ReplacesBothListsWithTheNewestVersion()
        {
            File.WriteAllText(Path.Combine(lists, "geoid_1.list"), "geoid v1");
            File.WriteAllText(Path.Combine(lists, "geoid_2.list"), "geoid v2");
            // proj_10 must win over proj_9, so versions are compared as numbers; as text, '9'
            // would sort after '10'.
            File.WriteAllText(Path.Combine(lists, "proj_9.list"), "proj v9");
            File.WriteAllText(Path.Combine(lists, "proj_10.list"), "proj v10");

            Assert.True(new UpdateProjectionData().UpdateProjectionDatas());

            var path = ProjectFileConverterUtility.GetProjectionInfoPath();
            Assert.Equal("geoid v2", File.ReadAllText(Path.Combine(path, "Geoids.csv")));
            Assert.Equal("proj v10", File.ReadAllText(Path.Combine(path, "Projections.csv")));
        }

        [Fact]
        public void UpdateProjectionDatas_NoProjectionFiles_LogsNodata()
        {
            File.WriteAllText(Path.Combine(lists, "geoid_1.list"), "geoid v1");
            // The log is named by today's date and may hold earlier entries, so its current length
            // is remembered and only text written by this run is searched.
            var log = Path.Combine(ProjectFileConverterUtility.GetProjectionInfoPath(), $"{DateTime.Now:yyyyMMdd}.log");
            var logged = File.Exists(log) ? new FileInfo(log).Length : 0;

            Assert.False(new UpdateProjectionData().UpdateProjectionDatas());

            using (var reader = new StreamReader(log))
            {
                reader.BaseStream.Seek(logged, SeekOrigin.Begin);
                Assert.Contains("proj: NODATA", reader.ReadToEnd());
            }
        }
    }
}
