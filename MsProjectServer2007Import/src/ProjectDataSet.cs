/*
 * Builds the column layout of the task table inside a typed DataSet. One private method creates
 * 120 typed columns and adds them to the table in a fixed order, then adds a composite primary key
 * and sets nullability, one default value and read-only flags. The order of the Columns.Add calls
 * fixes each column's ordinal, from PROJ_UID at ordinal 0 to TASK_WORK_VAR at ordinal 119. The key
 * and the column rules come only after every column exists, because a constraint can name only
 * columns already in the table. Of the 120 columns, 84 are read-only and 36 stay writable, which
 * decides which task fields callers can change once a row is in the table.
 */
namespace MsProjectServer2007Import.ProjectService {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ProjectDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ProjectDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds the whole schema of an empty task table in one pass: it creates and adds each
            /// column, adds the TaskKey primary key, then sets nullability, a default and the
            /// read-only flags. It must run before any row exists, because setting AllowDBNull to
            /// false or adding a unique constraint is checked against rows already present and
            /// would throw on conflicting data. Running it a second time on the same table fails at
            /// the first Add, since DataColumnCollection rejects a second column with the same name
            /// by throwing DuplicateNameException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is built with a null expression, so its value is stored rather than
                // computed. MappingType.Element makes XML writing and reading put the column in a
                // child element named after it rather than in an attribute. The field keeps the
                // column object so the settings later in this method can reach it directly.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                // This Add gives PROJ_UID ordinal 0, and each later Add takes the next free
                // ordinal. Moving or inserting a line therefore shifts the position of every
                // column that follows, which breaks any code that reads row values by index.
                base.Columns.Add(this.columnPROJ_UID);
                // TASK_UID, at ordinal 1, forms the TaskKey primary key together with PROJ_UID
                // further down. It is one of only two writable Guid columns; the other Guid
                // columns are read-only, except AddAfterTaskUID.
                this.columnTASK_UID = new global::System.Data.DataColumn("TASK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_UID);
                // TASK_PARENT_UID has the same Guid type as the key columns but is made read-only
                // below. A row's parent link can therefore be filled only before the row joins the
                // table.
                this.columnTASK_PARENT_UID = new global::System.Data.DataColumn("TASK_PARENT_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PARENT_UID);
                // String columns such as TASK_NAME get no MaxLength in this method, so the table
                // places no limit on their length. TASK_NAME stays writable after a row is added.
                this.columnTASK_NAME = new global::System.Data.DataColumn("TASK_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NAME);
                // TASK_ID, at ordinal 4, is an int and becomes read-only once a row is added. It
                // is a separate column from TASK_UID, which is the Guid used in the key.
                this.columnTASK_ID = new global::System.Data.DataColumn("TASK_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ID);
                // The bool columns from here to TASK_LOCKDOWN_BY_MANAGER accept true, false or
                // DBNull. TASK_LOCKDOWN_BY_MANAGER is the exception: it is made non-nullable with
                // a default of false below. Of this run, only TASK_IS_MILESTONE, TASK_IS_MARKED,
                // TASK_IS_EFFORT_DRIVEN and TASK_LOCKDOWN_BY_MANAGER stay writable after a row is
                // added.
                this.columnTASK_IS_MILESTONE = new global::System.Data.DataColumn("TASK_IS_MILESTONE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_MILESTONE);
                this.columnTASK_IS_SUMMARY = new global::System.Data.DataColumn("TASK_IS_SUMMARY", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_SUMMARY);
                this.columnTASK_IS_MARKED = new global::System.Data.DataColumn("TASK_IS_MARKED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_MARKED);
                this.columnTASK_IGNORES_RES_CAL = new global::System.Data.DataColumn("TASK_IGNORES_RES_CAL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IGNORES_RES_CAL);
                this.columnTASK_IS_EFFORT_DRIVEN = new global::System.Data.DataColumn("TASK_IS_EFFORT_DRIVEN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_EFFORT_DRIVEN);
                this.columnTASK_IS_CRITICAL = new global::System.Data.DataColumn("TASK_IS_CRITICAL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_CRITICAL);
                this.columnTASK_IS_EXTERNAL = new global::System.Data.DataColumn("TASK_IS_EXTERNAL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_EXTERNAL);
                this.columnTASK_IS_FROM_FINISH_SUBPROJ = new global::System.Data.DataColumn("TASK_IS_FROM_FINISH_SUBPROJ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_FROM_FINISH_SUBPROJ);
                this.columnTASK_IS_OVERALLOCATED = new global::System.Data.DataColumn("TASK_IS_OVERALLOCATED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_OVERALLOCATED);
                this.columnTASK_IS_RECURRING = new global::System.Data.DataColumn("TASK_IS_RECURRING", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_RECURRING);
                this.columnTASK_IS_RECURRING_SUMMARY = new global::System.Data.DataColumn("TASK_IS_RECURRING_SUMMARY", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_RECURRING_SUMMARY);
                this.columnTASK_IS_SUBPROJ = new global::System.Data.DataColumn("TASK_IS_SUBPROJ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_SUBPROJ);
                this.columnTASK_IS_READONLY_SUBPROJ = new global::System.Data.DataColumn("TASK_IS_READONLY_SUBPROJ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_READONLY_SUBPROJ);
                this.columnTASK_LOCKDOWN_BY_MANAGER = new global::System.Data.DataColumn("TASK_LOCKDOWN_BY_MANAGER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LOCKDOWN_BY_MANAGER);
                // TASK_LEVELING_DELAY is a writable int, while the next column,
                // TASK_LEVELING_DELAY_FMT, is a short and read-only. A caller can change the delay
                // value on a row already in the table but not its format column.
                this.columnTASK_LEVELING_DELAY = new global::System.Data.DataColumn("TASK_LEVELING_DELAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_DELAY);
                this.columnTASK_LEVELING_DELAY_FMT = new global::System.Data.DataColumn("TASK_LEVELING_DELAY_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_DELAY_FMT);
                this.columnTASK_LEVELING_CAN_SPLIT = new global::System.Data.DataColumn("TASK_LEVELING_CAN_SPLIT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_CAN_SPLIT);
                this.columnTASK_LEVELING_ADJUSTS_ASSN = new global::System.Data.DataColumn("TASK_LEVELING_ADJUSTS_ASSN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_ADJUSTS_ASSN);
                // TASK_DUR_IS_EST, TASK_DUR, TASK_DUR_FMT and TASK_REM_DUR stay writable.
                // TASK_DUR_VAR and TASK_ACT_DUR, which sit between them, are read-only.
                this.columnTASK_DUR_IS_EST = new global::System.Data.DataColumn("TASK_DUR_IS_EST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_IS_EST);
                this.columnTASK_DUR = new global::System.Data.DataColumn("TASK_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR);
                // TASK_DUR_FMT is an int, while TASK_LEVELING_DELAY_FMT and TB_DUR_FMT are shorts.
                // Values are converted to the column's DataType on assignment, so a value such as
                // 40000 fits here but is outside the range the two short columns can hold.
                this.columnTASK_DUR_FMT = new global::System.Data.DataColumn("TASK_DUR_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_FMT);
                this.columnTASK_DUR_VAR = new global::System.Data.DataColumn("TASK_DUR_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_VAR);
                // TASK_EAC and TASK_VAC are double columns and both are read-only. Double columns
                // keep fractional values as given, with no rounding by the table.
                this.columnTASK_EAC = new global::System.Data.DataColumn("TASK_EAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EAC);
                this.columnTASK_VAC = new global::System.Data.DataColumn("TASK_VAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_VAC);
                this.columnTASK_ACT_DUR = new global::System.Data.DataColumn("TASK_ACT_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_DUR);
                this.columnTASK_REM_DUR = new global::System.Data.DataColumn("TASK_REM_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_DUR);
                // TASK_CONSTRAINT_TYPE is a short. Together with TASK_CONSTRAINT_DATE it stays
                // writable, so both can be changed on rows already in the table.
                this.columnTASK_CONSTRAINT_TYPE = new global::System.Data.DataColumn("TASK_CONSTRAINT_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONSTRAINT_TYPE);
                // No DateTimeMode is set on any DateTime column in this method, so each one keeps
                // the DataColumn default of UnspecifiedLocal.
                this.columnTASK_CONSTRAINT_DATE = new global::System.Data.DataColumn("TASK_CONSTRAINT_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONSTRAINT_DATE);
                this.columnTASK_ACT_START = new global::System.Data.DataColumn("TASK_ACT_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_START);
                this.columnTASK_ACT_FINISH = new global::System.Data.DataColumn("TASK_ACT_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_FINISH);
                // TASK_PRIORITY, TASK_PCT_WORK_COMP and TASK_TYPE stay writable, but TASK_PCT_COMP
                // is read-only. No range rule is placed on any of these ints, so the table itself
                // accepts values outside 0 to 100.
                this.columnTASK_PRIORITY = new global::System.Data.DataColumn("TASK_PRIORITY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PRIORITY);
                this.columnTASK_PCT_COMP = new global::System.Data.DataColumn("TASK_PCT_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PCT_COMP);
                this.columnTASK_PCT_WORK_COMP = new global::System.Data.DataColumn("TASK_PCT_WORK_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PCT_WORK_COMP);
                this.columnTASK_TYPE = new global::System.Data.DataColumn("TASK_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TYPE);
                this.columnTASK_FIXED_COST_ACCRUAL = new global::System.Data.DataColumn("TASK_FIXED_COST_ACCRUAL", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FIXED_COST_ACCRUAL);
                this.columnTASK_DEADLINE = new global::System.Data.DataColumn("TASK_DEADLINE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DEADLINE);
                // TASK_WORK, at ordinal 41, is writable, but the overtime and regular work columns
                // are read-only. Of the seven work doubles, only TASK_WORK, TASK_ACT_WORK and
                // TASK_REM_WORK can be changed on a row in the table.
                this.columnTASK_WORK = new global::System.Data.DataColumn("TASK_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WORK);
                this.columnTASK_OVT_WORK = new global::System.Data.DataColumn("TASK_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OVT_WORK);
                this.columnTASK_REG_WORK = new global::System.Data.DataColumn("TASK_REG_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REG_WORK);
                this.columnTASK_ACT_WORK = new global::System.Data.DataColumn("TASK_ACT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_WORK);
                this.columnTASK_ACT_OVT_WORK = new global::System.Data.DataColumn("TASK_ACT_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_OVT_WORK);
                this.columnTASK_REM_WORK = new global::System.Data.DataColumn("TASK_REM_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_WORK);
                this.columnTASK_REM_OVT_WORK = new global::System.Data.DataColumn("TASK_REM_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_OVT_WORK);
                // Of the cost doubles from here to TASK_REM_OVT_COST, TASK_COST, TASK_FIXED_COST
                // and TASK_ACT_COST are writable. The overtime and remaining cost columns are
                // read-only.
                this.columnTASK_COST = new global::System.Data.DataColumn("TASK_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_COST);
                this.columnTASK_OVT_COST = new global::System.Data.DataColumn("TASK_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OVT_COST);
                this.columnTASK_FIXED_COST = new global::System.Data.DataColumn("TASK_FIXED_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FIXED_COST);
                this.columnTASK_ACT_COST = new global::System.Data.DataColumn("TASK_ACT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_COST);
                this.columnTASK_ACT_OVT_COST = new global::System.Data.DataColumn("TASK_ACT_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_OVT_COST);
                this.columnTASK_REM_COST = new global::System.Data.DataColumn("TASK_REM_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_COST);
                this.columnTASK_REM_OVT_COST = new global::System.Data.DataColumn("TASK_REM_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_OVT_COST);
                // TASK_PHY_PCT_COMP and TASK_EVMETHOD are writable ints and get no further
                // settings, so both may hold DBNull.
                this.columnTASK_PHY_PCT_COMP = new global::System.Data.DataColumn("TASK_PHY_PCT_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PHY_PCT_COMP);
                this.columnTASK_EVMETHOD = new global::System.Data.DataColumn("TASK_EVMETHOD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EVMETHOD);
                // TASK_OUTLINE_LEVEL is a writable int, while TASK_OUTLINE_NUM, the string after
                // it, is read-only. After a row is added, its level can change but its outline
                // string cannot.
                this.columnTASK_OUTLINE_LEVEL = new global::System.Data.DataColumn("TASK_OUTLINE_LEVEL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OUTLINE_LEVEL);
                this.columnTASK_OUTLINE_NUM = new global::System.Data.DataColumn("TASK_OUTLINE_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OUTLINE_NUM);
                // TASK_CAL_UID is a Guid outside the key. It may hold DBNull, and it is read-only
                // once the row is added.
                this.columnTASK_CAL_UID = new global::System.Data.DataColumn("TASK_CAL_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CAL_UID);
                // From here to TASK_LATE_FINISH, each of the 12 date and variance columns,
                // ordinals 60 to 71, is read-only.
                this.columnTASK_START_DATE = new global::System.Data.DataColumn("TASK_START_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_START_DATE);
                this.columnTASK_START_VAR = new global::System.Data.DataColumn("TASK_START_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_START_VAR);
                this.columnTASK_FINISH_DATE = new global::System.Data.DataColumn("TASK_FINISH_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FINISH_DATE);
                this.columnTASK_FINISH_VAR = new global::System.Data.DataColumn("TASK_FINISH_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FINISH_VAR);
                this.columnTASK_RESUME_DATE = new global::System.Data.DataColumn("TASK_RESUME_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_RESUME_DATE);
                this.columnTASK_STOP_DATE = new global::System.Data.DataColumn("TASK_STOP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_STOP_DATE);
                this.columnTASK_PRELEVELED_START = new global::System.Data.DataColumn("TASK_PRELEVELED_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PRELEVELED_START);
                this.columnTASK_PRELEVELED_FINISH = new global::System.Data.DataColumn("TASK_PRELEVELED_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PRELEVELED_FINISH);
                this.columnTASK_EARLY_START = new global::System.Data.DataColumn("TASK_EARLY_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EARLY_START);
                this.columnTASK_EARLY_FINISH = new global::System.Data.DataColumn("TASK_EARLY_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EARLY_FINISH);
                this.columnTASK_LATE_START = new global::System.Data.DataColumn("TASK_LATE_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LATE_START);
                this.columnTASK_LATE_FINISH = new global::System.Data.DataColumn("TASK_LATE_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LATE_FINISH);
                // The six TB_ columns, ordinals 72 to 77, are all read-only. TB_DUR_FMT is a
                // short, unlike the int TASK_DUR_FMT.
                this.columnTB_START = new global::System.Data.DataColumn("TB_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_START);
                this.columnTB_FINISH = new global::System.Data.DataColumn("TB_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_FINISH);
                this.columnTB_COST = new global::System.Data.DataColumn("TB_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_COST);
                this.columnTB_WORK = new global::System.Data.DataColumn("TB_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_WORK);
                this.columnTB_DUR = new global::System.Data.DataColumn("TB_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_DUR);
                this.columnTB_DUR_FMT = new global::System.Data.DataColumn("TB_DUR_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_DUR_FMT);
                // TASK_BCWS, TASK_BCWP and TASK_ACWP are read-only doubles, and the two int slack
                // columns after them are read-only too.
                this.columnTASK_BCWS = new global::System.Data.DataColumn("TASK_BCWS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BCWS);
                this.columnTASK_BCWP = new global::System.Data.DataColumn("TASK_BCWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BCWP);
                this.columnTASK_ACWP = new global::System.Data.DataColumn("TASK_ACWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACWP);
                this.columnTASK_FREE_SLACK = new global::System.Data.DataColumn("TASK_FREE_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FREE_SLACK);
                this.columnTASK_TOTAL_SLACK = new global::System.Data.DataColumn("TASK_TOTAL_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TOTAL_SLACK);
                // TASK_HAS_LINKED_FIELDS is read-only, while TASK_WBS, the string after it, stays
                // writable.
                this.columnTASK_HAS_LINKED_FIELDS = new global::System.Data.DataColumn("TASK_HAS_LINKED_FIELDS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HAS_LINKED_FIELDS);
                this.columnTASK_WBS = new global::System.Data.DataColumn("TASK_WBS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WBS);
                // AddPosition, AddAfterTaskUID and DurationType, ordinals 85 to 87, are writable
                // and get no further settings here. They are nullable with no default, so a new
                // row leaves them as DBNull unless a caller fills them in.
                this.columnAddPosition = new global::System.Data.DataColumn("AddPosition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddPosition);
                this.columnAddAfterTaskUID = new global::System.Data.DataColumn("AddAfterTaskUID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddAfterTaskUID);
                this.columnDurationType = new global::System.Data.DataColumn("DurationType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationType);
                // The four WOBJ_ int columns, ordinals 88 to 91, are all read-only.
                this.columnWOBJ_DOC_REF_CNT = new global::System.Data.DataColumn("WOBJ_DOC_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_DOC_REF_CNT);
                this.columnWOBJ_ISSUE_REF_CNT = new global::System.Data.DataColumn("WOBJ_ISSUE_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_ISSUE_REF_CNT);
                this.columnWOBJ_RISK_REF_CNT = new global::System.Data.DataColumn("WOBJ_RISK_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_RISK_REF_CNT);
                this.columnWOBJ_OTHER_REF_CNT = new global::System.Data.DataColumn("WOBJ_OTHER_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_OTHER_REF_CNT);
                // CREATED_DATE and MOD_DATE are read-only, so code cannot change either one once a
                // row is in the table.
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                this.columnMOD_DATE = new global::System.Data.DataColumn("MOD_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOD_DATE);
                // The five PROJ_ columns from here to PROJ_OPT_CURRENCY_SYMBOL, ordinals 94 to 98,
                // are all read-only. PROJ_UID shares the prefix but is writable and part of the
                // key.
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_TYPE = new global::System.Data.DataColumn("PROJ_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_TYPE);
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                // Each column from TASK_EXT_PROJ_UID to TASK_WORK_VAR, ordinals 99 to 119, is
                // read-only. This makes DurationType, at ordinal 87, the last writable column in
                // order.
                this.columnTASK_EXT_PROJ_UID = new global::System.Data.DataColumn("TASK_EXT_PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EXT_PROJ_UID);
                this.columnTASK_BUDGET_COST = new global::System.Data.DataColumn("TASK_BUDGET_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BUDGET_COST);
                // TASK_IS_NULL is an ordinary stored bool with no expression. Its value is
                // whatever was put in it, not something derived from the other fields of the row.
                this.columnTASK_IS_NULL = new global::System.Data.DataColumn("TASK_IS_NULL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_NULL);
                this.columnTASK_BUDGET_WORK = new global::System.Data.DataColumn("TASK_BUDGET_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BUDGET_WORK);
                this.columnTASK_CONTACT = new global::System.Data.DataColumn("TASK_CONTACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONTACT);
                this.columnTASK_COST_VAR = new global::System.Data.DataColumn("TASK_COST_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_COST_VAR);
                this.columnTASK_CPI = new global::System.Data.DataColumn("TASK_CPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CPI);
                this.columnTASK_CV = new global::System.Data.DataColumn("TASK_CV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CV);
                // TaskCVP and TaskSVP use mixed case, unlike the columns around them. XML element
                // names repeat the name given here exactly, and code that looks the column up by
                // name must use the same spelling.
                this.columnTaskCVP = new global::System.Data.DataColumn("TaskCVP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskCVP);
                this.columnTASK_START_SLACK = new global::System.Data.DataColumn("TASK_START_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_START_SLACK);
                this.columnTASK_FINISH_SLACK = new global::System.Data.DataColumn("TASK_FINISH_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FINISH_SLACK);
                // The three hyperlink strings and TASK_NOTES below are read-only strings with no
                // length limit set.
                this.columnTASK_HYPERLINK_FRIENDLY_NAME = new global::System.Data.DataColumn("TASK_HYPERLINK_FRIENDLY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_FRIENDLY_NAME);
                this.columnTASK_HYPERLINK_ADDRESS = new global::System.Data.DataColumn("TASK_HYPERLINK_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_ADDRESS);
                this.columnTASK_HYPERLINK_SUB_ADDRESS = new global::System.Data.DataColumn("TASK_HYPERLINK_SUB_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_SUB_ADDRESS);
                this.columnTASK_IS_ROLLED_UP = new global::System.Data.DataColumn("TASK_IS_ROLLED_UP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_ROLLED_UP);
                this.columnTASK_NOTES = new global::System.Data.DataColumn("TASK_NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NOTES);
                this.columnTASK_SPI = new global::System.Data.DataColumn("TASK_SPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_SPI);
                this.columnTASK_SV = new global::System.Data.DataColumn("TASK_SV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_SV);
                this.columnTaskSVP = new global::System.Data.DataColumn("TaskSVP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskSVP);
                this.columnTASK_TCPI = new global::System.Data.DataColumn("TASK_TCPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TCPI);
                // TASK_WORK_VAR is the 120th and last column, at ordinal 119. A column added after
                // it would take ordinal 120 without moving any existing column.
                this.columnTASK_WORK_VAR = new global::System.Data.DataColumn("TASK_WORK_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WORK_VAR);
                // Adds the TaskKey constraint over TASK_UID and PROJ_UID with isPrimaryKey set to
                // true, so it also becomes the table's PrimaryKey. Rows.Find then takes the two
                // values in that order, TASK_UID first and PROJ_UID second. Uniqueness applies to
                // the pair: two rows may share a TASK_UID if their PROJ_UID differs, but adding a
                // row whose pair already exists throws ConstraintException while constraints are
                // enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TaskKey", new global::System.Data.DataColumn[] {
                                this.columnTASK_UID,
                                this.columnPROJ_UID}, true));
                // Both key columns are made non-nullable, so a row must have values for PROJ_UID
                // and TASK_UID before it can be added. A row left with DBNull in either one is
                // rejected when added.
                this.columnPROJ_UID.AllowDBNull = false;
                this.columnTASK_UID.AllowDBNull = false;
                // ReadOnly true still lets a column be filled while the row is detached, for
                // example after NewRow and before Rows.Add. Any later assignment to it through the
                // row throws ReadOnlyException.
                this.columnTASK_PARENT_UID.ReadOnly = true;
                this.columnTASK_ID.ReadOnly = true;
                this.columnTASK_IS_SUMMARY.ReadOnly = true;
                this.columnTASK_IGNORES_RES_CAL.ReadOnly = true;
                this.columnTASK_IS_CRITICAL.ReadOnly = true;
                this.columnTASK_IS_EXTERNAL.ReadOnly = true;
                this.columnTASK_IS_FROM_FINISH_SUBPROJ.ReadOnly = true;
                this.columnTASK_IS_OVERALLOCATED.ReadOnly = true;
                this.columnTASK_IS_RECURRING.ReadOnly = true;
                this.columnTASK_IS_RECURRING_SUMMARY.ReadOnly = true;
                this.columnTASK_IS_SUBPROJ.ReadOnly = true;
                this.columnTASK_IS_READONLY_SUBPROJ.ReadOnly = true;
                // TASK_LOCKDOWN_BY_MANAGER is the only column here that is both non-nullable and
                // given a default value, and it stays writable.
                this.columnTASK_LOCKDOWN_BY_MANAGER.AllowDBNull = false;
                // The default of false is placed into each new row, so a row from NewRow passes
                // the non-null check on this column without the caller setting it. A row that
                // holds DBNull here still cannot be added.
                this.columnTASK_LOCKDOWN_BY_MANAGER.DefaultValue = ((object)(false));
                // TASK_LEVELING_DELAY_FMT is locked while TASK_LEVELING_DELAY, just before it in
                // the column list, is not. The same split between a writable value and a locked
                // companion appears with TASK_OUTLINE_LEVEL and TASK_OUTLINE_NUM.
                this.columnTASK_LEVELING_DELAY_FMT.ReadOnly = true;
                this.columnTASK_DUR_VAR.ReadOnly = true;
                this.columnTASK_EAC.ReadOnly = true;
                this.columnTASK_VAC.ReadOnly = true;
                this.columnTASK_ACT_DUR.ReadOnly = true;
                // TASK_PCT_COMP is locked, which leaves TASK_PCT_WORK_COMP and TASK_PHY_PCT_COMP
                // as the only writable ints among the percent-named columns.
                this.columnTASK_PCT_COMP.ReadOnly = true;
                this.columnTASK_OVT_WORK.ReadOnly = true;
                this.columnTASK_REG_WORK.ReadOnly = true;
                this.columnTASK_ACT_OVT_WORK.ReadOnly = true;
                this.columnTASK_REM_OVT_WORK.ReadOnly = true;
                this.columnTASK_OVT_COST.ReadOnly = true;
                this.columnTASK_ACT_OVT_COST.ReadOnly = true;
                // TASK_REM_COST is locked even though TASK_REM_WORK is writable, so remaining work
                // can be edited on a row in the table but remaining cost cannot.
                this.columnTASK_REM_COST.ReadOnly = true;
                this.columnTASK_REM_OVT_COST.ReadOnly = true;
                this.columnTASK_OUTLINE_NUM.ReadOnly = true;
                this.columnTASK_CAL_UID.ReadOnly = true;
                // This block through TB_DUR_FMT locks the date, variance and TB_ columns at
                // ordinals 60 to 77 in one unbroken run.
                this.columnTASK_START_DATE.ReadOnly = true;
                this.columnTASK_START_VAR.ReadOnly = true;
                this.columnTASK_FINISH_DATE.ReadOnly = true;
                this.columnTASK_FINISH_VAR.ReadOnly = true;
                this.columnTASK_RESUME_DATE.ReadOnly = true;
                this.columnTASK_STOP_DATE.ReadOnly = true;
                this.columnTASK_PRELEVELED_START.ReadOnly = true;
                this.columnTASK_PRELEVELED_FINISH.ReadOnly = true;
                this.columnTASK_EARLY_START.ReadOnly = true;
                this.columnTASK_EARLY_FINISH.ReadOnly = true;
                this.columnTASK_LATE_START.ReadOnly = true;
                this.columnTASK_LATE_FINISH.ReadOnly = true;
                this.columnTB_START.ReadOnly = true;
                this.columnTB_FINISH.ReadOnly = true;
                this.columnTB_COST.ReadOnly = true;
                this.columnTB_WORK.ReadOnly = true;
                this.columnTB_DUR.ReadOnly = true;
                this.columnTB_DUR_FMT.ReadOnly = true;
                this.columnTASK_BCWS.ReadOnly = true;
                this.columnTASK_BCWP.ReadOnly = true;
                this.columnTASK_ACWP.ReadOnly = true;
                this.columnTASK_FREE_SLACK.ReadOnly = true;
                this.columnTASK_TOTAL_SLACK.ReadOnly = true;
                this.columnTASK_HAS_LINKED_FIELDS.ReadOnly = true;
                // The WOBJ_ counters, the creation and modification dates and the PROJ_ columns
                // are locked next. Together with the block below, this leaves DurationType as the
                // last writable column by ordinal.
                this.columnWOBJ_DOC_REF_CNT.ReadOnly = true;
                this.columnWOBJ_ISSUE_REF_CNT.ReadOnly = true;
                this.columnWOBJ_RISK_REF_CNT.ReadOnly = true;
                this.columnWOBJ_OTHER_REF_CNT.ReadOnly = true;
                this.columnCREATED_DATE.ReadOnly = true;
                this.columnMOD_DATE.ReadOnly = true;
                this.columnPROJ_NAME.ReadOnly = true;
                this.columnPROJ_TYPE.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_DIGITS.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_POSITION.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_SYMBOL.ReadOnly = true;
                this.columnTASK_EXT_PROJ_UID.ReadOnly = true;
                // TASK_BUDGET_COST and TASK_BUDGET_WORK are read-only doubles, unlike TASK_COST
                // and TASK_WORK, which can still be changed after a row is added.
                this.columnTASK_BUDGET_COST.ReadOnly = true;
                this.columnTASK_IS_NULL.ReadOnly = true;
                this.columnTASK_BUDGET_WORK.ReadOnly = true;
                this.columnTASK_CONTACT.ReadOnly = true;
                this.columnTASK_COST_VAR.ReadOnly = true;
                this.columnTASK_CPI.ReadOnly = true;
                this.columnTASK_CV.ReadOnly = true;
                this.columnTaskCVP.ReadOnly = true;
                this.columnTASK_START_SLACK.ReadOnly = true;
                this.columnTASK_FINISH_SLACK.ReadOnly = true;
                this.columnTASK_HYPERLINK_FRIENDLY_NAME.ReadOnly = true;
                this.columnTASK_HYPERLINK_ADDRESS.ReadOnly = true;
                this.columnTASK_HYPERLINK_SUB_ADDRESS.ReadOnly = true;
                this.columnTASK_IS_ROLLED_UP.ReadOnly = true;
                this.columnTASK_NOTES.ReadOnly = true;
                this.columnTASK_SPI.ReadOnly = true;
                this.columnTASK_SV.ReadOnly = true;
                this.columnTaskSVP.ReadOnly = true;
                this.columnTASK_TCPI.ReadOnly = true;
                // With this final flag the table holds 84 read-only columns. A column added to the
                // list above without a matching line in this block stays writable and nullable,
                // because DataColumn defaults to both.
                this.columnTASK_WORK_VAR.ReadOnly = true;
            }
        }
    }
}
#pragma warning restore 1591
