/*
 * Runs TracImporter against an ImportServer.Server that serves the trac test data; each test
 * instance starts it on its own free port and disposes it. It checks that the project list follows
 * a link from the main project's start page to a second project. It also checks that tickets
 * become work items with states, finish dates, owners, hours and milestones, and that a rejected
 * login fails in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ExternalProjectImporter;
using TracImport;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Import
{
    /// <summary>TracImporter against the stand-in Trac server (tests/data/trac/trac.xml).</summary>
    public class TracImportTests : IDisposable
    {
        private readonly int _port;
        private readonly ImportServer.Server _server;

        public TracImportTests()
        {
            _port = TestData.FreePort();
            _server = new ImportServer.Server(TestData.Path("trac"), _port);
            _server.Start();
        }

        public void Dispose() => _server.Dispose();

        /// <summary>
        /// Builds the project URL without a trailing slash; the importer reports project URIs with
        /// one.
        /// </summary>
        private string Url(string project) => "http://127.0.0.1:" + _port + "/" + project;

        [Fact]
        public void ProjectListHoldsTheMainProjectAndTheSubProjectLinkedFromWikiStart()
        {
            using (var importer = new TracImporter(Url("main"), "alice", "secret"))
            {
                var projects = importer.ProjectList.ToList();
                Assert.Equal(new[] { Url("main/"), Url("sub/") }, projects.Select(p => p.ProjectUri));
                // The project ID is the project URI without its scheme.
                Assert.Equal("127.0.0.1:" + _port + "/sub/", projects[1].ProjectId);
            }
        }

        [Fact]
        public void ImportMakesWorkItemsOfTicketsAndReadsMilestones()
        {
            // The scope from CultureScope.InvariantCulture wraps the whole import and ends with
            // the using block.
            using (CultureScope.InvariantCulture())
            using (var importer = new TracImporter(Url("main"), "alice", "secret"))
            {
                var track = (ProjectTrack)importer.ImportProject(importer.ProjectList.First());
                var items = track.workitems;
                Assert.Equal(new[] { "1", "2", "3" }, items.Select(i => i.ID));
                Assert.Equal(new List<WorkItemTypeState> { WorkItemTypeState.Closed, WorkItemTypeState.Active, WorkItemTypeState.New }, items.Select(i => i.state));
                // A closed ticket finishes at its last change.
                Assert.Equal(new DateTime(2024, 1, 20, 12, 0, 0), items[0].finish);
                // Only the closed ticket has a finish; the others leave finishSpecified false.
                Assert.False(items[1].finishSpecified);
                Assert.Equal(new[] { "bob", "carol", "dave" }, items.Select(i => i.performer.Single().ID));
                // Logged hours, else the estimate, with a decimal point; none without either.
                Assert.Equal(new[] { 7.5, 4.25 }, items.Take(2).Select(i => i.amount));
                Assert.False(items[2].amountSpecified);
                // Ticket owners come first, in ticket order, then the login name passed to the
                // importer, which owns no ticket.
                Assert.Equal(new[] { "bob", "carol", "dave", "alice" }, track.performers.Select(p => p.ID));
                // The third ticket has no milestone.
                Assert.Equal(new[] { "M1", "M2", null }, items.Select(i => i.milestone));
                Assert.Equal(new[] { "M1", "M2" }, track.milestones.Select(m => m.artifactID));
                // Dates are compared as the text XmlConverter.Date2String makes, the form in which
                // the track holds its dates.
                Assert.Equal(XmlConverter.Date2String(new DateTime(2024, 3, 1)), track.milestones[0].dueDate);
                Assert.Equal(XmlConverter.Date2String(new DateTime(2024, 2, 28, 17, 0, 0)), track.milestones[0].factDate);
                // The second milestone has no fact date.
                Assert.Null(track.milestones[1].factDate);
                Assert.Equal(XmlConverter.Date2String(new DateTime(2024, 1, 10, 9, 0, 0)), track.startDate);
            }
        }

        [Fact]
        public void RejectedCredentialsAreAConnectionError()
        {
            // TracImporter reports a rejected login as ConnectionError, as its comment says.
            var e = Assert.Throws<ExternalImportException>(() => new TracImporter(Url("main"), "alice", "wrong"));
            Assert.Equal(ExceptionEvent.ConnectionError, e.Event);
        }
    }
}
