// ReSharper disable InconsistentNaming

namespace ZentaNia
{
    #region Localizable Strings

    /// <summary>
    /// Holds no state of its own. Each entry is a pair: a public const string holding a lookup key,
    /// and a static read-only property whose getter passes that constant to App.RString and returns
    /// the result as is. The class has no fields, no constructor and no caching, so every read of a
    /// property is a fresh call to App.RString. The text that comes back depends on App.RString and
    /// the resources it reads. Because the class is internal, only code in this assembly can use
    /// these members.
    /// </summary>
    internal class StringTable
    {
        #region Family

        public const string CopyrightsKey = "Copyrights";
        public static string Copyrights { get { return App.RString(CopyrightsKey); } }

        /// <summary>
        /// ProductName and DemoProductName are separate keys with separate properties. Nothing in
        /// this class chooses between them; callers decide which one to read. If one resource entry
        /// is edited, the other is not affected, because each getter passes only its own constant.
        /// </summary>
        public const string ProductNameKey = "ProductName";
        public static string ProductName { get { return App.RString(ProductNameKey); } }
        public const string DemoProductNameKey = "DemoProductName";
        public static string DemoProductName { get { return App.RString(DemoProductNameKey); } }

        /// <summary>
        /// The key for tmp is lowercase, matching the property name exactly. The string "tmp" is
        /// passed to App.RString as written. Whether a resource stored under a differently cased
        /// name would match is decided by App.RString. Changing the case here changes the key that
        /// is passed.
        /// </summary>
        public const string tmpKey = "tmp";
        public static string tmp { get { return App.RString(tmpKey); } }
        /// <summary>
        /// The four "...Changed" entries from StatusChanged through ProjectLeaderChanged each have
        /// their own key. None is built from another or from a shared prefix at run time. Adding a
        /// fifth kind of change needs a new constant, a matching getter, and a resource entry under
        /// the new key.
        /// </summary>
        public const string StatusChangedKey = "StatusChanged";
        public static string StatusChanged { get { return App.RString(StatusChangedKey); } }
        public const string DueDateChangedKey = "DueDateChanged";
        public static string DueDateChanged { get { return App.RString(DueDateChangedKey); } }
        public const string PositionChangedKey = "PositionChanged";
        public static string PositionChanged { get { return App.RString(PositionChangedKey); } }
        public const string ProjectLeaderChangedKey = "ProjectLeaderChanged";
        public static string ProjectLeaderChanged { get { return App.RString(ProjectLeaderChangedKey); } }

        /// <summary>
        /// Refresh and RefreshButtonText are two lookups with different keys, "Refresh" and
        /// "RefreshButtonText". Editing the resource for one has no effect on the other. Code that
        /// needs the button caption must read RefreshButtonText; reading Refresh fetches a
        /// different resource entry.
        /// </summary>
        public const string RefreshKey = "Refresh";
        public static string Refresh { get { return App.RString(RefreshKey); } }
        public const string RefreshButtonTextKey = "RefreshButtonText";
        public static string RefreshButtonText { get { return App.RString(RefreshButtonTextKey); } }
        /// <summary>
        /// The command words from Import down to Debug use short names such as Close, Time and
        /// Debug. These are static members of StringTable, so outside the class they are reached as
        /// StringTable.Close and so on. That qualification keeps them apart from unrelated types or
        /// methods with the same simple names. Each getter passes only its own constant, so the
        /// order of these lines has no effect at run time.
        /// </summary>
        public const string ImportKey = "Import";
        public static string Import { get { return App.RString(ImportKey); } }
        public const string PrintKey = "Print";
        public static string Print { get { return App.RString(PrintKey); } }
        public const string NavigateBackKey = "NavigateBack";
        public static string NavigateBack { get { return App.RString(NavigateBackKey); } }
        public const string NavigateForwardKey = "NavigateForward";
        public static string NavigateForward { get { return App.RString(NavigateForwardKey); } }
        public const string UndoKey = "Undo";
        public static string Undo { get { return App.RString(UndoKey); } }
        public const string RedoKey = "Redo";
        public static string Redo { get { return App.RString(RedoKey); } }
        public const string ProblemKey = "Problem";
        public static string Problem { get { return App.RString(ProblemKey); } }
        public const string TimeKey = "Time";
        public static string Time { get { return App.RString(TimeKey); } }
        public const string ChangeKey = "Change";
        public static string Change { get { return App.RString(ChangeKey); } }
        public const string OptionsKey = "Options";
        public static string Options { get { return App.RString(OptionsKey); } }
        public const string ReportKey = "Report";
        public static string Report { get { return App.RString(ReportKey); } }
        public const string CloseKey = "Close";
        public static string Close { get { return App.RString(CloseKey); } }
        public const string OpenLinkKey = "OpenLink";
        public static string OpenLink { get { return App.RString(OpenLinkKey); } }
        public const string AboutKey = "About";
        public static string About { get { return App.RString(AboutKey); } }
        public const string DebugKey = "Debug";
        public static string Debug { get { return App.RString(DebugKey); } }

        /// <summary>
        /// NewWorker, NewProject, NewWork and NewMilestone are four independent lookups. Their keys
        /// are the property names, such as "NewWork". If a caller needs all four, it reads each
        /// property; nothing here groups them into a list or collection.
        /// </summary>
        public const string NewWorkerKey = "NewWorker";
        public static string NewWorker { get { return App.RString(NewWorkerKey); } }
        public const string NewProjectKey = "NewProject";
        public static string NewProject { get { return App.RString(NewProjectKey); } }
        public const string NewWorkKey = "NewWork";
        public static string NewWork { get { return App.RString(NewWorkKey); } }
        public const string NewMilestoneKey = "NewMilestone";
        public static string NewMilestone { get { return App.RString(NewMilestoneKey); } }

        /// <summary>
        /// EditPassport through StorageManage follow the same one-key-one-getter rule.
        /// GoToDaysRange and GoToDaysRanges differ only by the final s, in both the property name
        /// and the key string. They are two distinct keys, so App.RString receives whichever
        /// literal belongs to the property that was read.
        /// </summary>
        public const string EditPassportKey = "EditPassport";
        public static string EditPassport { get { return App.RString(EditPassportKey); } }
        public const string GoToDayKey = "GoToDay";
        public static string GoToDay { get { return App.RString(GoToDayKey); } }
        public const string GoToDaysRangeKey = "GoToDaysRange";
        public static string GoToDaysRange { get { return App.RString(GoToDaysRangeKey); } }
        public const string GoToDaysRangesKey = "GoToDaysRanges";
        public static string GoToDaysRanges { get { return App.RString(GoToDaysRangesKey); } }
        public const string ActivateKey = "Activate";
        public static string Activate { get { return App.RString(ActivateKey); } }
        public const string LoadDemoKey = "LoadDemo";
        public static string LoadDemo { get { return App.RString(LoadDemoKey); } }
        /// <summary>
        /// DemoDataStorageName is fetched like any other text. Whatever the resource holds comes
        /// back unchanged. If a caller uses it as a name for storage, the returned value is used
        /// exactly as App.RString supplies it, because this getter neither checks nor alters it.
        /// </summary>
        public const string DemoDataStorageNameKey = "DemoDataStorageName";
        public static string DemoDataStorageName { get { return App.RString(DemoDataStorageNameKey); } }
        public const string StorageManageKey = "StorageManage";
        public static string StorageManage { get { return App.RString(StorageManageKey); } }

        /// <summary>
        /// The "...Name" entries here are distinct from NewWorker, NewProject and NewMilestone
        /// above. For example, NewWorkerName passes "NewWorkerName", not "NewWorker". The two
        /// properties can resolve to different resource entries, and each can be changed on its
        /// own.
        /// </summary>
        public const string NewWorkerNameKey = "NewWorkerName";
        public static string NewWorkerName { get { return App.RString(NewWorkerNameKey); } }
        public const string NewProjectNameKey = "NewProjectName";
        public static string NewProjectName { get { return App.RString(NewProjectNameKey); } }
        public const string NewMilestoneNameKey = "NewMilestoneName";
        public static string NewMilestoneName { get { return App.RString(NewMilestoneNameKey); } }

        /// <summary>
        /// ProjectSummary, WorkWithoutName and MilestoneWithoutName are plain lookups. Nothing here
        /// checks whether an item actually lacks a name; that decision, and the choice to show
        /// these texts, belongs to callers.
        /// </summary>
        public const string ProjectSummaryKey = "ProjectSummary";
        public static string ProjectSummary { get { return App.RString(ProjectSummaryKey); } }
        public const string WorkWithoutNameKey = "WorkWithoutName";
        public static string WorkWithoutName { get { return App.RString(WorkWithoutNameKey); } }
        public const string MilestoneWithoutNameKey = "MilestoneWithoutName";
        public static string MilestoneWithoutName { get { return App.RString(MilestoneWithoutNameKey); } }

        /// <summary>
        /// NewSkill stands alone between two groups. Its key "NewSkill" is separate from SkillKey
        /// and SkillsKey further down, so the three can hold unrelated text.
        /// </summary>
        public const string NewSkillKey = "NewSkill";
        public static string NewSkill { get { return App.RString(NewSkillKey); } }

        /// <summary>
        /// The label words from ProjectLeader to ICQ are each fetched on their own. Skill and
        /// Skills are separate keys, so singular and plural forms come from two resource entries
        /// rather than from any pluralising logic in this class.
        /// </summary>
        public const string ProjectLeaderKey = "ProjectLeader";
        public static string ProjectLeader { get { return App.RString(ProjectLeaderKey); } }
        public const string StatusKey = "Status";
        public static string Status { get { return App.RString(StatusKey); } }
        public const string PriorityKey = "Priority";
        public static string Priority { get { return App.RString(PriorityKey); } }
        public const string ProjectKey = "Project";
        public static string Project { get { return App.RString(ProjectKey); } }
        public const string RangeKey = "Range";
        public static string Range { get { return App.RString(RangeKey); } }
        public const string DaysLengthKey = "DaysLength";
        public static string DaysLength { get { return App.RString(DaysLengthKey); } }
        public const string MilestoneKey = "Milestone";
        public static string Milestone { get { return App.RString(MilestoneKey); } }
        public const string EmployeesKey = "Employees";
        public static string Employees { get { return App.RString(EmployeesKey); } }
        /// <summary>
        /// WorkAmountHoursFormat and WorkAmountTasksFormat are returned exactly as App.RString
        /// gives them; nothing here inserts values into them. If a caller formats one of these
        /// strings, any placeholders must match the arguments that caller passes. This class does
        /// no checking between the resource text and its users.
        /// </summary>
        public const string WorkAmountHoursFormatKey = "WorkAmountHoursFormat";
        public static string WorkAmountHoursFormat { get { return App.RString(WorkAmountHoursFormatKey); } }
        public const string WorkAmountTasksFormatKey = "WorkAmountTasksFormat";
        public static string WorkAmountTasksFormat { get { return App.RString(WorkAmountTasksFormatKey); } }
        public const string PositionKey = "Position";
        public static string Position { get { return App.RString(PositionKey); } }
        public const string SkillKey = "Skill";
        public static string Skill { get { return App.RString(SkillKey); } }
        public const string SkillsKey = "Skills";
        public static string Skills { get { return App.RString(SkillsKey); } }
        public const string EfficiencyKey = "Efficiency";
        public static string Efficiency { get { return App.RString(EfficiencyKey); } }
        public const string CostKey = "Cost";
        public static string Cost { get { return App.RString(CostKey); } }
        /// <summary>
        /// ProjectStarts and FilesAttached are ordinary lookups. Any number or date a caller
        /// combines with them is added outside this class, because the getters take no arguments
        /// and only return the looked-up text.
        /// </summary>
        public const string ProjectStartsKey = "ProjectStarts";
        public static string ProjectStarts { get { return App.RString(ProjectStartsKey); } }
        public const string FilesAttachedKey = "FilesAttached";
        public static string FilesAttached { get { return App.RString(FilesAttachedKey); } }
        /// <summary>
        /// EmployeeCostValueFormat, like the other "...Format" entries, is handed back untouched.
        /// Its placeholders, if any, live only in the resource text, so editing that text and the
        /// code that formats it must be done together.
        /// </summary>
        public const string EmployeeCostValueFormatKey = "EmployeeCostValueFormat";
        public static string EmployeeCostValueFormat { get { return App.RString(EmployeeCostValueFormatKey); } }
        /// <summary>
        /// The contact labels from Mobile to ICQ are separate keys. The key for WWW is the three
        /// capital letters as written and the key for ICQ likewise. Each label is independent, so
        /// adding another contact field needs its own constant and getter.
        /// </summary>
        public const string MobileKey = "Mobile";
        public static string Mobile { get { return App.RString(MobileKey); } }
        public const string HomePhoneKey = "HomePhone";
        public static string HomePhone { get { return App.RString(HomePhoneKey); } }
        public const string WWWKey = "WWW";
        public static string WWW { get { return App.RString(WWWKey); } }
        public const string SkypeKey = "Skype";
        public static string Skype { get { return App.RString(SkypeKey); } }
        public const string EmailKey = "Email";
        public static string Email { get { return App.RString(EmailKey); } }
        public const string UsernameKey = "Username";
        public static string Username { get { return App.RString(UsernameKey); } }
        public const string ICQKey = "ICQ";
        public static string ICQ { get { return App.RString(ICQKey); } }

