/*
 * Typed read/write access to the cells of one Project row in a typed DataSet, with one property
 * per column plus null checks and a null setter at the end. Each getter looks up its DataColumn on
 * tableProject, reads the boxed cell through the DataRow indexer and casts it to the property
 * type. A DBNull cell makes that cast fail, and the getter rethrows it as StrongTypingException.
 * Each setter writes the value back through the same indexer, so the table's column rules and
 * change tracking apply to every write. Because the typed properties never hand back null, callers
 * check a cell with an Is...Null method before reading it, and clear a cell with a Set...Null
 * method.
 */
namespace MsProjectServer2007Import.ProjectService {

public partial class ProjectDataSet : global::System.Data.DataSet {

    public partial class ProjectRow : global::System.Data.DataRow {

        /// <summary>
        /// The attribute makes a debugger step over this accessor by default. Reading returns the
        /// stored string. A DBNull cell does not come back as null: it fails the cast and surfaces
        /// as StrongTypingException, so callers must test the cell with IsNull first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PROJ_OPT_CURRENCY_CODE {
            get {
                // The try covers only the read and cast. The DataRow indexer returns the cell
                // boxed as object, and a DBNull.Value there cannot be cast to string. The only
                // exception caught is InvalidCastException, so exceptions of any other type from
                // the indexer pass through unchanged.
                try {
                    return ((string)(this[this.tableProject.PROJ_OPT_CURRENCY_CODEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    // The cast failure becomes the typed-dataset exception, and the original is
                    // kept as its inner exception. A caller catching StrongTypingException can
                    // still inspect the underlying InvalidCastException. The message names the
                    // column and the Project table.
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_CURRENCY_CODE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                // The setter does no conversion or checking of its own and hands the value to the
                // row indexer. For an attached row, that write raises the table's column-change
                // events. It also moves an Unchanged row to Modified and keeps the old value as
                // the original version until AcceptChanges.
                this[this.tableProject.PROJ_OPT_CURRENCY_CODEColumn] = value;
            }
        }

        /// <summary>
        /// Same read pattern with a bool target. A DBNull cell is not read as false: unboxing
        /// DBNull.Value to bool throws, so a caller that wants a default must check IsNull and
        /// supply the default itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN {
            get {
                try {
                    // This is an unbox, so the cell must hold a boxed bool. For example, a cell
                    // holding true returns true, while a cell holding DBNull reaches the catch
                    // below and becomes StrongTypingException.
                    return ((bool)(this[this.tableProject.PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVENColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN\' в таблице \'Project\' равн" +
                            "о DBNull.", e);
                }
            }
            // The parameter is a non-nullable bool, so this setter can never store DBNull.
            // Clearing the cell needs a separate write of Convert.DBNull through the indexer, as
            // the Set...Null method near the end of the class does for its column.
            set {
                this[this.tableProject.PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVENColumn] = value;
            }
        }

        /// <summary>
        /// A DBNull cell is not turned into DateTime.MinValue or any other default date. The read
        /// throws, so code that may meet rows without this date must check for null before reading
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_INFO_CURRENT_DATE {
            get {
                try {
                    // This unboxes straight to DateTime, and the accessor applies no time-zone
                    // shift or Kind change. The value comes back exactly as the table holds it.
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_INFO_CURRENT_DATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_INFO_CURRENT_DATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            // The DateTime is boxed and written as given. This accessor makes no check that it
            // falls inside any range or that it agrees with other date cells of the row.
            set {
                this[this.tableProject.PROJ_INFO_CURRENT_DATEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_OPT_DEF_FINISH_TIME {
            // Every getter in this class follows the same three steps: take the column object from
            // tableProject, fetch the boxed cell, and cast. Only the target type and the column
            // differ, so a change to the null handling must be repeated in each accessor.
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_OPT_DEF_FINISH_TIMEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DEF_FINISH_TIME\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_DEF_FINISH_TIMEColumn] = value;
            }
        }

        /// <summary>
        /// Worked example: a cell holding the boxed int 3 returns 3. A cell holding DBNull raises
        /// StrongTypingException, whose InnerException is the InvalidCastException from the unbox.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PROJ_OPT_DEF_FIX_COST_ACCRUAL {
            get {
                try {
                    return ((int)(this[this.tableProject.PROJ_OPT_DEF_FIX_COST_ACCRUALColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    // The two string constants joined with + form one constant, so this message
                    // reads the same as the single-line messages of the other columns.
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DEF_FIX_COST_ACCRUAL\' в таблице \'Project\' равно DBNull" +
                            ".", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_DEF_FIX_COST_ACCRUALColumn] = value;
            }
        }

        /// <summary>
        /// The cast unboxes to double, so the cell must already hold a double. The getter performs
        /// no numeric widening from a boxed int or decimal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double PROJ_OPT_DEF_OVT_RATE {
            get {
                try {
                    return ((double)(this[this.tableProject.PROJ_OPT_DEF_OVT_RATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DEF_OVT_RATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            // Any double, including NaN or an infinity, goes through this accessor unchecked. No
            // range check happens here before the value reaches the row indexer.
            set {
                this[this.tableProject.PROJ_OPT_DEF_OVT_RATEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double PROJ_OPT_DEF_STD_RATE {
            get {
                try {
                    // Same unbox-to-double read as PROJ_OPT_DEF_OVT_RATE above, but against its
                    // own column object. The two cells are independent, and writing one never
                    // changes the other.
                    return ((double)(this[this.tableProject.PROJ_OPT_DEF_STD_RATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DEF_STD_RATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_DEF_STD_RATEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_OPT_DEF_START_TIME {
            get {
                try {
                    // Same DateTime read as PROJ_OPT_DEF_FINISH_TIME. Nothing here relates the two
                    // values, so a start later than the finish is stored and returned without
                    // complaint.
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_OPT_DEF_START_TIMEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DEF_START_TIME\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_DEF_START_TIMEColumn] = value;
            }
        }

        /// <summary>
        /// The value is returned as a raw int. This accessor maps it to no enumeration and checks
        /// no range, so any stored integer comes back unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PROJ_OPT_DEF_TASK_TYPE {
            get {
                try {
                    return ((int)(this[this.tableProject.PROJ_OPT_DEF_TASK_TYPEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DEF_TASK_TYPE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_DEF_TASK_TYPEColumn] = value;
            }
        }

        /// <summary>
        /// WPROJ_TRACKING_METHOD follows the same raw-int pattern. Reading a DBNull cell throws
        /// rather than yielding 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int WPROJ_TRACKING_METHOD {
            get {
                try {
                    return ((int)(this[this.tableProject.WPROJ_TRACKING_METHODColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'WPROJ_TRACKING_METHOD\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.WPROJ_TRACKING_METHODColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PROJ_OPT_DUR_ENTRY_FMT {
            get {
                try {
                    return ((int)(this[this.tableProject.PROJ_OPT_DUR_ENTRY_FMTColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DUR_ENTRY_FMT\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_DUR_ENTRY_FMTColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_INFO_FINISH_DATE {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_INFO_FINISH_DATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_INFO_FINISH_DATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_INFO_FINISH_DATEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_HONOR_CONSTRAINTS {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_HONOR_CONSTRAINTSColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_HONOR_CONSTRAINTS\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_HONOR_CONSTRAINTSColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_MULT_CRITICAL_PATHS {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_MULT_CRITICAL_PATHSColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_MULT_CRITICAL_PATHS\' в таблице \'Project\' равно DBNull" +
                            ".", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_MULT_CRITICAL_PATHSColumn] = value;
            }
        }

        /// <summary>
        /// PROJ_INFO_SCHED_FROM is held as a bool, and the accessor gives no meaning to either
        /// value; it only round-trips the cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_INFO_SCHED_FROM {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_INFO_SCHED_FROMColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_INFO_SCHED_FROM\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_INFO_SCHED_FROMColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_SPLIT_IN_PROGRESS {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_SPLIT_IN_PROGRESSColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_SPLIT_IN_PROGRESS\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_SPLIT_IN_PROGRESSColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_SPREAD_ACT_COSTS {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_SPREAD_ACT_COSTSColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_SPREAD_ACT_COSTS\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_SPREAD_ACT_COSTSColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_SPREAD_PCT_COMP {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_SPREAD_PCT_COMPColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_SPREAD_PCT_COMP\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_SPREAD_PCT_COMPColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_INFO_START_DATE {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_INFO_START_DATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_INFO_START_DATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_INFO_START_DATEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_INFO_STATUS_DATE {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_INFO_STATUS_DATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_INFO_STATUS_DATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_INFO_STATUS_DATEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_TASK_UPDATES_RES {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_TASK_UPDATES_RESColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_TASK_UPDATES_RES\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_TASK_UPDATES_RESColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PROJ_OPT_WORK_ENTRY_FMT {
            get {
                try {
                    return ((int)(this[this.tableProject.PROJ_OPT_WORK_ENTRY_FMTColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_WORK_ENTRY_FMT\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_WORK_ENTRY_FMTColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_NEW_TASK_EST {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_NEW_TASK_ESTColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_NEW_TASK_EST\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_NEW_TASK_ESTColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_PROTECTED_ACTUALS_SYNCH {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_PROTECTED_ACTUALS_SYNCHColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_PROTECTED_ACTUALS_SYNCH\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_PROTECTED_ACTUALS_SYNCHColumn] = value;
            }
        }

        /// <summary>
        /// The cast here is to short, not int. Unboxing requires the exact boxed type, so the cell
        /// must hold an Int16. A boxed int would also fail the cast and land in the catch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short ProjectOptionDefaultOvertimeRateFormat {
            get {
                try {
                    return ((short)(this[this.tableProject.ProjectOptionDefaultOvertimeRateFormatColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'ProjectOptionDefaultOvertimeRateFormat\' в таблице \'Project\' ра" +
                            "вно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.ProjectOptionDefaultOvertimeRateFormatColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short ProjectOptionDefaultStandardRateFormat {
            get {
                try {
                    return ((short)(this[this.tableProject.ProjectOptionDefaultStandardRateFormatColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'ProjectOptionDefaultStandardRateFormat\' в таблице \'Project\' р" +
                            "авно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.ProjectOptionDefaultStandardRateFormatColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short PROJ_OPT_FY_START_MONTH {
            get {
                try {
                    return ((short)(this[this.tableProject.PROJ_OPT_FY_START_MONTHColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_FY_START_MONTH\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_FY_START_MONTHColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_FY_USE_START_YR {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_FY_USE_START_YRColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_FY_USE_START_YR\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_FY_USE_START_YRColumn] = value;
            }
        }

        /// <summary>
        /// The two minute counts live in separate int cells, and nothing here ties one to the
        /// other. For example, writing 480 here leaves PROJ_OPT_MINUTES_PER_WEEK unchanged, and no
        /// consistency check runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PROJ_OPT_MINUTES_PER_DAY {
            get {
                try {
                    return ((int)(this[this.tableProject.PROJ_OPT_MINUTES_PER_DAYColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_MINUTES_PER_DAY\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_MINUTES_PER_DAYColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PROJ_OPT_MINUTES_PER_WEEK {
            get {
                try {
                    return ((int)(this[this.tableProject.PROJ_OPT_MINUTES_PER_WEEKColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_MINUTES_PER_WEEK\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_MINUTES_PER_WEEKColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short PROJ_OPT_DAYS_PER_MONTH {
            get {
                try {
                    return ((short)(this[this.tableProject.PROJ_OPT_DAYS_PER_MONTHColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_DAYS_PER_MONTH\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_DAYS_PER_MONTHColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_MOVE_ACTUAL_IF_LATER {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_MOVE_ACTUAL_IF_LATERColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_MOVE_ACTUAL_IF_LATER\' в таблице \'Project\' равно DBNull" +
                            ".", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_MOVE_ACTUAL_IF_LATERColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_MOVE_ACTUAL_TO_STATUS {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_MOVE_ACTUAL_TO_STATUSColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_MOVE_ACTUAL_TO_STATUS\' в таблице \'Project\' равно DBNu" +
                            "ll.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_MOVE_ACTUAL_TO_STATUSColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_MOVE_REMAINING_IF_EARLIER {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_MOVE_REMAINING_IF_EARLIERColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_MOVE_REMAINING_IF_EARLIER\' в таблице \'Project\' равно D" +
                            "BNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_MOVE_REMAINING_IF_EARLIERColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_MOVE_REMAINING_TO_STATUS {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_MOVE_REMAINING_TO_STATUSColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_MOVE_REMAINING_TO_STATUS\' в таблице \'Project\' равно DBN" +
                            "ull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_MOVE_REMAINING_TO_STATUSColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool PROJ_OPT_SHOW_EST_DUR {
            get {
                try {
                    return ((bool)(this[this.tableProject.PROJ_OPT_SHOW_EST_DURColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_SHOW_EST_DUR\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_SHOW_EST_DURColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public short PROJ_OPT_WEEK_START_DAY {
            get {
                try {
                    return ((short)(this[this.tableProject.PROJ_OPT_WEEK_START_DAYColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_WEEK_START_DAY\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_OPT_WEEK_START_DAYColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Guid WPROJ_ISSUE_LIST_NAME {
            get {
                try {
                    return ((global::System.Guid)(this[this.tableProject.WPROJ_ISSUE_LIST_NAMEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'WPROJ_ISSUE_LIST_NAME\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.WPROJ_ISSUE_LIST_NAMEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Guid WPROJ_RISK_LIST_NAME {
            get {
                try {
                    return ((global::System.Guid)(this[this.tableProject.WPROJ_RISK_LIST_NAMEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'WPROJ_RISK_LIST_NAME\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.WPROJ_RISK_LIST_NAMEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string WPROJ_STS_SUBWEB_NAME {
            get {
                try {
                    return ((string)(this[this.tableProject.WPROJ_STS_SUBWEB_NAMEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'WPROJ_STS_SUBWEB_NAME\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.WPROJ_STS_SUBWEB_NAMEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Guid WSTS_SERVER_UID {
            get {
                try {
                    return ((global::System.Guid)(this[this.tableProject.WSTS_SERVER_UIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'WSTS_SERVER_UID\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.WSTS_SERVER_UIDColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Guid ProjectOwnerID {
            get {
                try {
                    return ((global::System.Guid)(this[this.tableProject.ProjectOwnerIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'ProjectOwnerID\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.ProjectOwnerIDColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Guid PROJ_CHECKOUTBY {
            get {
                try {
                    return ((global::System.Guid)(this[this.tableProject.PROJ_CHECKOUTBYColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_CHECKOUTBY\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_CHECKOUTBYColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_CHECKOUTDATE {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_CHECKOUTDATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_CHECKOUTDATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_CHECKOUTDATEColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Guid PROJ_SESSION_UID {
            get {
                try {
                    return ((global::System.Guid)(this[this.tableProject.PROJ_SESSION_UIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_SESSION_UID\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_SESSION_UIDColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string PROJ_SESSION_DESCRIPTION {
            get {
                try {
                    return ((string)(this[this.tableProject.PROJ_SESSION_DESCRIPTIONColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_SESSION_DESCRIPTION\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_SESSION_DESCRIPTIONColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int PROJ_STALE_FLAGS {
            get {
                try {
                    return ((int)(this[this.tableProject.PROJ_STALE_FLAGSColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_STALE_FLAGS\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_STALE_FLAGSColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string WPROJ_DESCRIPTION {
            get {
                try {
                    return ((string)(this[this.tableProject.WPROJ_DESCRIPTIONColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'WPROJ_DESCRIPTION\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.WPROJ_DESCRIPTIONColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime WPROJ_LAST_PUB {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.WPROJ_LAST_PUBColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'WPROJ_LAST_PUB\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.WPROJ_LAST_PUBColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime PROJ_LAST_SAVED {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.PROJ_LAST_SAVEDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_LAST_SAVED\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.PROJ_LAST_SAVEDColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime CREATED_DATE {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.CREATED_DATEColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("Значение для столбца \'CREATED_DATE\' в таблице \'Project\' равно DBNull.", e);
                }
            }
            set {
                this[this.tableProject.CREATED_DATEColumn] = value;
            }
        }

        /// <summary>
        /// DataRow.IsNull returns true only when the cell holds DBNull, so this is the check to
        /// make before reading the PROJ_NAME cell through a typed accessor. That avoids
        /// StrongTypingException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsPROJ_NAMENull() {
            return this.IsNull(this.tableProject.PROJ_NAMEColumn);
        }

        /// <summary>
        /// Convert.DBNull is DBNull.Value, and writing it through the indexer is the only way this
        /// class clears a cell. Afterwards IsPROJ_NAMENull returns true. If the column does not
        /// allow DBNull, the write is rejected by the table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetPROJ_NAMENull() {
            this[this.tableProject.PROJ_NAMEColumn] = global::System.Convert.DBNull;
        }

        /// <summary>
        /// Same null test as IsPROJ_NAMENull, but for the PROJ_TYPE column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsPROJ_TYPENull() {
            return this.IsNull(this.tableProject.PROJ_TYPEColumn);
        }
    }
}
}
