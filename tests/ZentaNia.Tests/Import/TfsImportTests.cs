/*
 * Runs TFSImporter against a local ImportServer that serves the files under tests/data/tfs in
 * place of a Team Foundation Server. xunit builds a new instance of the class for each test, so
 * each test gets its own server on a fresh port, and Dispose stops that server afterwards. The
 * tests cover the project list, the import of one project into a ProjectTrack, and the failure on
 * a refused login.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using ExternalProjectImporter;
using TeamFoundationServerImport;
using Xunit;

namespace ZentaNia.Tests.Import
{
    /// <summary>TFSImporter against the TFS stand-in: ImportServer serving tests/data/tfs.</summary>
    public class TfsImportTests : IDisposable
    {
        private readonly ImportServer.Server _server;
        private readonly string _url;

        public TfsImportTests()
        {
            // The port is only known to be free at this moment; the server is started on it right
            // after.
            var port = TestData.FreePort();
            _server = new ImportServer.Server(TestData.Path("tfs"), port);
            _server.Start();
            _url = "http://127.0.0.1:" + port + "/tfs/DefaultCollection";
        }

        public void Dispose() => _server.Dispose();

        [Fact]
        public void ProjectListListsTheTeamProjects()
        {
            var projects = new TFSImporter(_url, "builder", "secret").ProjectList.ToList();

            // The project URIs name port 7000 whatever port the server got, so they come from the
            // data as stored.
            Assert.Equal(new[] { "1 Apollo http://127.0.0.1:7000/sites/Apollo", "2 Borealis http://127.0.0.1:7000/sites/Borealis" },
                projects.Select(p => p.ProjectId + " " + p.ProjectTitle + " " + p.ProjectUri));
        }

        [Fact]
        public void ImportProjectTakesTheProjectsTasksWithTheirPerformersAndIterations()
        {
            var importer = new TFSImporter(_url, "builder", "secret");
            // IsType also checks that ImportProject returns exactly a ProjectTrack, whose fields
            // the asserts below read.
            var track = Assert.IsType<ProjectTrack>(importer.ImportProject(importer.ProjectList.First(p => p.ProjectTitle == "Apollo")));

            Assert.Equal("Apollo", track.name);
            // startDate is an XML date string, and Unspecified parses it with no time-zone shift.
            // In the lines below, a missing finish prints nothing, a missing amount would print
            // -1, and a null performer prints nothing, so Release notes shows no finish, amount 8,
            // and empty progress and performer.
            Assert.Equal(new DateTime(2010, 1, 5), XmlConvert.ToDateTime(track.startDate, XmlDateTimeSerializationMode.Unspecified));
            // Ordered by Id; the Bug and Borealis' task are left out. No start date: created; no finish date: resolved.
            Assert.Equal(new[] {
                    "1 Design 2010-01-05 00:00-2010-01-15 closed 16 100 Oleg Ivanov @11",
                    "3 Build 2010-01-18 09:00-2010-01-29 in_progress 10 60 Anna Berg @12",
                    "5 Release notes 2010-02-01 10:00- new 8   @12" },
                track.workitems.Select(w => $"{w.ID} {w.name} {w.start:yyyy-MM-dd HH:mm}-{(w.finishSpecified ? w.finish.ToString("yyyy-MM-dd") : "")} " +
                    $"{w.state} {(w.amountSpecified ? w.amount : -1)} {w.progress} {w.performer?.Single().ID} @{w.milestone}"));
            // Iterations holding tasks, due at their last finish.
            Assert.Equal(new[] { "11 Iteration 1 2010-01-15", "12 Iteration 2 2010-01-29" },
                track.milestones.Select(m => $"{m.artifactID} {m.name} {XmlConvert.ToDateTime(m.dueDate, XmlDateTimeSerializationMode.Unspecified):yyyy-MM-dd}"));
            // Valid users (groups expanded) named by the tasks; Guest is not one of them.
            Assert.Equal(new[] { "Anna Berg email=anna@example.com System=CORP\\anna", "Oleg Ivanov email=oleg@example.com System=oleg" },
                track.performers.Select(p => p.ID + " " + string.Join(" ", p.attribute.Select(a => a.name + "=" + a.value))).OrderBy(s => s));
            // Borealis' task lies in its second top-level iteration.
            var borealis = (ProjectTrack)importer.ImportProject(importer.ProjectList.First(p => p.ProjectTitle == "Borealis"));
            // Only one milestone comes out here, identified by the iteration's own ID, as 11 and
            // 12 are for Apollo.
            Assert.Equal(new[] { "30 Hotfixes" }, borealis.milestones.Select(m => m.artifactID + " " + m.name));
        }

        [Fact]
        public void WrongPasswordIsReportedByTheImporter()
        {
            var e = Assert.Throws<ExternalImportException>(() => new TFSImporter(_url, "builder", "wrong"));

            Assert.Equal(ExceptionEvent.WrongCredentials, e.Event);
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)((WebException)e.InnerException).Response).StatusCode);
        }
    }
}
