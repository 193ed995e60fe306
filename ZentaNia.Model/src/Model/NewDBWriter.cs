/*
 * Seeds a freshly created ProjectsDataModel. PrepareNewDB creates the single non-project activity
 * project, adds the default skills to the classifiers, then writes a display order and diagnostic
 * interval for each problem type into the options and saves them. The model must already have
 * Counters (NewProject picks colours from them) and Classifiers assigned. Afterwards the database
 * holds one project, which IsEmptyDB still treats as empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    public static class NewDBWriter
    {

        public static void PrepareNewDB(ProjectsDataModel db)
        {
            CreateNonProjectActivity(db);
            FillDefaultSkillsCollection(db);
            SetDefaultProblemsOptions(db);
        }

        private static void CreateNonProjectActivity(ProjectsDataModel db)
        {
            // All steps run in one transaction. On an exception, Break rolls back and clears the
            // transaction, so the using block's Dispose does nothing, and the exception is
            // rethrown.
            using (var tr = db.NewTransaction())
            {
                try
                {
                    var nonProject = db.NewProject();
                    // Type Other is how OtherWorksProject finds this project later with Single,
                    // which throws unless exactly one project has this type.
                    nonProject.Type = PPMObjects.WorkMode.Other;
                    nonProject.Name = RStrings.GetString(StringResource.NonProjectsWorks);
                    nonProject.Color = System.Windows.Media.Colors.White;
                    nonProject.NewMilestone();
                    // SaveChanges opens a nested transaction here, which only lowers the depth;
                    // commit events fire when the outer using block ends.
                    nonProject.SilentSaveChanges();
                }
                catch (System.Exception)
                {
                    tr.Break();
                    throw;
                }
            }
        }

        private static void SetDefaultProblemsOptions(ProjectsDataModel db)
        {
            // Each call takes the current value and then increments it, so the first option gets
            // 0, the fifteenth gets 14, and order ends at 15.
            int order = 0;
            SetProblemOption(db.Options, GetFactory<DataOutOfDateFactory>().ProjectOutOfDate, order++, ProblemDiagnosticInterval.Unlimited);
            SetProblemOption(db.Options, GetFactory<OverdueFactory>().ProjectOverdue, order++, ProblemDiagnosticInterval.Unlimited);
            SetProblemOption(db.Options, GetFactory<OverdueMilestoneInProject>().SupportedTypes.Single(), order++, ProblemDiagnosticInterval.OneMonth);
            SetProblemOption(db.Options, GetFactory<EmployeeWorkloadFactory>().Overloaded, order++, ProblemDiagnosticInterval.ThreeMonth);
            SetProblemOption(db.Options, GetFactory<OverdueWorksActivity>().SupportedTypes.Single(), order++, ProblemDiagnosticInterval.OneMonth);
            SetProblemOption(db.Options, GetFactory<InsufficientEmployeesFactory>().SupportedTypes.Single(), order++, ProblemDiagnosticInterval.ThreeMonth);
            SetProblemOption(db.Options, GetFactory<LowVelocityPactory>().LowProjectVelocity, order++, ProblemDiagnosticInterval.Unlimited);
            SetProblemOption(db.Options, GetFactory<LowVelocityPactory>().LowMilestoneVelocity, order++, ProblemDiagnosticInterval.Unlimited);
            SetProblemOption(db.Options, GetFactory<EmployeeWorkloadFactory>().Underloaded, order++, ProblemDiagnosticInterval.OneMonth);
            SetProblemOption(db.Options, GetFactory<EmployeeWorkloadFactory>().Wrongloaded, order++, ProblemDiagnosticInterval.Unlimited);
            SetProblemOption(db.Options, GetFactory<OverdueFactory>().MilestoneOverdue, order++, ProblemDiagnosticInterval.OneMonth);
            SetProblemOption(db.Options, GetFactory<DataOutOfDateFactory>().MilestoneOutOfDate, order++, ProblemDiagnosticInterval.Unlimited);
            SetProblemOption(db.Options, GetFactory<DataOutOfDateFactory>().WorkOutOfDate, order++, ProblemDiagnosticInterval.Never);
            SetProblemOption(db.Options, GetFactory<OverdueFactory>().WorkOverdue, order++, ProblemDiagnosticInterval.OneMonth);
            SetProblemOption(db.Options, GetFactory<LowVelocityPactory>().LowWorkVelocity, order++, ProblemDiagnosticInterval.Unlimited);

            // This requires one line per problem type: a type added to ProblemsUtility.AllTypes
            // without a line here, or a duplicate line, makes the count differ and the check fail.
            Verify.IsTrue(order == ProblemsUtility.AllTypes.Count());
            // The first read of db.Options at the top created the options, so SaveOptions writes
            // them if a SaveOptionsEvent handler is subscribed.
            db.SaveOptions();
        }

        private static T GetFactory<T>() where T : ProblemFactory
        {
            // Single throws if no factory, or more than one, is of type T.
            return ProblemsUtility.AllFactories.OfType<T>().Single();
        }

        private static void SetProblemOption(this ProjectsModelOptions Options, ProblemType targetType, int order, ProblemDiagnosticInterval interval)
        {
            var opts = Options.ProblemDiagnosticOptions;
            // Remove-then-add replaces any existing entry, so running this again overwrites the
            // order and interval instead of throwing on a duplicate key.
            if (opts.ContainsKey(targetType)) opts.Remove(targetType);
            opts.Add(targetType, new ProblemDiagnosticOption { Order = order, Interval = interval } );
        }

        /// <summary>
        /// The converter turns each member name into a resource string; these strings, not the raw
        /// names, become the skill entries.
        /// </summary>
        [TypeConverter(typeof(EnumToResourceStringConverter))]
        enum DefaultSkillSet { Developer, Tester, TechWriter, Manager, BiznessAnalyst, SystemAnalyst, Projecter, TechSupporter, Designer, SysAdmin };

        private static void FillDefaultSkillsCollection(ProjectsDataModel db)
        {
            // Every string is added first, and the skills are saved once at the end.
            EnumToResourceStringConverter.GetStringValues(typeof (DefaultSkillSet))
                .ForEach(x =>
                    {
                        db.Classifiers.Skills.Add(x);
                    });
            db.Classifiers.Skills.Save();
        }
    }
}
