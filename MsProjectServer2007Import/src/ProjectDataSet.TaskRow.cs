/*
 * Gives typed read and write access to the cells of one row of the Task table inside
 * ProjectDataSet, with one property per column. Every property goes through the DataRow indexer
 * with a column object taken from the tableTask field, so the row must be bound to its table
 * before any property is used. Getters unbox the stored object to the property's CLR type. Where a
 * try block is present, a failed cast, such as a cell holding DBNull, is rethrown as
 * StrongTypingException naming the column and table. Setters box the value and pass it to the same
 * indexer, which leaves storage, type checks and row state changes to DataRow.
 */
namespace MsProjectServer2007Import.ProjectService {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ProjectDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TaskRow : global::System.Data.DataRow {

            /// <summary>
            /// DebuggerNonUserCode makes the debugger step over this accessor when only user code
            /// is debugged. Every property in this class carries the same attribute.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid TASK_PARENT_UID {
                get {
                    try {
                        // A Guid can only be unboxed from a boxed Guid. If the cell holds
                        // DBNull.Value, the cast throws InvalidCastException and the catch below
                        // takes over.
                        return ((global::System.Guid)(this[this.tableTask.TASK_PARENT_UIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message says that the value for column TASK_PARENT_UID in table Task
                        // is DBNull. The original InvalidCastException is kept as the inner
                        // exception. The same wording is used for any failed unbox, not only
                        // DBNull.
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_PARENT_UID\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The indexer stores the boxed Guid in the row, and a read right after returns
                    // the same Guid. The typed setter cannot clear the cell; to do that, write
                    // DBNull.Value through the indexer directly.
                    this[this.tableTask.TASK_PARENT_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_NAME {
                get {
                    try {
                        // A reference cast from DBNull.Value to string fails. A missing name
                        // therefore throws here rather than returning null, so callers that want a
                        // default must test the cell with DataRow.IsNull first.
                        return ((string)(this[this.tableTask.TASK_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Any InvalidCastException from the string cast is rewrapped as
                        // StrongTypingException, which is what callers catching typed-dataset
                        // errors will see.
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_NAME\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The string is stored as given with no trimming or length check here. Any
                    // limit comes from the column definition, not from this setter.
                    this[this.tableTask.TASK_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_ID {
                get {
                    try {
                        // The unbox requires a boxed int exactly, so a boxed long or short in the
                        // cell would also fail. For example, after TASK_ID = 7, this returns 7.
                        return ((int)(this[this.tableTask.TASK_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ID\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The setter boxes the int. If the row is in a table and not inside BeginEdit,
                    // the write changes the row's state the way any DataRow indexer write does.
                    this[this.tableTask.TASK_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// For every bool column from here on, DBNull is never read as false. The getter throws
            /// instead, so a missing flag must be tested for before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_MILESTONE {
                get {
                    try {
                        // The bool is unboxed straight from the cell. A boxed int such as 1 would
                        // not convert to true; it would throw and be rewrapped.
                        return ((bool)(this[this.tableTask.TASK_IS_MILESTONEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_MILESTONE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // A bool assignment always stores a boxed true or false, so this setter can
                    // never write DBNull into TASK_IS_MILESTONE.
                    this[this.tableTask.TASK_IS_MILESTONEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_SUMMARY {
                get {
                    try {
                        // The same unbox-or-throw pattern applies to TASK_IS_SUMMARY. Reading it
                        // on a deleted row fails inside the indexer with
                        // DeletedRowInaccessibleException, before the cast, and that exception is
                        // not caught here.
                        return ((bool)(this[this.tableTask.TASK_IS_SUMMARYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_SUMMARY\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Inside BeginEdit, the indexer writes to the proposed version. The getter
                    // reads that proposed value back until EndEdit or CancelEdit runs.
                    this[this.tableTask.TASK_IS_SUMMARYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_MARKED {
                get {
                    try {
                        // TASK_IS_MARKED throws StrongTypingException when its cell is DBNull,
                        // matching the other flag getters.
                        return ((bool)(this[this.tableTask.TASK_IS_MARKEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_MARKED\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Assigning a value equal to the current one still goes through the DataRow
                    // indexer, so the usual column-changing events fire for it too.
                    this[this.tableTask.TASK_IS_MARKEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IGNORES_RES_CAL {
                get {
                    try {
                        // The cast fails when the cell holds anything other than a boxed bool.
                        return ((bool)(this[this.tableTask.TASK_IGNORES_RES_CALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IGNORES_RES_CAL\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the flag for TASK_IGNORES_RES_CAL. No other column of the row is read
                    // or updated by this setter.
                    this[this.tableTask.TASK_IGNORES_RES_CALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_EFFORT_DRIVEN {
                get {
                    try {
                        // TASK_IS_EFFORT_DRIVEN is read with the same strict unbox; a null cell
                        // surfaces as StrongTypingException.
                        return ((bool)(this[this.tableTask.TASK_IS_EFFORT_DRIVENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_EFFORT_DRIVEN\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The value passes through unchanged. Any cross-column rule involving this
                    // flag would have to be enforced by the caller or the table.
                    this[this.tableTask.TASK_IS_EFFORT_DRIVENColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_CRITICAL {
                get {
                    try {
                        // Reads TASK_IS_CRITICAL from the row's default version, which is the
                        // current version unless the row is being edited.
                        return ((bool)(this[this.tableTask.TASK_IS_CRITICALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_CRITICAL\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writes only this column. Setting several flags is a series of separate
                    // indexer calls unless it is wrapped in BeginEdit and EndEdit.
                    this[this.tableTask.TASK_IS_CRITICALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_EXTERNAL {
                get {
                    try {
                        // TASK_IS_EXTERNAL follows the bool unbox rule; DBNull is rethrown with
                        // the column name in the message.
                        return ((bool)(this[this.tableTask.TASK_IS_EXTERNALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_EXTERNAL\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The boxed bool is stored directly in the TASK_IS_EXTERNAL cell.
                    this[this.tableTask.TASK_IS_EXTERNALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_FROM_FINISH_SUBPROJ {
                get {
                    try {
                        // The cast succeeds only for a boxed bool; every other content, DBNull
                        // included, leads to the catch.
                        return ((bool)(this[this.tableTask.TASK_IS_FROM_FINISH_SUBPROJColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_FROM_FINISH_SUBPROJ\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // As with the other flags, the typed setter cannot restore DBNull once a value
                    // has been written.
                    this[this.tableTask.TASK_IS_FROM_FINISH_SUBPROJColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_OVERALLOCATED {
                get {
                    try {
                        // TASK_IS_OVERALLOCATED is read without a default, so an unset cell throws
                        // rather than giving false.
                        return ((bool)(this[this.tableTask.TASK_IS_OVERALLOCATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_OVERALLOCATED\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the flag with no check against other values in the row.
                    this[this.tableTask.TASK_IS_OVERALLOCATEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_RECURRING {
                get {
                    try {
                        // TASK_IS_RECURRING uses the same unbox and rewrap as the flags above it.
                        return ((bool)(this[this.tableTask.TASK_IS_RECURRINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_RECURRING\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The boxed bool goes into the TASK_IS_RECURRING cell through the DataRow
                    // indexer.
                    this[this.tableTask.TASK_IS_RECURRINGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_RECURRING_SUMMARY {
                get {
                    try {
                        // This getter and TASK_IS_RECURRING read separate columns. Neither getter
                        // looks at the other's value.
                        return ((bool)(this[this.tableTask.TASK_IS_RECURRING_SUMMARYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_RECURRING_SUMMARY\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing this flag leaves TASK_IS_RECURRING untouched, and the reverse is
                    // also true.
                    this[this.tableTask.TASK_IS_RECURRING_SUMMARYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_SUBPROJ {
                get {
                    try {
                        // The cell must hold a boxed bool; DBNull produces StrongTypingException
                        // naming TASK_IS_SUBPROJ.
                        return ((bool)(this[this.tableTask.TASK_IS_SUBPROJColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_SUBPROJ\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the flag as given with no validation in this setter.
                    this[this.tableTask.TASK_IS_SUBPROJColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_READONLY_SUBPROJ {
                get {
                    try {
                        // TASK_IS_READONLY_SUBPROJ is read with the strict unbox used throughout
                        // this class.
                        return ((bool)(this[this.tableTask.TASK_IS_READONLY_SUBPROJColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_READONLY_SUBPROJ\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the flag. The indexer itself does not consult this value, so it does
                    // not make any column of this row read-only.
                    this[this.tableTask.TASK_IS_READONLY_SUBPROJColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_LOCKDOWN_BY_MANAGER {
                get {
                    // Unlike the other getters, this one has no try block. A DBNull cell therefore
                    // surfaces as a plain InvalidCastException rather than StrongTypingException,
                    // and callers that catch only StrongTypingException will not catch it.
                    return ((bool)(this[this.tableTask.TASK_LOCKDOWN_BY_MANAGERColumn]));
                }
                set {
                    // Setting the value works the same way as in the other bool setters.
                    this[this.tableTask.TASK_LOCKDOWN_BY_MANAGERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_LEVELING_DELAY {
                get {
                    try {
                        // The unbox requires a boxed int. For example, after TASK_LEVELING_DELAY =
                        // 480, this returns 480. The number is returned as stored, with no unit
                        // conversion here.
                        return ((int)(this[this.tableTask.TASK_LEVELING_DELAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_LEVELING_DELAY\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The int is boxed and stored without any range check in this setter.
                    this[this.tableTask.TASK_LEVELING_DELAYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TASK_LEVELING_DELAY_FMT {
                get {
                    try {
                        // A short unboxes only from a boxed Int16. A cell holding a boxed int 3
                        // would throw here even though 3 fits in a short.
                        return ((short)(this[this.tableTask.TASK_LEVELING_DELAY_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_LEVELING_DELAY_FMT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The short is boxed as Int16, so a value written through this setter always
                    // reads back through the getter.
                    this[this.tableTask.TASK_LEVELING_DELAY_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_LEVELING_CAN_SPLIT {
                get {
                    try {
                        // TASK_LEVELING_CAN_SPLIT follows the bool rule: DBNull or any other type
                        // makes the catch rethrow.
                        return ((bool)(this[this.tableTask.TASK_LEVELING_CAN_SPLITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_LEVELING_CAN_SPLIT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the flag in its own cell only.
                    this[this.tableTask.TASK_LEVELING_CAN_SPLITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_LEVELING_ADJUSTS_ASSN {
                get {
                    try {
                        // TASK_LEVELING_ADJUSTS_ASSN is unboxed as bool; an unset cell throws
                        // rather than giving a default.
                        return ((bool)(this[this.tableTask.TASK_LEVELING_ADJUSTS_ASSNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_LEVELING_ADJUSTS_ASSN\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the flag without reading other columns.
                    this[this.tableTask.TASK_LEVELING_ADJUSTS_ASSNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_DUR_IS_EST {
                get {
                    try {
                        // TASK_DUR_IS_EST is read independently of TASK_DUR. Nothing here keeps
                        // the two columns consistent.
                        return ((bool)(this[this.tableTask.TASK_DUR_IS_ESTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_DUR_IS_EST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing this flag does not change TASK_DUR, and writing TASK_DUR does not
                    // change this flag.
                    this[this.tableTask.TASK_DUR_IS_ESTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_DUR {
                get {
                    try {
                        // TASK_DUR is unboxed as int and returned as stored. For example, a stored
                        // 4800 comes back as 4800 with no scaling by TASK_DUR_FMT.
                        return ((int)(this[this.tableTask.TASK_DURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_DUR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // No check ties the written value to TASK_DUR_FMT or TASK_ACT_DUR. Each setter
                    // writes only its own cell.
                    this[this.tableTask.TASK_DURColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_DUR_FMT {
                get {
                    try {
                        // TASK_DUR_FMT is an int column here, while TASK_LEVELING_DELAY_FMT is a
                        // short, so each getter needs the matching boxed type.
                        return ((int)(this[this.tableTask.TASK_DUR_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_DUR_FMT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the int as given.
                    this[this.tableTask.TASK_DUR_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_DUR_VAR {
                get {
                    try {
                        // Negative ints unbox the same as positive ones. For example, -960 stored
                        // here returns -960.
                        return ((int)(this[this.tableTask.TASK_DUR_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_DUR_VAR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The value is stored unchanged, whatever its sign.
                    this[this.tableTask.TASK_DUR_VARColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_EAC {
                get {
                    try {
                        // A double unboxes only from a boxed double. A boxed decimal or float in
                        // the cell would fail the cast and be rewrapped.
                        return ((double)(this[this.tableTask.TASK_EACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_EAC\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The double is boxed and stored. NaN or infinity is not rejected by this
                    // setter.
                    this[this.tableTask.TASK_EACColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_VAC {
                get {
                    try {
                        // TASK_VAC is read on its own. Nothing here computes it from TASK_EAC or
                        // any other column.
                        return ((double)(this[this.tableTask.TASK_VACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_VAC\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing TASK_VAC does not update TASK_EAC or any other column.
                    this[this.tableTask.TASK_VACColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_ACT_DUR {
                get {
                    try {
                        // TASK_ACT_DUR is unboxed as int; DBNull triggers the rewrap with this
                        // column's name.
                        return ((int)(this[this.tableTask.TASK_ACT_DURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACT_DUR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the int with no check against TASK_DUR or TASK_REM_DUR.
                    this[this.tableTask.TASK_ACT_DURColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_REM_DUR {
                get {
                    try {
                        // TASK_REM_DUR is read as stored. No value is derived from the other
                        // duration columns.
                        return ((int)(this[this.tableTask.TASK_REM_DURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_REM_DUR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The value is written as is. For example, setting 2400 stores 2400 even if
                    // TASK_DUR is smaller.
                    this[this.tableTask.TASK_REM_DURColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TASK_CONSTRAINT_TYPE {
                get {
                    try {
                        // The unbox needs a boxed Int16. The numeric code is returned without any
                        // mapping to named values.
                        return ((short)(this[this.tableTask.TASK_CONSTRAINT_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_CONSTRAINT_TYPE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Any short is accepted. The setter does not restrict the codes that can be
                    // stored.
                    this[this.tableTask.TASK_CONSTRAINT_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_CONSTRAINT_DATE {
                get {
                    try {
                        // A DateTime unboxes only from a boxed DateTime. DBNull is common for an
                        // unset date and throws here, so test the cell before reading.
                        return ((global::System.DateTime)(this[this.tableTask.TASK_CONSTRAINT_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_CONSTRAINT_DATE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The DateTime is stored as given. This setter does not check it against
                    // TASK_START_DATE or any other date.
                    this[this.tableTask.TASK_CONSTRAINT_DATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_ACT_START {
                get {
                    try {
                        // TASK_ACT_START follows the DateTime unbox rule; an unset value throws
                        // StrongTypingException.
                        return ((global::System.DateTime)(this[this.tableTask.TASK_ACT_STARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACT_START\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the DateTime without comparing it to TASK_ACT_FINISH.
                    this[this.tableTask.TASK_ACT_STARTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_ACT_FINISH {
                get {
                    try {
                        // An unset TASK_ACT_FINISH cell is DBNull and makes this getter throw
                        // rather than return DateTime.MinValue.
                        return ((global::System.DateTime)(this[this.tableTask.TASK_ACT_FINISHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACT_FINISH\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing a finish date does not update TASK_ACT_START or any other column.
                    this[this.tableTask.TASK_ACT_FINISHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_PRIORITY {
                get {
                    try {
                        // TASK_PRIORITY is unboxed as int and returned as stored.
                        return ((int)(this[this.tableTask.TASK_PRIORITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_PRIORITY\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // No range is enforced here; any int is passed to the indexer.
                    this[this.tableTask.TASK_PRIORITYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_PCT_COMP {
                get {
                    try {
                        // The percentage is stored and read as an int with no clamping. For
                        // example, 150 or -5 would come back unchanged.
                        return ((int)(this[this.tableTask.TASK_PCT_COMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_PCT_COMP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing this value does not update TASK_PCT_WORK_COMP or TASK_PHY_PCT_COMP.
                    this[this.tableTask.TASK_PCT_COMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_PCT_WORK_COMP {
                get {
                    try {
                        // TASK_PCT_WORK_COMP is read independently of TASK_PCT_COMP.
                        return ((int)(this[this.tableTask.TASK_PCT_WORK_COMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_PCT_WORK_COMP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the int as given.
                    this[this.tableTask.TASK_PCT_WORK_COMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_TYPE {
                get {
                    try {
                        // The numeric code is returned as an int; no mapping to names is done in
                        // this class.
                        return ((int)(this[this.tableTask.TASK_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_TYPE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Any int is accepted and stored.
                    this[this.tableTask.TASK_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TASK_FIXED_COST_ACCRUAL {
                get {
                    try {
                        // As with the other short columns, the cell must hold a boxed Int16 for
                        // the cast to succeed.
                        return ((short)(this[this.tableTask.TASK_FIXED_COST_ACCRUALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_FIXED_COST_ACCRUAL\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The short is boxed as Int16 and stored without validation.
                    this[this.tableTask.TASK_FIXED_COST_ACCRUALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_DEADLINE {
                get {
                    try {
                        // An unset TASK_DEADLINE is DBNull and makes this getter throw rather than
                        // return a default date.
                        return ((global::System.DateTime)(this[this.tableTask.TASK_DEADLINEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_DEADLINE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the deadline with no check against the task's other dates.
                    this[this.tableTask.TASK_DEADLINEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_WORK {
                get {
                    try {
                        // The double is unboxed exactly and returned without unit conversion.
                        return ((double)(this[this.tableTask.TASK_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing TASK_WORK does not update TASK_REG_WORK, TASK_OVT_WORK or
                    // TASK_REM_WORK.
                    this[this.tableTask.TASK_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_OVT_WORK {
                get {
                    try {
                        // TASK_OVT_WORK uses the double unbox; DBNull is rethrown with the column
                        // name.
                        return ((double)(this[this.tableTask.TASK_OVT_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_OVT_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the double in its own cell only.
                    this[this.tableTask.TASK_OVT_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_REG_WORK {
                get {
                    try {
                        // TASK_REG_WORK is read as stored, not summed from other work columns.
                        return ((double)(this[this.tableTask.TASK_REG_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_REG_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The setter does not keep TASK_REG_WORK plus TASK_OVT_WORK equal to
                    // TASK_WORK; any such rule is left to the caller.
                    this[this.tableTask.TASK_REG_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_ACT_WORK {
                get {
                    try {
                        // TASK_ACT_WORK is unboxed as double; an unset cell throws.
                        return ((double)(this[this.tableTask.TASK_ACT_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACT_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the value without touching TASK_REM_WORK.
                    this[this.tableTask.TASK_ACT_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_ACT_OVT_WORK {
                get {
                    try {
                        // TASK_ACT_OVT_WORK follows the same double unbox rule.
                        return ((double)(this[this.tableTask.TASK_ACT_OVT_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACT_OVT_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The boxed double is written to this column only.
                    this[this.tableTask.TASK_ACT_OVT_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_REM_WORK {
                get {
                    try {
                        // TASK_REM_WORK is returned as stored, not derived from TASK_WORK and
                        // TASK_ACT_WORK.
                        return ((double)(this[this.tableTask.TASK_REM_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_REM_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing a remaining value does not update TASK_WORK.
                    this[this.tableTask.TASK_REM_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_REM_OVT_WORK {
                get {
                    try {
                        // TASK_REM_OVT_WORK is unboxed as double; a failed cast is rewrapped.
                        return ((double)(this[this.tableTask.TASK_REM_OVT_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_REM_OVT_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the double with no range check.
                    this[this.tableTask.TASK_REM_OVT_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_COST {
                get {
                    try {
                        // The cost is held as a double, not decimal, so the value reads back with
                        // binary floating-point precision.
                        return ((double)(this[this.tableTask.TASK_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing TASK_COST does not update TASK_FIXED_COST, TASK_ACT_COST or
                    // TASK_REM_COST.
                    this[this.tableTask.TASK_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_OVT_COST {
                get {
                    try {
                        // TASK_OVT_COST is read with the exact double unbox.
                        return ((double)(this[this.tableTask.TASK_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_OVT_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the value in this cell only.
                    this[this.tableTask.TASK_OVT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_FIXED_COST {
                get {
                    try {
                        // TASK_FIXED_COST is unboxed as double; DBNull makes the getter throw.
                        return ((double)(this[this.tableTask.TASK_FIXED_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_FIXED_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the double. TASK_FIXED_COST_ACCRUAL is a separate column and is not
                    // changed here.
                    this[this.tableTask.TASK_FIXED_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_ACT_COST {
                get {
                    try {
                        // TASK_ACT_COST is read as stored, not computed.
                        return ((double)(this[this.tableTask.TASK_ACT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACT_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The boxed double is written with no check against the other cost columns.
                    this[this.tableTask.TASK_ACT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_ACT_OVT_COST {
                get {
                    try {
                        // TASK_ACT_OVT_COST follows the double unbox and rewrap pattern.
                        return ((double)(this[this.tableTask.TASK_ACT_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACT_OVT_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the value directly.
                    this[this.tableTask.TASK_ACT_OVT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_REM_COST {
                get {
                    try {
                        // TASK_REM_COST is returned as stored, not derived from TASK_COST minus
                        // TASK_ACT_COST.
                        return ((double)(this[this.tableTask.TASK_REM_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_REM_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing this column does not change any other cost column.
                    this[this.tableTask.TASK_REM_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_REM_OVT_COST {
                get {
                    try {
                        // TASK_REM_OVT_COST is unboxed as double; an unset cell throws
                        // StrongTypingException.
                        return ((double)(this[this.tableTask.TASK_REM_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_REM_OVT_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the double as given.
                    this[this.tableTask.TASK_REM_OVT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_PHY_PCT_COMP {
                get {
                    try {
                        // TASK_PHY_PCT_COMP is an int read independently of TASK_PCT_COMP.
                        return ((int)(this[this.tableTask.TASK_PHY_PCT_COMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_PHY_PCT_COMP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // No clamping is done; the int is stored unchanged.
                    this[this.tableTask.TASK_PHY_PCT_COMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_EVMETHOD {
                get {
                    try {
                        // The code is returned as a raw int with no interpretation here.
                        return ((int)(this[this.tableTask.TASK_EVMETHODColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_EVMETHOD\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Any int is accepted and passed to the indexer.
                    this[this.tableTask.TASK_EVMETHODColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_OUTLINE_LEVEL {
                get {
                    try {
                        // The int is returned as stored; this getter does not check it against
                        // TASK_OUTLINE_NUM.
                        return ((int)(this[this.tableTask.TASK_OUTLINE_LEVELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_OUTLINE_LEVEL\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Writing a level does not rewrite TASK_OUTLINE_NUM or TASK_PARENT_UID, so any
                    // consistency between them is the caller's job.
                    this[this.tableTask.TASK_OUTLINE_LEVELColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_OUTLINE_NUM {
                get {
                    try {
                        // The cast from DBNull.Value to string fails, so an unset TASK_OUTLINE_NUM
                        // throws rather than returning null or an empty string.
                        return ((string)(this[this.tableTask.TASK_OUTLINE_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_OUTLINE_NUM\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // The string is stored verbatim; this setter does not parse it or check it
                    // against TASK_OUTLINE_LEVEL.
                    this[this.tableTask.TASK_OUTLINE_NUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid TASK_CAL_UID {
                get {
                    try {
                        // Like TASK_PARENT_UID, this needs a boxed Guid in the cell; an unset
                        // TASK_CAL_UID is DBNull and throws.
                        return ((global::System.Guid)(this[this.tableTask.TASK_CAL_UIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_CAL_UID\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the Guid without checking that it refers to any other row.
                    this[this.tableTask.TASK_CAL_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_START_DATE {
                get {
                    try {
                        // The DateTime is unboxed exactly; DBNull leads to StrongTypingException
                        // naming TASK_START_DATE.
                        return ((global::System.DateTime)(this[this.tableTask.TASK_START_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_START_DATE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    // Stores the start date with no check against TASK_CONSTRAINT_DATE,
                    // TASK_DEADLINE or the actual dates.
                    this[this.tableTask.TASK_START_DATEColumn] = value;
                }
            }
        }
    }
}
