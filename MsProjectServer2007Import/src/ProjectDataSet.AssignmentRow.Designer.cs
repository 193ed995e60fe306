#pragma warning disable 1591

namespace MsProjectServer2007Import.ProjectService {
    
    
    public partial class ProjectDataSet : global::System.Data.DataSet {
        public partial class AssignmentRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AB_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.AB_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AB_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.AB_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ASSN_RESUME_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAssignment.ASSN_RESUME_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_RESUME_DATE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_RESUME_DATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ASSN_STOP_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAssignment.ASSN_STOP_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_STOP_DATE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_STOP_DATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ASSN_ENTSUMPROJID {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.ASSN_ENTSUMPROJIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_ENTSUMPROJID\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_ENTSUMPROJIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_ACT_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_ACT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_ACT_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_ACT_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_ACT_OVT_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_ACT_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_ACT_OVT_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_ACT_OVT_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_REM_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_REM_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_REM_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_REM_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_REM_OVT_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_REM_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_REM_OVT_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_REM_OVT_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_OVT_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_OVT_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_OVT_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_OVT_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TASK_NAME {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.TASK_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TASK_NAME\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.TASK_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_NAME {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.RES_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_NAME\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.RES_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ASSN_PCT_WORK_COMPLETE {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.ASSN_PCT_WORK_COMPLETEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_PCT_WORK_COMPLETE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_PCT_WORK_COMPLETEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_ACWP {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_ACWPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_ACWP\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_ACWPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_BCWP {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_BCWPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_BCWP\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_BCWPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_BCWS {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_BCWSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_BCWS\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_BCWSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ASSN_BOOKING_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableAssignment.ASSN_BOOKING_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_BOOKING_TYPE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_BOOKING_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ASSN_DEMAND_REQ {
                get {
                    try {
                        return ((byte)(this[this.tableAssignment.ASSN_DEMAND_REQColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_DEMAND_REQ\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_DEMAND_REQColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ASSN_MATERIAL_RATE_FMT {
                get {
                    try {
                        return ((short)(this[this.tableAssignment.ASSN_MATERIAL_RATE_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_MATERIAL_RATE_FMT\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_MATERIAL_RATE_FMTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ASSN_DELAY_FMT {
                get {
                    try {
                        return ((short)(this[this.tableAssignment.ASSN_DELAY_FMTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_DELAY_FMT\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_DELAY_FMTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ASSN_START_VAR {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.ASSN_START_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_START_VAR\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_START_VARColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ASSN_FINISH_VAR {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.ASSN_FINISH_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_FINISH_VAR\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_FINISH_VARColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ASSN_HAS_LINKED_FIELDS {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ASSN_HAS_LINKED_FIELDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_HAS_LINKED_FIELDS\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_HAS_LINKED_FIELDSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WASSN_LOCKDOWN_BY_MANAGER {
                get {
                    return ((bool)(this[this.tableAssignment.WASSN_LOCKDOWN_BY_MANAGERColumn]));
                }
                set {
                    this[this.tableAssignment.WASSN_LOCKDOWN_BY_MANAGERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ASSN_IS_CONFIRMED {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ASSN_IS_CONFIRMEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_IS_CONFIRMED\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_IS_CONFIRMEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ASSN_IS_PUBLISHED {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ASSN_IS_PUBLISHEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_IS_PUBLISHED\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_IS_PUBLISHEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ASSN_IS_OVERALLOCATED {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ASSN_IS_OVERALLOCATEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_IS_OVERALLOCATED\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_IS_OVERALLOCATEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ASSN_RES_TYPE {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ASSN_RES_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_RES_TYPE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_RES_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ASSN_RESPONSE_PENDING {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ASSN_RESPONSE_PENDINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_RESPONSE_PENDING\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_RESPONSE_PENDINGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ASSN_UPDATE_NEEDED {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ASSN_UPDATE_NEEDEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_UPDATE_NEEDED\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_UPDATE_NEEDEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid RES_UID_OWNER {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableAssignment.RES_UID_OWNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_UID_OWNER\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.RES_UID_OWNERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_BUDGET_COST {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_BUDGET_COSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_BUDGET_COST\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_BUDGET_COSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_BUDGET_WORK {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_BUDGET_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_BUDGET_WORK\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_BUDGET_WORKColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROJ_NAME {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.PROJ_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_NAME\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.PROJ_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PROJ_OPT_CURRENCY_DIGITS {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.PROJ_OPT_CURRENCY_DIGITSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_CURRENCY_DIGITS\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.PROJ_OPT_CURRENCY_DIGITSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PROJ_OPT_CURRENCY_POSITION {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.PROJ_OPT_CURRENCY_POSITIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_CURRENCY_POSITION\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.PROJ_OPT_CURRENCY_POSITIONColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROJ_OPT_CURRENCY_SYMBOL {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.PROJ_OPT_CURRENCY_SYMBOLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_OPT_CURRENCY_SYMBOL\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.PROJ_OPT_CURRENCY_SYMBOLColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_COST_VAR {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_COST_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_COST_VAR\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_COST_VARColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_CV {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_CVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_CV\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_CVColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ASSN_HYPERLINK_FRIENDLY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.ASSN_HYPERLINK_FRIENDLY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_HYPERLINK_FRIENDLY_NAME\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_HYPERLINK_FRIENDLY_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ASSN_HYPERLINK_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.ASSN_HYPERLINK_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_HYPERLINK_ADDRESS\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_HYPERLINK_ADDRESSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AssignmentHyperlinkHref {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.AssignmentHyperlinkHrefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AssignmentHyperlinkHref\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.AssignmentHyperlinkHrefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ASSN_NOTES {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.ASSN_NOTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_NOTES\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_NOTESColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_SV {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_SVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_SV\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_SVColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_VAC {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_VACColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_VAC\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_VACColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_WORK_VAR {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_WORK_VARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_WORK_VAR\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_WORK_VARColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_MATERIAL_LABEL {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.RES_MATERIAL_LABELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_MATERIAL_LABEL\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.RES_MATERIAL_LABELColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RES_BOOKING_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.RES_BOOKING_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_BOOKING_TYPE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.RES_BOOKING_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RES_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableAssignment.RES_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_TYPE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.RES_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RES_GROUP {
                get {
                    try {
                        return ((string)(this[this.tableAssignment.RES_GROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RES_GROUP\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.RES_GROUPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ResourceIsGeneric {
                get {
                    try {
                        return ((bool)(this[this.tableAssignment.ResourceIsGenericColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ResourceIsGeneric\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ResourceIsGenericColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime MOD_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAssignment.MOD_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MOD_DATE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.MOD_DATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CREATED_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAssignment.CREATED_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CREATED_DATE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.CREATED_DATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_PARENT_UIDNull() {
                return this.IsNull(this.tableAssignment.ASSN_PARENT_UIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_PARENT_UIDNull() {
                this[this.tableAssignment.ASSN_PARENT_UIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ACT_STARTNull() {
                return this.IsNull(this.tableAssignment.ASSN_ACT_STARTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ACT_STARTNull() {
                this[this.tableAssignment.ASSN_ACT_STARTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_ACT_FINISHNull() {
                return this.IsNull(this.tableAssignment.ASSN_ACT_FINISHColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_ACT_FINISHNull() {
                this[this.tableAssignment.ASSN_ACT_FINISHColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_WORK_CONTOURNull() {
                return this.IsNull(this.tableAssignment.ASSN_WORK_CONTOURColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_WORK_CONTOURNull() {
                this[this.tableAssignment.ASSN_WORK_CONTOURColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_DELAYNull() {
                return this.IsNull(this.tableAssignment.ASSN_DELAYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_DELAYNull() {
                this[this.tableAssignment.ASSN_DELAYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_LEVELING_DELAYNull() {
                return this.IsNull(this.tableAssignment.ASSN_LEVELING_DELAYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetASSN_LEVELING_DELAYNull() {
                this[this.tableAssignment.ASSN_LEVELING_DELAYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsASSN_COST_RATE_TABLENull() {
                return this.IsNull(this.tableAssignment.ASSN_COST_RATE_TABLEColumn);
            }
        }
    }
}

#pragma warning restore 1591
