/*
 * Imports a project plan file through MppFileImporter and checks the plan, its milestone,
 * performers and work items against known text. It also checks how the status date, or without it
 * the file's last write time, sets the report date and the states, and how a missing file is
 * reported. Describe flattens each work item into one line, so a whole plan compares as a string
 * array.
 */
using System;
using System.IO;
using System.Linq;
using ExternalProjectImporter;
using MppImporter;
using Xunit;

namespace ZentaNia.Tests.Import
{
    public class MppImportTests
    {
        // As ProjectDataProvider's "MS Project" provider does: the importer on the file, then its one project.
        private static ProjectPlan Import(string path)
        {
            using (var importer = new MppFileImporter(path))
                return (ProjectPlan)importer.ImportProject(importer.ProjectList.Single());
        }

        /// <summary>
        /// Example: a split task assigned to two performers reads as its two periods joined by a
        /// space, then 1:50 2:100 for performer ID and participation.
        /// </summary>
        private static string Describe(PlanItemType w) =>
            $"{w.ID} {w.name} {w.state} {w.progress} {w.amount} {w.milestone} | " +
            string.Join(" ", w.period.Select(p => $"{p.start:MM-dd}..{p.finish:MM-dd}")) + " | " +
            string.Join(" ", w.performer.Select(p => p.ID + ":" + p.participation));

        [Fact]
        public void MsProjectFileGivesItsPlan()
        {
            var plan = Import(TestData.Path("mpp/Plan.mpp"));

            Assert.Equal(("Plan", "700", "2010-01-04T08:00:00", "2010-01-25T17:00:00", new DateTime(2010, 1, 11)),
                (plan.name, plan.priority, plan.startDate, plan.dueDate, plan.ReportDate));
            var milestone = Assert.Single(plan.milestones);
            // Work item IDs keep the file's numbering, so below they run 1, 2, 4 around the
            // milestone's 3.
            Assert.Equal(("3", "3", "Release", "2010-01-19T17:00:00", (string)null),
                (milestone.ID, milestone.artifactID, milestone.name, milestone.dueDate, milestone.factDate));
            // Every performer carries both an Email and a Username attribute, empty when the file
            // has no value.
            Assert.Equal(new[] { "1 Ann Lee Email=ann@example.com Username=", @"2 Bob Stone Email= Username=CORP\bob" },
                plan.performers.Select(p => $"{p.ID} {p.DisplayName} " + string.Join(" ", p.attribute.Select(a => a.name + "=" + a.value))));
            // Summary task and milestone left out; Build's split and Docs' assignments over a weekend and a holiday.
            Assert.Equal(new[]
            {
                "1 Design COMPLETED 100 40 3 | 01-04..01-08 | 1:100",
                "2 Build INPROGRESS 25 60 3 | 01-11..01-12 01-15..01-19 | 1:50 2:100",
                "4 Docs NOT_STARTED 0 16  | 01-21..01-25 | 1:100 2:100",
            }, plan.workitems.Select(Describe));
        }

        [Fact]
        public void WithoutStatusDateTheFileTimeDecidesWhatHasStarted()
        {
            var path = Path.Combine(TestData.NewTempFolder(), "Plan.mpp");
            // The plan file is plain text, so the copy can drop its StatusDate element. Its last
            // write time is then set to 10:00 on a later day, leaving the file time as the only
            // clock the importer can go by.
            File.WriteAllText(path, File.ReadAllText(TestData.Path("mpp/Plan.mpp")).Replace("<StatusDate>2010-01-11T17:00:00</StatusDate>", ""));
            File.SetLastWriteTime(path, new DateTime(2010, 1, 21, 10, 0, 0));

            var plan = Import(path);

            // ReportDate keeps only the day of the file time, not its 10:00.
            Assert.Equal(new DateTime(2010, 1, 21), plan.ReportDate);
            // Docs (0 %) starts on the 21st at 8:00, before the file was saved.
            Assert.Equal("COMPLETED INPROGRESS INPROGRESS", string.Join(" ", plan.workitems.Select(w => w.state)));
        }

        [Fact]
        public void MissingFileIsReportedAsFileNotExists()
        {
            // The constructor checks the file, so no project list is needed to get the error.
            var e = Assert.Throws<ExternalImportException>(() => new MppFileImporter(Path.Combine(TestData.NewTempFolder(), "none.mpp")));
            Assert.Equal(ExceptionEvent.FileNotExists, e.Event);
        }
    }
}
