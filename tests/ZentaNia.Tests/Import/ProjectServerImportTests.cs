/*
 * Runs ProjectServer2007Importer against an ImportServer.Server that serves the projectserver test
 * data under a /pwa/ path. It checks the project list, the plan of one project, and how an unknown
 * project and a wrong password are reported. xUnit builds a new instance for every test, so each
 * test gets its own server on a free port, stopped by Dispose.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ExternalProjectImporter;
using MsProjectServer2007Import;
using Xunit;

namespace ZentaNia.Tests.Import
{
    /// <summary>ProjectServer2007Importer against the stand-in PSI (tests/data/projectserver).</summary>
    public class ProjectServerImportTests : IDisposable
    {
        /// <summary>
        /// Project ID of the Site launch project in the test data.
        /// </summary>
        private const string SiteLaunch = "11111111-0000-0000-0000-000000000001";
        private readonly ImportServer.Server _server;
        private readonly string _url;

        public ProjectServerImportTests()
        {
            var port = TestData.FreePort();
            _server = new ImportServer.Server(TestData.Path("projectserver"), port);
            _server.Start();
            _url = "http://127.0.0.1:" + port + "/pwa/";
        }

        public void Dispose() => _server.Dispose();

        /// <summary>
        /// The password defaults to the one the data accepts; a test passes another to provoke a
        /// denial.
        /// </summary>
        private ProjectServer2007Importer Importer(string password = "secret") =>
            new ProjectServer2007Importer(_url, "pm", password);

        [Fact]
        public void ProjectListHoldsTheServersProjects()
        {
            using (var importer = Importer())
                Assert.Equal(new[] { "11111111-0000-0000-0000-000000000002 Office move", SiteLaunch + " Site launch" },
                    importer.ProjectList.Select(p => p.ProjectId + " " + p.ProjectTitle));
        }

        [Fact]
        public void ImportGivesThePlanOfTheProject()
        {
            ProjectPlan plan;
            using (var importer = Importer())
                plan = (ProjectPlan)importer.ImportProject(importer.ProjectList.Single(p => p.ProjectId == SiteLaunch));

            Assert.Equal("Site launch", plan.name);
            Assert.Equal("700", plan.priority);
            Assert.Equal(new DateTime(2010, 3, 15), plan.ReportDate);
            // A milestone without a fact date gives an empty last field, hence the trailing space.
            Assert.Equal(new[] { "Design review 2010-03-05T18:00:00 2010-03-05T18:00:00", "Release 2010-03-26T18:00:00 " },
                plan.milestones.Select(m => m.name + " " + m.dueDate + " " + m.factDate));
            // Performer attributes appear even when their value is empty.
            Assert.Equal(new[] { "Anna Petrova Email=anna@example.com Username=CORP\\anna", "Boris Ivanov Email= Username=" },
                plan.performers.Select(p => p.DisplayName + " " + string.Join(" ", p.attribute.Select(a => a.name + "=" + a.value))));

            // Summary task and milestones are no work items; periods are the assignments' days,
            // overlapping ones merged; the milestone is the earliest one that follows the task.
            var anna = plan.performers[0].ID;
            // Performer and milestone IDs are taken from the imported plan, so the expected lines
            // rely only on their order: first performer, second performer, first milestone, second
            // milestone.
            var boris = plan.performers[1].ID;
            var review = plan.milestones[0].ID;
            var release = plan.milestones[1].ID;
            // Build's two periods are a week apart. The Test task has only the second performer,
            // at half participation.
            Assert.Equal(new[]
                {
                    "Design COMPLETED 100 40h " + review + " " + anna + ":100 " + boris + ":50 | 03-01..03-05",
                    "Build INPROGRESS 50 120h " + release + " " + anna + ":100 " + boris + ":100 | 03-08..03-12 03-15..03-19",
                    "Test NOT_STARTED 0 16h " + release + " " + boris + ":50 | 03-22..03-26",
                },
                plan.workitems.Select(w => w.name + " " + w.state + " " + w.progress + " " + w.amount + "h " + w.milestone + " "
                    + string.Join(" ", w.performer.Select(p => p.ID + ":" + p.participation)) + " | "
                    + string.Join(" ", w.period.Select(p => p.start.ToString("MM-dd") + ".." + p.finish.ToString("MM-dd")))));
        }

        [Fact]
        public void UnknownProjectOrLoginFailsAsImportError()
        {
            // A random project ID fails at ImportProject with LoadProject.
            using (var importer = Importer())
                Assert.Equal(ExceptionEvent.LoadProject, Assert.Throws<ExternalImportException>(
                    () => importer.ImportProject(new ExternalProject { ProjectId = Guid.NewGuid().ToString() })).Event);
            // With the wrong password the constructor still succeeds. The denial appears only once
            // the project list is enumerated, as AccessDenied.
            using (var importer = Importer("wrong"))
                Assert.Equal(ExceptionEvent.AccessDenied, Assert.Throws<ExternalImportException>(
                    () => importer.ProjectList.ToList()).Event);
        }
    }
}