        /// <summary>
        /// The weekday names are declared starting with Sunday, but the order of declaration has no
        /// effect at run time. Nothing here maps them to a day number or to System.DayOfWeek. Code
        /// that picks a weekday name by index must do that mapping itself and read the matching
        /// property.
        /// </summary>
        public const string SundayKey = "Sunday";
        public static string Sunday { get { return App.RString(SundayKey); } }
        public const string MondayKey = "Monday";
        public static string Monday { get { return App.RString(MondayKey); } }
        public const string TuesdayKey = "Tuesday";
        public static string Tuesday { get { return App.RString(TuesdayKey); } }
        public const string WednesdayKey = "Wednesday";
        public static string Wednesday { get { return App.RString(WednesdayKey); } }
        public const string ThursdayKey = "Thursday";
        public static string Thursday { get { return App.RString(ThursdayKey); } }
        public const string FridayKey = "Friday";
        public static string Friday { get { return App.RString(FridayKey); } }
        public const string SaturdayKey = "Saturday";
        public static string Saturday { get { return App.RString(SaturdayKey); } }
        /// <summary>
        /// Vacation and Unassigned close the weekday block but are independent keys. Their text
        /// comes only from their own resource entries.
        /// </summary>
        public const string VacationKey = "Vacation";
        public static string Vacation { get { return App.RString(VacationKey); } }
        public const string UnassignedKey = "Unassigned";
        public static string Unassigned { get { return App.RString(UnassignedKey); } }

        /// <summary>
        /// NonProjectsWorks is a single lookup with the key "NonProjectsWorks", spelled exactly
        /// like the property.
        /// </summary>
        public const string NonProjectsWorksKey = "NonProjectsWorks";
        public static string NonProjectsWorks { get { return App.RString(NonProjectsWorksKey); } }

        /// <summary>
        /// The printer status group gives one key per status, from PrinterPaperProblem through
        /// PrinterReady. This class holds no table from printer status values to these properties.
        /// A caller that turns a status into text chooses which property to read, and any status
        /// without a matching property gets no text from here.
        /// </summary>
        public const string PrinterPaperProblemKey = "PrinterPaperProblem";
        public static string PrinterPaperProblem { get { return App.RString(PrinterPaperProblemKey); } }
        public const string PrinterNoTonerKey = "PrinterNoToner";
        public static string PrinterNoToner { get { return App.RString(PrinterNoTonerKey); } }
        public const string PrinterDoorOpenKey = "PrinterDoorOpen";
        public static string PrinterDoorOpen { get { return App.RString(PrinterDoorOpenKey); } }
        public const string PrinterErrorKey = "PrinterError";
        public static string PrinterError { get { return App.RString(PrinterErrorKey); } }
        public const string PrinterNotAvailableKey = "PrinterNotAvailable";
        public static string PrinterNotAvailable { get { return App.RString(PrinterNotAvailableKey); } }
        public const string PrinterOfflineKey = "PrinterOffline";
        public static string PrinterOffline { get { return App.RString(PrinterOfflineKey); } }
        public const string PrinterOutOfMemoryKey = "PrinterOutOfMemory";
        public static string PrinterOutOfMemory { get { return App.RString(PrinterOutOfMemoryKey); } }
        public const string PrinterPaperOutKey = "PrinterPaperOut";
        public static string PrinterPaperOut { get { return App.RString(PrinterPaperOutKey); } }
        public const string PrinterOutputBinFullKey = "PrinterOutputBinFull";
        public static string PrinterOutputBinFull { get { return App.RString(PrinterOutputBinFullKey); } }
        public const string PrinterPaperJamKey = "PrinterPaperJam";
        public static string PrinterPaperJam { get { return App.RString(PrinterPaperJamKey); } }
        public const string PrinterPausedKey = "PrinterPaused";
        public static string PrinterPaused { get { return App.RString(PrinterPausedKey); } }
        public const string PrinterTonerLowKey = "PrinterTonerLow";
        public static string PrinterTonerLow { get { return App.RString(PrinterTonerLowKey); } }
        public const string PrinterUserInterventionKey = "PrinterUserIntervention";
        public static string PrinterUserIntervention { get { return App.RString(PrinterUserInterventionKey); } }
        public const string PrinterReadyKey = "PrinterReady";
        public static string PrinterReady { get { return App.RString(PrinterReadyKey); } }
        /// <summary>
        /// PrinterPropertiesDialogError and PrintAllPages follow the printer group but are separate
        /// lookups. Changing the resource for one of them leaves the status texts above unaffected.
        /// </summary>
        public const string PrinterPropertiesDialogErrorKey = "PrinterPropertiesDialogError";
        public static string PrinterPropertiesDialogError { get { return App.RString(PrinterPropertiesDialogErrorKey); } }
        public const string PrintAllPagesKey = "PrintAllPages";
        public static string PrintAllPages { get { return App.RString(PrintAllPagesKey); } }

        /// <summary>
        /// The activation entries ActivatedSuccessfully, ActivationFailed, ActivationOverlimit and
        /// InvalidOrderNumber only supply text. Whether activation succeeded, and which message
        /// applies, is decided by the code that reads them.
        /// </summary>
        public const string ActivatedSuccessfullyKey = "ActivatedSuccessfully";
        public static string ActivatedSuccessfully { get { return App.RString(ActivatedSuccessfullyKey); } }
        public const string ActivationFailedKey = "ActivationFailed";
        public static string ActivationFailed { get { return App.RString(ActivationFailedKey); } }
        public const string ActivationOverlimitKey = "ActivationOverlimit";
        public static string ActivationOverlimit { get { return App.RString(ActivationOverlimitKey); } }
        public const string InvalidOrderNumberKey = "InvalidOrderNumber";
        public static string InvalidOrderNumber { get { return App.RString(InvalidOrderNumberKey); } }

        /// <summary>
        /// Enabled and Disabled are two keys rather than one flag-driven lookup. A caller showing a
        /// boolean state reads one or the other; this class takes no parameter to choose between
        /// them.
        /// </summary>
        public const string EnabledKey = "Enabled";
        public static string Enabled { get { return App.RString(EnabledKey); } }
        public const string DisabledKey = "Disabled";
        public static string Disabled { get { return App.RString(DisabledKey); } }

        /// <summary>
        /// MSProjectFilter and NormLineTitle are fetched like any other text. If a consumer needs
        /// the returned string in a particular syntax, that syntax must already be in the resource,
        /// because the getter passes the value straight through.
        /// </summary>
        public const string MSProjectFilterKey = "MSProjectFilter";
        public static string MSProjectFilter { get { return App.RString(MSProjectFilterKey); } }
        public const string NormLineTitleKey = "NormLineTitle";
        public static string NormLineTitle { get { return App.RString(NormLineTitleKey); } }

        /// <summary>
        /// The three DoubleRangeRule messages for empty input, bad character and out-of-range value
        /// each have their own key. Nothing here tests an input. Validation code reads whichever
        /// message fits the failure it found.
        /// </summary>
        public const string DoubleRangeRuleErrorEmptyKey = "DoubleRangeRuleErrorEmpty";
        public static string DoubleRangeRuleErrorEmpty { get { return App.RString(DoubleRangeRuleErrorEmptyKey); } }
        public const string DoubleRangeRuleErrorCharacterKey = "DoubleRangeRuleErrorCharacter";
        public static string DoubleRangeRuleErrorCharacter { get { return App.RString(DoubleRangeRuleErrorCharacterKey); } }
        public const string DoubleRangeRuleErrorRangeKey = "DoubleRangeRuleErrorRange";
        public static string DoubleRangeRuleErrorRange { get { return App.RString(DoubleRangeRuleErrorRangeKey); } }

        /// <summary>
        /// DatabaseRefreshing and NowLoading are status texts fetched on demand. Because each read
        /// calls App.RString again, a caller that re-reads them while a long task runs gets a fresh
        /// lookup each time rather than a stored copy.
        /// </summary>
        public const string DatabaseRefreshingKey = "DatabaseRefreshing";
        public static string DatabaseRefreshing { get { return App.RString(DatabaseRefreshingKey); } }
        public const string NowLoadingKey = "NowLoading";
        public static string NowLoading { get { return App.RString(NowLoadingKey); } }

        /// <summary>
        /// The lowercase time words from never to years are separate entries for singular and
        /// plural, such as week and weeks or year and years. This class has no counting logic. A
        /// caller that shows, say, "2 weeks" must pick weeks itself and build the phrase outside
        /// this class.
        /// </summary>
        public const string neverKey = "never";
        public static string never { get { return App.RString(neverKey); } }
        public const string todayKey = "today";
        public static string today { get { return App.RString(todayKey); } }
        public const string yesterdayKey = "yesterday";
        public static string yesterday { get { return App.RString(yesterdayKey); } }
        public const string daysKey = "days";
        public static string days { get { return App.RString(daysKey); } }
        /// <summary>
        /// one and two are stored under the keys "one" and "two" as written in words. They are text
        /// lookups, not numbers, and nothing here converts between them and numeric values.
        /// </summary>
        public const string oneKey = "one";
        public static string one { get { return App.RString(oneKey); } }
        public const string twoKey = "two";
        public static string two { get { return App.RString(twoKey); } }
        public const string weekKey = "week";
        public static string week { get { return App.RString(weekKey); } }
        public const string weeksKey = "weeks";
        public static string weeks { get { return App.RString(weeksKey); } }
        public const string monthKey = "month";
        public static string month { get { return App.RString(monthKey); } }
        public const string monthsKey = "months";
        public static string months { get { return App.RString(monthsKey); } }
        public const string yearKey = "year";
        public static string year { get { return App.RString(yearKey); } }
        public const string yearsKey = "years";
        public static string years { get { return App.RString(yearsKey); } }

        /// <summary>
        /// The five Eye...Text entries are distinct keys for show-all, hide-all, the two "without
        /// current" variants and invert. Each returns only its own resource text; the actions they
        /// may label live elsewhere.
        /// </summary>
        public const string EyeShowAllTextKey = "EyeShowAllText";
        public static string EyeShowAllText { get { return App.RString(EyeShowAllTextKey); } }
        public const string EyeHideAllTextKey = "EyeHideAllText";
        public static string EyeHideAllText { get { return App.RString(EyeHideAllTextKey); } }
        public const string EyeShowAllWithoutCurrentTextKey = "EyeShowAllWithoutCurrentText";
        public static string EyeShowAllWithoutCurrentText { get { return App.RString(EyeShowAllWithoutCurrentTextKey); } }
        public const string EyeHideAllWithoutCurrentTextKey = "EyeHideAllWithoutCurrentText";
        public static string EyeHideAllWithoutCurrentText { get { return App.RString(EyeHideAllWithoutCurrentTextKey); } }
        public const string EyeInvertTextKey = "EyeInvertText";
        public static string EyeInvertText { get { return App.RString(EyeInvertTextKey); } }

