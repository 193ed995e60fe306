namespace MsProjectServer2007Import.ProjectService {
    


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ProjectDataSet : global::System.Data.DataSet {
        public delegate void ProjectRowChangeEventHandler(object sender, ProjectRowChangeEvent e);

        public delegate void TaskRowChangeEventHandler(object sender, TaskRowChangeEvent e);

        public delegate void ProjectResourceRowChangeEventHandler(object sender, ProjectResourceRowChangeEvent e);

        public delegate void AssignmentRowChangeEventHandler(object sender, AssignmentRowChangeEvent e);

        public delegate void DependencyRowChangeEventHandler(object sender, DependencyRowChangeEvent e);

        public delegate void ProjectCustomFieldsRowChangeEventHandler(object sender, ProjectCustomFieldsRowChangeEvent e);

        public delegate void TaskCustomFieldsRowChangeEventHandler(object sender, TaskCustomFieldsRowChangeEvent e);

        public delegate void ProjectResourceCustomFieldsRowChangeEventHandler(object sender, ProjectResourceCustomFieldsRowChangeEvent e);

        public delegate void AssignmentCustomFieldsRowChangeEventHandler(object sender, AssignmentCustomFieldsRowChangeEvent e);

        public partial class ProjectResourceCustomFieldsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_UIDNull() {
                return this.IsNull(this.tableProjectResourceCustomFields.MD_PROP_UIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_UIDNull() {
                this[this.tableProjectResourceCustomFields.MD_PROP_UIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_IDNull() {
                return this.IsNull(this.tableProjectResourceCustomFields.MD_PROP_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_IDNull() {
                this[this.tableProjectResourceCustomFields.MD_PROP_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFIELD_TYPE_ENUMNull() {
                return this.IsNull(this.tableProjectResourceCustomFields.FIELD_TYPE_ENUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFIELD_TYPE_ENUMNull() {
                this[this.tableProjectResourceCustomFields.FIELD_TYPE_ENUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFLAG_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.FLAG_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFLAG_VALUENull() {
                this[this.tableProjectResourceCustomFields.FLAG_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTEXT_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.TEXT_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTEXT_VALUENull() {
                this[this.tableProjectResourceCustomFields.TEXT_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.DATE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_VALUENull() {
                this[this.tableProjectResourceCustomFields.DATE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODE_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.CODE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODE_VALUENull() {
                this[this.tableProjectResourceCustomFields.CODE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.DUR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_VALUENull() {
                this[this.tableProjectResourceCustomFields.DUR_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUM_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.NUM_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUM_VALUENull() {
                this[this.tableProjectResourceCustomFields.NUM_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_FMTNull() {
                return this.IsNull(this.tableProjectResourceCustomFields.DUR_FMTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_FMTNull() {
                this[this.tableProjectResourceCustomFields.DUR_FMTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINDICATOR_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.INDICATOR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINDICATOR_VALUENull() {
                this[this.tableProjectResourceCustomFields.INDICATOR_VALUEColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AssignmentCustomFieldsRow : global::System.Data.DataRow {
            
            private AssignmentCustomFieldsDataTable tableAssignmentCustomFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AssignmentCustomFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAssignmentCustomFields = ((AssignmentCustomFieldsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid CUSTOM_FIELD_UID {
                get {
                    return ((global::System.Guid)(this[this.tableAssignmentCustomFields.CUSTOM_FIELD_UIDColumn]));
                }
                set {
                    this[this.tableAssignmentCustomFields.CUSTOM_FIELD_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid PROJ_UID {
                get {
                    return ((global::System.Guid)(this[this.tableAssignmentCustomFields.PROJ_UIDColumn]));
                }
                set {
                    this[this.tableAssignmentCustomFields.PROJ_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid ASSN_UID {
                get {
                    return ((global::System.Guid)(this[this.tableAssignmentCustomFields.ASSN_UIDColumn]));
                }
                set {
                    this[this.tableAssignmentCustomFields.ASSN_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid MD_PROP_UID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableAssignmentCustomFields.MD_PROP_UIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_UID\' в таблице \'AssignmentCustomFields\' равно DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.MD_PROP_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MD_PROP_ID {
                get {
                    try {
                        return ((int)(this[this.tableAssignmentCustomFields.MD_PROP_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_ID\' в таблице \'AssignmentCustomFields\' равно DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.MD_PROP_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FIELD_TYPE_ENUM {
                get {
                    try {
                        return ((byte)(this[this.tableAssignmentCustomFields.FIELD_TYPE_ENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIELD_TYPE_ENUM\' в таблице \'AssignmentCustomFields\' р" +
                                "авно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.FIELD_TYPE_ENUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FLAG_VALUE {
                get {
                    try {
                        return ((bool)(this[this.tableAssignmentCustomFields.FLAG_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAG_VALUE\' в таблице \'AssignmentCustomFields\' равно " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.FLAG_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TEXT_VALUE {
                get {
                    try {
                        return ((string)(this[this.tableAssignmentCustomFields.TEXT_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TEXT_VALUE\' в таблице \'AssignmentCustomFields\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.TEXT_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_VALUE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAssignmentCustomFields.DATE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATE_VALUE\' в таблице \'AssignmentCustomFields\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.DATE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid CODE_VALUE {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableAssignmentCustomFields.CODE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE_VALUE\' в таблице \'AssignmentCustomFields\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.CODE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DUR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableAssignmentCustomFields.DUR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_VALUE\' в таблице \'AssignmentCustomFields\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.DUR_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal NUM_VALUE {
                get {
                    try {
                        return ((decimal)(this[this.tableAssignmentCustomFields.NUM_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_VALUE\' в таблице \'AssignmentCustomFields\' равно " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.NUM_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte DUR_FMT {
                get {
                    try {
                        return ((byte)(this[this.tableAssignmentCustomFields.DUR_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_FMT\' в таблице \'AssignmentCustomFields\' равно DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.DUR_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int INDICATOR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableAssignmentCustomFields.INDICATOR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDICATOR_VALUE\' в таблице \'AssignmentCustomFields\' ра" +
                                "вно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignmentCustomFields.INDICATOR_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_UIDNull() {
                return this.IsNull(this.tableAssignmentCustomFields.MD_PROP_UIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_UIDNull() {
                this[this.tableAssignmentCustomFields.MD_PROP_UIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_IDNull() {
                return this.IsNull(this.tableAssignmentCustomFields.MD_PROP_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_IDNull() {
                this[this.tableAssignmentCustomFields.MD_PROP_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFIELD_TYPE_ENUMNull() {
                return this.IsNull(this.tableAssignmentCustomFields.FIELD_TYPE_ENUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFIELD_TYPE_ENUMNull() {
                this[this.tableAssignmentCustomFields.FIELD_TYPE_ENUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFLAG_VALUENull() {
                return this.IsNull(this.tableAssignmentCustomFields.FLAG_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFLAG_VALUENull() {
                this[this.tableAssignmentCustomFields.FLAG_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTEXT_VALUENull() {
                return this.IsNull(this.tableAssignmentCustomFields.TEXT_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTEXT_VALUENull() {
                this[this.tableAssignmentCustomFields.TEXT_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_VALUENull() {
                return this.IsNull(this.tableAssignmentCustomFields.DATE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_VALUENull() {
                this[this.tableAssignmentCustomFields.DATE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODE_VALUENull() {
                return this.IsNull(this.tableAssignmentCustomFields.CODE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODE_VALUENull() {
                this[this.tableAssignmentCustomFields.CODE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_VALUENull() {
                return this.IsNull(this.tableAssignmentCustomFields.DUR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_VALUENull() {
                this[this.tableAssignmentCustomFields.DUR_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUM_VALUENull() {
                return this.IsNull(this.tableAssignmentCustomFields.NUM_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUM_VALUENull() {
                this[this.tableAssignmentCustomFields.NUM_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_FMTNull() {
                return this.IsNull(this.tableAssignmentCustomFields.DUR_FMTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_FMTNull() {
                this[this.tableAssignmentCustomFields.DUR_FMTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINDICATOR_VALUENull() {
                return this.IsNull(this.tableAssignmentCustomFields.INDICATOR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINDICATOR_VALUENull() {
                this[this.tableAssignmentCustomFields.INDICATOR_VALUEColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProjectRowChangeEvent : global::System.EventArgs {
            
            private ProjectRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRowChangeEvent(ProjectRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TaskRowChangeEvent : global::System.EventArgs {
            
            private TaskRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaskRowChangeEvent(TaskRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaskRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProjectResourceRowChangeEvent : global::System.EventArgs {
            
            private ProjectResourceRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectResourceRowChangeEvent(ProjectResourceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectResourceRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AssignmentRowChangeEvent : global::System.EventArgs {
            
            private AssignmentRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AssignmentRowChangeEvent(AssignmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AssignmentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DependencyRowChangeEvent : global::System.EventArgs {
            
            private DependencyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DependencyRowChangeEvent(DependencyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DependencyRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProjectCustomFieldsRowChangeEvent : global::System.EventArgs {
            
            private ProjectCustomFieldsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectCustomFieldsRowChangeEvent(ProjectCustomFieldsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectCustomFieldsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TaskCustomFieldsRowChangeEvent : global::System.EventArgs {
            
            private TaskCustomFieldsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaskCustomFieldsRowChangeEvent(TaskCustomFieldsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaskCustomFieldsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProjectResourceCustomFieldsRowChangeEvent : global::System.EventArgs {
            
            private ProjectResourceCustomFieldsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectResourceCustomFieldsRowChangeEvent(ProjectResourceCustomFieldsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectResourceCustomFieldsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AssignmentCustomFieldsRowChangeEvent : global::System.EventArgs {
            
            private AssignmentCustomFieldsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AssignmentCustomFieldsRowChangeEvent(AssignmentCustomFieldsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AssignmentCustomFieldsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
