namespace MsProjectServer2007Import.ProjectService {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ProjectDataSet : global::System.Data.DataSet {
        public partial class TaskRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_HAS_LINKED_FIELDSNull() {
                return IsNull(this.tableTask.TASK_HAS_LINKED_FIELDSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_HAS_LINKED_FIELDSNull() {
                this[this.tableTask.TASK_HAS_LINKED_FIELDSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_WBSNull() {
                return IsNull(this.tableTask.TASK_WBSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_WBSNull() {
                this[this.tableTask.TASK_WBSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddPositionNull() {
                return IsNull(this.tableTask.AddPositionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddPositionNull() {
                this[this.tableTask.AddPositionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddAfterTaskUIDNull() {
                return IsNull(this.tableTask.AddAfterTaskUIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddAfterTaskUIDNull() {
                this[this.tableTask.AddAfterTaskUIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDurationTypeNull() {
                return IsNull(this.tableTask.DurationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDurationTypeNull() {
                this[this.tableTask.DurationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWOBJ_DOC_REF_CNTNull() {
                return IsNull(this.tableTask.WOBJ_DOC_REF_CNTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWOBJ_DOC_REF_CNTNull() {
                this[this.tableTask.WOBJ_DOC_REF_CNTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWOBJ_ISSUE_REF_CNTNull() {
                return IsNull(this.tableTask.WOBJ_ISSUE_REF_CNTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWOBJ_ISSUE_REF_CNTNull() {
                this[this.tableTask.WOBJ_ISSUE_REF_CNTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWOBJ_RISK_REF_CNTNull() {
                return IsNull(this.tableTask.WOBJ_RISK_REF_CNTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWOBJ_RISK_REF_CNTNull() {
                this[this.tableTask.WOBJ_RISK_REF_CNTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWOBJ_OTHER_REF_CNTNull() {
                return IsNull(this.tableTask.WOBJ_OTHER_REF_CNTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWOBJ_OTHER_REF_CNTNull() {
                this[this.tableTask.WOBJ_OTHER_REF_CNTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCREATED_DATENull() {
                return IsNull(this.tableTask.CREATED_DATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCREATED_DATENull() {
                this[this.tableTask.CREATED_DATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMOD_DATENull() {
                return IsNull(this.tableTask.MOD_DATEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMOD_DATENull() {
                this[this.tableTask.MOD_DATEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_NAMENull() {
                return IsNull(this.tableTask.PROJ_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_NAMENull() {
                this[this.tableTask.PROJ_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_TYPENull() {
                return IsNull(this.tableTask.PROJ_TYPEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_TYPENull() {
                this[this.tableTask.PROJ_TYPEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_OPT_CURRENCY_DIGITSNull() {
                return IsNull(this.tableTask.PROJ_OPT_CURRENCY_DIGITSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_OPT_CURRENCY_DIGITSNull() {
                this[this.tableTask.PROJ_OPT_CURRENCY_DIGITSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_OPT_CURRENCY_POSITIONNull() {
                return IsNull(this.tableTask.PROJ_OPT_CURRENCY_POSITIONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_OPT_CURRENCY_POSITIONNull() {
                this[this.tableTask.PROJ_OPT_CURRENCY_POSITIONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPROJ_OPT_CURRENCY_SYMBOLNull() {
                return IsNull(this.tableTask.PROJ_OPT_CURRENCY_SYMBOLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPROJ_OPT_CURRENCY_SYMBOLNull() {
                this[this.tableTask.PROJ_OPT_CURRENCY_SYMBOLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_EXT_PROJ_UIDNull() {
                return IsNull(this.tableTask.TASK_EXT_PROJ_UIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_EXT_PROJ_UIDNull() {
                this[this.tableTask.TASK_EXT_PROJ_UIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_BUDGET_COSTNull() {
                return IsNull(this.tableTask.TASK_BUDGET_COSTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_BUDGET_COSTNull() {
                this[this.tableTask.TASK_BUDGET_COSTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_IS_NULLNull() {
                return IsNull(this.tableTask.TASK_IS_NULLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_IS_NULLNull() {
                this[this.tableTask.TASK_IS_NULLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_BUDGET_WORKNull() {
                return IsNull(this.tableTask.TASK_BUDGET_WORKColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_BUDGET_WORKNull() {
                this[this.tableTask.TASK_BUDGET_WORKColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_CONTACTNull() {
                return IsNull(this.tableTask.TASK_CONTACTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_CONTACTNull() {
                this[this.tableTask.TASK_CONTACTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_COST_VARNull() {
                return IsNull(this.tableTask.TASK_COST_VARColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_COST_VARNull() {
                this[this.tableTask.TASK_COST_VARColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_CPINull() {
                return IsNull(this.tableTask.TASK_CPIColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_CPINull() {
                this[this.tableTask.TASK_CPIColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_CVNull() {
                return IsNull(this.tableTask.TASK_CVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_CVNull() {
                this[this.tableTask.TASK_CVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskCVPNull() {
                return IsNull(this.tableTask.TaskCVPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskCVPNull() {
                this[this.tableTask.TaskCVPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_START_SLACKNull() {
                return IsNull(this.tableTask.TASK_START_SLACKColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_START_SLACKNull() {
                this[this.tableTask.TASK_START_SLACKColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_FINISH_SLACKNull() {
                return IsNull(this.tableTask.TASK_FINISH_SLACKColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_FINISH_SLACKNull() {
                this[this.tableTask.TASK_FINISH_SLACKColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_HYPERLINK_FRIENDLY_NAMENull() {
                return IsNull(this.tableTask.TASK_HYPERLINK_FRIENDLY_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_HYPERLINK_FRIENDLY_NAMENull() {
                this[this.tableTask.TASK_HYPERLINK_FRIENDLY_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_HYPERLINK_ADDRESSNull() {
                return IsNull(this.tableTask.TASK_HYPERLINK_ADDRESSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_HYPERLINK_ADDRESSNull() {
                this[this.tableTask.TASK_HYPERLINK_ADDRESSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_HYPERLINK_SUB_ADDRESSNull() {
                return IsNull(this.tableTask.TASK_HYPERLINK_SUB_ADDRESSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_HYPERLINK_SUB_ADDRESSNull() {
                this[this.tableTask.TASK_HYPERLINK_SUB_ADDRESSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_IS_ROLLED_UPNull() {
                return IsNull(this.tableTask.TASK_IS_ROLLED_UPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_IS_ROLLED_UPNull() {
                this[this.tableTask.TASK_IS_ROLLED_UPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_NOTESNull() {
                return IsNull(this.tableTask.TASK_NOTESColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_NOTESNull() {
                this[this.tableTask.TASK_NOTESColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_SPINull() {
                return IsNull(this.tableTask.TASK_SPIColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_SPINull() {
                this[this.tableTask.TASK_SPIColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_SVNull() {
                return IsNull(this.tableTask.TASK_SVColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_SVNull() {
                this[this.tableTask.TASK_SVColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaskSVPNull() {
                return IsNull(this.tableTask.TaskSVPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaskSVPNull() {
                this[this.tableTask.TaskSVPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_TCPINull() {
                return IsNull(this.tableTask.TASK_TCPIColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_TCPINull() {
                this[this.tableTask.TASK_TCPIColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_WORK_VARNull() {
                return IsNull(this.tableTask.TASK_WORK_VARColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_WORK_VARNull() {
                this[this.tableTask.TASK_WORK_VARColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProjectResourceRow : global::System.Data.DataRow {
            
            private ProjectResourceDataTable tableProjectResource;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectResourceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProjectResource = ((ProjectResourceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid PROJ_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProjectResource.PROJ_UIDColumn]));
                }
                set {
                    this[this.tableProjectResource.PROJ_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid RES_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProjectResource.RES_UIDColumn]));
                }
                set {
                    this[this.tableProjectResource.RES_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid RES_AD_GUID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableProjectResource.RES_AD_GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_AD_GUID\' в таблице \'ProjectResource\' равно DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_AD_GUIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_NAME {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_NAME\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RES_ID {
                get {
                    try {
                        return ((int)(this[this.tableProjectResource.RES_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_ID\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_INITIALS {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_INITIALSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_INITIALS\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_INITIALSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_PHONETICS {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_PHONETICSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_PHONETICS\' в таблице \'ProjectResource\' равно DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_PHONETICSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_CODE {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_CODE\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_CODEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_GROUP {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_GROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_GROUP\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_GROUPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_HYPERLINK_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_HYPERLINK_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_HYPERLINK_ADDRESS\' в таблице \'ProjectResource\' рав" +
                                "но DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_HYPERLINK_ADDRESSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_HYPERLINK_FRIENDLY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_HYPERLINK_FRIENDLY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_HYPERLINK_FRIENDLY_NAME\' в таблице \'ProjectResource" +
                                "\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_HYPERLINK_FRIENDLY_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_HYPERLINK_SUB_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_HYPERLINK_SUB_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_HYPERLINK_SUB_ADDRESS\' в таблице \'ProjectResource" +
                                "\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_HYPERLINK_SUB_ADDRESSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RES_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableProjectResource.RES_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_TYPE\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RES_BOOKING_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableProjectResource.RES_BOOKING_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_BOOKING_TYPE\' в таблице \'ProjectResource\' равно D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_BOOKING_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_MATERIAL_LABEL {
                get {
                    try {
                        return ((string)(this[this.tableProjectResource.RES_MATERIAL_LABELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_MATERIAL_LABEL\' в таблице \'ProjectResource\' равн" +
                                "о DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_MATERIAL_LABELColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_STD_RATE {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_STD_RATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_STD_RATE\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_STD_RATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RES_STD_RATE_FMT {
                get {
                    try {
                        return ((int)(this[this.tableProjectResource.RES_STD_RATE_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_STD_RATE_FMT\' в таблице \'ProjectResource\' равно D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_STD_RATE_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_PEAK {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_PEAKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_PEAK\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_PEAKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_COST {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_COST\' в таблице \'ProjectResource\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_OVT_COST {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_OVT_COST\' в таблице \'ProjectResource\' равно DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_OVT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_OVT_RATE {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_OVT_RATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_OVT_RATE\' в таблице \'ProjectResource\' равно DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_OVT_RATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RES_OVT_RATE_FMT {
                get {
                    try {
                        return ((int)(this[this.tableProjectResource.RES_OVT_RATE_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_OVT_RATE_FMT\' в таблице \'ProjectResource\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_OVT_RATE_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_COST_PER_USE {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_COST_PER_USEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_COST_PER_USE\' в таблице \'ProjectResource\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_COST_PER_USEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_ACT_COST {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_ACT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_ACT_COST\' в таблице \'ProjectResource\' равно DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_ACT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_ACT_OVT_COST {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_ACT_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_ACT_OVT_COST\' в таблице \'ProjectResource\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_ACT_OVT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_REM_COST {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_REM_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_REM_COST\' в таблице \'ProjectResource\' равно DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_REM_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_REM_OVT_COST {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_REM_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_REM_OVT_COST\' в таблице \'ProjectResource\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_REM_OVT_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_WORK {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_WORK\' в таблице \'ProjectResource\' равно DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_ACT_WORK {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_ACT_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_ACT_WORK\' в таблице \'ProjectResource\' равно DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_ACT_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_ACT_OVT_WORK {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_ACT_OVT_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_ACT_OVT_WORK\' в таблице \'ProjectResource\' равно" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_ACT_OVT_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RES_OVT_WORK {
                get {
                    try {
                        return ((double)(this[this.tableProjectResource.RES_OVT_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_OVT_WORK\' в таблице \'ProjectResource\' равно DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableProjectResource.RES_OVT_WORKColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