        /// <summary>
        /// The seven GroupBy entries each name one grouping through a fixed key. This class does
        /// not list or count the groupings. Adding one needs a new constant, a getter and a
        /// resource entry, plus whatever caller code offers the choice.
        /// </summary>
        public const string GroupByProjectsAndWorkersKey = "GroupByProjectsAndWorkers";
        public static string GroupByProjectsAndWorkers { get { return App.RString(GroupByProjectsAndWorkersKey); } }
        public const string GroupByProjectsAndWorksKey = "GroupByProjectsAndWorks";
        public static string GroupByProjectsAndWorks { get { return App.RString(GroupByProjectsAndWorksKey); } }
        public const string GroupByProjectsAndMilestonesKey = "GroupByProjectsAndMilestones";
        public static string GroupByProjectsAndMilestones { get { return App.RString(GroupByProjectsAndMilestonesKey); } }
        public const string GroupByProjectsCustomKey = "GroupByProjectsCustom";
        public static string GroupByProjectsCustom { get { return App.RString(GroupByProjectsCustomKey); } }
        public const string GroupByWorkersAndProjectsKey = "GroupByWorkersAndProjects";
        public static string GroupByWorkersAndProjects { get { return App.RString(GroupByWorkersAndProjectsKey); } }
        public const string GroupBySkillsAndWorkersKey = "GroupBySkillsAndWorkers";
        public static string GroupBySkillsAndWorkers { get { return App.RString(GroupBySkillsAndWorkersKey); } }
        public const string GroupByWorkersCustomKey = "GroupByWorkersCustom";
        public static string GroupByWorkersCustom { get { return App.RString(GroupByWorkersCustomKey); } }

        /// <summary>
        /// The digits in WorkLoad7Days, WorkLoad14Days, WorkLoad30Days and WorkLoad60Days are part
        /// of the key literals. They are not computed from any value. A period with a different
        /// length needs its own pair, because nothing here builds a key from a number.
        /// </summary>
        public const string WorkLoad7DaysKey = "WorkLoad7Days";
        public static string WorkLoad7Days { get { return App.RString(WorkLoad7DaysKey); } }
        public const string WorkLoad14DaysKey = "WorkLoad14Days";
        public static string WorkLoad14Days { get { return App.RString(WorkLoad14DaysKey); } }
        public const string WorkLoad30DaysKey = "WorkLoad30Days";
        public static string WorkLoad30Days { get { return App.RString(WorkLoad30DaysKey); } }
        public const string WorkLoad60DaysKey = "WorkLoad60Days";
        public static string WorkLoad60Days { get { return App.RString(WorkLoad60DaysKey); } }

        /// <summary>
        /// WorkLoadStringBegin and the five level texts from VeryLow to VeryHigh are separate
        /// lookups. Joining a beginning with a level, or choosing a level from a measured load, is
        /// done by callers; these getters only return text.
        /// </summary>
        public const string WorkLoadStringBeginKey = "WorkLoadStringBegin";
        public static string WorkLoadStringBegin { get { return App.RString(WorkLoadStringBeginKey); } }
        public const string WorkLoadVeryLowTextKey = "WorkLoadVeryLowText";
        public static string WorkLoadVeryLowText { get { return App.RString(WorkLoadVeryLowTextKey); } }
        public const string WorkLoadLowTextKey = "WorkLoadLowText";
        public static string WorkLoadLowText { get { return App.RString(WorkLoadLowTextKey); } }
        public const string WorkLoadNormTextKey = "WorkLoadNormText";
        public static string WorkLoadNormText { get { return App.RString(WorkLoadNormTextKey); } }
        public const string WorkLoadHighTextKey = "WorkLoadHighText";
        public static string WorkLoadHighText { get { return App.RString(WorkLoadHighTextKey); } }
        public const string WorkLoadVeryHighTextKey = "WorkLoadVeryHighText";
        public static string WorkLoadVeryHighText { get { return App.RString(WorkLoadVeryHighTextKey); } }
        /// <summary>
        /// WorkLoadInProjects is separate from the level texts above, with its own key, so it can
        /// be edited without touching them.
        /// </summary>
        public const string WorkLoadInProjectsKey = "WorkLoadInProjects";
        public static string WorkLoadInProjects { get { return App.RString(WorkLoadInProjectsKey); } }

        /// <summary>
        /// XHours and XTasks keep the capital X in both the property name and the key string.
        /// Whatever the resource holds is returned unchanged.
        /// </summary>
        public const string XHoursKey = "XHours";
        public static string XHours { get { return App.RString(XHoursKey); } }
        public const string XTasksKey = "XTasks";
        public static string XTasks { get { return App.RString(XTasksKey); } }

        /// <summary>
        /// OK, Delete, Cancel and Completed are short button words. The key strings are the words
        /// themselves, so for example the property OK passes "OK" to App.RString.
        /// </summary>
        public const string OKKey = "OK";
        public static string OK { get { return App.RString(OKKey); } }
        public const string DeleteKey = "Delete";
        public static string Delete { get { return App.RString(DeleteKey); } }
        public const string CancelKey = "Cancel";
        public static string Cancel { get { return App.RString(CancelKey); } }
        public const string CompletedKey = "Completed";
        public static string Completed { get { return App.RString(CompletedKey); } }

        /// <summary>
        /// The four delete confirmations and ConfirmationHeader are separate entries.
        /// DeleteEmployeeConfirmation and DeleteEmployeeWithProjectsConfirmation are two keys, so
        /// the caller must choose which applies; nothing here inspects an employee's projects.
        /// </summary>
        public const string DeleteMilestoneConfirmationKey = "DeleteMilestoneConfirmation";
        public static string DeleteMilestoneConfirmation { get { return App.RString(DeleteMilestoneConfirmationKey); } }
        public const string DeleteEmployeeConfirmationKey = "DeleteEmployeeConfirmation";
        public static string DeleteEmployeeConfirmation { get { return App.RString(DeleteEmployeeConfirmationKey); } }
        public const string DeleteEmployeeWithProjectsConfirmationKey = "DeleteEmployeeWithProjectsConfirmation";
        public static string DeleteEmployeeWithProjectsConfirmation { get { return App.RString(DeleteEmployeeWithProjectsConfirmationKey); } }
        public const string DeleteProjectConfirmationKey = "DeleteProjectConfirmation";
        public static string DeleteProjectConfirmation { get { return App.RString(DeleteProjectConfirmationKey); } }
        public const string ConfirmationHeaderKey = "ConfirmationHeader";
        public static string ConfirmationHeader { get { return App.RString(ConfirmationHeaderKey); } }

        /// <summary>
        /// DeleteTagCaption, DeleteTagProjectMessage and DeleteTagEmployeeMessage form one dialog's
        /// texts. Holidays and Workdays follow as unrelated lookups with their own keys.
        /// </summary>
        public const string DeleteTagCaptionKey = "DeleteTagCaption";
        public static string DeleteTagCaption { get { return App.RString(DeleteTagCaptionKey); } }
        public const string DeleteTagProjectMessageKey = "DeleteTagProjectMessage";
        public static string DeleteTagProjectMessage { get { return App.RString(DeleteTagProjectMessageKey); } }
        public const string DeleteTagEmployeeMessageKey = "DeleteTagEmployeeMessage";
        public static string DeleteTagEmployeeMessage { get { return App.RString(DeleteTagEmployeeMessageKey); } }
        public const string HolidaysKey = "Holidays";
        public static string Holidays { get { return App.RString(HolidaysKey); } }
        public const string WorkdaysKey = "Workdays";
        public static string Workdays { get { return App.RString(WorkdaysKey); } }

        /// <summary>
        /// DiagramTypeProgress and DiagramTypeWorkload are the only DiagramType name entries here.
        /// The radio tips below also include a cost tip, which is a separate key and is not paired
        /// with a DiagramTypeCost entry in this class.
        /// </summary>
        public const string DiagramTypeProgressKey = "DiagramTypeProgress";
        public static string DiagramTypeProgress { get { return App.RString(DiagramTypeProgressKey); } }
        public const string DiagramTypeWorkloadKey = "DiagramTypeWorkload";
        public static string DiagramTypeWorkload { get { return App.RString(DiagramTypeWorkloadKey); } }

        /// <summary>
        /// The radio tips and the two cost diagram headers are independent keys.
        /// DiagramHeaderCostProject and DiagramHeaderCostWorker are chosen by the caller according
        /// to what is shown; this class does no such check.
        /// </summary>
        public const string DiagramTypeCostRadioTipKey = "DiagramTypeCostRadioTip";
        public static string DiagramTypeCostRadioTip { get { return App.RString(DiagramTypeCostRadioTipKey); } }
        public const string DiagramTypeProgressRadioTipKey = "DiagramTypeProgressRadioTip";
        public static string DiagramTypeProgressRadioTip { get { return App.RString(DiagramTypeProgressRadioTipKey); } }
        public const string DiagramTypeWorkloadRadioTipKey = "DiagramTypeWorkloadRadioTip";
        public static string DiagramTypeWorkloadRadioTip { get { return App.RString(DiagramTypeWorkloadRadioTipKey); } }
        public const string DiagramHeaderCostProjectKey = "DiagramHeaderCostProject";
        public static string DiagramHeaderCostProject { get { return App.RString(DiagramHeaderCostProjectKey); } }
        public const string DiagramHeaderCostWorkerKey = "DiagramHeaderCostWorker";
        public static string DiagramHeaderCostWorker { get { return App.RString(DiagramHeaderCostWorkerKey); } }

        /// <summary>
        /// The four Option texts are labels only. The settings they describe, such as a minimum
        /// complete percent, are not held or checked here.
        /// </summary>
        public const string OptionAverageWorkloadKey = "OptionAverageWorkload";
        public static string OptionAverageWorkload { get { return App.RString(OptionAverageWorkloadKey); } }
        public const string OptionNumberOfWorkingDaysKey = "OptionNumberOfWorkingDays";
        public static string OptionNumberOfWorkingDays { get { return App.RString(OptionNumberOfWorkingDaysKey); } }
        public const string OptionCalculateWorkloadKey = "OptionCalculateWorkload";
        public static string OptionCalculateWorkload { get { return App.RString(OptionCalculateWorkloadKey); } }
        public const string OptionMinCompletePercentKey = "OptionMinCompletePercent";
        public static string OptionMinCompletePercent { get { return App.RString(OptionMinCompletePercentKey); } }

        /// <summary>
        /// The print entries come in problem-and-remedy pairs such as PrintErrorOptionTask with
        /// PrintErrorOptionTaskFix. Each half is its own key. Editing one half does not change the
        /// other, and a caller showing both must read both properties.
        /// </summary>
        public const string PrintPrepareBlackWhiteKey = "PrintPrepareBlackWhite";
        public static string PrintPrepareBlackWhite { get { return App.RString(PrintPrepareBlackWhiteKey); } }
        public const string PrintErrorOptionTaskKey = "PrintErrorOptionTask";
        public static string PrintErrorOptionTask { get { return App.RString(PrintErrorOptionTaskKey); } }
        public const string PrintErrorOptionTaskFixKey = "PrintErrorOptionTaskFix";
        public static string PrintErrorOptionTaskFix { get { return App.RString(PrintErrorOptionTaskFixKey); } }
        public const string PrintAttentionKey = "PrintAttention";
        public static string PrintAttention { get { return App.RString(PrintAttentionKey); } }
        public const string PrintErrorOptionPropertiesKey = "PrintErrorOptionProperties";
        public static string PrintErrorOptionProperties { get { return App.RString(PrintErrorOptionPropertiesKey); } }
        public const string PrintErrorOptionPropertiesFixKey = "PrintErrorOptionPropertiesFix";
        public static string PrintErrorOptionPropertiesFix { get { return App.RString(PrintErrorOptionPropertiesFixKey); } }
        public const string PrintTestPageKey = "PrintTestPage";
        public static string PrintTestPage { get { return App.RString(PrintTestPageKey); } }

