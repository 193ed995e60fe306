namespace MsProjectServer2007Import.ProjectService {
    
    
    public partial class ProjectDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProjectCustomFieldsRow : global::System.Data.DataRow {
            
            private ProjectCustomFieldsDataTable tableProjectCustomFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectCustomFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProjectCustomFields = ((ProjectCustomFieldsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid CUSTOM_FIELD_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProjectCustomFields.CUSTOM_FIELD_UIDColumn]));
                }
                set {
                    this[this.tableProjectCustomFields.CUSTOM_FIELD_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid PROJ_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProjectCustomFields.PROJ_UIDColumn]));
                }
                set {
                    this[this.tableProjectCustomFields.PROJ_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid MD_PROP_UID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableProjectCustomFields.MD_PROP_UIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_UID\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.MD_PROP_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MD_PROP_ID {
                get {
                    try {
                        return ((int)(this[this.tableProjectCustomFields.MD_PROP_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_ID\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.MD_PROP_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FIELD_TYPE_ENUM {
                get {
                    try {
                        return ((byte)(this[this.tableProjectCustomFields.FIELD_TYPE_ENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIELD_TYPE_ENUM\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.FIELD_TYPE_ENUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FLAG_VALUE {
                get {
                    try {
                        return ((bool)(this[this.tableProjectCustomFields.FLAG_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAG_VALUE\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.FLAG_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TEXT_VALUE {
                get {
                    try {
                        return ((string)(this[this.tableProjectCustomFields.TEXT_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TEXT_VALUE\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.TEXT_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_VALUE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProjectCustomFields.DATE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATE_VALUE\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.DATE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid CODE_VALUE {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableProjectCustomFields.CODE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE_VALUE\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.CODE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DUR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableProjectCustomFields.DUR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_VALUE\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.DUR_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal NUM_VALUE {
                get {
                    try {
                        return ((decimal)(this[this.tableProjectCustomFields.NUM_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_VALUE\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.NUM_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte DUR_FMT {
                get {
                    try {
                        return ((byte)(this[this.tableProjectCustomFields.DUR_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_FMT\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.DUR_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int INDICATOR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableProjectCustomFields.INDICATOR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDICATOR_VALUE\' в таблице \'ProjectCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectCustomFields.INDICATOR_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_UIDNull() {
                return this.IsNull(this.tableProjectCustomFields.MD_PROP_UIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_UIDNull() {
                this[this.tableProjectCustomFields.MD_PROP_UIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_IDNull() {
                return this.IsNull(this.tableProjectCustomFields.MD_PROP_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_IDNull() {
                this[this.tableProjectCustomFields.MD_PROP_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFIELD_TYPE_ENUMNull() {
                return this.IsNull(this.tableProjectCustomFields.FIELD_TYPE_ENUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFIELD_TYPE_ENUMNull() {
                this[this.tableProjectCustomFields.FIELD_TYPE_ENUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFLAG_VALUENull() {
                return this.IsNull(this.tableProjectCustomFields.FLAG_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFLAG_VALUENull() {
                this[this.tableProjectCustomFields.FLAG_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTEXT_VALUENull() {
                return this.IsNull(this.tableProjectCustomFields.TEXT_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTEXT_VALUENull() {
                this[this.tableProjectCustomFields.TEXT_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_VALUENull() {
                return this.IsNull(this.tableProjectCustomFields.DATE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_VALUENull() {
                this[this.tableProjectCustomFields.DATE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODE_VALUENull() {
                return this.IsNull(this.tableProjectCustomFields.CODE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODE_VALUENull() {
                this[this.tableProjectCustomFields.CODE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_VALUENull() {
                return this.IsNull(this.tableProjectCustomFields.DUR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_VALUENull() {
                this[this.tableProjectCustomFields.DUR_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUM_VALUENull() {
                return this.IsNull(this.tableProjectCustomFields.NUM_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUM_VALUENull() {
                this[this.tableProjectCustomFields.NUM_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_FMTNull() {
                return this.IsNull(this.tableProjectCustomFields.DUR_FMTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_FMTNull() {
                this[this.tableProjectCustomFields.DUR_FMTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINDICATOR_VALUENull() {
                return this.IsNull(this.tableProjectCustomFields.INDICATOR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINDICATOR_VALUENull() {
                this[this.tableProjectCustomFields.INDICATOR_VALUEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TaskCustomFieldsRow : global::System.Data.DataRow {
            
            private TaskCustomFieldsDataTable tableTaskCustomFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TaskCustomFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTaskCustomFields = ((TaskCustomFieldsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid CUSTOM_FIELD_UID {
                get {
                    return ((global::System.Guid)(this[this.tableTaskCustomFields.CUSTOM_FIELD_UIDColumn]));
                }
                set {
                    this[this.tableTaskCustomFields.CUSTOM_FIELD_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid PROJ_UID {
                get {
                    return ((global::System.Guid)(this[this.tableTaskCustomFields.PROJ_UIDColumn]));
                }
                set {
                    this[this.tableTaskCustomFields.PROJ_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid TASK_UID {
                get {
                    return ((global::System.Guid)(this[this.tableTaskCustomFields.TASK_UIDColumn]));
                }
                set {
                    this[this.tableTaskCustomFields.TASK_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid MD_PROP_UID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableTaskCustomFields.MD_PROP_UIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_UID\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.MD_PROP_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MD_PROP_ID {
                get {
                    try {
                        return ((int)(this[this.tableTaskCustomFields.MD_PROP_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_ID\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.MD_PROP_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FIELD_TYPE_ENUM {
                get {
                    try {
                        return ((byte)(this[this.tableTaskCustomFields.FIELD_TYPE_ENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIELD_TYPE_ENUM\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.FIELD_TYPE_ENUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FLAG_VALUE {
                get {
                    try {
                        return ((bool)(this[this.tableTaskCustomFields.FLAG_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAG_VALUE\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.FLAG_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TEXT_VALUE {
                get {
                    try {
                        return ((string)(this[this.tableTaskCustomFields.TEXT_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TEXT_VALUE\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.TEXT_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_VALUE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTaskCustomFields.DATE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATE_VALUE\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.DATE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid CODE_VALUE {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableTaskCustomFields.CODE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE_VALUE\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.CODE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DUR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableTaskCustomFields.DUR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_VALUE\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.DUR_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal NUM_VALUE {
                get {
                    try {
                        return ((decimal)(this[this.tableTaskCustomFields.NUM_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_VALUE\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.NUM_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte DUR_FMT {
                get {
                    try {
                        return ((byte)(this[this.tableTaskCustomFields.DUR_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_FMT\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.DUR_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int INDICATOR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableTaskCustomFields.INDICATOR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDICATOR_VALUE\' в таблице \'TaskCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTaskCustomFields.INDICATOR_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_UIDNull() {
                return this.IsNull(this.tableTaskCustomFields.MD_PROP_UIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_UIDNull() {
                this[this.tableTaskCustomFields.MD_PROP_UIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMD_PROP_IDNull() {
                return this.IsNull(this.tableTaskCustomFields.MD_PROP_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMD_PROP_IDNull() {
                this[this.tableTaskCustomFields.MD_PROP_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFIELD_TYPE_ENUMNull() {
                return this.IsNull(this.tableTaskCustomFields.FIELD_TYPE_ENUMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFIELD_TYPE_ENUMNull() {
                this[this.tableTaskCustomFields.FIELD_TYPE_ENUMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFLAG_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.FLAG_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFLAG_VALUENull() {
                this[this.tableTaskCustomFields.FLAG_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTEXT_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.TEXT_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTEXT_VALUENull() {
                this[this.tableTaskCustomFields.TEXT_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.DATE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_VALUENull() {
                this[this.tableTaskCustomFields.DATE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCODE_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.CODE_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCODE_VALUENull() {
                this[this.tableTaskCustomFields.CODE_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.DUR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_VALUENull() {
                this[this.tableTaskCustomFields.DUR_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNUM_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.NUM_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNUM_VALUENull() {
                this[this.tableTaskCustomFields.NUM_VALUEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUR_FMTNull() {
                return this.IsNull(this.tableTaskCustomFields.DUR_FMTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUR_FMTNull() {
                this[this.tableTaskCustomFields.DUR_FMTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINDICATOR_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.INDICATOR_VALUEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINDICATOR_VALUENull() {
                this[this.tableTaskCustomFields.INDICATOR_VALUEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProjectResourceCustomFieldsRow : global::System.Data.DataRow {
            
            private ProjectResourceCustomFieldsDataTable tableProjectResourceCustomFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectResourceCustomFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProjectResourceCustomFields = ((ProjectResourceCustomFieldsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid CUSTOM_FIELD_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProjectResourceCustomFields.CUSTOM_FIELD_UIDColumn]));
                }
                set {
                    this[this.tableProjectResourceCustomFields.CUSTOM_FIELD_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid PROJ_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProjectResourceCustomFields.PROJ_UIDColumn]));
                }
                set {
                    this[this.tableProjectResourceCustomFields.PROJ_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid RES_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProjectResourceCustomFields.RES_UIDColumn]));
                }
                set {
                    this[this.tableProjectResourceCustomFields.RES_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid MD_PROP_UID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableProjectResourceCustomFields.MD_PROP_UIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_UID\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.MD_PROP_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MD_PROP_ID {
                get {
                    try {
                        return ((int)(this[this.tableProjectResourceCustomFields.MD_PROP_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MD_PROP_ID\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.MD_PROP_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FIELD_TYPE_ENUM {
                get {
                    try {
                        return ((byte)(this[this.tableProjectResourceCustomFields.FIELD_TYPE_ENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIELD_TYPE_ENUM\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.FIELD_TYPE_ENUMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FLAG_VALUE {
                get {
                    try {
                        return ((bool)(this[this.tableProjectResourceCustomFields.FLAG_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAG_VALUE\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.FLAG_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TEXT_VALUE {
                get {
                    try {
                        return ((string)(this[this.tableProjectResourceCustomFields.TEXT_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TEXT_VALUE\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.TEXT_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_VALUE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableProjectResourceCustomFields.DATE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATE_VALUE\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.DATE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid CODE_VALUE {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableProjectResourceCustomFields.CODE_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE_VALUE\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.CODE_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DUR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableProjectResourceCustomFields.DUR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_VALUE\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.DUR_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal NUM_VALUE {
                get {
                    try {
                        return ((decimal)(this[this.tableProjectResourceCustomFields.NUM_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_VALUE\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.NUM_VALUEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte DUR_FMT {
                get {
                    try {
                        return ((byte)(this[this.tableProjectResourceCustomFields.DUR_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUR_FMT\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.DUR_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int INDICATOR_VALUE {
                get {
                    try {
                        return ((int)(this[this.tableProjectResourceCustomFields.INDICATOR_VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDICATOR_VALUE\' в таблице \'ProjectResourceCustomFields\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResourceCustomFields.INDICATOR_VALUEColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
