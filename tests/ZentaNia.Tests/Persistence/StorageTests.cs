/*
 * Writes objects through NHSqlCompactStorage into a database file in a new temp folder. It reads
 * them back through a second storage opened on the same file, so the assertions see what was
 * persisted rather than the objects held in memory. The tests cover a round trip of workers,
 * projects, departments and calendar exceptions, and what removing a project or a worker takes
 * with it. They also cover rollback, a second BeginTransaction, and opening a folder without a
 * usable file; writes go between BeginTransaction and Commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Persistence;
using PPMObjects;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Persistence
{
    /// <summary>The storage of a folder, opened as ZentaNia.Bridge's ModelBridge opens it.</summary>
    public class StorageTests
    {
        private static readonly DateTime Monday = new DateTime(2026, 12, 14);

        /// <summary>
        /// xUnit creates the class for each test, so every test gets its own folder and file. The
        /// last test cuts the Data Source prefix off again to reach the file path.
        /// </summary>
        private readonly string _connectionString = "Data Source=" + TestData.NewTempFolder() + @"\objects.sdf";

        /// <summary>
        /// Opening does not create the database; Create adds CreateDatabase for the first storage
        /// of a test.
        /// </summary>
        private NHSqlCompactStorage Open() => new NHSqlCompactStorage(_connectionString);

        private NHSqlCompactStorage Create()
        {
            var storage = Open();
            storage.CreateDatabase();
            return storage;
        }

        /// <summary>A project with one milestone, one work of the current model and one employment of the worker.</summary>
        private static IProject AddProject(IPProfilerStorage storage, IWorker worker)
        {
            var project = storage.Projects.Add();
            project.Name = "Bridge";
            var milestone = project.Milestones.Add();
            milestone.Name = "Design";
            // Works hang off the milestone per model, and the read-back tests reach them through
            // the same current model.
            var work = milestone[storage.Modeling.Current].Works.Add();
            work.Name = "Drawings";
            work.Amount = new Rational(5) / 2;
            var employment = work.Employments.Add(worker);
            employment.Begin = Monday;
            return project;
        }

        [Fact]
        public void WrittenObjectsReadBackFromASecondStorage()
        {
            var storage = Create();
            storage.BeginTransaction();
            var worker = storage.Workers.Add();
            worker.FirstName = "Ivan";
            worker.Contacts["e-mail"] = "ivan@example.org";
            worker.Status.Modify(WorkerStatus.Inactive, "leave");
            worker.Position.Modify("Engineer", "hired");
            // The regular cost starts on Monday with no end, so a day thirty days later still
            // reads 80.
            worker.Cost.RegularCost.SetValue4Range(Monday, null, new RegularCostEntry { Cost = 80, Period = TimeSpan.FromDays(1) });
            worker.Cost.SpecialCosts.Add(new CostEntry { Cost = 15, DateFrom = Monday, DateTo = Monday.AddDays(7) });
            AddProject(storage, worker);
            var department = storage.Departments.Add();
            department.DisplayName = "Design office";
            department.Director = worker;
            var holiday = new DayExceptionDefinition { Type = ExceptionTypes.Holidays, Start = Monday, Finish = Monday, Pattern = new EveryDays() };
            storage.Calendar.Exceptions.Add(holiday);
            storage.Commit();

            var second = Open();
            var model = second.Modeling.Current;
            var read = second.Workers.Single();
            Assert.Equal("Ivan", read.FirstName);
            Assert.Equal("ivan@example.org", read.Contacts["e-mail"]);
            // Contacts read back both by key and as an enumeration holding exactly the one pair.
            Assert.Equal(new KeyValuePair<string, string>("e-mail", "ivan@example.org"), read.Contacts.ToList().Single());
            Assert.Equal(WorkerStatus.Inactive, read.Status.Current);
            Assert.Equal("Engineer", read.Position.Current);
            Assert.Equal(80, read.Cost.RegularCost[Monday.AddDays(30)].Cost);
            Assert.Equal(TimeSpan.FromDays(1), read.Cost.RegularCost[Monday].Period);
            Assert.Equal(15, read.Cost.SpecialCosts.Single().Cost);

            var milestone = second.Projects.Single(p => p.Name == "Bridge").Milestones.Single();
            Assert.Equal("Design", milestone.Name);
            var work = milestone[model].Works.Single();
            Assert.Equal("Drawings", work.Name);
            Assert.Equal(new Rational(5) / 2, work.Amount);
            var employment = work.Employments.Single();
            Assert.Equal(read.ID, employment.Employer.ID);
            Assert.Equal(Monday, employment.Begin);
            // The employment is reachable both from the work and from the worker in the model, and
            // both paths lead to the same ID.
            Assert.Equal(employment.ID, read[model].Employments.Single().ID);

            var readDepartment = second.Departments.Single();
            Assert.Equal("Design office", readDepartment.DisplayName);
            Assert.Equal(read.ID, readDepartment.Director.ID);
            var readHoliday = second.Calendar.Exceptions.Single();
            // The calendar exception keeps its Id along with its type and dates.
            Assert.Equal((holiday.Id, ExceptionTypes.Holidays, (DateTime?)Monday, (DateTime?)Monday), (readHoliday.Id, readHoliday.Type, readHoliday.Start, readHoliday.Finish));
        }

        [Fact]
        public void RemovingAProjectRemovesItsMilestonesWorksAndEmployments()
        {
            var storage = Create();
            storage.BeginTransaction();
            var worker = storage.Workers.Add();
            var project = AddProject(storage, worker);
            storage.Commit();
            storage.BeginTransaction();
            // The project is looked up by ID in the storage's collection and removed in a second
            // transaction.
            storage.Projects.Remove(storage.Projects.Single(p => p.ID == project.ID));
            storage.Commit();

            var second = Open();
            var model = second.Modeling.Current;
            Assert.Empty(second.Projects);
            // The removal also clears the model's works and the worker's employments, while the
            // worker itself remains.
            Assert.Empty(model.Works);
            Assert.Empty(second.Workers.Single()[model].Employments);
        }

        [Fact]
        public void RemovingAWorkerKeepsHisDepartmentAndTheSkillsOfOthers()
        {
            var storage = Create();
            storage.BeginTransaction();
            var worker = storage.Workers.Add();
            var other = storage.Workers.Add();
            worker.Skills.Add("Welding");
            other.Skills.Add("Welding");
            var department = storage.Departments.Add();
            department.DisplayName = "Design office";
            department.Director = worker;
            department.Deputy = worker;
            storage.Commit();
            var second = Open();
            second.BeginTransaction();
            var read = second.Workers.Single(w => w.ID == worker.ID);
            // The worker's skills are cleared before the worker is removed, both in the same
            // transaction.
            read.Skills.Clear();
            second.Workers.Remove(read);
            second.Commit();

            var third = Open();
            // The other worker keeps the skill both workers shared.
            Assert.Equal("Welding", third.Workers.Single().Skills.Single());
            var readDepartment = third.Departments.Single();
            Assert.Equal("Design office", readDepartment.DisplayName);
            // The department survives with its director and deputy both emptied.
            Assert.Null(readDepartment.Director);
            Assert.Null(readDepartment.Deputy);
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            var storage = Create();
            storage.BeginTransaction();
            AddProject(storage, storage.Workers.Add());
            // Flush writes the pending changes inside the transaction, so the rollback has to undo
            // rows in the file and not just unsent objects.
            storage.Flush();
            storage.Rollback();

            var second = Open();
            Assert.Empty(second.Workers);
            Assert.Empty(second.Projects);
            Assert.Empty(second.Modeling.Current.Works);
        }

        [Fact]
        public void SecondBeginTransactionWhileOneIsOpenThrows()
        {
            var storage = Create();
            storage.BeginTransaction();
            // A storage allows one open transaction at a time.
            Assert.Throws<InvalidOperationException>(() => storage.BeginTransaction());
        }

        [Fact]
        public void AFolderWithoutOrWithADamagedObjectsFileThrowsTheOpeningError()
        {
            // App.CreateDisplay catches it and shows the cannot-open message.
            Assert.IsAssignableFrom<System.Data.Common.DbException>(Assert.Throws<InvalidOperationException>(() => Open().Workers.ToList()).InnerException);
            // A file of plain text then takes the database's place, and the query fails the same
            // way.
            System.IO.File.WriteAllText(_connectionString.Substring("Data Source=".Length), "not a database");
            Assert.Throws<InvalidOperationException>(() => Open().Workers.ToList());
        }
    }
}