        /// <summary>
        /// StatusBarSpecification and the five ScaleButton entries from Day to Year are plain
        /// lookups. The scale each button stands for is decided elsewhere; here each name maps to
        /// one key string.
        /// </summary>
        public const string StatusBarSpecificationKey = "StatusBarSpecification";
        public static string StatusBarSpecification { get { return App.RString(StatusBarSpecificationKey); } }
        public const string ScaleButtonDayKey = "ScaleButtonDay";
        public static string ScaleButtonDay { get { return App.RString(ScaleButtonDayKey); } }
        public const string ScaleButtonWeekKey = "ScaleButtonWeek";
        public static string ScaleButtonWeek { get { return App.RString(ScaleButtonWeekKey); } }
        public const string ScaleButtonMonthKey = "ScaleButtonMonth";
        public static string ScaleButtonMonth { get { return App.RString(ScaleButtonMonthKey); } }
        public const string ScaleButtonQuarterKey = "ScaleButtonQuarter";
        public static string ScaleButtonQuarter { get { return App.RString(ScaleButtonQuarterKey); } }
        public const string ScaleButtonYearKey = "ScaleButtonYear";
        public static string ScaleButtonYear { get { return App.RString(ScaleButtonYearKey); } }

        /// <summary>
        /// ButtonTodayText and ButtonReportText are separate from TodayMarkerTitle and
        /// ReportMarkerTitle further down. Button captions and marker titles can therefore differ.
        /// </summary>
        public const string ButtonTodayTextKey = "ButtonTodayText";
        public static string ButtonTodayText { get { return App.RString(ButtonTodayTextKey); } }
        public const string ButtonReportTextKey = "ButtonReportText";
        public static string ButtonReportText { get { return App.RString(ButtonReportTextKey); } }

        /// <summary>
        /// The six DiagramToolTip entries are labels for project and worker fields. The key for the
        /// last one ends in "Specifs", exactly as the property does, and that literal is what is
        /// looked up.
        /// </summary>
        public const string DiagramToolTipProjectNameKey = "DiagramToolTipProjectName";
        public static string DiagramToolTipProjectName { get { return App.RString(DiagramToolTipProjectNameKey); } }
        public const string DiagramToolTipProjectLeaderKey = "DiagramToolTipProjectLeader";
        public static string DiagramToolTipProjectLeader { get { return App.RString(DiagramToolTipProjectLeaderKey); } }
        public const string DiagramToolTipProjectBeginKey = "DiagramToolTipProjectBegin";
        public static string DiagramToolTipProjectBegin { get { return App.RString(DiagramToolTipProjectBeginKey); } }
        public const string DiagramToolTipProjectEndKey = "DiagramToolTipProjectEnd";
        public static string DiagramToolTipProjectEnd { get { return App.RString(DiagramToolTipProjectEndKey); } }
        public const string DiagramToolTipWorkerNameKey = "DiagramToolTipWorkerName";
        public static string DiagramToolTipWorkerName { get { return App.RString(DiagramToolTipWorkerNameKey); } }
        public const string DiagramToolTipWorkerSpecifsKey = "DiagramToolTipWorkerSpecifs";
        public static string DiagramToolTipWorkerSpecifs { get { return App.RString(DiagramToolTipWorkerSpecifsKey); } }

        /// <summary>
        /// TodayMarkerTitle and ReportMarkerTitle are independent keys. Their text comes back from
        /// App.RString each time they are read.
        /// </summary>
        public const string TodayMarkerTitleKey = "TodayMarkerTitle";
        public static string TodayMarkerTitle { get { return App.RString(TodayMarkerTitleKey); } }
        public const string ReportMarkerTitleKey = "ReportMarkerTitle";
        public static string ReportMarkerTitle { get { return App.RString(ReportMarkerTitleKey); } }

        /// <summary>
        /// The problem messages from ProjectInsufficientEmployees to OverdueMilestoneInProject each
        /// have a fixed key. Detecting any of these conditions happens outside this class; here
        /// each condition is just a property name that returns its message text.
        /// </summary>
        public const string ProjectInsufficientEmployeesKey = "ProjectInsufficientEmployees";
        public static string ProjectInsufficientEmployees { get { return App.RString(ProjectInsufficientEmployeesKey); } }
        public const string InsufficientEmployeesKey = "InsufficientEmployees";
        public static string InsufficientEmployees { get { return App.RString(InsufficientEmployeesKey); } }
        public const string WorksOverdueKey = "WorksOverdue";
        public static string WorksOverdue { get { return App.RString(WorksOverdueKey); } }
        public const string MilestoneOverdueKey = "MilestoneOverdue";
        public static string MilestoneOverdue { get { return App.RString(MilestoneOverdueKey); } }
        public const string ProjectOverdueKey = "ProjectOverdue";
        public static string ProjectOverdue { get { return App.RString(ProjectOverdueKey); } }
        public const string MilestoneDataOutOfDateKey = "MilestoneDataOutOfDate";
        public static string MilestoneDataOutOfDate { get { return App.RString(MilestoneDataOutOfDateKey); } }
        public const string ProjectDataOutOfDateKey = "ProjectDataOutOfDate";
        public static string ProjectDataOutOfDate { get { return App.RString(ProjectDataOutOfDateKey); } }
        public const string WorkPartDataOutOfDateKey = "WorkPartDataOutOfDate";
        public static string WorkPartDataOutOfDate { get { return App.RString(WorkPartDataOutOfDateKey); } }
        public const string WorksLowVelocityKey = "WorksLowVelocity";
        public static string WorksLowVelocity { get { return App.RString(WorksLowVelocityKey); } }
        public const string ProjectLowVelocityKey = "ProjectLowVelocity";
        public static string ProjectLowVelocity { get { return App.RString(ProjectLowVelocityKey); } }
        public const string MilestoneLowVelocityKey = "MilestoneLowVelocity";
        public static string MilestoneLowVelocity { get { return App.RString(MilestoneLowVelocityKey); } }
        /// <summary>
        /// ExternalSourceContainsNoProjects sits among the problem texts but is an independent
        /// lookup with its own key.
        /// </summary>
        public const string ExternalSourceContainsNoProjectsKey = "ExternalSourceContainsNoProjects";
        public static string ExternalSourceContainsNoProjects { get { return App.RString(ExternalSourceContainsNoProjectsKey); } }
        public const string OverdueMilestoneInProjectKey = "OverdueMilestoneInProject";
        public static string OverdueMilestoneInProject { get { return App.RString(OverdueMilestoneInProjectKey); } }

        /// <summary>
        /// OverdueWorksInActivity and the three Employee load entries are separate keys.
        /// EmployeeWrongload, EmployeeUnderload and EmployeeOverload are chosen by the caller,
        /// since this class holds no load values or thresholds.
        /// </summary>
        public const string OverdueWorksInActivityKey = "OverdueWorksInActivity";
        public static string OverdueWorksInActivity { get { return App.RString(OverdueWorksInActivityKey); } }
        public const string EmployeeWrongloadKey = "EmployeeWrongload";
        public static string EmployeeWrongload { get { return App.RString(EmployeeWrongloadKey); } }
        public const string EmployeeUnderloadKey = "EmployeeUnderload";
        public static string EmployeeUnderload { get { return App.RString(EmployeeUnderloadKey); } }
        public const string EmployeeOverloadKey = "EmployeeOverload";
        public static string EmployeeOverload { get { return App.RString(EmployeeOverloadKey); } }

        /// <summary>
        /// MoreButton, CollapseButton and AllButton are caption lookups. Their keys are the
        /// property names.
        /// </summary>
        public const string MoreButtonKey = "MoreButton";
        public static string MoreButton { get { return App.RString(MoreButtonKey); } }
        public const string CollapseButtonKey = "CollapseButton";
        public static string CollapseButton { get { return App.RString(CollapseButtonKey); } }
        public const string AllButtonKey = "AllButton";
        public static string AllButton { get { return App.RString(AllButtonKey); } }

        /// <summary>
        /// The six header entries are independent. The three milestone headers for date, name and
        /// works can be reworded separately in the resources.
        /// </summary>
        public const string SummaryHeaderKey = "SummaryHeader";
        public static string SummaryHeader { get { return App.RString(SummaryHeaderKey); } }
        public const string PropertiesHeaderKey = "PropertiesHeader";
        public static string PropertiesHeader { get { return App.RString(PropertiesHeaderKey); } }
        public const string PropertyChangeHeaderKey = "PropertyChangeHeader";
        public static string PropertyChangeHeader { get { return App.RString(PropertyChangeHeaderKey); } }
        public const string MilestoneDateHeaderKey = "MilestoneDateHeader";
        public static string MilestoneDateHeader { get { return App.RString(MilestoneDateHeaderKey); } }
        public const string MilestoneNameHeaderKey = "MilestoneNameHeader";
        public static string MilestoneNameHeader { get { return App.RString(MilestoneNameHeaderKey); } }
        public const string MilestoneWorksHeaderKey = "MilestoneWorksHeader";
        public static string MilestoneWorksHeader { get { return App.RString(MilestoneWorksHeaderKey); } }

        /// <summary>
        /// Unspecified is a single lookup with its own key.
        /// </summary>
        public const string UnspecifiedKey = "Unspecified";
        public static string Unspecified { get { return App.RString(UnspecifiedKey); } }

        /// <summary>
        /// The five milestone state names each have a "...Desc" partner starting at
        /// MilestonePerformedInTimeDesc. A name and its description are separate keys, so a caller
        /// showing both reads two properties. Spellings such as MilestoneNotPerfromed are the keys
        /// as they stand, and the resource must use the same literal.
        /// </summary>
        public const string MilestonePerformedInTimeKey = "MilestonePerformedInTime";
        public static string MilestonePerformedInTime { get { return App.RString(MilestonePerformedInTimeKey); } }
        public const string MilestonePerformedAfterDueDateKey = "MilestonePerformedAfterDueDate";
        public static string MilestonePerformedAfterDueDate { get { return App.RString(MilestonePerformedAfterDueDateKey); } }
        public const string MilestoneEstablishedOnFutureDateKey = "MilestoneEstablishedOnFutureDate";
        public static string MilestoneEstablishedOnFutureDate { get { return App.RString(MilestoneEstablishedOnFutureDateKey); } }
        public const string MilestoneProblemImpracticableKey = "MilestoneProblemImpracticable";
        public static string MilestoneProblemImpracticable { get { return App.RString(MilestoneProblemImpracticableKey); } }
        public const string MilestoneNotPerfromedKey = "MilestoneNotPerfromed";
        public static string MilestoneNotPerfromed { get { return App.RString(MilestoneNotPerfromedKey); } }

        /// <summary>
        /// The key for CheckTakeIntoEfiiciency is spelled exactly like the property, and
        /// App.RString receives that literal. NoSkills and SelectEditItem follow as separate
        /// lookups.
        /// </summary>
        public const string CheckFindInSubFoldersKey = "CheckFindInSubFolders";
        public static string CheckFindInSubFolders { get { return App.RString(CheckFindInSubFoldersKey); } }
        public const string CheckTakeIntoEfiiciencyKey = "CheckTakeIntoEfiiciency";
        public static string CheckTakeIntoEfiiciency { get { return App.RString(CheckTakeIntoEfiiciencyKey); } }
        public const string NoSkillsKey = "NoSkills";
        public static string NoSkills { get { return App.RString(NoSkillsKey); } }
        public const string SelectEditItemKey = "SelectEditItem";
        public static string SelectEditItem { get { return App.RString(SelectEditItemKey); } }

