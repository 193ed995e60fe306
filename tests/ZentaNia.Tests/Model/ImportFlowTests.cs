/*
 * Exercises the import layer of the model in three ways. It reads the demo projects through the
 * InternalXML provider and turns ImportSettings into text and back. It also finds providers by
 * name and checks the errors they give for a missing file, a non-web URL and an unreachable
 * server. ImportDemo goes from settings to CreateImporter, GetExternalProject and ImportProject,
 * and Items flattens work items into one string so a whole project compares at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using ExternalProjectImporter;
using ZentaNia.Elements;
using ZentaNia.Model;
using Xunit;

namespace ZentaNia.Tests.Model
{
    /// <summary>The import settings and providers of the model, and the demo data read through InternalXML.</summary>
    public class ImportFlowTests
    {
        // As ImportDemoData builds the settings of a listed file, and DataImporter reads the project through them.
        private static projectType ImportDemo(XElement entry)
        {
            // The list entry's path attribute is relative to the demo folder. The settings take
            // the full file as Uri, its folder as Url and its file name as ProjectName.
            var file = Path.Combine(TestData.Path("demo"), entry.Attribute("path").Value);
            var s = new ImportSettings { Provider = ProjectDataProvider.ProviderByName("InternalXML"), Uri = file, Url = Path.GetDirectoryName(file), ProjectName = Path.GetFileName(file) };
            return s.CreateImporter().ImportProject(s.GetExternalProject());
        }

        /// <summary>
        /// Performer IDs are joined with +. The dates are left to the caller, because tracked items
        /// have a start and a finish while planned items have periods.
        /// </summary>
        private static string Items(WorkItemType[] items, Func<WorkItemType, string> dates) =>
            string.Join("; ", items.Select(w => $"{w.ID} {w.state} {w.progress} {w.amount} {w.milestone} {string.Join("+", w.performer.Select(p => p.ID))} {dates(w)}"));

        [Fact]
        public void DemoDataGivesATrackedAndAPlannedProject()
        {
            var list = XDocument.Load(TestData.Path("demo/projectlist.xml")).Root.Elements("project").ToList();

            // The first listed project imports as a tracked project and the second as a plan.
            var track = Assert.IsType<ProjectTrack>(ImportDemo(list[0]));
            Assert.Equal(("Web shop", "anna", new DateTime(2010, 1, 1)), (track.name, track.leaderID, track.ReportDate));
            Assert.Equal("anna:Anna Berg:email=anna@example.com tom:Tom Hale:email=tom@example.com",
                string.Join(" ", track.performers.Select(p => $"{p.ID}:{p.DisplayName}:{p.attribute[0].name}={p.attribute[0].value}")));
            Assert.Equal("beta 2010-01-22T00:00:00 release 2010-02-26T00:00:00", string.Join(" ", track.milestones.Select(m => $"{m.artifactID} {m.dueDate}")));
            // Item 102 runs over the turn of the year, and item 103 has two performers.
            Assert.Equal("101 closed 100 40 beta tom 12-01..12-18; 102 in_progress 30 60 beta tom 12-21..01-22; 103 new 0 50 release tom+anna 01-25..02-26",
                Items(track.workitems, w => $"{((TrackItemType)w).start:MM-dd}..{((TrackItemType)w).finish:MM-dd}"));

            var plan = Assert.IsType<ProjectPlan>(ImportDemo(list[1]));
            Assert.Equal(("Office move", "lisa", "moved"), (plan.name, plan.leaderID, plan.milestones.Single().artifactID));
            // Item 2 has two periods with a gap between them.
            Assert.Equal("1 COMPLETED 100 24 moved lisa 12-07..12-11; 2 INPROGRESS 50 32 moved tom 12-14..12-23 01-11..01-15; 3 NOT_STARTED 0 16 moved lisa+tom 01-25..01-29",
                Items(plan.workitems, w => string.Join(" ", ((PlanItemType)w).period.Select(p => $"{p.start:MM-dd}..{p.finish:MM-dd}"))));
        }

        [Fact]
        public void SettingsComeBackFromTheirTextAndMatchTheSameSourceProject()
        {
            // The password holds markup and quote characters, so the round trip through ToString
            // has to keep them intact.
            var s = new ImportSettings { Provider = ProjectDataProvider.ProviderByName("Trac"), Url = "http://host/trac", Login = "alice", Password = "p<&\"", ProjectName = "main", Uri = "http://host/trac/main/", TakeIntoPerformerEfficiency = true };
            s.PerformersToWorkers["alice"] = "w1";

            var back = new ImportSettings(s.ToString());
            // Providers are shared instances, so the one read back is the very same object.
            Assert.Same(s.Provider, back.Provider);
            Assert.Equal((s.Url, s.Login, s.Password, s.ProjectName, s.Uri, true, "w1"),
                (back.Url, back.Login, back.Password, back.ProjectName, back.Uri, back.TakeIntoPerformerEfficiency, back.PerformersToWorkers["alice"]));
            // AreSame tells whether two settings point at the same source project; a changed
            // ProjectName alone is enough to break it.
            Assert.True(back.AreSame(s));
            back.ProjectName = "sub";
            Assert.False(back.AreSame(s));
            // A project that was never imported has no settings text.
            Assert.False(new ImportSettings(null).IsEnabled);
            // Summary is the provider name followed by the project name in parentheses.
            Assert.Equal("Trac(main)", s.Summary);
        }

        [Fact]
        public void ProvidersAreFoundByNameAndCheckTheirSource()
        {
            // The first provider in the list is skipped; the rest are checked by name and order.
            Assert.Equal(new[] { "MS Project", "MS Project Server", "Basecamp", "Jira", "Trac", "Team Foundation Server", "InternalXML" },
                ProjectDataProvider.Providers.Skip(1).Select(p => p.Name));
            Assert.Same(ProjectDataProvider.DebugProvider(), ProjectDataProvider.ProviderByName("InternalXML"));
            Assert.Null(ProjectDataProvider.ProviderByName("Excel"));

            // Nothing lies at a path inside a new temp folder, so the debug provider reports
            // FileUnavailable with SpecifyExistingFile as the fix.
            var missing = Assert.Throws<OperationFailedException>(() => ProjectDataProvider.DebugProvider().CreateImporter(Path.Combine(TestData.NewTempFolder(), "none.xml"), null, null));
            Assert.Equal(("FileUnavailable", "SpecifyExistingFile"), (missing.Details.What, missing.Details.Fix));
            var trac = ProjectDataProvider.ProviderByName("Trac");
            var notWeb = Assert.Throws<OperationFailedException>(() => trac.CreateImporter("ftp://host/trac", "alice", "secret"));
            Assert.Equal("StringIsNotWebUrl", notWeb.Details.What);

            // No server on the port: the importer's failure becomes the provider's message.
            var port = TestData.FreePort();
            // The port comes back free and this test starts nothing on it, so the importer of the
            // Jira provider finds no server.
            var down = Assert.Throws<OperationFailedException>(() => ProjectDataProvider.ProviderByName("Jira").CreateImporter("http://127.0.0.1:" + port + "/", "admin", "secret"));
            Assert.Equal(("sourceUnavailable", "tryImportLater"), (down.Details.What, down.Details.Fix));
        }
    }
}
