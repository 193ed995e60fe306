/*
 * Runs the importer against a local server that serves prepared responses from a test data folder.
 * The first test lists the projects and imports the only active one. It checks the resulting
 * track's dates, work items, performers and their attributes, and milestone. The second test
 * checks that a rejected password and malformed XML surface as ExternalImportException with
 * distinct events.
 */
using System;
using System.Linq;
using BasecampImport;
using ExternalProjectImporter;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Import
{
    /// <summary>
    /// BcImporter against the Basecamp part of the stand-in server. The importer keeps only scheme
    /// and host of its URL, so the server listens on port 80.
    /// </summary>
    public class BasecampImportTests
    {
        private const string Url = "http://127.0.0.1/account/";

        /// <summary>
        /// Serves the named data folder on port 80; the caller disposes the server to stop it.
        /// </summary>
        private static ImportServer.Server Start(string data)
        {
            var server = new ImportServer.Server(TestData.Path(data), 80);
            server.Start();
            return server;
        }

        [Fact]
        public void ListsActiveProjectsAndImportsOneAsTrack()
        {
            // Invariant culture, so dates and numbers are written and parsed the same on any
            // machine.
            using (CultureScope.InvariantCulture())
            using (Start("basecamp"))
            using (var importer = new BcImporter(Url, "ann", "secret"))
            {
                // The data holds a single active project.
                var project = importer.ProjectList.Single();
                Assert.Equal("10", project.ProjectId);
                Assert.Equal("Alpha", project.ProjectTitle);
                // Built with Path.AltDirectorySeparatorChar: a slash on Windows, a backslash on Mono.
                Assert.Equal("http://127.0.0.1/projects/10-alpha/todos", project.ProjectUri.Replace('\\', '/'));

                var track = Assert.IsType<ProjectTrack>(importer.ImportProject(project));
                Assert.Equal("Alpha", track.name);
                // The start date is kept as text in the program's date format.
                Assert.Equal(new DateTime(2010, 3, 1).Date2String(), track.startDate);
                Assert.Equal(new DateTime(2010, 3, 20, 12, 0, 0), track.ReportDate);

                // Work items keep the order of the served to-do items.
                Assert.Equal(new[] { "1000", "1001" }, track.workitems.Select(w => w.ID));
                var done = track.workitems[0];
                // A finished to-do becomes Closed with its completion time as finish.
                Assert.Equal(WorkItemTypeState.Closed, done.state);
                Assert.Equal(new DateTime(2010, 3, 10, 17, 0, 0), done.finish);
                // Both dates count as given, not left to defaults.
                Assert.True(done.startSpecified && done.finishSpecified);
                Assert.Equal("1", done.performer.Single().ID);
                // The item is tied to the milestone by the milestone's ID.
                Assert.Equal("300", done.milestone);
                var open = track.workitems[1];
                // An unfinished to-do stays Opened.
                Assert.Equal(WorkItemTypeState.Opened, open.state);
                Assert.Equal(new DateTime(2010, 3, 25), open.finish);
                Assert.Equal("2", open.performer.Single().ID);

                // Only performers who appear in the project, in ID order.
                Assert.Equal(new[] { "1", "2" }, track.performers.Select(p => p.ID));
                var ann = track.performers[0];
                Assert.Equal("Ann Lee", ann.DisplayName);
                // Only attributes with a value are kept, in this order by name.
                Assert.Equal(new[] { "Email=ann@example.com", "FirstName=Ann", "Mobile=555-0101", "Skype=ann.lee", "UserName=ann" },
                    ann.attribute.Select(a => a.name + "=" + a.value));
                Assert.DoesNotContain(track.performers[1].attribute, a => a.value == "12345");   // not ICQ or Skype

                var milestone = track.milestones.Single();
                Assert.Equal("300", milestone.artifactID);
                Assert.Equal("Design done", milestone.name);
                // The milestone's due date is kept as text like the start date.
                Assert.Equal(new DateTime(2010, 3, 31).Date2String(), milestone.dueDate);
                // No fact date comes through in this import.
                Assert.Null(milestone.factDate);
            }
        }

        [Fact]
        public void WrongPasswordAndMalformedXmlGiveImportErrors()
        {
            // The server rejects this password.
            using (Start("basecamp"))
            using (var importer = new BcImporter(Url, "ann", "wrong"))
                Assert.Equal(ExceptionEvent.AccessDenied,
                    Assert.Throws<ExternalImportException>(() => importer.ProjectList.ToList()).Event);

            // This folder serves XML that does not parse.
            using (Start("basecamp-broken"))
            using (var importer = new BcImporter(Url, "ann", "secret"))
                Assert.Equal(ExceptionEvent.InvalidDataFormat,
                    Assert.Throws<ExternalImportException>(() => importer.ProjectList.ToList()).Event);
        }
    }
}