        /// <summary>
        /// FieldDate and FieldReach are two labels with their own keys.
        /// </summary>
        public const string FieldDateKey = "FieldDate";
        public static string FieldDate { get { return App.RString(FieldDateKey); } }
        public const string FieldReachKey = "FieldReach";
        public static string FieldReach { get { return App.RString(FieldReachKey); } }

        /// <summary>
        /// The seven action texts from AddNewWork to RemoveWorkerFromWork are independent.
        /// DeleteMilestone here is distinct from DeleteMilestoneTitle and the other
        /// DeleteMilestone... keys below, because each literal is its own key.
        /// </summary>
        public const string AddNewWorkKey = "AddNewWork";
        public static string AddNewWork { get { return App.RString(AddNewWorkKey); } }
        public const string AddNewMilestoneKey = "AddNewMilestone";
        public static string AddNewMilestone { get { return App.RString(AddNewMilestoneKey); } }
        public const string AssignWorkKey = "AssignWork";
        public static string AssignWork { get { return App.RString(AssignWorkKey); } }
        public const string AssignWorkerKey = "AssignWorker";
        public static string AssignWorker { get { return App.RString(AssignWorkerKey); } }
        public const string DeleteWorkKey = "DeleteWork";
        public static string DeleteWork { get { return App.RString(DeleteWorkKey); } }
        public const string DeleteMilestoneKey = "DeleteMilestone";
        public static string DeleteMilestone { get { return App.RString(DeleteMilestoneKey); } }
        public const string RemoveWorkerFromWorkKey = "RemoveWorkerFromWork";
        public static string RemoveWorkerFromWork { get { return App.RString(RemoveWorkerFromWorkKey); } }

        /// <summary>
        /// FieldMilestoneWorks and FieldEmployeesCount are plain field labels. Counts shown next to
        /// them come from callers.
        /// </summary>
        public const string FieldMilestoneWorksKey = "FieldMilestoneWorks";
        public static string FieldMilestoneWorks { get { return App.RString(FieldMilestoneWorksKey); } }
        public const string FieldEmployeesCountKey = "FieldEmployeesCount";
        public static string FieldEmployeesCount { get { return App.RString(FieldEmployeesCountKey); } }

        /// <summary>
        /// WorksAndMilestones and WorksAndMilestonesDropComment are paired by name only; each has
        /// its own key. WorksAndProjects and ExitEdit follow as unrelated lookups.
        /// </summary>
        public const string WorksAndMilestonesKey = "WorksAndMilestones";
        public static string WorksAndMilestones { get { return App.RString(WorksAndMilestonesKey); } }
        public const string WorksAndMilestonesDropCommentKey = "WorksAndMilestonesDropComment";
        public static string WorksAndMilestonesDropComment { get { return App.RString(WorksAndMilestonesDropCommentKey); } }
        public const string WorksAndProjectsKey = "WorksAndProjects";
        public static string WorksAndProjects { get { return App.RString(WorksAndProjectsKey); } }
        public const string ExitEditKey = "ExitEdit";
        public static string ExitEdit { get { return App.RString(ExitEditKey); } }

        /// <summary>
        /// The DeleteMilestone dialog texts cover a title, a description and two actions, delete
        /// and move. Which action runs is decided by the dialog's code; these getters only supply
        /// the wording.
        /// </summary>
        public const string DeleteMilestoneTitleKey = "DeleteMilestoneTitle";
        public static string DeleteMilestoneTitle { get { return App.RString(DeleteMilestoneTitleKey); } }
        public const string DeleteMilestoneDescriptionKey = "DeleteMilestoneDescription";
        public static string DeleteMilestoneDescription { get { return App.RString(DeleteMilestoneDescriptionKey); } }
        public const string DeleteMilestoneActionDeleteKey = "DeleteMilestoneActionDelete";
        public static string DeleteMilestoneActionDelete { get { return App.RString(DeleteMilestoneActionDeleteKey); } }
        public const string DeleteMilestoneActionMoveKey = "DeleteMilestoneActionMove";
        public static string DeleteMilestoneActionMove { get { return App.RString(DeleteMilestoneActionMoveKey); } }

        /// <summary>
        /// Column headings are split into Line1 and Line2 keys. Each line is fetched separately,
        /// and a caller building a two-line heading reads both properties. ColumnAddWork is a
        /// single-line entry.
        /// </summary>
        public const string ColumnWorkNameLine1Key = "ColumnWorkNameLine1";
        public static string ColumnWorkNameLine1 { get { return App.RString(ColumnWorkNameLine1Key); } }
        public const string ColumnWorkNameLine2Key = "ColumnWorkNameLine2";
        public static string ColumnWorkNameLine2 { get { return App.RString(ColumnWorkNameLine2Key); } }
        public const string ColumnRemainingWorkloadsLine1Key = "ColumnRemainingWorkloadsLine1";
        public static string ColumnRemainingWorkloadsLine1 { get { return App.RString(ColumnRemainingWorkloadsLine1Key); } }
        public const string ColumnRemainingWorkloadsLine2Key = "ColumnRemainingWorkloadsLine2";
        public static string ColumnRemainingWorkloadsLine2 { get { return App.RString(ColumnRemainingWorkloadsLine2Key); } }
        public const string ColumnAddWorkKey = "ColumnAddWork";
        public static string ColumnAddWork { get { return App.RString(ColumnAddWorkKey); } }

        /// <summary>
        /// The AssignmentDialog group keeps "Tytle" in both the property names and the keys, so the
        /// resource entries must use that same literal. Employee and Work variants are separate
        /// keys. A caller chooses between them depending on which kind of item the dialog is
        /// showing.
        /// </summary>
        public const string AssignmentDialogTytleEmployeeKey = "AssignmentDialogTytleEmployee";
        public static string AssignmentDialogTytleEmployee { get { return App.RString(AssignmentDialogTytleEmployeeKey); } }
        public const string AssignmentDialogTytleWorkKey = "AssignmentDialogTytleWork";
        public static string AssignmentDialogTytleWork { get { return App.RString(AssignmentDialogTytleWorkKey); } }
        public const string AssignmentDialogAssignerEmployeeKey = "AssignmentDialogAssignerEmployee";
        public static string AssignmentDialogAssignerEmployee { get { return App.RString(AssignmentDialogAssignerEmployeeKey); } }
        public const string AssignmentDialogAssignerWorkKey = "AssignmentDialogAssignerWork";
        public static string AssignmentDialogAssignerWork { get { return App.RString(AssignmentDialogAssignerWorkKey); } }
        public const string AssignmentDialogMainTableEmployeeKey = "AssignmentDialogMainTableEmployee";
        public static string AssignmentDialogMainTableEmployee { get { return App.RString(AssignmentDialogMainTableEmployeeKey); } }
        public const string AssignmentDialogMainTableWorkKey = "AssignmentDialogMainTableWork";
        public static string AssignmentDialogMainTableWork { get { return App.RString(AssignmentDialogMainTableWorkKey); } }
        public const string AssignmentDialogAssignmentsTableKey = "AssignmentDialogAssignmentsTable";
        public static string AssignmentDialogAssignmentsTable { get { return App.RString(AssignmentDialogAssignmentsTableKey); } }
        /// <summary>
        /// The digits 1 to 5 in the TableHeader entries are part of the key literals. Nothing here
        /// builds a key such as "AssignmentDialogTableHeader" plus a number, so code that loops
        /// over columns cannot reach these through a computed key from this class. It has to read
        /// the five properties by name.
        /// </summary>
        public const string AssignmentDialogTableHeader1Key = "AssignmentDialogTableHeader1";
        public static string AssignmentDialogTableHeader1 { get { return App.RString(AssignmentDialogTableHeader1Key); } }
        public const string AssignmentDialogTableHeader2Key = "AssignmentDialogTableHeader2";
        public static string AssignmentDialogTableHeader2 { get { return App.RString(AssignmentDialogTableHeader2Key); } }
        public const string AssignmentDialogTableHeader3Key = "AssignmentDialogTableHeader3";
        public static string AssignmentDialogTableHeader3 { get { return App.RString(AssignmentDialogTableHeader3Key); } }
        public const string AssignmentDialogTableHeader4Key = "AssignmentDialogTableHeader4";
        public static string AssignmentDialogTableHeader4 { get { return App.RString(AssignmentDialogTableHeader4Key); } }
        public const string AssignmentDialogTableHeader5Key = "AssignmentDialogTableHeader5";
        public static string AssignmentDialogTableHeader5 { get { return App.RString(AssignmentDialogTableHeader5Key); } }
        public const string AssignmentDialogAssignTitleKey = "AssignmentDialogAssignTitle";
        public static string AssignmentDialogAssignTitle { get { return App.RString(AssignmentDialogAssignTitleKey); } }
        public const string AssignmentDialogNeedWorkersKey = "AssignmentDialogNeedWorkers";
        public static string AssignmentDialogNeedWorkers { get { return App.RString(AssignmentDialogNeedWorkersKey); } }
        public const string AssignmentDialogWithSkillKey = "AssignmentDialogWithSkill";
        public static string AssignmentDialogWithSkill { get { return App.RString(AssignmentDialogWithSkillKey); } }
        public const string AssignmentDialogRangeKey = "AssignmentDialogRange";
        public static string AssignmentDialogRange { get { return App.RString(AssignmentDialogRangeKey); } }
        public const string AssignmentDialogWorkHoursKey = "AssignmentDialogWorkHours";
        public static string AssignmentDialogWorkHours { get { return App.RString(AssignmentDialogWorkHoursKey); } }
        /// <summary>
        /// EmptyTable1/EmptyTable2 and SpinValidMessage1/SpinValidMessage2 are numbered the same
        /// way, with the digit written into the key. Each of the four is an independent resource
        /// entry.
        /// </summary>
        public const string AssignmentDialogEmptyTable1Key = "AssignmentDialogEmptyTable1";
        public static string AssignmentDialogEmptyTable1 { get { return App.RString(AssignmentDialogEmptyTable1Key); } }
        public const string AssignmentDialogEmptyTable2Key = "AssignmentDialogEmptyTable2";
        public static string AssignmentDialogEmptyTable2 { get { return App.RString(AssignmentDialogEmptyTable2Key); } }
        public const string AssignmentDialogSpinValidMessage1Key = "AssignmentDialogSpinValidMessage1";
        public static string AssignmentDialogSpinValidMessage1 { get { return App.RString(AssignmentDialogSpinValidMessage1Key); } }
        public const string AssignmentDialogSpinValidMessage2Key = "AssignmentDialogSpinValidMessage2";
        public static string AssignmentDialogSpinValidMessage2 { get { return App.RString(AssignmentDialogSpinValidMessage2Key); } }

        /// <summary>
        /// The ProblemDiagnosticInterval entries use an underscore in both the property names and
        /// the key strings. Nothing here maps these names to a time span or to any enum; that link,
        /// if any, lives with callers.
        /// </summary>
        public const string ProblemDiagnosticInterval_NeverKey = "ProblemDiagnosticInterval_Never";
        public static string ProblemDiagnosticInterval_Never { get { return App.RString(ProblemDiagnosticInterval_NeverKey); } }
        public const string ProblemDiagnosticInterval_TwoWeeksKey = "ProblemDiagnosticInterval_TwoWeeks";
        public static string ProblemDiagnosticInterval_TwoWeeks { get { return App.RString(ProblemDiagnosticInterval_TwoWeeksKey); } }
        public const string ProblemDiagnosticInterval_OneMonthKey = "ProblemDiagnosticInterval_OneMonth";
        public static string ProblemDiagnosticInterval_OneMonth { get { return App.RString(ProblemDiagnosticInterval_OneMonthKey); } }
        public const string ProblemDiagnosticInterval_ThreeMonthKey = "ProblemDiagnosticInterval_ThreeMonth";
        public static string ProblemDiagnosticInterval_ThreeMonth { get { return App.RString(ProblemDiagnosticInterval_ThreeMonthKey); } }
        public const string ProblemDiagnosticInterval_UnlimitedKey = "ProblemDiagnosticInterval_Unlimited";
        public static string ProblemDiagnosticInterval_Unlimited { get { return App.RString(ProblemDiagnosticInterval_UnlimitedKey); } }

