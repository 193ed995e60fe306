/*
 * Runs JiraImporter against an ImportServer.Server that serves the jira test data folder on a free
 * local port, and checks the project list, a full project import and a rejected login. The
 * expected issues are derived from the same jira.xml the server serves, so the import test follows
 * the data rather than fixed values. Each test starts and disposes its own server through
 * WithServer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using ExternalProjectImporter;
using JiraImport;
using Xunit;

namespace ZentaNia.Tests.Import
{
    public class JiraImporterTests
    {
        /// <summary>
        /// Root of jira.xml, loaded once for the class; the import test reads its issue elements to
        /// build the expected work items.
        /// </summary>
        private static readonly XElement Data = XDocument.Load(TestData.Path("jira/jira.xml")).Root;

        /// <summary>
        /// Starts a server for the duration of one test and passes the test the base URL. The URL
        /// ends in a slash, so paths can be appended to it directly.
        /// </summary>
        private static void WithServer(Action<string> test)
        {
            var port = TestData.FreePort();
            using (var server = new ImportServer.Server(TestData.Path("jira"), port))
            {
                server.Start();
                test("http://127.0.0.1:" + port + "/");
            }
        }

        [Fact]
        public void ProjectListGivesTheServersProjects()
        {
            WithServer(url =>
            {
                using (var importer = new JiraImporter(url, "admin", "secret", JiraVersion.Jira4))
                {
                    var projects = importer.ProjectList.ToList();
                    Assert.Equal(new[] { "WEB:Web site", "OPS:Operations" }, projects.Select(p => p.ProjectId + ":" + p.ProjectTitle));
                    // Project URIs are the base URL plus browse/ and the project key.
                    Assert.Equal(url + "browse/WEB", projects[0].ProjectUri);
                }
            });
        }

        [Fact]
        public void ImportProjectReadsAllPagesOfIssuesWithTheirStatesPerformersAndVersions()
        {
            WithServer(url =>
            {
                using (var importer = new JiraImporter(url, "admin", "secret", JiraVersion.Jira4))
                {
                    var track = (ProjectTrack)importer.ImportProject(importer.ProjectList.First(p => p.ProjectId == "WEB"));

                    // Maps the status IDs of the data to work item states. A status missing here
                    // makes the lookup below throw, which fails the test.
                    var states = new Dictionary<string, WorkItemTypeState>
                        { { "1", WorkItemTypeState.New }, { "3", WorkItemTypeState.Active }, { "4", WorkItemTypeState.Active }, { "5", WorkItemTypeState.Closed }, { "6", WorkItemTypeState.Closed } };
                    // A missing assignee or fixVersions attribute casts to null and adds nothing
                    // between the spaces. A work item without a performer gives the same empty
                    // field through the ?. below.
                    var expected = Data.Elements("issue").Where(i => ((string)i.Attribute("key")).StartsWith("WEB-"))
                        .Select(i => i.Attribute("key").Value + " " + states[i.Attribute("status").Value] + " " + (string)i.Attribute("assignee") + " " + (string)i.Attribute("fixVersions"));
                    var actual = track.workitems
                        .Select(w => w.ID + " " + w.state + " " + w.performer?.Single().ID + " " + w.milestone);
                    // Guards that the data holds more than fifty WEB issues. Sorting both sides
                    // leaves the order of the import unchecked.
                    Assert.True(expected.Count() > 50);
                    Assert.Equal(expected.OrderBy(s => s), actual.OrderBy(s => s));

                    Assert.Equal(new[] { "ann:Ann Lee:ann@example.com", "bob:Bob Stone:bob@example.com" },
                        track.performers.Select(p => p.ID + ":" + p.DisplayName + ":" + p.attribute.Single(a => a.name == "email").value).OrderBy(s => s));
                    // The first milestone has a fact date and the second has none.
                    Assert.Equal(new[] { "20000:1.0:True", "20001:1.1:False" },
                        track.milestones.Select(m => m.artifactID + ":" + m.name + ":" + (m.factDate != null)).OrderBy(s => s));
                    Assert.Equal(new DateTime(2011, 3, 1, 9, 0, 0), XmlConvertDate(track.startDate));
                }
            });
        }

        /// <summary>
        /// Reads the startDate text as an XML date-time of unspecified kind, so it can be compared
        /// with a plain DateTime.
        /// </summary>
        private static DateTime XmlConvertDate(string s) =>
            System.Xml.XmlConvert.ToDateTime(s, System.Xml.XmlDateTimeSerializationMode.Unspecified);

        [Fact]
        public void WrongPasswordFailsWithLoginPasswordError()
        {
            WithServer(url =>
            {
                // The constructor itself logs in, so the wrong password fails before any project
                // is read.
                var e = Assert.Throws<ExternalImportException>(() => new JiraImporter(url, "admin", "wrong", JiraVersion.Jira4));
                Assert.Equal(ExceptionEvent.LoginPasswordError, e.Event);
            });
        }
    }
}
