/*
 * Gives the strongly typed TaskRow a pair of helpers for many of its Task columns. Each IsXNull
 * helper asks DataRow.IsNull whether the cell holds DBNull. Each SetXNull helper writes
 * Convert.DBNull into the cell through the row indexer. Every helper resolves its column through
 * the tableTask field, so that field must refer to the row's own TaskDataTable before any helper
 * runs. The pairs share no other state and need no call order: after a SetXNull, the matching
 * IsXNull returns true until another value is written to that column. Because writes use the
 * standard DataRow indexer, each column's AllowDBNull and ReadOnly settings, the row's edit state
 * and the table's column events all apply.
 */
namespace MsProjectServer2007Import.ProjectService {
	using System;
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class ProjectDataSet : global::System.Data.DataSet {
			
		///<summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class TaskRow : global::System.Data.DataRow {
			
			/// <summary>
			/// Every method here reads its column from this table reference. If the field is still
			/// null, the first check or set throws NullReferenceException before the row is
			/// touched. If it refers to a different table, DataRow rejects the column with an
			/// ArgumentException.
			/// </summary>
			private TaskDataTable tableTask;

			/// <summary>
			/// Stores DBNull rather than a null reference, because DataRow represents an absent
			/// cell as DBNull.Value, and Convert.DBNull is that same value. The name cell then
			/// counts as empty to IsNull, to filters such as "IS NULL" and to code that compares
			/// the raw value with DBNull.Value.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_NAMENull() {
				// The indexer runs the column's checks first. If TASK_NAMEColumn has AllowDBNull
				// set to false, the write can raise NoNullAllowedException. A ReadOnly column
				// raises ReadOnlyException instead. In either case the old value stays.
				this[this.tableTask.TASK_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// DataRow.IsNull compares the stored value with DBNull, so an ID of 0 gives false.
			/// Only a cell holding DBNull, for example one cleared by SetTASK_IDNull, gives true.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IDNull() {
				return this.IsNull(this.tableTask.TASK_IDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IDNull() {
				// Between BeginEdit and EndEdit, this write goes into the proposed version, and
				// CancelEdit brings the previous ID back. Outside an edit it changes the current
				// version at once, and an Unchanged row becomes Modified.
				this[this.tableTask.TASK_IDColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_MILESTONENull() {
				// A stored false counts as a value here, so this returns false for it. The method
				// returns true only when the cell holds DBNull, so the column can show three
				// states: true, false or empty.
				return this.IsNull(this.tableTask.TASK_IS_MILESTONEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_MILESTONENull() {
				this[this.tableTask.TASK_IS_MILESTONEColumn] = global::System.Convert.DBNull;
			}
			
			/// <summary>
			/// Like every helper in this class, it carries DebuggerNonUserCodeAttribute, so a
			/// debugger running with Just My Code steps over it rather than into it.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_SUMMARYNull() {
				// IsNull reads the row's default version. During an edit that is the proposed
				// value, otherwise it is the current one. So a check made after
				// SetTASK_IS_SUMMARYNull inside BeginEdit already returns true before EndEdit.
				return this.IsNull(this.tableTask.TASK_IS_SUMMARYColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_SUMMARYNull() {
				// When the row belongs to the table, this write raises the TaskDataTable's
				// ColumnChanging and ColumnChanged events. Handlers there see DBNull as the
				// proposed value and can still reject it by throwing.
				this[this.tableTask.TASK_IS_SUMMARYColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_MARKEDNull() {
				// IsNull throws ArgumentException for a column from another table. Resolving the
				// column through tableTask keeps column and row matched, as long as the field
				// points at the table that owns this row.
				return this.IsNull(this.tableTask.TASK_IS_MARKEDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_MARKEDNull() {
				// The original version of the row keeps the earlier value until AcceptChanges
				// runs. So RejectChanges after this call restores the previous TASK_IS_MARKED
				// value, and GetChanges still reports the row.
				this[this.tableTask.TASK_IS_MARKEDColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IGNORES_RES_CALNull() {
				// This check matters because the raw indexer returns DBNull.Value, not null, for
				// an empty cell. A test such as row[column] == null is false for a cleared cell,
				// while this method returns true.
				return this.IsNull(this.tableTask.TASK_IGNORES_RES_CALColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IGNORES_RES_CALNull() {
				// On a row whose RowState is Deleted, the indexer write throws
				// DeletedRowInaccessibleException. The row must be restored with RejectChanges
				// before any SetXNull helper can run on it.
				this[this.tableTask.TASK_IGNORES_RES_CALColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_EFFORT_DRIVENNull() {
				// Reading a Deleted row's default version throws DeletedRowInaccessibleException.
				// So this check, like every IsXNull helper here, cannot be used on deleted rows.
				// Callers filter on RowState first.
				return this.IsNull(this.tableTask.TASK_IS_EFFORT_DRIVENColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_EFFORT_DRIVENNull() {
				this[this.tableTask.TASK_IS_EFFORT_DRIVENColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_CRITICALNull() {
				// The method only reads, so calling it repeatedly returns the same answer. It
				// never changes RowState and never raises column events.
				return this.IsNull(this.tableTask.TASK_IS_CRITICALColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_CRITICALNull() {
				// Worked case: the cell holds true, this call stores DBNull, and
				// IsTASK_IS_CRITICALNull then returns true. Writing true back makes it return
				// false again, and the row stays Modified until AcceptChanges.
				this[this.tableTask.TASK_IS_CRITICALColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_EXTERNALNull() {
				return this.IsNull(this.tableTask.TASK_IS_EXTERNALColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_EXTERNALNull() {
				this[this.tableTask.TASK_IS_EXTERNALColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_FROM_FINISH_SUBPROJNull() {
				// The check covers only this one column. A row can report null here while every
				// other column holds a value, so each column needs its own check.
				return this.IsNull(this.tableTask.TASK_IS_FROM_FINISH_SUBPROJColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_FROM_FINISH_SUBPROJNull() {
				this[this.tableTask.TASK_IS_FROM_FINISH_SUBPROJColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_OVERALLOCATEDNull() {
				return this.IsNull(this.tableTask.TASK_IS_OVERALLOCATEDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_OVERALLOCATEDNull() {
				this[this.tableTask.TASK_IS_OVERALLOCATEDColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_RECURRINGNull() {
				// Clearing TASK_IS_RECURRING leaves TASK_IS_RECURRING_SUMMARY and every other
				// column as they were. No helper here cascades, so related columns are cleared one
				// call at a time.
				return this.IsNull(this.tableTask.TASK_IS_RECURRINGColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_RECURRINGNull() {
				this[this.tableTask.TASK_IS_RECURRINGColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_RECURRING_SUMMARYNull() {
				return this.IsNull(this.tableTask.TASK_IS_RECURRING_SUMMARYColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_RECURRING_SUMMARYNull() {
				this[this.tableTask.TASK_IS_RECURRING_SUMMARYColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_SUBPROJNull() {
				return this.IsNull(this.tableTask.TASK_IS_SUBPROJColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_SUBPROJNull() {
				this[this.tableTask.TASK_IS_SUBPROJColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_IS_READONLY_SUBPROJNull() {
				return this.IsNull(this.tableTask.TASK_IS_READONLY_SUBPROJColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_IS_READONLY_SUBPROJNull() {
				this[this.tableTask.TASK_IS_READONLY_SUBPROJColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_LEVELING_DELAYNull() {
				// A delay of 0 is a value, so this returns false for it. After
				// SetTASK_LEVELING_DELAYNull it returns true, which lets a caller tell an explicit
				// 0 from no value.
				return this.IsNull(this.tableTask.TASK_LEVELING_DELAYColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_LEVELING_DELAYNull() {
				this[this.tableTask.TASK_LEVELING_DELAYColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_LEVELING_DELAY_FMTNull() {
				return this.IsNull(this.tableTask.TASK_LEVELING_DELAY_FMTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_LEVELING_DELAY_FMTNull() {
				// Clearing TASK_LEVELING_DELAY_FMT does not touch TASK_LEVELING_DELAY. Each column
				// is written separately, so after one call the pair can hold one DBNull and one
				// value.
				this[this.tableTask.TASK_LEVELING_DELAY_FMTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_LEVELING_CAN_SPLITNull() {
				return this.IsNull(this.tableTask.TASK_LEVELING_CAN_SPLITColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_LEVELING_CAN_SPLITNull() {
				this[this.tableTask.TASK_LEVELING_CAN_SPLITColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_LEVELING_ADJUSTS_ASSNNull() {
				return this.IsNull(this.tableTask.TASK_LEVELING_ADJUSTS_ASSNColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_LEVELING_ADJUSTS_ASSNNull() {
				this[this.tableTask.TASK_LEVELING_ADJUSTS_ASSNColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_DUR_IS_ESTNull() {
				return this.IsNull(this.tableTask.TASK_DUR_IS_ESTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_DUR_IS_ESTNull() {
				this[this.tableTask.TASK_DUR_IS_ESTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_DURNull() {
				// Like the other checks, this one looks only for DBNull. A negative or zero
				// duration stored in the cell makes it return false.
				return this.IsNull(this.tableTask.TASK_DURColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_DURNull() {
				this[this.tableTask.TASK_DURColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_DUR_FMTNull() {
				return this.IsNull(this.tableTask.TASK_DUR_FMTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_DUR_FMTNull() {
				// Clears only TASK_DUR_FMT. The TASK_DURColumn cell keeps whatever it held, so a
				// caller that wants both empty calls SetTASK_DURNull as well.
				this[this.tableTask.TASK_DUR_FMTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_DUR_VARNull() {
				return this.IsNull(this.tableTask.TASK_DUR_VARColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_DUR_VARNull() {
				this[this.tableTask.TASK_DUR_VARColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_EACNull() {
				return this.IsNull(this.tableTask.TASK_EACColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_EACNull() {
				this[this.tableTask.TASK_EACColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_VACNull() {
				return this.IsNull(this.tableTask.TASK_VACColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_VACNull() {
				this[this.tableTask.TASK_VACColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACT_DURNull() {
				// The checks are independent: TASK_ACT_DUR can be null while TASK_REM_DUR holds a
				// value, and the reverse. Each must be tested on its own.
				return this.IsNull(this.tableTask.TASK_ACT_DURColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACT_DURNull() {
				this[this.tableTask.TASK_ACT_DURColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_REM_DURNull() {
				return this.IsNull(this.tableTask.TASK_REM_DURColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_REM_DURNull() {
				this[this.tableTask.TASK_REM_DURColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_CONSTRAINT_TYPENull() {
				return this.IsNull(this.tableTask.TASK_CONSTRAINT_TYPEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_CONSTRAINT_TYPENull() {
				this[this.tableTask.TASK_CONSTRAINT_TYPEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_CONSTRAINT_DATENull() {
				// A cleared date reads back through the raw indexer as DBNull.Value, not
				// DateTime.MinValue. Casting that raw value with (DateTime) throws
				// InvalidCastException, so this check comes before any such cast.
				return this.IsNull(this.tableTask.TASK_CONSTRAINT_DATEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_CONSTRAINT_DATENull() {
				// Storing DBNull is not the same as storing DateTime.MinValue. After this call
				// IsTASK_CONSTRAINT_DATENull returns true, whereas after writing MinValue it
				// returns false.
				this[this.tableTask.TASK_CONSTRAINT_DATEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACT_STARTNull() {
				return this.IsNull(this.tableTask.TASK_ACT_STARTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACT_STARTNull() {
				this[this.tableTask.TASK_ACT_STARTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACT_FINISHNull() {
				return this.IsNull(this.tableTask.TASK_ACT_FINISHColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACT_FINISHNull() {
				this[this.tableTask.TASK_ACT_FINISHColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_PRIORITYNull() {
				return this.IsNull(this.tableTask.TASK_PRIORITYColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_PRIORITYNull() {
				this[this.tableTask.TASK_PRIORITYColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_PCT_COMPNull() {
				// Worked case: a cell holding 0 makes this return false. After
				// SetTASK_PCT_COMPNull it returns true, and it stays true until a number,
				// including 0, is written again.
				return this.IsNull(this.tableTask.TASK_PCT_COMPColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_PCT_COMPNull() {
				// After this call, AcceptChanges makes DBNull the original value too. From then on
				// RejectChanges no longer brings back the earlier percentage.
				this[this.tableTask.TASK_PCT_COMPColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_PCT_WORK_COMPNull() {
				return this.IsNull(this.tableTask.TASK_PCT_WORK_COMPColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_PCT_WORK_COMPNull() {
				this[this.tableTask.TASK_PCT_WORK_COMPColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_TYPENull() {
				return this.IsNull(this.tableTask.TASK_TYPEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_TYPENull() {
				this[this.tableTask.TASK_TYPEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_FIXED_COST_ACCRUALNull() {
				return this.IsNull(this.tableTask.TASK_FIXED_COST_ACCRUALColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_FIXED_COST_ACCRUALNull() {
				this[this.tableTask.TASK_FIXED_COST_ACCRUALColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_DEADLINENull() {
				return this.IsNull(this.tableTask.TASK_DEADLINEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_DEADLINENull() {
				this[this.tableTask.TASK_DEADLINEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_WORKNull() {
				return this.IsNull(this.tableTask.TASK_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_WORKNull() {
				// Clearing TASK_WORK does not clear TASK_OVT_WORK, TASK_REG_WORK or any other
				// column. Each has its own SetXNull helper.
				this[this.tableTask.TASK_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_OVT_WORKNull() {
				return this.IsNull(this.tableTask.TASK_OVT_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_OVT_WORKNull() {
				this[this.tableTask.TASK_OVT_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_REG_WORKNull() {
				return this.IsNull(this.tableTask.TASK_REG_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_REG_WORKNull() {
				this[this.tableTask.TASK_REG_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACT_WORKNull() {
				return this.IsNull(this.tableTask.TASK_ACT_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACT_WORKNull() {
				this[this.tableTask.TASK_ACT_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACT_OVT_WORKNull() {
				return this.IsNull(this.tableTask.TASK_ACT_OVT_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACT_OVT_WORKNull() {
				this[this.tableTask.TASK_ACT_OVT_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_REM_WORKNull() {
				return this.IsNull(this.tableTask.TASK_REM_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_REM_WORKNull() {
				this[this.tableTask.TASK_REM_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_REM_OVT_WORKNull() {
				return this.IsNull(this.tableTask.TASK_REM_OVT_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_REM_OVT_WORKNull() {
				this[this.tableTask.TASK_REM_OVT_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_COSTNull() {
				// Returns true only for DBNull, so a cost of 0 is a value and gives false. Sums
				// over many rows skip or treat nulls only if the caller checks each row this way.
				return this.IsNull(this.tableTask.TASK_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_COSTNull() {
				// If TASK_COSTColumn is ReadOnly, for example because it has an Expression, the
				// write throws and the cost keeps its computed value.
				this[this.tableTask.TASK_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_OVT_COSTNull() {
				return this.IsNull(this.tableTask.TASK_OVT_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_OVT_COSTNull() {
				this[this.tableTask.TASK_OVT_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_FIXED_COSTNull() {
				return this.IsNull(this.tableTask.TASK_FIXED_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_FIXED_COSTNull() {
				this[this.tableTask.TASK_FIXED_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACT_COSTNull() {
				return this.IsNull(this.tableTask.TASK_ACT_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACT_COSTNull() {
				this[this.tableTask.TASK_ACT_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACT_OVT_COSTNull() {
				return this.IsNull(this.tableTask.TASK_ACT_OVT_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACT_OVT_COSTNull() {
				this[this.tableTask.TASK_ACT_OVT_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_REM_COSTNull() {
				return this.IsNull(this.tableTask.TASK_REM_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_REM_COSTNull() {
				this[this.tableTask.TASK_REM_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_REM_OVT_COSTNull() {
				return this.IsNull(this.tableTask.TASK_REM_OVT_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_REM_OVT_COSTNull() {
				this[this.tableTask.TASK_REM_OVT_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_PHY_PCT_COMPNull() {
				return this.IsNull(this.tableTask.TASK_PHY_PCT_COMPColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_PHY_PCT_COMPNull() {
				this[this.tableTask.TASK_PHY_PCT_COMPColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_EVMETHODNull() {
				return this.IsNull(this.tableTask.TASK_EVMETHODColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_EVMETHODNull() {
				this[this.tableTask.TASK_EVMETHODColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_OUTLINE_LEVELNull() {
				// An outline level of 0 is a value and gives false here. Only DBNull counts as
				// null.
				return this.IsNull(this.tableTask.TASK_OUTLINE_LEVELColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_OUTLINE_LEVELNull() {
				this[this.tableTask.TASK_OUTLINE_LEVELColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_OUTLINE_NUMNull() {
				return this.IsNull(this.tableTask.TASK_OUTLINE_NUMColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_OUTLINE_NUMNull() {
				this[this.tableTask.TASK_OUTLINE_NUMColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_CAL_UIDNull() {
				// Like every IsXNull helper, this neither validates nor converts the stored value.
				// It reports only whether the cell is DBNull.
				return this.IsNull(this.tableTask.TASK_CAL_UIDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_CAL_UIDNull() {
				this[this.tableTask.TASK_CAL_UIDColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_START_DATENull() {
				// With DataRowVersion.Default, a pending start date written inside BeginEdit is
				// what this check sees. After CancelEdit it sees the current value again.
				return this.IsNull(this.tableTask.TASK_START_DATEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_START_DATENull() {
				this[this.tableTask.TASK_START_DATEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_START_VARNull() {
				return this.IsNull(this.tableTask.TASK_START_VARColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_START_VARNull() {
				this[this.tableTask.TASK_START_VARColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_FINISH_DATENull() {
				return this.IsNull(this.tableTask.TASK_FINISH_DATEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_FINISH_DATENull() {
				// TASK_FINISH_DATE and TASK_START_DATE are cleared separately. Clearing one leaves
				// the other, so code that needs both dates empty calls both setters.
				this[this.tableTask.TASK_FINISH_DATEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_FINISH_VARNull() {
				return this.IsNull(this.tableTask.TASK_FINISH_VARColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_FINISH_VARNull() {
				this[this.tableTask.TASK_FINISH_VARColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_RESUME_DATENull() {
				return this.IsNull(this.tableTask.TASK_RESUME_DATEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_RESUME_DATENull() {
				this[this.tableTask.TASK_RESUME_DATEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_STOP_DATENull() {
				// Each check reads one cell, so TASK_STOP_DATE can be null while TASK_RESUME_DATE
				// holds a date, and the reverse.
				return this.IsNull(this.tableTask.TASK_STOP_DATEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_STOP_DATENull() {
				this[this.tableTask.TASK_STOP_DATEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_PRELEVELED_STARTNull() {
				return this.IsNull(this.tableTask.TASK_PRELEVELED_STARTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_PRELEVELED_STARTNull() {
				this[this.tableTask.TASK_PRELEVELED_STARTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_PRELEVELED_FINISHNull() {
				return this.IsNull(this.tableTask.TASK_PRELEVELED_FINISHColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_PRELEVELED_FINISHNull() {
				this[this.tableTask.TASK_PRELEVELED_FINISHColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_EARLY_STARTNull() {
				return this.IsNull(this.tableTask.TASK_EARLY_STARTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_EARLY_STARTNull() {
				this[this.tableTask.TASK_EARLY_STARTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_EARLY_FINISHNull() {
				return this.IsNull(this.tableTask.TASK_EARLY_FINISHColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_EARLY_FINISHNull() {
				this[this.tableTask.TASK_EARLY_FINISHColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_LATE_STARTNull() {
				return this.IsNull(this.tableTask.TASK_LATE_STARTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_LATE_STARTNull() {
				this[this.tableTask.TASK_LATE_STARTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_LATE_FINISHNull() {
				return this.IsNull(this.tableTask.TASK_LATE_FINISHColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_LATE_FINISHNull() {
				this[this.tableTask.TASK_LATE_FINISHColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTB_STARTNull() {
				// The TB_ columns follow the same rule as the TASK_ ones: true only for DBNull,
				// with no conversion or range check on the stored value.
				return this.IsNull(this.tableTask.TB_STARTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTB_STARTNull() {
				this[this.tableTask.TB_STARTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTB_FINISHNull() {
				return this.IsNull(this.tableTask.TB_FINISHColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTB_FINISHNull() {
				this[this.tableTask.TB_FINISHColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTB_COSTNull() {
				return this.IsNull(this.tableTask.TB_COSTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTB_COSTNull() {
				this[this.tableTask.TB_COSTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTB_WORKNull() {
				return this.IsNull(this.tableTask.TB_WORKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTB_WORKNull() {
				this[this.tableTask.TB_WORKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTB_DURNull() {
				return this.IsNull(this.tableTask.TB_DURColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTB_DURNull() {
				// Clears TB_DUR alone. TB_DUR_FMT keeps its value until SetTB_DUR_FMTNull is
				// called as well.
				this[this.tableTask.TB_DURColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTB_DUR_FMTNull() {
				return this.IsNull(this.tableTask.TB_DUR_FMTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTB_DUR_FMTNull() {
				this[this.tableTask.TB_DUR_FMTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_BCWSNull() {
				return this.IsNull(this.tableTask.TASK_BCWSColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_BCWSNull() {
				this[this.tableTask.TASK_BCWSColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_BCWPNull() {
				// A stored 0 gives false here. Callers that treat empty and zero alike combine
				// this check with a test of the value.
				return this.IsNull(this.tableTask.TASK_BCWPColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_BCWPNull() {
				this[this.tableTask.TASK_BCWPColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_ACWPNull() {
				return this.IsNull(this.tableTask.TASK_ACWPColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_ACWPNull() {
				this[this.tableTask.TASK_ACWPColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_FREE_SLACKNull() {
				return this.IsNull(this.tableTask.TASK_FREE_SLACKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_FREE_SLACKNull() {
				this[this.tableTask.TASK_FREE_SLACKColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsTASK_TOTAL_SLACKNull() {
				// The IsNull lookup is keyed by the DataColumn object from tableTask, not by the
				// column name. So a column renamed in the table is still found.
				return this.IsNull(this.tableTask.TASK_TOTAL_SLACKColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetTASK_TOTAL_SLACKNull() {
				// The last helper of the class behaves like the others: it writes DBNull through
				// the indexer, marks an Unchanged row Modified, and can be undone by RejectChanges
				// before AcceptChanges.
				this[this.tableTask.TASK_TOTAL_SLACKColumn] = global::System.Convert.DBNull;
			}
		}
	}
	
	#pragma warning restore 1591
}
#pragma warning restore 1591