        /// <summary>
        /// NobodyName is a single lookup with its own key.
        /// </summary>
        public const string NobodyNameKey = "NobodyName";
        public static string NobodyName { get { return App.RString(NobodyNameKey); } }

        /// <summary>
        /// TextAdd and AddDay are separate keys.
        /// </summary>
        public const string TextAddKey = "TextAdd";
        public static string TextAdd { get { return App.RString(TextAddKey); } }
        public const string AddDayKey = "AddDay";
        public static string AddDay { get { return App.RString(AddDayKey); } }

        /// <summary>
        /// The four WrapView entries cover no items, item exists, delete item and add many items.
        /// They are only text; the checks that trigger them are made elsewhere.
        /// </summary>
        public const string WrapViewNoItemsKey = "WrapViewNoItems";
        public static string WrapViewNoItems { get { return App.RString(WrapViewNoItemsKey); } }
        public const string WrapViewItemExistKey = "WrapViewItemExist";
        public static string WrapViewItemExist { get { return App.RString(WrapViewItemExistKey); } }
        public const string WrapViewDeleteItemKey = "WrapViewDeleteItem";
        public static string WrapViewDeleteItem { get { return App.RString(WrapViewDeleteItemKey); } }
        public const string WrapViewAddManyItemKey = "WrapViewAddManyItem";
        public static string WrapViewAddManyItem { get { return App.RString(WrapViewAddManyItemKey); } }

        /// <summary>
        /// SkillsHeader is a different key from Skills and Skill above, so a heading and a label
        /// can hold different text. The entries from ShowOnDiagram to CalcInTasks follow the same
        /// one-key rule.
        /// </summary>
        public const string SkillsHeaderKey = "SkillsHeader";
        public static string SkillsHeader { get { return App.RString(SkillsHeaderKey); } }
        public const string ShowOnDiagramKey = "ShowOnDiagram";
        public static string ShowOnDiagram { get { return App.RString(ShowOnDiagramKey); } }
        public const string ApplySkillKey = "ApplySkill";
        public static string ApplySkill { get { return App.RString(ApplySkillKey); } }
        public const string CalcInHoursKey = "CalcInHours";
        public static string CalcInHours { get { return App.RString(CalcInHoursKey); } }
        public const string CalcInTasksKey = "CalcInTasks";
        public static string CalcInTasks { get { return App.RString(CalcInTasksKey); } }
        /// <summary>
        /// FormatWorkNameFromSkill and FormatWorkNameWithWorkItem are returned unformatted. Any
        /// values that a caller inserts into them must match the placeholders in the resource text,
        /// which this class neither reads nor checks.
        /// </summary>
        public const string FormatWorkNameFromSkillKey = "FormatWorkNameFromSkill";
        public static string FormatWorkNameFromSkill { get { return App.RString(FormatWorkNameFromSkillKey); } }
        public const string FormatWorkNameWithWorkItemKey = "FormatWorkNameWithWorkItem";
        public static string FormatWorkNameWithWorkItem { get { return App.RString(FormatWorkNameWithWorkItemKey); } }
        /// <summary>
        /// TaskForWork1, TaskForWork234 and TaskForWork56789 carry their digits as fixed parts of
        /// the key literals. This class does not choose among them from any number; a caller that
        /// needs one must pick the property itself.
        /// </summary>
        public const string TaskForWork1Key = "TaskForWork1";
        public static string TaskForWork1 { get { return App.RString(TaskForWork1Key); } }
        public const string TaskForWork234Key = "TaskForWork234";
        public static string TaskForWork234 { get { return App.RString(TaskForWork234Key); } }
        public const string TaskForWork56789Key = "TaskForWork56789";
        public static string TaskForWork56789 { get { return App.RString(TaskForWork56789Key); } }
        /// <summary>
        /// The four worker union and separation texts are distinct keys. WorkerSeparateInProject
        /// and SeparateWorkerInProject differ only in word order, and each passes its own literal,
        /// so they resolve to different resource entries.
        /// </summary>
        public const string WorkerUnionKey = "WorkerUnion";
        public static string WorkerUnion { get { return App.RString(WorkerUnionKey); } }
        public const string WorkerSeparateToProjectsKey = "WorkerSeparateToProjects";
        public static string WorkerSeparateToProjects { get { return App.RString(WorkerSeparateToProjectsKey); } }
        public const string WorkerSeparateInProjectKey = "WorkerSeparateInProject";
        public static string WorkerSeparateInProject { get { return App.RString(WorkerSeparateInProjectKey); } }
        public const string SeparateWorkerInProjectKey = "SeparateWorkerInProject";
        public static string SeparateWorkerInProject { get { return App.RString(SeparateWorkerInProjectKey); } }

        /// <summary>
        /// The four EyeTooltip entries are separate from the Eye...Text entries above. Tooltip
        /// wording and menu wording are edited independently.
        /// </summary>
        public const string EyeTooltipHideKey = "EyeTooltipHide";
        public static string EyeTooltipHide { get { return App.RString(EyeTooltipHideKey); } }
        public const string EyeTooltipShowKey = "EyeTooltipShow";
        public static string EyeTooltipShow { get { return App.RString(EyeTooltipShowKey); } }
        public const string EyeTooltipAtDiagramKey = "EyeTooltipAtDiagram";
        public static string EyeTooltipAtDiagram { get { return App.RString(EyeTooltipAtDiagramKey); } }
        public const string EyeTooltipCommentKey = "EyeTooltipComment";
        public static string EyeTooltipComment { get { return App.RString(EyeTooltipCommentKey); } }

        /// <summary>
        /// ColorTooltip is a single lookup with its own key.
        /// </summary>
        public const string ColorTooltipKey = "ColorTooltip";
        public static string ColorTooltip { get { return App.RString(ColorTooltipKey); } }

        /// <summary>
        /// The eight ProjectTooltip entries are field labels for one tooltip. The values shown
        /// beside them, such as a range or counts of child items, are supplied by the code that
        /// builds the tooltip.
        /// </summary>
        public const string ProjectTooltipProjectKey = "ProjectTooltipProject";
        public static string ProjectTooltipProject { get { return App.RString(ProjectTooltipProjectKey); } }
        public const string ProjectTooltipLeaderKey = "ProjectTooltipLeader";
        public static string ProjectTooltipLeader { get { return App.RString(ProjectTooltipLeaderKey); } }
        public const string ProjectTooltipNearestMilestoneKey = "ProjectTooltipNearestMilestone";
        public static string ProjectTooltipNearestMilestone { get { return App.RString(ProjectTooltipNearestMilestoneKey); } }
        public const string ProjectTooltipRangeKey = "ProjectTooltipRange";
        public static string ProjectTooltipRange { get { return App.RString(ProjectTooltipRangeKey); } }
        public const string ProjectTooltipChildEmployeesKey = "ProjectTooltipChildEmployees";
        public static string ProjectTooltipChildEmployees { get { return App.RString(ProjectTooltipChildEmployeesKey); } }
        public const string ProjectTooltipChildWorksKey = "ProjectTooltipChildWorks";
        public static string ProjectTooltipChildWorks { get { return App.RString(ProjectTooltipChildWorksKey); } }
        public const string ProjectTooltipChildMilestonesKey = "ProjectTooltipChildMilestones";
        public static string ProjectTooltipChildMilestones { get { return App.RString(ProjectTooltipChildMilestonesKey); } }
        public const string ProjectTooltipUnassignedWorkersKey = "ProjectTooltipUnassignedWorkers";
        public static string ProjectTooltipUnassignedWorkers { get { return App.RString(ProjectTooltipUnassignedWorkersKey); } }

        /// <summary>
        /// Several indicator entries have a "...No" twin, such as IndicatorTooltipBacklog with
        /// IndicatorTooltipBacklogNo. The plain and No forms are separate keys. The caller decides
        /// which applies; this class makes no check.
        /// </summary>
        public const string IndicatorTooltipBacklogKey = "IndicatorTooltipBacklog";
        public static string IndicatorTooltipBacklog { get { return App.RString(IndicatorTooltipBacklogKey); } }
        public const string IndicatorTooltipBacklogNoKey = "IndicatorTooltipBacklogNo";
        public static string IndicatorTooltipBacklogNo { get { return App.RString(IndicatorTooltipBacklogNoKey); } }
        public const string WorkerTooltipCountIndicatorKey = "WorkerTooltipCountIndicator";
        public static string WorkerTooltipCountIndicator { get { return App.RString(WorkerTooltipCountIndicatorKey); } }
        public const string WorkerTooltipCountIndicatorNoKey = "WorkerTooltipCountIndicatorNo";
        public static string WorkerTooltipCountIndicatorNo { get { return App.RString(WorkerTooltipCountIndicatorNoKey); } }
        /// <summary>
        /// WorkerTooltipWorkloadHigh, WorkerTooltipWorkloadLow and WorkerTooltipAsLeader are
        /// independent lookups. Load thresholds are not part of this class.
        /// </summary>
        public const string WorkerTooltipWorkloadHighKey = "WorkerTooltipWorkloadHigh";
        public static string WorkerTooltipWorkloadHigh { get { return App.RString(WorkerTooltipWorkloadHighKey); } }
        public const string WorkerTooltipWorkloadLowKey = "WorkerTooltipWorkloadLow";
        public static string WorkerTooltipWorkloadLow { get { return App.RString(WorkerTooltipWorkloadLowKey); } }
        public const string WorkerTooltipAsLeaderKey = "WorkerTooltipAsLeader";
        public static string WorkerTooltipAsLeader { get { return App.RString(WorkerTooltipAsLeaderKey); } }

        /// <summary>
        /// The three WorkPartTooltip labels and the three MilestoneTooltip labels below are
        /// parallel in shape but have separate keys, so their wording can differ.
        /// </summary>
        public const string WorkPartTooltipWorkKey = "WorkPartTooltipWork";
        public static string WorkPartTooltipWork { get { return App.RString(WorkPartTooltipWorkKey); } }
        public const string WorkPartTooltipRangeKey = "WorkPartTooltipRange";
        public static string WorkPartTooltipRange { get { return App.RString(WorkPartTooltipRangeKey); } }
        public const string WorkPartTooltipWorkersCountKey = "WorkPartTooltipWorkersCount";
        public static string WorkPartTooltipWorkersCount { get { return App.RString(WorkPartTooltipWorkersCountKey); } }

        public const string MilestoneTooltipNameKey = "MilestoneTooltipName";
        public static string MilestoneTooltipName { get { return App.RString(MilestoneTooltipNameKey); } }
        public const string MilestoneTooltipDateKey = "MilestoneTooltipDate";
        public static string MilestoneTooltipDate { get { return App.RString(MilestoneTooltipDateKey); } }
        public const string MilestoneTooltipWorkersCountKey = "MilestoneTooltipWorkersCount";
        public static string MilestoneTooltipWorkersCount { get { return App.RString(MilestoneTooltipWorkersCountKey); } }

        /// <summary>
        /// TooltipFieldEmpty is one shared key rather than a per-field text. Callers that show it
        /// for any empty tooltip field all receive the same resource entry.
        /// </summary>
        public const string TooltipFieldEmptyKey = "TooltipFieldEmpty";
        public static string TooltipFieldEmpty { get { return App.RString(TooltipFieldEmptyKey); } }

