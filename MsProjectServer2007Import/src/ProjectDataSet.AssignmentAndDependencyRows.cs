/*
 * Gives code typed, per-column access to two kinds of rows in ProjectDataSet. AssignmentRow gets a
 * pair of helpers for each column shown: one reports whether the column holds DBNull, the other
 * stores DBNull in it. DependencyRow exposes typed properties over its link columns, plus the same
 * pair of helpers for its three integer columns. Every member goes through the DataRow indexer or
 * DataRow.IsNull, using a DataColumn from the table object the row keeps, so the usual DataRow
 * validation, change events and row-state tracking apply. Callers test a column with its IsXNull
 * method before reading a typed value, and clear a column only by storing DBNull through its
 * SetXNull method.
 */
namespace MsProjectServer2007Import.ProjectService {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ProjectDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class AssignmentRow : global::System.Data.DataRow {

            /// <summary>
            /// Clears ASSN_COST_RATE_TABLE by writing DBNull into it. Every SetXNull helper in this
            /// file has the same shape, so what is said here holds for all of them. The debugger
            /// attribute makes the debugger step over these one-line helpers when only user code is
            /// being debugged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_COST_RATE_TABLENull() {
                // Convert.DBNull is the DBNull.Value singleton. Writing it through
                // this[DataColumn] raises ColumnChanging and ColumnChanged and moves an Unchanged
                // row to Modified. The cleared value therefore shows up in GetChanges and
                // HasChanges, and RejectChanges can undo it.
                this[this.tableAssignment.ASSN_COST_RATE_TABLEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether ASSN_UNITS holds DBNull. Comparing row[column] with a C# null would
            /// always be false for a DBNull value, which is why this check exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_UNITSNull() {
                // DataRow.IsNull reads the Default version of the row. That is the Proposed value
                // while BeginEdit is in effect and the Current value otherwise, so a
                // SetASSN_UNITSNull made inside an edit is visible here before EndEdit.
                return this.IsNull(this.tableAssignment.ASSN_UNITSColumn);
            }
            
            /// <summary>
            /// Take a row whose ASSN_UNITS holds a value. After this call IsASSN_UNITSNull returns
            /// true, while the row's Original version keeps the old value until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_UNITSNull() {
                // Indexing by the DataColumn object from the row's own table avoids a lookup by
                // name in the Columns collection on every call.
                this[this.tableAssignment.ASSN_UNITSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNull tests for DBNull only. Any stored value, however default-looking, makes this
            /// return false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_WORKColumn);
            }
            
            /// <summary>
            /// Whether the write is accepted depends on the column's AllowDBNull setting. A column
            /// that disallows DBNull makes DataRow raise NoNullAllowedException instead of clearing
            /// the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_WORKNull() {
                // On a row whose RowState is Deleted, the indexer throws
                // DeletedRowInaccessibleException. Clear columns before calling Delete, not after.
                this[this.tableAssignment.ASSN_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_ACT_WORK. A DataTable.Select filter such as "ASSN_ACT_WORK IS NULL"
            /// finds the same rows this method reports as true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ACT_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_ACT_WORKColumn);
            }
            
            /// <summary>
            /// Clearing ASSN_ACT_WORK notifies any DataView over the table. A view filtered on this
            /// column can gain or lose the row as a result of this call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ACT_WORKNull() {
                this[this.tableAssignment.ASSN_ACT_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_REG_WORK. DataSet reads may run on several threads at once, but any
            /// thread calling a SetXNull helper must be synchronized with the readers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_REG_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_REG_WORKColumn);
            }
            
            /// <summary>
            /// Clears ASSN_REG_WORK. Like every helper here it works on the row alone, so the
            /// sibling work columns keep their values and nothing recomputes them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_REG_WORKNull() {
                this[this.tableAssignment.ASSN_REG_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_OVT_WORK. The result tracks the value written last: SetASSN_OVT_WORKNull
            /// makes it true, and any later non-DBNull assignment to the column makes it false
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_OVT_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_OVT_WORKColumn);
            }
            
            /// <summary>
            /// Clears ASSN_OVT_WORK. A ColumnChanging handler on the table sees e.ProposedValue
            /// equal to DBNull.Value and can throw to reject the change before it is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_OVT_WORKNull() {
                this[this.tableAssignment.ASSN_OVT_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_REM_WORK. Table aggregates such as Compute("Sum(ASSN_REM_WORK)", ...)
            /// skip DBNull entries, so a cleared row adds nothing to the total.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_REM_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_REM_WORKColumn);
            }
            
