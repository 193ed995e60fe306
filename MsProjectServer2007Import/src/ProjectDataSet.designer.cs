namespace MsProjectServer2007Import.ProjectService {
    public partial class ProjectDataSet : global::System.Data.DataSet {
        public partial class TaskRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_START_VAR {
                get {
                    try {
                        return ((int)(this[this.tableTask.TASK_START_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_START_VAR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_START_VARColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_FINISH_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_FINISH_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_FINISH_DATE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_FINISH_DATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_FINISH_VAR {
                get {
                    try {
                        return ((int)(this[this.tableTask.TASK_FINISH_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_FINISH_VAR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_FINISH_VARColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_RESUME_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_RESUME_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_RESUME_DATE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_RESUME_DATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_STOP_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_STOP_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_STOP_DATE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_STOP_DATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_PRELEVELED_START {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_PRELEVELED_STARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_PRELEVELED_START\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_PRELEVELED_STARTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_PRELEVELED_FINISH {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_PRELEVELED_FINISHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_PRELEVELED_FINISH\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_PRELEVELED_FINISHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_EARLY_START {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_EARLY_STARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_EARLY_START\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_EARLY_STARTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_EARLY_FINISH {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_EARLY_FINISHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_EARLY_FINISH\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_EARLY_FINISHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_LATE_START {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_LATE_STARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_LATE_START\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_LATE_STARTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TASK_LATE_FINISH {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TASK_LATE_FINISHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_LATE_FINISH\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_LATE_FINISHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TB_START {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TB_STARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TB_START\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TB_STARTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TB_FINISH {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.TB_FINISHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TB_FINISH\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TB_FINISHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TB_COST {
                get {
                    try {
                        return ((double)(this[this.tableTask.TB_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TB_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TB_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TB_WORK {
                get {
                    try {
                        return ((double)(this[this.tableTask.TB_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TB_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TB_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TB_DUR {
                get {
                    try {
                        return ((int)(this[this.tableTask.TB_DURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TB_DUR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TB_DURColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TB_DUR_FMT {
                get {
                    try {
                        return ((short)(this[this.tableTask.TB_DUR_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TB_DUR_FMT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TB_DUR_FMTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_BCWS {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_BCWSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_BCWS\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_BCWSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_BCWP {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_BCWPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_BCWP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_BCWPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_ACWP {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_ACWPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_ACWP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_ACWPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_FREE_SLACK {
                get {
                    try {
                        return ((int)(this[this.tableTask.TASK_FREE_SLACKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_FREE_SLACK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_FREE_SLACKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_TOTAL_SLACK {
                get {
                    try {
                        return ((int)(this[this.tableTask.TASK_TOTAL_SLACKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_TOTAL_SLACK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_TOTAL_SLACKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_HAS_LINKED_FIELDS {
                get {
                    try {
                        return ((bool)(this[this.tableTask.TASK_HAS_LINKED_FIELDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_HAS_LINKED_FIELDS\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_HAS_LINKED_FIELDSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_WBS {
                get {
                    try {
                        return ((string)(this[this.tableTask.TASK_WBSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_WBS\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_WBSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AddPosition {
                get {
                    try {
                        return ((int)(this[this.tableTask.AddPositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AddPosition\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.AddPositionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid AddAfterTaskUID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableTask.AddAfterTaskUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AddAfterTaskUID\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.AddAfterTaskUIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DurationType {
                get {
                    try {
                        return ((int)(this[this.tableTask.DurationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DurationType\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.DurationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WOBJ_DOC_REF_CNT {
                get {
                    try {
                        return ((int)(this[this.tableTask.WOBJ_DOC_REF_CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WOBJ_DOC_REF_CNT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.WOBJ_DOC_REF_CNTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WOBJ_ISSUE_REF_CNT {
                get {
                    try {
                        return ((int)(this[this.tableTask.WOBJ_ISSUE_REF_CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WOBJ_ISSUE_REF_CNT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.WOBJ_ISSUE_REF_CNTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WOBJ_RISK_REF_CNT {
                get {
                    try {
                        return ((int)(this[this.tableTask.WOBJ_RISK_REF_CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WOBJ_RISK_REF_CNT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.WOBJ_RISK_REF_CNTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WOBJ_OTHER_REF_CNT {
                get {
                    try {
                        return ((int)(this[this.tableTask.WOBJ_OTHER_REF_CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WOBJ_OTHER_REF_CNT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.WOBJ_OTHER_REF_CNTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CREATED_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.CREATED_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CREATED_DATE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.CREATED_DATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MOD_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTask.MOD_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MOD_DATE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.MOD_DATEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROJ_NAME {
                get {
                    try {
                        return ((string)(this[this.tableTask.PROJ_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_NAME\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.PROJ_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PROJ_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableTask.PROJ_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_TYPE\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.PROJ_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PROJ_OPT_CURRENCY_DIGITS {
                get {
                    try {
                        return ((int)(this[this.tableTask.PROJ_OPT_CURRENCY_DIGITSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_CURRENCY_DIGITS\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.PROJ_OPT_CURRENCY_DIGITSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PROJ_OPT_CURRENCY_POSITION {
                get {
                    try {
                        return ((int)(this[this.tableTask.PROJ_OPT_CURRENCY_POSITIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_CURRENCY_POSITION\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.PROJ_OPT_CURRENCY_POSITIONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROJ_OPT_CURRENCY_SYMBOL {
                get {
                    try {
                        return ((string)(this[this.tableTask.PROJ_OPT_CURRENCY_SYMBOLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_CURRENCY_SYMBOL\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.PROJ_OPT_CURRENCY_SYMBOLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid TASK_EXT_PROJ_UID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableTask.TASK_EXT_PROJ_UIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_EXT_PROJ_UID\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_EXT_PROJ_UIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_BUDGET_COST {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_BUDGET_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_BUDGET_COST\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_BUDGET_COSTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_NULL {
                get {
                    try {
                        return ((bool)(this[this.tableTask.TASK_IS_NULLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_NULL\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_IS_NULLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_BUDGET_WORK {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_BUDGET_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_BUDGET_WORK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_BUDGET_WORKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_CONTACT {
                get {
                    try {
                        return ((string)(this[this.tableTask.TASK_CONTACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_CONTACT\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_CONTACTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_COST_VAR {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_COST_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_COST_VAR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_COST_VARColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_CPI {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_CPIColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_CPI\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_CPIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_CV {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_CVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_CV\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_CVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TaskCVP {
                get {
                    try {
                        return ((int)(this[this.tableTask.TaskCVPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TaskCVP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TaskCVPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_START_SLACK {
                get {
                    try {
                        return ((int)(this[this.tableTask.TASK_START_SLACKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_START_SLACK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_START_SLACKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TASK_FINISH_SLACK {
                get {
                    try {
                        return ((int)(this[this.tableTask.TASK_FINISH_SLACKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_FINISH_SLACK\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_FINISH_SLACKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_HYPERLINK_FRIENDLY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableTask.TASK_HYPERLINK_FRIENDLY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_HYPERLINK_FRIENDLY_NAME\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_HYPERLINK_FRIENDLY_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_HYPERLINK_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableTask.TASK_HYPERLINK_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_HYPERLINK_ADDRESS\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_HYPERLINK_ADDRESSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_HYPERLINK_SUB_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableTask.TASK_HYPERLINK_SUB_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_HYPERLINK_SUB_ADDRESS\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_HYPERLINK_SUB_ADDRESSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TASK_IS_ROLLED_UP {
                get {
                    try {
                        return ((bool)(this[this.tableTask.TASK_IS_ROLLED_UPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_IS_ROLLED_UP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_IS_ROLLED_UPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_NOTES {
                get {
                    try {
                        return ((string)(this[this.tableTask.TASK_NOTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_NOTES\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_NOTESColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_SPI {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_SPIColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_SPI\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_SPIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_SV {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_SVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_SV\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_SVColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TaskSVP {
                get {
                    try {
                        return ((int)(this[this.tableTask.TaskSVPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TaskSVP\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TaskSVPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_TCPI {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_TCPIColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_TCPI\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_TCPIColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TASK_WORK_VAR {
                get {
                    try {
                        return ((double)(this[this.tableTask.TASK_WORK_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_WORK_VAR\' в таблице \'Task\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableTask.TASK_WORK_VARColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_PARENT_UIDNull() {
                return this.IsNull(this.tableTask.TASK_PARENT_UIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTASK_PARENT_UIDNull() {
                this[this.tableTask.TASK_PARENT_UIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTASK_NAMENull() {
                return this.IsNull(this.tableTask.TASK_NAMEColumn);
            }
        }
    }
}

#pragma warning restore 1591