        /// <summary>
        /// The three ProblemTooltip entries are independent. Counts or comments shown with them are
        /// supplied outside this class.
        /// </summary>
        public const string ProblemTooltipHasKey = "ProblemTooltipHas";
        public static string ProblemTooltipHas { get { return App.RString(ProblemTooltipHasKey); } }
        public const string ProblemTooltipTypeCountKey = "ProblemTooltipTypeCount";
        public static string ProblemTooltipTypeCount { get { return App.RString(ProblemTooltipTypeCountKey); } }
        public const string ProblemTooltipCommentKey = "ProblemTooltipComment";
        public static string ProblemTooltipComment { get { return App.RString(ProblemTooltipCommentKey); } }

        /// <summary>
        /// These are the description partners of the milestone state names above. Each pairs by
        /// name, such as MilestonePerformedInTime with MilestonePerformedInTimeDesc, but they share
        /// nothing in code. A new milestone state needs both a name pair and a Desc pair.
        /// </summary>
        public const string MilestonePerformedInTimeDescKey = "MilestonePerformedInTimeDesc";
        public static string MilestonePerformedInTimeDesc { get { return App.RString(MilestonePerformedInTimeDescKey); } }
        public const string MilestonePerformedAfterDueDateDescKey = "MilestonePerformedAfterDueDateDesc";
        public static string MilestonePerformedAfterDueDateDesc { get { return App.RString(MilestonePerformedAfterDueDateDescKey); } }
        public const string MilestoneEstablishedOnFutureDateDescKey = "MilestoneEstablishedOnFutureDateDesc";
        public static string MilestoneEstablishedOnFutureDateDesc { get { return App.RString(MilestoneEstablishedOnFutureDateDescKey); } }
        public const string MilestoneProblemImpracticableDescKey = "MilestoneProblemImpracticableDesc";
        public static string MilestoneProblemImpracticableDesc { get { return App.RString(MilestoneProblemImpracticableDescKey); } }
        public const string MilestoneNotPerfromedDescKey = "MilestoneNotPerfromedDesc";
        public static string MilestoneNotPerfromedDesc { get { return App.RString(MilestoneNotPerfromedDescKey); } }

        /// <summary>
        /// BuyUrl and SupportUrl are looked up like any other text. The getters do not parse or
        /// check the value. A caller that opens it as an address gets whatever the resource holds,
        /// so a wrong entry in the resources reaches that caller unchanged.
        /// </summary>
        public const string BuyUrlKey = "BuyUrl";
        public static string BuyUrl { get { return App.RString(BuyUrlKey); } }
        public const string SupportUrlKey = "SupportUrl";
        public static string SupportUrl { get { return App.RString(SupportUrlKey); } }

        /// <summary>
        /// Activating is separate from the activation result texts further up. It has its own key.
        /// </summary>
        public const string ActivatingKey = "Activating";
        public static string Activating { get { return App.RString(ActivatingKey); } }

        /// <summary>
        /// ProjectSourceFieldName is a single lookup. The name it returns comes only from the
        /// resource entry under "ProjectSourceFieldName".
        /// </summary>
        public const string ProjectSourceFieldNameKey = "ProjectSourceFieldName";
        public static string ProjectSourceFieldName { get { return App.RString(ProjectSourceFieldNameKey); } }

        /// <summary>
        /// The ten DefaultSkillSet entries use an underscore in both the property names and the
        /// keys. Names such as DefaultSkillSet_BiznessAnalyst and DefaultSkillSet_Projecter are the
        /// keys exactly as written. Nothing here gathers them into a set; a caller that builds a
        /// default list reads each property.
        /// </summary>
        public const string DefaultSkillSet_DeveloperKey = "DefaultSkillSet_Developer";
        public static string DefaultSkillSet_Developer { get { return App.RString(DefaultSkillSet_DeveloperKey); } }
        public const string DefaultSkillSet_TesterKey = "DefaultSkillSet_Tester";
        public static string DefaultSkillSet_Tester { get { return App.RString(DefaultSkillSet_TesterKey); } }
        public const string DefaultSkillSet_TechWriterKey = "DefaultSkillSet_TechWriter";
        public static string DefaultSkillSet_TechWriter { get { return App.RString(DefaultSkillSet_TechWriterKey); } }
        public const string DefaultSkillSet_ManagerKey = "DefaultSkillSet_Manager";
        public static string DefaultSkillSet_Manager { get { return App.RString(DefaultSkillSet_ManagerKey); } }
        public const string DefaultSkillSet_BiznessAnalystKey = "DefaultSkillSet_BiznessAnalyst";
        public static string DefaultSkillSet_BiznessAnalyst { get { return App.RString(DefaultSkillSet_BiznessAnalystKey); } }
        public const string DefaultSkillSet_SystemAnalystKey = "DefaultSkillSet_SystemAnalyst";
        public static string DefaultSkillSet_SystemAnalyst { get { return App.RString(DefaultSkillSet_SystemAnalystKey); } }
        public const string DefaultSkillSet_ProjecterKey = "DefaultSkillSet_Projecter";
        public static string DefaultSkillSet_Projecter { get { return App.RString(DefaultSkillSet_ProjecterKey); } }
        public const string DefaultSkillSet_TechSupporterKey = "DefaultSkillSet_TechSupporter";
        public static string DefaultSkillSet_TechSupporter { get { return App.RString(DefaultSkillSet_TechSupporterKey); } }
        public const string DefaultSkillSet_DesignerKey = "DefaultSkillSet_Designer";
        public static string DefaultSkillSet_Designer { get { return App.RString(DefaultSkillSet_DesignerKey); } }
        public const string DefaultSkillSet_SysAdminKey = "DefaultSkillSet_SysAdmin";
        public static string DefaultSkillSet_SysAdmin { get { return App.RString(DefaultSkillSet_SysAdminKey); } }

        /// <summary>
        /// AttentionMessageHeader is a separate key from ConfirmationHeader above.
        /// </summary>
        public const string AttentionMessageHeaderKey = "AttentionMessageHeader";
        public static string AttentionMessageHeader { get { return App.RString(AttentionMessageHeaderKey); } }

        /// <summary>
        /// SkillAlwaysExist is returned as text. Any duplicate check that leads to showing it is
        /// done elsewhere.
        /// </summary>
        public const string SkillAlwaysExistKey = "SkillAlwaysExist";
        public static string SkillAlwaysExist { get { return App.RString(SkillAlwaysExistKey); } }

        /// <summary>
        /// MenuCopy and MenuSelectAll are menu captions with their own keys.
        /// </summary>
        public const string MenuCopyKey = "MenuCopy";
        public static string MenuCopy { get { return App.RString(MenuCopyKey); } }
        public const string MenuSelectAllKey = "MenuSelectAll";
        public static string MenuSelectAll { get { return App.RString(MenuSelectAllKey); } }

        /// <summary>
        /// DoImportData and the two ImportManualEdit entries are separate keys. The single-project
        /// and many-projects wordings are chosen by the caller, since the getters take no count.
        /// </summary>
        public const string DoImportDataKey = "DoImportData";
        public static string DoImportData { get { return App.RString(DoImportDataKey); } }
        public const string ImportProjectManualEditKey = "ImportProjectManualEdit";
        public static string ImportProjectManualEdit { get { return App.RString(ImportProjectManualEditKey); } }
        public const string ImportManyProjectsManualEditKey = "ImportManyProjectsManualEdit";
        public static string ImportManyProjectsManualEdit { get { return App.RString(ImportManyProjectsManualEditKey); } }

        /// <summary>
        /// GettingStartedVideoURL and WelcomePageServerURI return resource text without any check
        /// on format, the same as BuyUrl. GroupPanelHideHeaderText, DeadLineName and
        /// DefaultStorageName in between are ordinary lookups.
        /// </summary>
        public const string GettingStartedVideoURLKey = "GettingStartedVideoURL";
        public static string GettingStartedVideoURL { get { return App.RString(GettingStartedVideoURLKey); } }
        public const string GroupPanelHideHeaderTextKey = "GroupPanelHideHeaderText";
        public static string GroupPanelHideHeaderText { get { return App.RString(GroupPanelHideHeaderTextKey); } }
        public const string DeadLineNameKey = "DeadLineName";
        public static string DeadLineName { get { return App.RString(DeadLineNameKey); } }
        public const string DefaultStorageNameKey = "DefaultStorageName";
        public static string DefaultStorageName { get { return App.RString(DefaultStorageNameKey); } }
        public const string WelcomePageServerURIKey = "WelcomePageServerURI";
        public static string WelcomePageServerURI { get { return App.RString(WelcomePageServerURIKey); } }

        /// <summary>
        /// The folder and storage-selection messages each have their own key.
        /// CantSelectFolderContaingExistingStorage keeps its spelling in both name and key. The
        /// folder checks that lead to these messages are made by callers.
        /// </summary>
        public const string DeleteFilesInFolderConfirmationKey = "DeleteFilesInFolderConfirmation";
        public static string DeleteFilesInFolderConfirmation { get { return App.RString(DeleteFilesInFolderConfirmationKey); } }
        public const string FolderNotAccessibleKey = "FolderNotAccessible";
        public static string FolderNotAccessible { get { return App.RString(FolderNotAccessibleKey); } }
        public const string FolderNotStorageKey = "FolderNotStorage";
        public static string FolderNotStorage { get { return App.RString(FolderNotStorageKey); } }
        public const string FolderAlreadyStorageKey = "FolderAlreadyStorage";
        public static string FolderAlreadyStorage { get { return App.RString(FolderAlreadyStorageKey); } }
        public const string FolderContainsFilesKey = "FolderContainsFiles";
        public static string FolderContainsFiles { get { return App.RString(FolderContainsFilesKey); } }
        public const string CantSelectExistingForCreateNewKey = "CantSelectExistingForCreateNew";
        public static string CantSelectExistingForCreateNew { get { return App.RString(CantSelectExistingForCreateNewKey); } }
        public const string CantSelectExistingForCopyKey = "CantSelectExistingForCopy";
        public static string CantSelectExistingForCopy { get { return App.RString(CantSelectExistingForCopyKey); } }
        public const string CantSelectFolderContaingExistingStorageKey = "CantSelectFolderContaingExistingStorage";
        public static string CantSelectFolderContaingExistingStorage { get { return App.RString(CantSelectFolderContaingExistingStorageKey); } }
        /// <summary>
        /// AskRestartAfterChangeLanguage is only a message. Because each property read calls
        /// App.RString again, later reads follow whatever App.RString then returns. Strings already
        /// stored or shown by callers are not updated by this class.
        /// </summary>
        public const string AskRestartAfterChangeLanguageKey = "AskRestartAfterChangeLanguage";
        public static string AskRestartAfterChangeLanguage { get { return App.RString(AskRestartAfterChangeLanguageKey); } }

        /// <summary>
        /// WorkerStatus_Active/WorkerStatus_Inactive and ProjectState_Active/ProjectState_Inactive
        /// are four keys. Worker and project states can be worded differently even though they
        /// share the Active and Inactive suffixes.
        /// </summary>
        public const string WorkerStatus_ActiveKey = "WorkerStatus_Active";
        public static string WorkerStatus_Active { get { return App.RString(WorkerStatus_ActiveKey); } }
        public const string WorkerStatus_InactiveKey = "WorkerStatus_Inactive";
        public static string WorkerStatus_Inactive { get { return App.RString(WorkerStatus_InactiveKey); } }
        public const string ProjectState_ActiveKey = "ProjectState_Active";
        public static string ProjectState_Active { get { return App.RString(ProjectState_ActiveKey); } }
        public const string ProjectState_InactiveKey = "ProjectState_Inactive";
        public static string ProjectState_Inactive { get { return App.RString(ProjectState_InactiveKey); } }