            /// <summary>
            /// Clears ASSN_REM_WORK. If the table has an expression column that refers to
            /// ASSN_REM_WORK, that column is re-evaluated after this write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_REM_WORKNull() {
                this[this.tableAssignment.ASSN_REM_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_ACT_OVT_WORK. Calling this before any typed read keeps a DBNull from
            /// reaching a cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ACT_OVT_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_ACT_OVT_WORKColumn);
            }
            
            /// <summary>
            /// Clears ASSN_ACT_OVT_WORK. A following AcceptChanges makes DBNull the Original value,
            /// after which RejectChanges no longer brings the old value back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ACT_OVT_WORKNull() {
                this[this.tableAssignment.ASSN_ACT_OVT_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_REM_OVT_WORK. The check has no side effects and raises no events, so it
            /// can be called freely, for example inside a RowChanged handler.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_REM_OVT_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_REM_OVT_WORKColumn);
            }
            
            /// <summary>
            /// Clears ASSN_REM_OVT_WORK. When the DataSet is written as XML, a DBNull column is
            /// left out of the row's element, so the column disappears from the output.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_REM_OVT_WORKNull() {
                this[this.tableAssignment.ASSN_REM_OVT_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_START_DATE. Only DBNull counts as null here, not any particular date
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_START_DATENull() {
                return this.IsNull(this.tableAssignment.ASSN_START_DATEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_START_DATE. In ascending DataView sorts DBNull orders before stored
            /// values, so a cleared row moves to the front of a view sorted on this column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_START_DATENull() {
                this[this.tableAssignment.ASSN_START_DATEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_FINISH_DATE, independently of ASSN_START_DATE. Each column has its own
            /// pair of helpers, and clearing one leaves the other unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_FINISH_DATENull() {
                return this.IsNull(this.tableAssignment.ASSN_FINISH_DATEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_FINISH_DATE. When the DataSet is written as a DiffGram, the earlier
            /// value is recorded in the before section and the row is marked as modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_FINISH_DATENull() {
                this[this.tableAssignment.ASSN_FINISH_DATEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks AB_WORK. The method name repeats the column name as it stands, with Is and
            /// Null around it, so the helper for any column here can be found by that pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAB_WORKNull() {
                return this.IsNull(this.tableAssignment.AB_WORKColumn);
            }
            
            /// <summary>
            /// Clears AB_WORK. The write does not touch the AB_START and AB_FINISH columns that
            /// follow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAB_WORKNull() {
                this[this.tableAssignment.AB_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks AB_START, the same way as ASSN_START_DATE but against its own column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAB_STARTNull() {
                return this.IsNull(this.tableAssignment.AB_STARTColumn);
            }
            
            /// <summary>
            /// Clears AB_START. If the call is made between BeginEdit and EndEdit, the RowChanged
            /// event fires at EndEdit rather than right away.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAB_STARTNull() {
                this[this.tableAssignment.AB_STARTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks AB_FINISH. It returns false for any row where the column holds a value,
            /// whatever that value is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAB_FINISHNull() {
                return this.IsNull(this.tableAssignment.AB_FINISHColumn);
            }
            
            /// <summary>
            /// Clears AB_FINISH through the same indexer path. A ReadOnly column rejects this write
            /// with ReadOnlyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAB_FINISHNull() {
                this[this.tableAssignment.AB_FINISHColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks AB_COST_PER_USE. After this returns false, the stored value can be read and
            /// cast without hitting DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAB_COST_PER_USENull() {
                return this.IsNull(this.tableAssignment.AB_COST_PER_USEColumn);
            }
            
            /// <summary>
            /// Clears AB_COST_PER_USE. Rows cleared this way match a RowFilter of "AB_COST_PER_USE
            /// IS NULL".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAB_COST_PER_USENull() {
                this[this.tableAssignment.AB_COST_PER_USEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks AB_COST, which is a separate column from AB_COST_PER_USE. The two are tested
            /// and cleared independently.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAB_COSTNull() {
                return this.IsNull(this.tableAssignment.AB_COSTColumn);
            }
            
            /// <summary>
            /// Clears AB_COST. GetChanges(DataRowState.Modified) will include this row afterwards,
            /// provided it was Unchanged before.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAB_COSTNull() {
                this[this.tableAssignment.AB_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_RESUME_DATE. A row is commonly tested like this right after it is
            /// loaded, because columns absent from the source arrive as DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_RESUME_DATENull() {
                return this.IsNull(this.tableAssignment.ASSN_RESUME_DATEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_RESUME_DATE. ASSN_STOP_DATE is a separate column and is not cleared with
            /// it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_RESUME_DATENull() {
                this[this.tableAssignment.ASSN_RESUME_DATEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_STOP_DATE. Calling it on a Deleted row throws, because IsNull reads the
            /// current version, which a deleted row no longer has.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_STOP_DATENull() {
                return this.IsNull(this.tableAssignment.ASSN_STOP_DATEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_STOP_DATE, with the same event and row-state effects as every other
            /// SetXNull helper.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_STOP_DATENull() {
                this[this.tableAssignment.ASSN_STOP_DATEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_ENTSUMPROJID. The name is used exactly as the column is named.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ENTSUMPROJIDNull() {
                return this.IsNull(this.tableAssignment.ASSN_ENTSUMPROJIDColumn);
            }
            
            /// <summary>
            /// Clears ASSN_ENTSUMPROJID. If a relation in the DataSet uses this column, related
            /// rows are looked up by the new DBNull value from then on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ENTSUMPROJIDNull() {
                this[this.tableAssignment.ASSN_ENTSUMPROJIDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_COST. As with ASSN_WORK, only DBNull counts as null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_COSTNull() {
                return this.IsNull(this.tableAssignment.ASSN_COSTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_COST. The other cost columns are left as they are, so totals kept
            /// elsewhere in the row are not adjusted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_COSTNull() {
                this[this.tableAssignment.ASSN_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_ACT_COST. Typical use is "if (!row.IsASSN_ACT_COSTNull())" around the
            /// typed read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ACT_COSTNull() {
                return this.IsNull(this.tableAssignment.ASSN_ACT_COSTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_ACT_COST. RejectChanges before the next AcceptChanges restores the value
            /// that was there before.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ACT_COSTNull() {
                this[this.tableAssignment.ASSN_ACT_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_ACT_OVT_COST against the column object the row's table holds for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ACT_OVT_COSTNull() {
                return this.IsNull(this.tableAssignment.ASSN_ACT_OVT_COSTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_ACT_OVT_COST. Clearing a column that already holds DBNull goes through
            /// the indexer again, so column-change handlers still run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ACT_OVT_COSTNull() {
                this[this.tableAssignment.ASSN_ACT_OVT_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_REM_COST, independently of ASSN_REM_WORK.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_REM_COSTNull() {
                return this.IsNull(this.tableAssignment.ASSN_REM_COSTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_REM_COST. Aggregates over the table skip this row for the column from
            /// now on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_REM_COSTNull() {
                this[this.tableAssignment.ASSN_REM_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_REM_OVT_COST. The result reflects the Proposed value while the row is
            /// being edited.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_REM_OVT_COSTNull() {
                return this.IsNull(this.tableAssignment.ASSN_REM_OVT_COSTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_REM_OVT_COST. The row must belong to a table with this column, which
            /// holds because the column object comes from the row's own table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_REM_OVT_COSTNull() {
                this[this.tableAssignment.ASSN_REM_OVT_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_OVT_COST. It reports true only after an explicit clear or a load that
            /// left the column empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_OVT_COSTNull() {
                return this.IsNull(this.tableAssignment.ASSN_OVT_COSTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_OVT_COST. A DataView sorted on this column re-positions the row after
            /// the write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_OVT_COSTNull() {
                this[this.tableAssignment.ASSN_OVT_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks TASK_NAME. An empty string is a stored value, not DBNull, so it makes this
            /// return false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_NAMENull() {
                return this.IsNull(this.tableAssignment.TASK_NAMEColumn);
            }
            
            /// <summary>
            /// Clears TASK_NAME. The XML written for the row no longer contains a TASK_NAME
            /// element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_NAMENull() {
                this[this.tableAssignment.TASK_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks RES_NAME. It is tested independently of TASK_NAME and PROJ_NAME.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRES_NAMENull() {
                return this.IsNull(this.tableAssignment.RES_NAMEColumn);
            }
            
            /// <summary>
            /// Clears RES_NAME. A Select filter written with LIKE does not match DBNull, so a
            /// cleared row drops out of such searches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRES_NAMENull() {
                this[this.tableAssignment.RES_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_PCT_WORK_COMPLETE. Only a stored value, not DBNull, can be used in
            /// arithmetic after a cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_PCT_WORK_COMPLETENull() {
                return this.IsNull(this.tableAssignment.ASSN_PCT_WORK_COMPLETEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_PCT_WORK_COMPLETE. The work columns above keep their values, because
            /// nothing links them inside this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_PCT_WORK_COMPLETENull() {
                this[this.tableAssignment.ASSN_PCT_WORK_COMPLETEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_ACWP. The name is used as it stands.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ACWPNull() {
                return this.IsNull(this.tableAssignment.ASSN_ACWPColumn);
            }
            
            /// <summary>
            /// Clears ASSN_ACWP through the row indexer, marking an Unchanged row Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ACWPNull() {
                this[this.tableAssignment.ASSN_ACWPColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_BCWP with the same IsNull call on its own column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_BCWPNull() {
                return this.IsNull(this.tableAssignment.ASSN_BCWPColumn);
            }
            
            /// <summary>
            /// Clears ASSN_BCWP. ASSN_ACWP and ASSN_BCWS are unaffected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_BCWPNull() {
                this[this.tableAssignment.ASSN_BCWPColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_BCWS. It is safe to call in a loop over table rows whose RowState is not
            /// Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_BCWSNull() {
                return this.IsNull(this.tableAssignment.ASSN_BCWSColumn);
            }
            
            /// <summary>
            /// Clears ASSN_BCWS. Any ColumnChanged handler receives the row and this column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_BCWSNull() {
                this[this.tableAssignment.ASSN_BCWSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_BOOKING_TYPE, which is a separate column from RES_BOOKING_TYPE further
            /// down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_BOOKING_TYPENull() {
                return this.IsNull(this.tableAssignment.ASSN_BOOKING_TYPEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_BOOKING_TYPE. RES_BOOKING_TYPE keeps its value, since each helper writes
            /// one column only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_BOOKING_TYPENull() {
                this[this.tableAssignment.ASSN_BOOKING_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_DEMAND_REQ against DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_DEMAND_REQNull() {
                return this.IsNull(this.tableAssignment.ASSN_DEMAND_REQColumn);
            }
            
            /// <summary>
            /// Clears ASSN_DEMAND_REQ. The change stays local to this in-memory row until the
            /// DataSet is sent or saved elsewhere.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_DEMAND_REQNull() {
                this[this.tableAssignment.ASSN_DEMAND_REQColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_MATERIAL_RATE_FMT. Only DBNull counts, so any stored value gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_MATERIAL_RATE_FMTNull() {
                return this.IsNull(this.tableAssignment.ASSN_MATERIAL_RATE_FMTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_MATERIAL_RATE_FMT. Values that depend on it elsewhere are not
            /// recalculated by this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_MATERIAL_RATE_FMTNull() {
                this[this.tableAssignment.ASSN_MATERIAL_RATE_FMTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_DELAY_FMT, independently of any delay value column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_DELAY_FMTNull() {
                return this.IsNull(this.tableAssignment.ASSN_DELAY_FMTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_DELAY_FMT, with the usual indexer events and row-state change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_DELAY_FMTNull() {
                this[this.tableAssignment.ASSN_DELAY_FMTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_START_VAR. It answers only whether a value is present, not what the
            /// value is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_START_VARNull() {
                return this.IsNull(this.tableAssignment.ASSN_START_VARColumn);
            }
            
            /// <summary>
            /// Clears ASSN_START_VAR. ASSN_START_DATE is untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_START_VARNull() {
                this[this.tableAssignment.ASSN_START_VARColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_FINISH_VAR the same way as its start counterpart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_FINISH_VARNull() {
                return this.IsNull(this.tableAssignment.ASSN_FINISH_VARColumn);
            }
            
            /// <summary>
            /// Clears ASSN_FINISH_VAR. A DiffGram written afterwards keeps the earlier value in its
            /// before section.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_FINISH_VARNull() {
                this[this.tableAssignment.ASSN_FINISH_VARColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_HAS_LINKED_FIELDS. For a flag column, DBNull is a third state, distinct
            /// from both stored values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_HAS_LINKED_FIELDSNull() {
                return this.IsNull(this.tableAssignment.ASSN_HAS_LINKED_FIELDSColumn);
            }
            
            /// <summary>
            /// Clears ASSN_HAS_LINKED_FIELDS, moving the flag into that third, unset state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_HAS_LINKED_FIELDSNull() {
                this[this.tableAssignment.ASSN_HAS_LINKED_FIELDSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_IS_CONFIRMED. Testing the typed flag without this check fails on a row
            /// where the flag is unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_IS_CONFIRMEDNull() {
                return this.IsNull(this.tableAssignment.ASSN_IS_CONFIRMEDColumn);
            }
            
            /// <summary>
            /// Clears ASSN_IS_CONFIRMED. A RowFilter like "ASSN_IS_CONFIRMED = true" stops matching
            /// the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_IS_CONFIRMEDNull() {
                this[this.tableAssignment.ASSN_IS_CONFIRMEDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_IS_PUBLISHED, independently of the other flag columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_IS_PUBLISHEDNull() {
                return this.IsNull(this.tableAssignment.ASSN_IS_PUBLISHEDColumn);
            }
            
            /// <summary>
            /// Clears ASSN_IS_PUBLISHED through the same indexer write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_IS_PUBLISHEDNull() {
                this[this.tableAssignment.ASSN_IS_PUBLISHEDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_IS_OVERALLOCATED. The answer depends only on this column of this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_IS_OVERALLOCATEDNull() {
                return this.IsNull(this.tableAssignment.ASSN_IS_OVERALLOCATEDColumn);
            }
            
            /// <summary>
            /// Clears ASSN_IS_OVERALLOCATED. No other row in the table changes as a result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_IS_OVERALLOCATEDNull() {
                this[this.tableAssignment.ASSN_IS_OVERALLOCATEDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_RES_TYPE, which is a separate column from RES_TYPE.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_RES_TYPENull() {
                return this.IsNull(this.tableAssignment.ASSN_RES_TYPEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_RES_TYPE. RES_TYPE keeps whatever it holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_RES_TYPENull() {
                this[this.tableAssignment.ASSN_RES_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_RESPONSE_PENDING for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_RESPONSE_PENDINGNull() {
                return this.IsNull(this.tableAssignment.ASSN_RESPONSE_PENDINGColumn);
            }
            
            /// <summary>
            /// Clears ASSN_RESPONSE_PENDING, raising column-change events on the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_RESPONSE_PENDINGNull() {
                this[this.tableAssignment.ASSN_RESPONSE_PENDINGColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_UPDATE_NEEDED. It is false for any stored value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_UPDATE_NEEDEDNull() {
                return this.IsNull(this.tableAssignment.ASSN_UPDATE_NEEDEDColumn);
            }
            
            /// <summary>
            /// Clears ASSN_UPDATE_NEEDED. HasChanges on the DataSet then returns true, provided
            /// nothing had changed before.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_UPDATE_NEEDEDNull() {
                this[this.tableAssignment.ASSN_UPDATE_NEEDEDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks RES_UID_OWNER. Test it before reading the column as a typed value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRES_UID_OWNERNull() {
                return this.IsNull(this.tableAssignment.RES_UID_OWNERColumn);
            }
            
            /// <summary>
            /// Clears RES_UID_OWNER. If a relation or key uses this column, the row's links change
            /// with the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRES_UID_OWNERNull() {
                this[this.tableAssignment.RES_UID_OWNERColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_BUDGET_COST, independently of ASSN_COST.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_BUDGET_COSTNull() {
                return this.IsNull(this.tableAssignment.ASSN_BUDGET_COSTColumn);
            }
            
            /// <summary>
            /// Clears ASSN_BUDGET_COST. ASSN_BUDGET_WORK keeps its value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_BUDGET_COSTNull() {
                this[this.tableAssignment.ASSN_BUDGET_COSTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_BUDGET_WORK for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_BUDGET_WORKNull() {
                return this.IsNull(this.tableAssignment.ASSN_BUDGET_WORKColumn);
            }
            
            /// <summary>
            /// Clears ASSN_BUDGET_WORK. Sums over the table skip it for this row from now on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_BUDGET_WORKNull() {
                this[this.tableAssignment.ASSN_BUDGET_WORKColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks PROJ_NAME in this assignment row. The check reads only this table's copy of
            /// the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_NAMENull() {
                return this.IsNull(this.tableAssignment.PROJ_NAMEColumn);
            }
            
            /// <summary>
            /// Clears PROJ_NAME for this row only. Other rows carrying the same name are
            /// unaffected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_NAMENull() {
                this[this.tableAssignment.PROJ_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks PROJ_OPT_CURRENCY_DIGITS. The value is stored per row, so each row is tested
            /// separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_OPT_CURRENCY_DIGITSNull() {
                return this.IsNull(this.tableAssignment.PROJ_OPT_CURRENCY_DIGITSColumn);
            }
            
            /// <summary>
            /// Clears PROJ_OPT_CURRENCY_DIGITS. The sibling currency columns stay as they are.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_OPT_CURRENCY_DIGITSNull() {
                this[this.tableAssignment.PROJ_OPT_CURRENCY_DIGITSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks PROJ_OPT_CURRENCY_POSITION for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_OPT_CURRENCY_POSITIONNull() {
                return this.IsNull(this.tableAssignment.PROJ_OPT_CURRENCY_POSITIONColumn);
            }
            
            /// <summary>
            /// Clears PROJ_OPT_CURRENCY_POSITION through the row indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_OPT_CURRENCY_POSITIONNull() {
                this[this.tableAssignment.PROJ_OPT_CURRENCY_POSITIONColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks PROJ_OPT_CURRENCY_SYMBOL. An empty string would count as a value here, not as
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_OPT_CURRENCY_SYMBOLNull() {
                return this.IsNull(this.tableAssignment.PROJ_OPT_CURRENCY_SYMBOLColumn);
            }
            
            /// <summary>
            /// Clears PROJ_OPT_CURRENCY_SYMBOL. The column is then left out of the row's XML.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_OPT_CURRENCY_SYMBOLNull() {
                this[this.tableAssignment.PROJ_OPT_CURRENCY_SYMBOLColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_COST_VAR, which is a separate column from ASSN_CV.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_COST_VARNull() {
                return this.IsNull(this.tableAssignment.ASSN_COST_VARColumn);
            }
            
            /// <summary>
            /// Clears ASSN_COST_VAR only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_COST_VARNull() {
                this[this.tableAssignment.ASSN_COST_VARColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_CV. The name is used as it stands.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_CVNull() {
                return this.IsNull(this.tableAssignment.ASSN_CVColumn);
            }
            
            /// <summary>
            /// Clears ASSN_CV. Under BeginEdit the value goes to the Proposed version until EndEdit
            /// or CancelEdit; CancelEdit discards it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_CVNull() {
                this[this.tableAssignment.ASSN_CVColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_HYPERLINK_FRIENDLY_NAME, independently of ASSN_HYPERLINK_ADDRESS and
            /// AssignmentHyperlinkHref.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_HYPERLINK_FRIENDLY_NAMENull() {
                return this.IsNull(this.tableAssignment.ASSN_HYPERLINK_FRIENDLY_NAMEColumn);
            }
            
            /// <summary>
            /// Clears ASSN_HYPERLINK_FRIENDLY_NAME. The other hyperlink columns are not cleared
            /// with it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_HYPERLINK_FRIENDLY_NAMENull() {
                this[this.tableAssignment.ASSN_HYPERLINK_FRIENDLY_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_HYPERLINK_ADDRESS for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_HYPERLINK_ADDRESSNull() {
                return this.IsNull(this.tableAssignment.ASSN_HYPERLINK_ADDRESSColumn);
            }
            
            /// <summary>
            /// Clears ASSN_HYPERLINK_ADDRESS. AssignmentHyperlinkHref is a separate column and
            /// keeps its value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_HYPERLINK_ADDRESSNull() {
                this[this.tableAssignment.ASSN_HYPERLINK_ADDRESSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks AssignmentHyperlinkHref. This column name is in mixed case, and the helper
            /// name follows it exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAssignmentHyperlinkHrefNull() {
                return this.IsNull(this.tableAssignment.AssignmentHyperlinkHrefColumn);
            }
            
            /// <summary>
            /// Clears AssignmentHyperlinkHref through the same indexer path as the upper-case
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAssignmentHyperlinkHrefNull() {
                this[this.tableAssignment.AssignmentHyperlinkHrefColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_NOTES. An empty string here is a stored value, not DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_NOTESNull() {
                return this.IsNull(this.tableAssignment.ASSN_NOTESColumn);
            }
            
            /// <summary>
            /// Clears ASSN_NOTES, removing the column from the row's XML output.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_NOTESNull() {
                this[this.tableAssignment.ASSN_NOTESColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_SV for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_SVNull() {
                return this.IsNull(this.tableAssignment.ASSN_SVColumn);
            }
            
            /// <summary>
            /// Clears ASSN_SV, marking an Unchanged row Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_SVNull() {
                this[this.tableAssignment.ASSN_SVColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_VAC against its column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_VACNull() {
                return this.IsNull(this.tableAssignment.ASSN_VACColumn);
            }
            
            /// <summary>
            /// Clears ASSN_VAC. ColumnChanging handlers may reject the write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_VACNull() {
                this[this.tableAssignment.ASSN_VACColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ASSN_WORK_VAR, independently of ASSN_WORK.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_WORK_VARNull() {
                return this.IsNull(this.tableAssignment.ASSN_WORK_VARColumn);
            }
            
            /// <summary>
            /// Clears ASSN_WORK_VAR only. ASSN_WORK is untouched.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_WORK_VARNull() {
                this[this.tableAssignment.ASSN_WORK_VARColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks RES_MATERIAL_LABEL. It returns false for any stored value, including an empty
            /// one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRES_MATERIAL_LABELNull() {
                return this.IsNull(this.tableAssignment.RES_MATERIAL_LABELColumn);
            }
            
            /// <summary>
            /// Clears RES_MATERIAL_LABEL through the row indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRES_MATERIAL_LABELNull() {
                this[this.tableAssignment.RES_MATERIAL_LABELColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks RES_BOOKING_TYPE, which is a separate column from ASSN_BOOKING_TYPE.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRES_BOOKING_TYPENull() {
                return this.IsNull(this.tableAssignment.RES_BOOKING_TYPEColumn);
            }
            
            /// <summary>
            /// Clears RES_BOOKING_TYPE. ASSN_BOOKING_TYPE keeps its value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRES_BOOKING_TYPENull() {
                this[this.tableAssignment.RES_BOOKING_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks RES_TYPE, independently of ASSN_RES_TYPE.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRES_TYPENull() {
                return this.IsNull(this.tableAssignment.RES_TYPEColumn);
            }
            
            /// <summary>
            /// Clears RES_TYPE through the same indexer write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRES_TYPENull() {
                this[this.tableAssignment.RES_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks RES_GROUP for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRES_GROUPNull() {
                return this.IsNull(this.tableAssignment.RES_GROUPColumn);
            }
            
            /// <summary>
            /// Clears RES_GROUP. A DataView grouped or sorted on it moves the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRES_GROUPNull() {
                this[this.tableAssignment.RES_GROUPColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ResourceIsGeneric. This is another mixed-case column name, kept as it stands.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResourceIsGenericNull() {
                return this.IsNull(this.tableAssignment.ResourceIsGenericColumn);
            }
            
            /// <summary>
            /// Clears ResourceIsGeneric, leaving the flag unset rather than holding either stored
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResourceIsGenericNull() {
                this[this.tableAssignment.ResourceIsGenericColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks MOD_DATE. Clearing or setting other columns does not change it, because
            /// nothing in this row writes MOD_DATE.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMOD_DATENull() {
                return this.IsNull(this.tableAssignment.MOD_DATEColumn);
            }
            
            /// <summary>
            /// Clears MOD_DATE. The earlier value stays in the Original version until
            /// AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMOD_DATENull() {
                this[this.tableAssignment.MOD_DATEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks CREATED_DATE for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCREATED_DATENull() {
                return this.IsNull(this.tableAssignment.CREATED_DATEColumn);
            }
            
            /// <summary>
            /// Clears CREATED_DATE. This is the last helper pair of the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCREATED_DATENull() {
                // As with every setter here, the write goes to the Proposed version while the row
                // is being edited and to the Current version otherwise.
                this[this.tableAssignment.CREATED_DATEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DependencyRow : global::System.Data.DataRow {
            /// <summary>
            /// Holds the owning table, cast once in the constructor, so each property reaches its
            /// typed column objects without casting Table again.
            /// </summary>
            private DependencyDataTable tableDependency;

            /// <summary>
            /// Internal, so only code in this assembly can build the row. The DataRowBuilder ties
            /// the row to its table, and the cast below throws InvalidCastException if that table
            /// is not a DependencyDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DependencyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor has already set Table from the builder, which is why the
                // cast can happen here.
                this.tableDependency = ((DependencyDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads and writes LINK_UID as a Guid. Unlike the integer columns below, the getter
            /// does not wrap the cast, so a DBNull surfaces as a bare InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid LINK_UID {
                get {
                    // Unboxes the stored object. This succeeds only when the column holds a boxed
                    // Guid.
                    return ((global::System.Guid)(this[this.tableDependency.LINK_UIDColumn]));
                }
                set {
                    // The Guid is boxed and handed to the indexer, which checks it against the
                    // column's DataType and raises the change events.
                    this[this.tableDependency.LINK_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes PROJ_UID. Reading it on a row where the column is empty throws
            /// InvalidCastException, so test with IsNull(PROJ_UIDColumn) first when that can
            /// happen.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid PROJ_UID {
                get {
                    return ((global::System.Guid)(this[this.tableDependency.PROJ_UIDColumn]));
                }
                set {
                    this[this.tableDependency.PROJ_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes LINK_PRED_UID as a Guid, in the same way as LINK_UID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid LINK_PRED_UID {
                get {
                    return ((global::System.Guid)(this[this.tableDependency.LINK_PRED_UIDColumn]));
                }
                set {
                    this[this.tableDependency.LINK_PRED_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes LINK_SUCC_UID. Nothing in this row ties it to LINK_PRED_UID or
            /// checks how the two values relate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid LINK_SUCC_UID {
                get {
                    return ((global::System.Guid)(this[this.tableDependency.LINK_SUCC_UIDColumn]));
                }
                set {
                    this[this.tableDependency.LINK_SUCC_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes LINK_TYPE as an int, with a guarded getter. Reading while the
            /// column holds DBNull throws StrongTypingException; the message names the column and
            /// table, and the inner exception is the original InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LINK_TYPE {
                get {
                    try {
                        // Unboxing DBNull to int fails with InvalidCastException, which the catch
                        // turns into the typed-dataset exception.
                        return ((int)(this[this.tableDependency.LINK_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is caught. Other failures from the indexer,
                        // such as DeletedRowInaccessibleException on a deleted row, pass through
                        // unchanged.
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LINK_TYPE\' в таблице \'Dependency\' равно DBNull.", e);
                    }
                }
                set {
                    // Storing any int ends the null state. An int cannot carry DBNull, so getting
                    // back to null takes SetLINK_TYPENull.
                    this[this.tableDependency.LINK_TYPEColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes LINK_LAG. Example: after SetLINK_LAGNull, IsLINK_LAGNull returns
            /// true and reading LINK_LAG throws StrongTypingException; assigning LINK_LAG = 480
            /// then makes IsLINK_LAGNull false, and the read returns 480.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LINK_LAG {
                get {
                    try {
                        return ((int)(this[this.tableDependency.LINK_LAGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The caught exception is passed as InnerException, so the original cast
                        // failure stays available to whoever catches StrongTypingException.
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LINK_LAG\' в таблице \'Dependency\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDependency.LINK_LAGColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes LINK_LAG_FMT with the same guarded pattern. It is a separate column
            /// from LINK_LAG, so each must be checked and cleared on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LINK_LAG_FMT {
                get {
                    try {
                        return ((int)(this[this.tableDependency.LINK_LAG_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message is a fixed string naming LINK_LAG_FMT and Dependency. The
                        // failing value itself is not included.
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LINK_LAG_FMT\' в таблице \'Dependency\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDependency.LINK_LAG_FMTColumn] = value;
                }
            }
            
            /// <summary>
            /// Guards reads of LINK_TYPE: when this returns true, the LINK_TYPE getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLINK_TYPENull() {
                return this.IsNull(this.tableDependency.LINK_TYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLINK_TYPENull() {
                // Clears LINK_TYPE. The same AllowDBNull, event and row-state rules apply as for
                // the assignment helpers.
                this[this.tableDependency.LINK_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards reads of LINK_LAG, in the same way as IsLINK_TYPENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLINK_LAGNull() {
                return this.IsNull(this.tableDependency.LINK_LAGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLINK_LAGNull() {
                // Clears LINK_LAG. After this, only an int assignment through the property makes
                // the getter usable again.
                this[this.tableDependency.LINK_LAGColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards reads of LINK_LAG_FMT.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLINK_LAG_FMTNull() {
                return this.IsNull(this.tableDependency.LINK_LAG_FMTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLINK_LAG_FMTNull() {
                // Clears LINK_LAG_FMT, marking an Unchanged row Modified so the change appears in
                // GetChanges.
                this[this.tableDependency.LINK_LAG_FMTColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