        /// <summary>
        /// Many error entries come in pairs: one states the problem and one asks for a remedy, such
        /// as DirNotFound with SpecifyExistingDir. The two halves are separate keys, so a caller
        /// showing both must read and join them itself.
        /// </summary>
        public const string MethodNotFoundKey = "MethodNotFound";
        public static string MethodNotFound { get { return App.RString(MethodNotFoundKey); } }
        public const string TypeNotSupportedByNavigationKey = "TypeNotSupportedByNavigation";
        public static string TypeNotSupportedByNavigation { get { return App.RString(TypeNotSupportedByNavigationKey); } }
        public const string StringIsNotWebUrlKey = "StringIsNotWebUrl";
        public static string StringIsNotWebUrl { get { return App.RString(StringIsNotWebUrlKey); } }
        public const string SpecifyValidWebUrlKey = "SpecifyValidWebUrl";
        public static string SpecifyValidWebUrl { get { return App.RString(SpecifyValidWebUrlKey); } }
        public const string UnsupportedActionKey = "UnsupportedAction";
        public static string UnsupportedAction { get { return App.RString(UnsupportedActionKey); } }
        public const string DirNotFoundKey = "DirNotFound";
        public static string DirNotFound { get { return App.RString(DirNotFoundKey); } }
        public const string SpecifyExistingDirKey = "SpecifyExistingDir";
        public static string SpecifyExistingDir { get { return App.RString(SpecifyExistingDirKey); } }
        public const string FileUnavailableKey = "FileUnavailable";
        public static string FileUnavailable { get { return App.RString(FileUnavailableKey); } }
        public const string SpecifyExistingFileKey = "SpecifyExistingFile";
        public static string SpecifyExistingFile { get { return App.RString(SpecifyExistingFileKey); } }
        /// <summary>
        /// RetryAndContactAuthors and ContactAuthors are distinct keys. The first is not built from
        /// the second, so editing ContactAuthors does not change RetryAndContactAuthors.
        /// </summary>
        public const string RetryAndContactAuthorsKey = "RetryAndContactAuthors";
        public static string RetryAndContactAuthors { get { return App.RString(RetryAndContactAuthorsKey); } }
        public const string ContactAuthorsKey = "ContactAuthors";
        public static string ContactAuthors { get { return App.RString(ContactAuthorsKey); } }
        /// <summary>
        /// OperationError, UnexpectedError, LoadProjectListFailed, ImportFailed,
        /// ActionCantBePerformed and SaveImpossible are general failure texts. This class does not
        /// connect them to any exception type; callers choose which one to show.
        /// </summary>
        public const string OperationErrorKey = "OperationError";
        public static string OperationError { get { return App.RString(OperationErrorKey); } }
        public const string UnexpectedErrorKey = "UnexpectedError";
        public static string UnexpectedError { get { return App.RString(UnexpectedErrorKey); } }
        public const string LoadProjectListFailedKey = "LoadProjectListFailed";
        public static string LoadProjectListFailed { get { return App.RString(LoadProjectListFailedKey); } }
        public const string ImportFailedKey = "ImportFailed";
        public static string ImportFailed { get { return App.RString(ImportFailedKey); } }
        public const string ActionCantBePerformedKey = "ActionCantBePerformed";
        public static string ActionCantBePerformed { get { return App.RString(ActionCantBePerformedKey); } }
        public const string SaveImpossibleKey = "SaveImpossible";
        public static string SaveImpossible { get { return App.RString(SaveImpossibleKey); } }
        /// <summary>
        /// The name-missing messages pair ProjectNameNotSpecified with SpecifyProjectName and
        /// EmployeeNameNotSpecified with SpecifyEmployeeName. Each half is looked up by its own
        /// key.
        /// </summary>
        public const string ProjectNameNotSpecifiedKey = "ProjectNameNotSpecified";
        public static string ProjectNameNotSpecified { get { return App.RString(ProjectNameNotSpecifiedKey); } }
        public const string SpecifyProjectNameKey = "SpecifyProjectName";
        public static string SpecifyProjectName { get { return App.RString(SpecifyProjectNameKey); } }
        public const string EmployeeNameNotSpecifiedKey = "EmployeeNameNotSpecified";
        public static string EmployeeNameNotSpecified { get { return App.RString(EmployeeNameNotSpecifiedKey); } }
        public const string SpecifyEmployeeNameKey = "SpecifyEmployeeName";
        public static string SpecifyEmployeeName { get { return App.RString(SpecifyEmployeeNameKey); } }
        /// <summary>
        /// ImportUnexpected is followed by four entries whose keys start lowercase, from
        /// sourceUnavailable to systemNotSupportConnection. The key strings keep that casing, and
        /// timeoutOccured is spelled as it stands, so the resource entries must match these
        /// literals.
        /// </summary>
        public const string ImportUnexpectedKey = "ImportUnexpected";
        public static string ImportUnexpected { get { return App.RString(ImportUnexpectedKey); } }
        public const string sourceUnavailableKey = "sourceUnavailable";
        public static string sourceUnavailable { get { return App.RString(sourceUnavailableKey); } }
        public const string tryImportLaterKey = "tryImportLater";
        public static string tryImportLater { get { return App.RString(tryImportLaterKey); } }
        public const string timeoutOccuredKey = "timeoutOccured";
        public static string timeoutOccured { get { return App.RString(timeoutOccuredKey); } }
        public const string systemNotSupportConnectionKey = "systemNotSupportConnection";
        public static string systemNotSupportConnection { get { return App.RString(systemNotSupportConnectionKey); } }
        /// <summary>
        /// EnableAPIKey holds the lookup key "EnableAPI", following the same Key-suffix pattern as
        /// its neighbours. The property EnableAPI returns the looked-up text.
        /// </summary>
        public const string EnableAPIKey = "EnableAPI";
        public static string EnableAPI { get { return App.RString(EnableAPIKey); } }
        /// <summary>
        /// AccessDenied and VerifyCredentials are a problem-and-remedy pair. They are stored as two
        /// keys, so each is fetched separately.
        /// </summary>
        public const string AccessDeniedKey = "AccessDenied";
        public static string AccessDenied { get { return App.RString(AccessDeniedKey); } }
        public const string VerifyCredentialsKey = "VerifyCredentials";
        public static string VerifyCredentials { get { return App.RString(VerifyCredentialsKey); } }
        public const string ProjectStartDateNotSpecifiedKey = "ProjectStartDateNotSpecified";
        public static string ProjectStartDateNotSpecified { get { return App.RString(ProjectStartDateNotSpecifiedKey); } }
        public const string ProjectFinishDateNotSpecifiedKey = "ProjectFinishDateNotSpecified";
        public static string ProjectFinishDateNotSpecified { get { return App.RString(ProjectFinishDateNotSpecifiedKey); } }
        public const string TaskPerformerNotFoundKey = "TaskPerformerNotFound";
        public static string TaskPerformerNotFound { get { return App.RString(TaskPerformerNotFoundKey); } }
        public const string ProjectDataUnavailableKey = "ProjectDataUnavailable";
        public static string ProjectDataUnavailable { get { return App.RString(ProjectDataUnavailableKey); } }
        public const string SpecifyProjectStartDateKey = "SpecifyProjectStartDate";
        public static string SpecifyProjectStartDate { get { return App.RString(SpecifyProjectStartDateKey); } }
        public const string SpecifyProjectFinishDateKey = "SpecifyProjectFinishDate";
        public static string SpecifyProjectFinishDate { get { return App.RString(SpecifyProjectFinishDateKey); } }
        public const string SpecifyTaskPerformerKey = "SpecifyTaskPerformer";
        public static string SpecifyTaskPerformer { get { return App.RString(SpecifyTaskPerformerKey); } }
        /// <summary>
        /// UnexpectedMilestoneID and ActionCanceled are independent lookups. Any identifier that a
        /// caller shows with the first is added outside this class.
        /// </summary>
        public const string UnexpectedMilestoneIDKey = "UnexpectedMilestoneID";
        public static string UnexpectedMilestoneID { get { return App.RString(UnexpectedMilestoneIDKey); } }
        public const string ActionCanceledKey = "ActionCanceled";
        public static string ActionCanceled { get { return App.RString(ActionCanceledKey); } }
        /// <summary>
        /// LoginNotSpecified with SpecifyLogin, and SpecifyAnotherSource, follow the same pairing
        /// rule. The two "ContainNoProjects" entries give separate wording for a URL source and a
        /// folder source, and the caller picks one.
        /// </summary>
        public const string LoginNotSpecifiedKey = "LoginNotSpecified";
        public static string LoginNotSpecified { get { return App.RString(LoginNotSpecifiedKey); } }
        public const string SpecifyLoginKey = "SpecifyLogin";
        public static string SpecifyLogin { get { return App.RString(SpecifyLoginKey); } }
        public const string SpecifyAnotherSourceKey = "SpecifyAnotherSource";
        public static string SpecifyAnotherSource { get { return App.RString(SpecifyAnotherSourceKey); } }
        public const string SelectedUrlContainNoProjectsKey = "SelectedUrlContainNoProjects";
        public static string SelectedUrlContainNoProjects { get { return App.RString(SelectedUrlContainNoProjectsKey); } }
        public const string SelectedFolderContainNoProjectsKey = "SelectedFolderContainNoProjects";
        public static string SelectedFolderContainNoProjects { get { return App.RString(SelectedFolderContainNoProjectsKey); } }
        /// <summary>
        /// ApplicationUnavailable and InstallAppAndRetry form a problem-and-remedy pair with
        /// separate keys.
        /// </summary>
        public const string ApplicationUnavailableKey = "ApplicationUnavailable";
        public static string ApplicationUnavailable { get { return App.RString(ApplicationUnavailableKey); } }
        public const string InstallAppAndRetryKey = "InstallAppAndRetry";
        public static string InstallAppAndRetry { get { return App.RString(InstallAppAndRetryKey); } }

        /// <summary>
        /// The storage failures pair each problem with a "...Fix" entry, such as StorageNotOpened
        /// with StorageNotOpenedFix. StorageCreatedOtherDir and StorageSelectedOtherDir have no Fix
        /// partner and stand alone.
        /// </summary>
        public const string StorageNotOpenedKey = "StorageNotOpened";
        public static string StorageNotOpened { get { return App.RString(StorageNotOpenedKey); } }
        public const string StorageNotOpenedFixKey = "StorageNotOpenedFix";
        public static string StorageNotOpenedFix { get { return App.RString(StorageNotOpenedFixKey); } }
        public const string StorageNotCreatedKey = "StorageNotCreated";
        public static string StorageNotCreated { get { return App.RString(StorageNotCreatedKey); } }
        public const string StorageNotCreatedFixKey = "StorageNotCreatedFix";
        public static string StorageNotCreatedFix { get { return App.RString(StorageNotCreatedFixKey); } }
        public const string StorageCreatedOtherDirKey = "StorageCreatedOtherDir";
        public static string StorageCreatedOtherDir { get { return App.RString(StorageCreatedOtherDirKey); } }
        public const string StorageSelectedOtherDirKey = "StorageSelectedOtherDir";
        public static string StorageSelectedOtherDir { get { return App.RString(StorageSelectedOtherDirKey); } }
        /// <summary>
        /// StorageNotCopied and StorageNotCopiedFix end the table in the same two-key pattern. A
        /// new entry added below them needs a constant, a getter that passes that constant to
        /// App.RString, and a resource under the same key.
        /// </summary>
        public const string StorageNotCopiedKey = "StorageNotCopied";
        public static string StorageNotCopied { get { return App.RString(StorageNotCopiedKey); } }
        public const string StorageNotCopiedFixKey = "StorageNotCopiedFix";
        public static string StorageNotCopiedFix { get { return App.RString(StorageNotCopiedFixKey); } }
        #endregion
    }
    #endregion
}
