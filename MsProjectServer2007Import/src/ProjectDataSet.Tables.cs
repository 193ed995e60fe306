// The rest of the typed ProjectDataSet of the PSI Project web service, in the style of the generated parts:
// the DataSet body, the DataTable classes and the row members the other parts lack.
namespace MsProjectServer2007Import.ProjectService {


    public partial class ProjectDataSet : global::System.Data.DataSet {

        /// <summary>
        /// The typed Project table; InitVars re-reads it by name, so it can be null after reading
        /// XML that lacks the table.
        /// </summary>
        private ProjectDataTable tableProject;

        /// <summary>
        /// The typed Task table, re-bound by InitVars like the others.
        /// </summary>
        private TaskDataTable tableTask;

        /// <summary>
        /// The typed ProjectResource table.
        /// </summary>
        private ProjectResourceDataTable tableProjectResource;

        /// <summary>
        /// The typed Assignment table.
        /// </summary>
        private AssignmentDataTable tableAssignment;

        /// <summary>
        /// The typed Dependency table.
        /// </summary>
        private DependencyDataTable tableDependency;

        /// <summary>
        /// BeginInit and EndInit bracket the build so the tables and constraints are set up as one
        /// batch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProjectDataSet() {
            this.BeginInit();
            // InitClass creates and adds all five tables before the handler is attached, so adding
            // them does not reach SchemaChanged.
            this.InitClass();
            // One handler watches both tables and relations, so removing either re-binds the typed
            // fields.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        /// <summary>
        /// Returns the cached field rather than looking the table up each time, which is why
        /// InitVars must run after any change to the table set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProjectDataTable Project {
            get {
                return this.tableProject;
            }
        }

        /// <summary>
        /// Returns the cached Task table, null when the last read had none.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TaskDataTable Task {
            get {
                return this.tableTask;
            }
        }

        /// <summary>
        /// Returns the cached ProjectResource table, null when the last read had none.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProjectResourceDataTable ProjectResource {
            get {
                return this.tableProjectResource;
            }
        }

        /// <summary>
        /// Returns the cached Assignment table, null when the last read had none.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AssignmentDataTable Assignment {
            get {
                return this.tableAssignment;
            }
        }

        /// <summary>
        /// Returns the cached Dependency table, null when the last read had none.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DependencyDataTable Dependency {
            get {
                return this.tableDependency;
            }
        }

        /// <summary>
        /// Called when the set is read from XML serialization; it must leave the typed tables and
        /// the cached fields in step.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // With the schema included, the data is first read into a plain DataSet and then moved
            // into freshly wrapped typed tables.
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset drops the current tables, so only tables present in the incoming XML come
                // back.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // The plain DataSet takes both the schema and the rows from the reader.
                ds.ReadXml(reader);
                // Each known table found in the XML gets a typed wrapper that copies only its
                // settings; columns and rows come later with Merge.
                if ((ds.Tables["Project"] != null)) {
                    base.Tables.Add(new ProjectDataTable(ds.Tables["Project"]));
                }
                if ((ds.Tables["Task"] != null)) {
                    base.Tables.Add(new TaskDataTable(ds.Tables["Task"]));
                }
                if ((ds.Tables["ProjectResource"] != null)) {
                    base.Tables.Add(new ProjectResourceDataTable(ds.Tables["ProjectResource"]));
                }
                if ((ds.Tables["Assignment"] != null)) {
                    base.Tables.Add(new AssignmentDataTable(ds.Tables["Assignment"]));
                }
                if ((ds.Tables["Dependency"] != null)) {
                    // Tables with other names are not wrapped here; Merge below still brings them
                    // in as plain tables.
                    base.Tables.Add(new DependencyDataTable(ds.Tables["Dependency"]));
                }
                // The set-level settings are copied before Merge so the merged tables follow them.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // The constraint setting read from the XML replaces the true that InitClass set.
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add lets Merge create in the typed tables the columns they
                // do not have yet, together with their rows.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the cached table and column fields to what Merge just created; without
                // this they would stay null.
                this.InitVars();
            }
            else {
                // Without a schema, the XML is read straight into the existing typed tables.
                this.ReadXml(reader);
                // Re-binds the fields afterwards in case the read changed the table set.
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces the set's XML schema as an XmlSchema object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // Writes the schema into memory, leaving the stream positioned at its end.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds to the start; without it the reader would find no schema text.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        /// <summary>
        /// Re-binds both the table fields and every table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        /// <summary>
        /// Looks each table up by name; the cast needs the table under that name to be the typed
        /// class, and a missing table just leaves the field null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableProject = ((ProjectDataTable)(base.Tables["Project"]));
            // With initTable false only the table fields are refreshed and the column fields keep
            // whatever they held.
            if ((initTable == true)) {
                if ((this.tableProject != null)) {
                    this.tableProject.InitVars();
                }
            }
            this.tableTask = ((TaskDataTable)(base.Tables["Task"]));
            if ((initTable == true)) {
                if ((this.tableTask != null)) {
                    this.tableTask.InitVars();
                }
            }
            this.tableProjectResource = ((ProjectResourceDataTable)(base.Tables["ProjectResource"]));
            if ((initTable == true)) {
                if ((this.tableProjectResource != null)) {
                    this.tableProjectResource.InitVars();
                }
            }
            this.tableAssignment = ((AssignmentDataTable)(base.Tables["Assignment"]));
            if ((initTable == true)) {
                if ((this.tableAssignment != null)) {
                    this.tableAssignment.InitVars();
                }
            }
            // Dependency is bound last, as it was added last in InitClass.
            this.tableDependency = ((DependencyDataTable)(base.Tables["Dependency"]));
            if ((initTable == true)) {
                if ((this.tableDependency != null)) {
                    this.tableDependency.InitVars();
                }
            }
        }

        /// <summary>
        /// Builds the empty set used by the public constructor: settings first, then the five
        /// tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "ProjectDataSet";
            this.Prefix = "";
            // The namespace the set's XML uses, also read by the schema helpers below.
            this.Namespace = "http://schemas.microsoft.com/office/project/server/webservices/ProjectDataSet/";
            // With constraints enforced, adding a row that breaks a table's key throws.
            this.EnforceConstraints = true;
            // IncludeSchema is what later sends ReadXmlSerializable down its schema branch.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is created and then added in a fixed order: Project, Task,
            // ProjectResource, Assignment, Dependency.
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableTask = new TaskDataTable();
            base.Tables.Add(this.tableTask);
            this.tableProjectResource = new ProjectResourceDataTable();
            base.Tables.Add(this.tableProjectResource);
            this.tableAssignment = new AssignmentDataTable();
            base.Tables.Add(this.tableAssignment);
            this.tableDependency = new DependencyDataTable();
            base.Tables.Add(this.tableDependency);
        }

        /// <summary>
        /// Handles changes to the table and relation collections of the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals re-bind; additions through InitClass or ReadXmlSerializable bind the
            // fields themselves.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// Describes the set for schema export: an xs:any element in the set's namespace, plus the
        /// full schema added to xs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A new set is built only to read its namespace and schema.
            ProjectDataSet ds = new ProjectDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // The schema is added only once for each target namespace, so repeated calls with the
            // same set are harmless.
            if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                xs.Add(dsSchema);
            }
            return type;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProjectDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// PROJ_UID, typed Guid; the table's primary key and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// PROJ_NAME, typed string; DBNull allowed, which ProjectRow.PROJ_NAME reports as a
            /// StrongTypingException.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;

            /// <summary>
            /// PROJ_TYPE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_TYPE;

            /// <summary>
            /// PROJ_OPT_CURRENCY_CODE, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_CODE;

            /// <summary>
            /// PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN;

            /// <summary>
            /// PROJ_INFO_CURRENT_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_INFO_CURRENT_DATE;

            /// <summary>
            /// PROJ_OPT_DEF_FINISH_TIME, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_FINISH_TIME;

            /// <summary>
            /// PROJ_OPT_DEF_FIX_COST_ACCRUAL, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_FIX_COST_ACCRUAL;

            /// <summary>
            /// PROJ_OPT_DEF_OVT_RATE, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_OVT_RATE;

            /// <summary>
            /// PROJ_OPT_DEF_STD_RATE, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_STD_RATE;

            /// <summary>
            /// PROJ_OPT_DEF_START_TIME, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_START_TIME;

            /// <summary>
            /// PROJ_OPT_DEF_TASK_TYPE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_TASK_TYPE;

            /// <summary>
            /// WPROJ_TRACKING_METHOD, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnWPROJ_TRACKING_METHOD;

            /// <summary>
            /// PROJ_OPT_DUR_ENTRY_FMT, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DUR_ENTRY_FMT;

            /// <summary>
            /// PROJ_INFO_FINISH_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_INFO_FINISH_DATE;

            /// <summary>
            /// PROJ_OPT_HONOR_CONSTRAINTS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_HONOR_CONSTRAINTS;

            /// <summary>
            /// PROJ_OPT_MULT_CRITICAL_PATHS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MULT_CRITICAL_PATHS;

            /// <summary>
            /// PROJ_INFO_SCHED_FROM, typed bool, not a date despite the name pattern.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_INFO_SCHED_FROM;

            /// <summary>
            /// PROJ_OPT_SPLIT_IN_PROGRESS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_SPLIT_IN_PROGRESS;

            /// <summary>
            /// PROJ_OPT_SPREAD_ACT_COSTS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_SPREAD_ACT_COSTS;

            /// <summary>
            /// PROJ_OPT_SPREAD_PCT_COMP, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_SPREAD_PCT_COMP;

            /// <summary>
            /// PROJ_INFO_START_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_INFO_START_DATE;

            /// <summary>
            /// PROJ_INFO_STATUS_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_INFO_STATUS_DATE;

            /// <summary>
            /// PROJ_OPT_TASK_UPDATES_RES, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_TASK_UPDATES_RES;

            /// <summary>
            /// PROJ_OPT_WORK_ENTRY_FMT, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_WORK_ENTRY_FMT;

            /// <summary>
            /// PROJ_OPT_NEW_TASK_EST, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_NEW_TASK_EST;

            /// <summary>
            /// PROJ_PROTECTED_ACTUALS_SYNCH, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_PROTECTED_ACTUALS_SYNCH;

            /// <summary>
            /// ProjectOptionDefaultOvertimeRateFormat, typed short, so its values unbox as short,
            /// not int.
            /// </summary>
            private global::System.Data.DataColumn columnProjectOptionDefaultOvertimeRateFormat;

            /// <summary>
            /// ProjectOptionDefaultStandardRateFormat, typed short.
            /// </summary>
            private global::System.Data.DataColumn columnProjectOptionDefaultStandardRateFormat;

            /// <summary>
            /// PROJ_OPT_FY_START_MONTH, typed short.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_FY_START_MONTH;

            /// <summary>
            /// PROJ_OPT_FY_USE_START_YR, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_FY_USE_START_YR;

            /// <summary>
            /// PROJ_OPT_MINUTES_PER_DAY, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MINUTES_PER_DAY;

            /// <summary>
            /// PROJ_OPT_MINUTES_PER_WEEK, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MINUTES_PER_WEEK;

            /// <summary>
            /// PROJ_OPT_DAYS_PER_MONTH, typed short, unlike the two minute columns above.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DAYS_PER_MONTH;

            /// <summary>
            /// PROJ_OPT_MOVE_ACTUAL_IF_LATER, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_ACTUAL_IF_LATER;

            /// <summary>
            /// PROJ_OPT_MOVE_ACTUAL_TO_STATUS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS;

            /// <summary>
            /// PROJ_OPT_MOVE_REMAINING_IF_EARLIER, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER;

            /// <summary>
            /// PROJ_OPT_MOVE_REMAINING_TO_STATUS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_REMAINING_TO_STATUS;

            /// <summary>
            /// PROJ_OPT_SHOW_EST_DUR, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_SHOW_EST_DUR;

            /// <summary>
            /// PROJ_OPT_WEEK_START_DAY, typed short.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_WEEK_START_DAY;

            /// <summary>
            /// WPROJ_ISSUE_LIST_NAME, typed Guid even though it is named as a name.
            /// </summary>
            private global::System.Data.DataColumn columnWPROJ_ISSUE_LIST_NAME;

            /// <summary>
            /// WPROJ_RISK_LIST_NAME, typed Guid as well.
            /// </summary>
            private global::System.Data.DataColumn columnWPROJ_RISK_LIST_NAME;

            /// <summary>
            /// WPROJ_STS_SUBWEB_NAME, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnWPROJ_STS_SUBWEB_NAME;

            /// <summary>
            /// WSTS_SERVER_UID, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnWSTS_SERVER_UID;

            /// <summary>
            /// ProjectOwnerID, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnProjectOwnerID;

            /// <summary>
            /// PROJ_CHECKOUTBY, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_CHECKOUTBY;

            /// <summary>
            /// PROJ_CHECKOUTDATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_CHECKOUTDATE;

            /// <summary>
            /// PROJ_SESSION_UID, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_SESSION_UID;

            /// <summary>
            /// PROJ_SESSION_DESCRIPTION, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_SESSION_DESCRIPTION;

            /// <summary>
            /// PROJ_STALE_FLAGS, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_STALE_FLAGS;

            /// <summary>
            /// WPROJ_DESCRIPTION, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnWPROJ_DESCRIPTION;

            /// <summary>
            /// WPROJ_LAST_PUB, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnWPROJ_LAST_PUB;

            /// <summary>
            /// PROJ_LAST_SAVED, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_LAST_SAVED;

            /// <summary>
            /// CREATED_DATE, typed DateTime; the last column InitClass adds.
            /// </summary>
            private global::System.Data.DataColumn columnCREATED_DATE;

            /// <summary>
            /// The name is set before InitClass so that the columns and the ProjectKey constraint
            /// belong to a table already named "Project".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectDataTable() {
                this.TableName = "Project";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Wraps a table read from XML by copying only its settings; the columns arrive later
            /// through DataSet.Merge, and the column fields stay null until InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity is copied only when the source differs from its set, so a table
                // that followed its set keeps following this one.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their names; an equal locale is left to be inherited.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // The namespace is copied under the same rule, only when it differs from the
                // set's.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Returns the cached PROJ_UID column; ProjectRow reads and writes through it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_UIDColumn {
                get {
                    return this.columnPROJ_UID;
                }
            }

            /// <summary>
            /// Returns the cached PROJ_NAME column, used by ProjectRow.PROJ_NAME.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_NAMEColumn {
                get {
                    return this.columnPROJ_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_TYPEColumn {
                get {
                    return this.columnPROJ_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_CODEColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_CODE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVENColumn {
                get {
                    return this.columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_INFO_CURRENT_DATEColumn {
                get {
                    return this.columnPROJ_INFO_CURRENT_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DEF_FINISH_TIMEColumn {
                get {
                    return this.columnPROJ_OPT_DEF_FINISH_TIME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DEF_FIX_COST_ACCRUALColumn {
                get {
                    return this.columnPROJ_OPT_DEF_FIX_COST_ACCRUAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DEF_OVT_RATEColumn {
                get {
                    return this.columnPROJ_OPT_DEF_OVT_RATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DEF_STD_RATEColumn {
                get {
                    return this.columnPROJ_OPT_DEF_STD_RATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DEF_START_TIMEColumn {
                get {
                    return this.columnPROJ_OPT_DEF_START_TIME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DEF_TASK_TYPEColumn {
                get {
                    return this.columnPROJ_OPT_DEF_TASK_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WPROJ_TRACKING_METHODColumn {
                get {
                    return this.columnWPROJ_TRACKING_METHOD;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DUR_ENTRY_FMTColumn {
                get {
                    return this.columnPROJ_OPT_DUR_ENTRY_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_INFO_FINISH_DATEColumn {
                get {
                    return this.columnPROJ_INFO_FINISH_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_HONOR_CONSTRAINTSColumn {
                get {
                    return this.columnPROJ_OPT_HONOR_CONSTRAINTS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_MULT_CRITICAL_PATHSColumn {
                get {
                    return this.columnPROJ_OPT_MULT_CRITICAL_PATHS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_INFO_SCHED_FROMColumn {
                get {
                    return this.columnPROJ_INFO_SCHED_FROM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_SPLIT_IN_PROGRESSColumn {
                get {
                    return this.columnPROJ_OPT_SPLIT_IN_PROGRESS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_SPREAD_ACT_COSTSColumn {
                get {
                    return this.columnPROJ_OPT_SPREAD_ACT_COSTS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_SPREAD_PCT_COMPColumn {
                get {
                    return this.columnPROJ_OPT_SPREAD_PCT_COMP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_INFO_START_DATEColumn {
                get {
                    return this.columnPROJ_INFO_START_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_INFO_STATUS_DATEColumn {
                get {
                    return this.columnPROJ_INFO_STATUS_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_TASK_UPDATES_RESColumn {
                get {
                    return this.columnPROJ_OPT_TASK_UPDATES_RES;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_WORK_ENTRY_FMTColumn {
                get {
                    return this.columnPROJ_OPT_WORK_ENTRY_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_NEW_TASK_ESTColumn {
                get {
                    return this.columnPROJ_OPT_NEW_TASK_EST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_PROTECTED_ACTUALS_SYNCHColumn {
                get {
                    return this.columnPROJ_PROTECTED_ACTUALS_SYNCH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectOptionDefaultOvertimeRateFormatColumn {
                get {
                    return this.columnProjectOptionDefaultOvertimeRateFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectOptionDefaultStandardRateFormatColumn {
                get {
                    return this.columnProjectOptionDefaultStandardRateFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_FY_START_MONTHColumn {
                get {
                    return this.columnPROJ_OPT_FY_START_MONTH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_FY_USE_START_YRColumn {
                get {
                    return this.columnPROJ_OPT_FY_USE_START_YR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_MINUTES_PER_DAYColumn {
                get {
                    return this.columnPROJ_OPT_MINUTES_PER_DAY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_MINUTES_PER_WEEKColumn {
                get {
                    return this.columnPROJ_OPT_MINUTES_PER_WEEK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_DAYS_PER_MONTHColumn {
                get {
                    return this.columnPROJ_OPT_DAYS_PER_MONTH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_MOVE_ACTUAL_IF_LATERColumn {
                get {
                    return this.columnPROJ_OPT_MOVE_ACTUAL_IF_LATER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_MOVE_ACTUAL_TO_STATUSColumn {
                get {
                    return this.columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_MOVE_REMAINING_IF_EARLIERColumn {
                get {
                    return this.columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_MOVE_REMAINING_TO_STATUSColumn {
                get {
                    return this.columnPROJ_OPT_MOVE_REMAINING_TO_STATUS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_SHOW_EST_DURColumn {
                get {
                    return this.columnPROJ_OPT_SHOW_EST_DUR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_WEEK_START_DAYColumn {
                get {
                    return this.columnPROJ_OPT_WEEK_START_DAY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WPROJ_ISSUE_LIST_NAMEColumn {
                get {
                    return this.columnWPROJ_ISSUE_LIST_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WPROJ_RISK_LIST_NAMEColumn {
                get {
                    return this.columnWPROJ_RISK_LIST_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WPROJ_STS_SUBWEB_NAMEColumn {
                get {
                    return this.columnWPROJ_STS_SUBWEB_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WSTS_SERVER_UIDColumn {
                get {
                    return this.columnWSTS_SERVER_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectOwnerIDColumn {
                get {
                    return this.columnProjectOwnerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_CHECKOUTBYColumn {
                get {
                    return this.columnPROJ_CHECKOUTBY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_CHECKOUTDATEColumn {
                get {
                    return this.columnPROJ_CHECKOUTDATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_SESSION_UIDColumn {
                get {
                    return this.columnPROJ_SESSION_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_SESSION_DESCRIPTIONColumn {
                get {
                    return this.columnPROJ_SESSION_DESCRIPTION;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_STALE_FLAGSColumn {
                get {
                    return this.columnPROJ_STALE_FLAGS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WPROJ_DESCRIPTIONColumn {
                get {
                    return this.columnWPROJ_DESCRIPTION;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WPROJ_LAST_PUBColumn {
                get {
                    return this.columnWPROJ_LAST_PUB;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_LAST_SAVEDColumn {
                get {
                    return this.columnPROJ_LAST_SAVED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CREATED_DATEColumn {
                get {
                    return this.columnCREATED_DATE;
                }
            }

            /// <summary>
            /// The number of rows, the same as Rows.Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Lets a foreach over the table walk its rows, each a ProjectRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Re-binds every column field by name after a read or merge; a column missing from the
            /// table leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_TYPE = base.Columns["PROJ_TYPE"];
                this.columnPROJ_OPT_CURRENCY_CODE = base.Columns["PROJ_OPT_CURRENCY_CODE"];
                this.columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN = base.Columns["PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN"];
                this.columnPROJ_INFO_CURRENT_DATE = base.Columns["PROJ_INFO_CURRENT_DATE"];
                this.columnPROJ_OPT_DEF_FINISH_TIME = base.Columns["PROJ_OPT_DEF_FINISH_TIME"];
                this.columnPROJ_OPT_DEF_FIX_COST_ACCRUAL = base.Columns["PROJ_OPT_DEF_FIX_COST_ACCRUAL"];
                this.columnPROJ_OPT_DEF_OVT_RATE = base.Columns["PROJ_OPT_DEF_OVT_RATE"];
                this.columnPROJ_OPT_DEF_STD_RATE = base.Columns["PROJ_OPT_DEF_STD_RATE"];
                this.columnPROJ_OPT_DEF_START_TIME = base.Columns["PROJ_OPT_DEF_START_TIME"];
                this.columnPROJ_OPT_DEF_TASK_TYPE = base.Columns["PROJ_OPT_DEF_TASK_TYPE"];
                this.columnWPROJ_TRACKING_METHOD = base.Columns["WPROJ_TRACKING_METHOD"];
                this.columnPROJ_OPT_DUR_ENTRY_FMT = base.Columns["PROJ_OPT_DUR_ENTRY_FMT"];
                this.columnPROJ_INFO_FINISH_DATE = base.Columns["PROJ_INFO_FINISH_DATE"];
                this.columnPROJ_OPT_HONOR_CONSTRAINTS = base.Columns["PROJ_OPT_HONOR_CONSTRAINTS"];
                this.columnPROJ_OPT_MULT_CRITICAL_PATHS = base.Columns["PROJ_OPT_MULT_CRITICAL_PATHS"];
                this.columnPROJ_INFO_SCHED_FROM = base.Columns["PROJ_INFO_SCHED_FROM"];
                this.columnPROJ_OPT_SPLIT_IN_PROGRESS = base.Columns["PROJ_OPT_SPLIT_IN_PROGRESS"];
                this.columnPROJ_OPT_SPREAD_ACT_COSTS = base.Columns["PROJ_OPT_SPREAD_ACT_COSTS"];
                this.columnPROJ_OPT_SPREAD_PCT_COMP = base.Columns["PROJ_OPT_SPREAD_PCT_COMP"];
                this.columnPROJ_INFO_START_DATE = base.Columns["PROJ_INFO_START_DATE"];
                this.columnPROJ_INFO_STATUS_DATE = base.Columns["PROJ_INFO_STATUS_DATE"];
                this.columnPROJ_OPT_TASK_UPDATES_RES = base.Columns["PROJ_OPT_TASK_UPDATES_RES"];
                this.columnPROJ_OPT_WORK_ENTRY_FMT = base.Columns["PROJ_OPT_WORK_ENTRY_FMT"];
                this.columnPROJ_OPT_NEW_TASK_EST = base.Columns["PROJ_OPT_NEW_TASK_EST"];
                this.columnPROJ_PROTECTED_ACTUALS_SYNCH = base.Columns["PROJ_PROTECTED_ACTUALS_SYNCH"];
                this.columnProjectOptionDefaultOvertimeRateFormat = base.Columns["ProjectOptionDefaultOvertimeRateFormat"];
                this.columnProjectOptionDefaultStandardRateFormat = base.Columns["ProjectOptionDefaultStandardRateFormat"];
                this.columnPROJ_OPT_FY_START_MONTH = base.Columns["PROJ_OPT_FY_START_MONTH"];
                this.columnPROJ_OPT_FY_USE_START_YR = base.Columns["PROJ_OPT_FY_USE_START_YR"];
                this.columnPROJ_OPT_MINUTES_PER_DAY = base.Columns["PROJ_OPT_MINUTES_PER_DAY"];
                this.columnPROJ_OPT_MINUTES_PER_WEEK = base.Columns["PROJ_OPT_MINUTES_PER_WEEK"];
                this.columnPROJ_OPT_DAYS_PER_MONTH = base.Columns["PROJ_OPT_DAYS_PER_MONTH"];
                this.columnPROJ_OPT_MOVE_ACTUAL_IF_LATER = base.Columns["PROJ_OPT_MOVE_ACTUAL_IF_LATER"];
                this.columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS = base.Columns["PROJ_OPT_MOVE_ACTUAL_TO_STATUS"];
                this.columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER = base.Columns["PROJ_OPT_MOVE_REMAINING_IF_EARLIER"];
                this.columnPROJ_OPT_MOVE_REMAINING_TO_STATUS = base.Columns["PROJ_OPT_MOVE_REMAINING_TO_STATUS"];
                this.columnPROJ_OPT_SHOW_EST_DUR = base.Columns["PROJ_OPT_SHOW_EST_DUR"];
                this.columnPROJ_OPT_WEEK_START_DAY = base.Columns["PROJ_OPT_WEEK_START_DAY"];
                this.columnWPROJ_ISSUE_LIST_NAME = base.Columns["WPROJ_ISSUE_LIST_NAME"];
                this.columnWPROJ_RISK_LIST_NAME = base.Columns["WPROJ_RISK_LIST_NAME"];
                this.columnWPROJ_STS_SUBWEB_NAME = base.Columns["WPROJ_STS_SUBWEB_NAME"];
                this.columnWSTS_SERVER_UID = base.Columns["WSTS_SERVER_UID"];
                this.columnProjectOwnerID = base.Columns["ProjectOwnerID"];
                this.columnPROJ_CHECKOUTBY = base.Columns["PROJ_CHECKOUTBY"];
                this.columnPROJ_CHECKOUTDATE = base.Columns["PROJ_CHECKOUTDATE"];
                this.columnPROJ_SESSION_UID = base.Columns["PROJ_SESSION_UID"];
                this.columnPROJ_SESSION_DESCRIPTION = base.Columns["PROJ_SESSION_DESCRIPTION"];
                this.columnPROJ_STALE_FLAGS = base.Columns["PROJ_STALE_FLAGS"];
                this.columnWPROJ_DESCRIPTION = base.Columns["WPROJ_DESCRIPTION"];
                this.columnWPROJ_LAST_PUB = base.Columns["WPROJ_LAST_PUB"];
                this.columnPROJ_LAST_SAVED = base.Columns["PROJ_LAST_SAVED"];
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
            }

            /// <summary>
            /// Creates the Project columns in a fixed order, then the key; it runs only from the
            /// public constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Every column uses MappingType.Element, so each value is written as its own child
                // element in the XML.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_TYPE = new global::System.Data.DataColumn("PROJ_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_TYPE);
                this.columnPROJ_OPT_CURRENCY_CODE = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_CODE);
                this.columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN = new global::System.Data.DataColumn("PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN);
                this.columnPROJ_INFO_CURRENT_DATE = new global::System.Data.DataColumn("PROJ_INFO_CURRENT_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_CURRENT_DATE);
                this.columnPROJ_OPT_DEF_FINISH_TIME = new global::System.Data.DataColumn("PROJ_OPT_DEF_FINISH_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_FINISH_TIME);
                this.columnPROJ_OPT_DEF_FIX_COST_ACCRUAL = new global::System.Data.DataColumn("PROJ_OPT_DEF_FIX_COST_ACCRUAL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_FIX_COST_ACCRUAL);
                this.columnPROJ_OPT_DEF_OVT_RATE = new global::System.Data.DataColumn("PROJ_OPT_DEF_OVT_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_OVT_RATE);
                this.columnPROJ_OPT_DEF_STD_RATE = new global::System.Data.DataColumn("PROJ_OPT_DEF_STD_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_STD_RATE);
                this.columnPROJ_OPT_DEF_START_TIME = new global::System.Data.DataColumn("PROJ_OPT_DEF_START_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_START_TIME);
                this.columnPROJ_OPT_DEF_TASK_TYPE = new global::System.Data.DataColumn("PROJ_OPT_DEF_TASK_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_TASK_TYPE);
                this.columnWPROJ_TRACKING_METHOD = new global::System.Data.DataColumn("WPROJ_TRACKING_METHOD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_TRACKING_METHOD);
                this.columnPROJ_OPT_DUR_ENTRY_FMT = new global::System.Data.DataColumn("PROJ_OPT_DUR_ENTRY_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DUR_ENTRY_FMT);
                this.columnPROJ_INFO_FINISH_DATE = new global::System.Data.DataColumn("PROJ_INFO_FINISH_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_FINISH_DATE);
                this.columnPROJ_OPT_HONOR_CONSTRAINTS = new global::System.Data.DataColumn("PROJ_OPT_HONOR_CONSTRAINTS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_HONOR_CONSTRAINTS);
                this.columnPROJ_OPT_MULT_CRITICAL_PATHS = new global::System.Data.DataColumn("PROJ_OPT_MULT_CRITICAL_PATHS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MULT_CRITICAL_PATHS);
                // PROJ_INFO_SCHED_FROM is created as a bool column.
                this.columnPROJ_INFO_SCHED_FROM = new global::System.Data.DataColumn("PROJ_INFO_SCHED_FROM", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_SCHED_FROM);
                this.columnPROJ_OPT_SPLIT_IN_PROGRESS = new global::System.Data.DataColumn("PROJ_OPT_SPLIT_IN_PROGRESS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SPLIT_IN_PROGRESS);
                this.columnPROJ_OPT_SPREAD_ACT_COSTS = new global::System.Data.DataColumn("PROJ_OPT_SPREAD_ACT_COSTS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SPREAD_ACT_COSTS);
                this.columnPROJ_OPT_SPREAD_PCT_COMP = new global::System.Data.DataColumn("PROJ_OPT_SPREAD_PCT_COMP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SPREAD_PCT_COMP);
                this.columnPROJ_INFO_START_DATE = new global::System.Data.DataColumn("PROJ_INFO_START_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_START_DATE);
                this.columnPROJ_INFO_STATUS_DATE = new global::System.Data.DataColumn("PROJ_INFO_STATUS_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_STATUS_DATE);
                this.columnPROJ_OPT_TASK_UPDATES_RES = new global::System.Data.DataColumn("PROJ_OPT_TASK_UPDATES_RES", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_TASK_UPDATES_RES);
                this.columnPROJ_OPT_WORK_ENTRY_FMT = new global::System.Data.DataColumn("PROJ_OPT_WORK_ENTRY_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_WORK_ENTRY_FMT);
                this.columnPROJ_OPT_NEW_TASK_EST = new global::System.Data.DataColumn("PROJ_OPT_NEW_TASK_EST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_NEW_TASK_EST);
                this.columnPROJ_PROTECTED_ACTUALS_SYNCH = new global::System.Data.DataColumn("PROJ_PROTECTED_ACTUALS_SYNCH", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROTECTED_ACTUALS_SYNCH);
                // The two rate-format columns and the fiscal-year month are short, so values read
                // from them unbox as short.
                this.columnProjectOptionDefaultOvertimeRateFormat = new global::System.Data.DataColumn("ProjectOptionDefaultOvertimeRateFormat", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectOptionDefaultOvertimeRateFormat);
                this.columnProjectOptionDefaultStandardRateFormat = new global::System.Data.DataColumn("ProjectOptionDefaultStandardRateFormat", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectOptionDefaultStandardRateFormat);
                this.columnPROJ_OPT_FY_START_MONTH = new global::System.Data.DataColumn("PROJ_OPT_FY_START_MONTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_FY_START_MONTH);
                this.columnPROJ_OPT_FY_USE_START_YR = new global::System.Data.DataColumn("PROJ_OPT_FY_USE_START_YR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_FY_USE_START_YR);
                this.columnPROJ_OPT_MINUTES_PER_DAY = new global::System.Data.DataColumn("PROJ_OPT_MINUTES_PER_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MINUTES_PER_DAY);
                this.columnPROJ_OPT_MINUTES_PER_WEEK = new global::System.Data.DataColumn("PROJ_OPT_MINUTES_PER_WEEK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MINUTES_PER_WEEK);
                this.columnPROJ_OPT_DAYS_PER_MONTH = new global::System.Data.DataColumn("PROJ_OPT_DAYS_PER_MONTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DAYS_PER_MONTH);
                this.columnPROJ_OPT_MOVE_ACTUAL_IF_LATER = new global::System.Data.DataColumn("PROJ_OPT_MOVE_ACTUAL_IF_LATER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_ACTUAL_IF_LATER);
                this.columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS = new global::System.Data.DataColumn("PROJ_OPT_MOVE_ACTUAL_TO_STATUS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS);
                this.columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER = new global::System.Data.DataColumn("PROJ_OPT_MOVE_REMAINING_IF_EARLIER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER);
                this.columnPROJ_OPT_MOVE_REMAINING_TO_STATUS = new global::System.Data.DataColumn("PROJ_OPT_MOVE_REMAINING_TO_STATUS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_REMAINING_TO_STATUS);
                this.columnPROJ_OPT_SHOW_EST_DUR = new global::System.Data.DataColumn("PROJ_OPT_SHOW_EST_DUR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SHOW_EST_DUR);
                this.columnPROJ_OPT_WEEK_START_DAY = new global::System.Data.DataColumn("PROJ_OPT_WEEK_START_DAY", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_WEEK_START_DAY);
                // The issue and risk list columns are Guid columns.
                this.columnWPROJ_ISSUE_LIST_NAME = new global::System.Data.DataColumn("WPROJ_ISSUE_LIST_NAME", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_ISSUE_LIST_NAME);
                this.columnWPROJ_RISK_LIST_NAME = new global::System.Data.DataColumn("WPROJ_RISK_LIST_NAME", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_RISK_LIST_NAME);
                this.columnWPROJ_STS_SUBWEB_NAME = new global::System.Data.DataColumn("WPROJ_STS_SUBWEB_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_STS_SUBWEB_NAME);
                this.columnWSTS_SERVER_UID = new global::System.Data.DataColumn("WSTS_SERVER_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWSTS_SERVER_UID);
                this.columnProjectOwnerID = new global::System.Data.DataColumn("ProjectOwnerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectOwnerID);
                this.columnPROJ_CHECKOUTBY = new global::System.Data.DataColumn("PROJ_CHECKOUTBY", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_CHECKOUTBY);
                this.columnPROJ_CHECKOUTDATE = new global::System.Data.DataColumn("PROJ_CHECKOUTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_CHECKOUTDATE);
                this.columnPROJ_SESSION_UID = new global::System.Data.DataColumn("PROJ_SESSION_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_SESSION_UID);
                this.columnPROJ_SESSION_DESCRIPTION = new global::System.Data.DataColumn("PROJ_SESSION_DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_SESSION_DESCRIPTION);
                this.columnPROJ_STALE_FLAGS = new global::System.Data.DataColumn("PROJ_STALE_FLAGS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_STALE_FLAGS);
                this.columnWPROJ_DESCRIPTION = new global::System.Data.DataColumn("WPROJ_DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_DESCRIPTION);
                this.columnWPROJ_LAST_PUB = new global::System.Data.DataColumn("WPROJ_LAST_PUB", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_LAST_PUB);
                this.columnPROJ_LAST_SAVED = new global::System.Data.DataColumn("PROJ_LAST_SAVED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_LAST_SAVED);
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                // The key is on PROJ_UID alone, and the true argument makes it the table's primary
                // key; adding a second row with the same PROJ_UID throws while constraints are
                // enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProjectKey", new global::System.Data.DataColumn[] {
                                this.columnPROJ_UID}, true));
                // PROJ_UID must hold a value, so ProjectRow.PROJ_UID needs no DBNull check.
                this.columnPROJ_UID.AllowDBNull = false;
            }

            /// <summary>
            /// Makes every new row of this table a ProjectRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProjectRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class this table creates, matching NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProjectRow);
            }
        }

        public partial class TaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// PROJ_UID of a task row.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// TASK_UID; TaskRow.TASK_UID reads it through TASK_UIDColumn.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_UID;

            /// <summary>
            /// TASK_HAS_LINKED_FIELDS column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_HAS_LINKED_FIELDS;

            /// <summary>
            /// TASK_WBS column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_WBS;

            /// <summary>
            /// AddPosition column.
            /// </summary>
            private global::System.Data.DataColumn columnAddPosition;

            /// <summary>
            /// AddAfterTaskUID column.
            /// </summary>
            private global::System.Data.DataColumn columnAddAfterTaskUID;

            /// <summary>
            /// DurationType column.
            /// </summary>
            private global::System.Data.DataColumn columnDurationType;

            private global::System.Data.DataColumn columnWOBJ_DOC_REF_CNT;

            private global::System.Data.DataColumn columnWOBJ_ISSUE_REF_CNT;

            private global::System.Data.DataColumn columnWOBJ_RISK_REF_CNT;

            private global::System.Data.DataColumn columnWOBJ_OTHER_REF_CNT;

            /// <summary>
            /// CREATED_DATE of the task, separate from the Project table's column of the same name.
            /// </summary>
            private global::System.Data.DataColumn columnCREATED_DATE;

            /// <summary>
            /// MOD_DATE column.
            /// </summary>
            private global::System.Data.DataColumn columnMOD_DATE;

            /// <summary>
            /// PROJ_NAME repeated on each task row.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;

            private global::System.Data.DataColumn columnPROJ_TYPE;

            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;

            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;

            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;

            /// <summary>
            /// TASK_EXT_PROJ_UID column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_EXT_PROJ_UID;

            private global::System.Data.DataColumn columnTASK_BUDGET_COST;

            private global::System.Data.DataColumn columnTASK_IS_NULL;

            private global::System.Data.DataColumn columnTASK_BUDGET_WORK;

            private global::System.Data.DataColumn columnTASK_CONTACT;

            private global::System.Data.DataColumn columnTASK_COST_VAR;

            private global::System.Data.DataColumn columnTASK_CPI;

            private global::System.Data.DataColumn columnTASK_CV;

            private global::System.Data.DataColumn columnTaskCVP;

            private global::System.Data.DataColumn columnTASK_START_SLACK;

            private global::System.Data.DataColumn columnTASK_FINISH_SLACK;

            private global::System.Data.DataColumn columnTASK_HYPERLINK_FRIENDLY_NAME;

            private global::System.Data.DataColumn columnTASK_HYPERLINK_ADDRESS;

            private global::System.Data.DataColumn columnTASK_HYPERLINK_SUB_ADDRESS;

            private global::System.Data.DataColumn columnTASK_IS_ROLLED_UP;

            private global::System.Data.DataColumn columnTASK_NOTES;

            private global::System.Data.DataColumn columnTASK_SPI;

            private global::System.Data.DataColumn columnTASK_SV;

            private global::System.Data.DataColumn columnTaskSVP;

            private global::System.Data.DataColumn columnTASK_TCPI;

            private global::System.Data.DataColumn columnTASK_WORK_VAR;

            /// <summary>
            /// TASK_PARENT_UID column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_PARENT_UID;

            /// <summary>
            /// TASK_NAME column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_NAME;

            /// <summary>
            /// TASK_ID column, distinct from TASK_UID.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_ID;

            /// <summary>
            /// TASK_IS_MILESTONE column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_IS_MILESTONE;

            /// <summary>
            /// TASK_IS_SUMMARY column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_IS_SUMMARY;

            private global::System.Data.DataColumn columnTASK_IS_MARKED;

            private global::System.Data.DataColumn columnTASK_IGNORES_RES_CAL;

            private global::System.Data.DataColumn columnTASK_IS_EFFORT_DRIVEN;

            private global::System.Data.DataColumn columnTASK_IS_CRITICAL;

            private global::System.Data.DataColumn columnTASK_IS_EXTERNAL;

            private global::System.Data.DataColumn columnTASK_IS_FROM_FINISH_SUBPROJ;

            private global::System.Data.DataColumn columnTASK_IS_OVERALLOCATED;

            private global::System.Data.DataColumn columnTASK_IS_RECURRING;

            private global::System.Data.DataColumn columnTASK_IS_RECURRING_SUMMARY;

            private global::System.Data.DataColumn columnTASK_IS_SUBPROJ;

            private global::System.Data.DataColumn columnTASK_IS_READONLY_SUBPROJ;

            private global::System.Data.DataColumn columnTASK_LOCKDOWN_BY_MANAGER;

            private global::System.Data.DataColumn columnTASK_LEVELING_DELAY;

            private global::System.Data.DataColumn columnTASK_LEVELING_DELAY_FMT;

            private global::System.Data.DataColumn columnTASK_LEVELING_CAN_SPLIT;

            private global::System.Data.DataColumn columnTASK_LEVELING_ADJUSTS_ASSN;

            private global::System.Data.DataColumn columnTASK_DUR_IS_EST;

            /// <summary>
            /// TASK_DUR column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_DUR;

            private global::System.Data.DataColumn columnTASK_DUR_FMT;

            private global::System.Data.DataColumn columnTASK_DUR_VAR;

            private global::System.Data.DataColumn columnTASK_EAC;

            private global::System.Data.DataColumn columnTASK_VAC;

            private global::System.Data.DataColumn columnTASK_ACT_DUR;

            private global::System.Data.DataColumn columnTASK_REM_DUR;

            private global::System.Data.DataColumn columnTASK_CONSTRAINT_TYPE;

            private global::System.Data.DataColumn columnTASK_CONSTRAINT_DATE;

            /// <summary>
            /// TASK_ACT_START column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_ACT_START;

            /// <summary>
            /// TASK_ACT_FINISH column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_ACT_FINISH;

            private global::System.Data.DataColumn columnTASK_PRIORITY;

            /// <summary>
            /// TASK_PCT_COMP column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_PCT_COMP;

            private global::System.Data.DataColumn columnTASK_PCT_WORK_COMP;

            private global::System.Data.DataColumn columnTASK_TYPE;

            private global::System.Data.DataColumn columnTASK_FIXED_COST_ACCRUAL;

            private global::System.Data.DataColumn columnTASK_DEADLINE;

            /// <summary>
            /// TASK_WORK column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_WORK;

            private global::System.Data.DataColumn columnTASK_OVT_WORK;

            private global::System.Data.DataColumn columnTASK_REG_WORK;

            private global::System.Data.DataColumn columnTASK_ACT_WORK;

            private global::System.Data.DataColumn columnTASK_ACT_OVT_WORK;

            private global::System.Data.DataColumn columnTASK_REM_WORK;

            private global::System.Data.DataColumn columnTASK_REM_OVT_WORK;

            private global::System.Data.DataColumn columnTASK_COST;

            private global::System.Data.DataColumn columnTASK_OVT_COST;

            private global::System.Data.DataColumn columnTASK_FIXED_COST;

            private global::System.Data.DataColumn columnTASK_ACT_COST;

            private global::System.Data.DataColumn columnTASK_ACT_OVT_COST;

            private global::System.Data.DataColumn columnTASK_REM_COST;

            private global::System.Data.DataColumn columnTASK_REM_OVT_COST;

            private global::System.Data.DataColumn columnTASK_PHY_PCT_COMP;

            private global::System.Data.DataColumn columnTASK_EVMETHOD;

            /// <summary>
            /// TASK_OUTLINE_LEVEL column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_OUTLINE_LEVEL;

            private global::System.Data.DataColumn columnTASK_OUTLINE_NUM;

            private global::System.Data.DataColumn columnTASK_CAL_UID;

            /// <summary>
            /// TASK_START_DATE column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_START_DATE;

            private global::System.Data.DataColumn columnTASK_START_VAR;

            /// <summary>
            /// TASK_FINISH_DATE column.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_FINISH_DATE;

            private global::System.Data.DataColumn columnTASK_FINISH_VAR;

            private global::System.Data.DataColumn columnTASK_RESUME_DATE;

            private global::System.Data.DataColumn columnTASK_STOP_DATE;

            private global::System.Data.DataColumn columnTASK_PRELEVELED_START;

            private global::System.Data.DataColumn columnTASK_PRELEVELED_FINISH;

            private global::System.Data.DataColumn columnTASK_EARLY_START;

            private global::System.Data.DataColumn columnTASK_EARLY_FINISH;

            private global::System.Data.DataColumn columnTASK_LATE_START;

            private global::System.Data.DataColumn columnTASK_LATE_FINISH;

            private global::System.Data.DataColumn columnTB_START;

            private global::System.Data.DataColumn columnTB_FINISH;

            private global::System.Data.DataColumn columnTB_COST;

            private global::System.Data.DataColumn columnTB_WORK;

            private global::System.Data.DataColumn columnTB_DUR;

            private global::System.Data.DataColumn columnTB_DUR_FMT;

            private global::System.Data.DataColumn columnTASK_BCWS;

            private global::System.Data.DataColumn columnTASK_BCWP;

            private global::System.Data.DataColumn columnTASK_ACWP;

            private global::System.Data.DataColumn columnTASK_FREE_SLACK;

            /// <summary>
            /// TASK_TOTAL_SLACK, the last column field of the table.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_TOTAL_SLACK;

            /// <summary>
            /// The name "Task" is set before InitClass so the columns belong to the named table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TaskDataTable() {
                this.TableName = "Task";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Same wrapping as the Project table: settings only, columns later through Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TaskDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only where they differ from
                // the source set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Returns the cached TASK_UID column that TaskRow uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_UIDColumn {
                get {
                    return this.columnTASK_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_HAS_LINKED_FIELDSColumn {
                get {
                    return this.columnTASK_HAS_LINKED_FIELDS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_WBSColumn {
                get {
                    return this.columnTASK_WBS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddPositionColumn {
                get {
                    return this.columnAddPosition;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddAfterTaskUIDColumn {
                get {
                    return this.columnAddAfterTaskUID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DurationTypeColumn {
                get {
                    return this.columnDurationType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WOBJ_DOC_REF_CNTColumn {
                get {
                    return this.columnWOBJ_DOC_REF_CNT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WOBJ_ISSUE_REF_CNTColumn {
                get {
                    return this.columnWOBJ_ISSUE_REF_CNT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WOBJ_RISK_REF_CNTColumn {
                get {
                    return this.columnWOBJ_RISK_REF_CNT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WOBJ_OTHER_REF_CNTColumn {
                get {
                    return this.columnWOBJ_OTHER_REF_CNT;
                }
            }

            /// <summary>
            /// CREATED_DATE of the Task table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CREATED_DATEColumn {
                get {
                    return this.columnCREATED_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MOD_DATEColumn {
                get {
                    return this.columnMOD_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_NAMEColumn {
                get {
                    return this.columnPROJ_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_TYPEColumn {
                get {
                    return this.columnPROJ_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_DIGITSColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_DIGITS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_POSITIONColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_POSITION;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_SYMBOLColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_SYMBOL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_EXT_PROJ_UIDColumn {
                get {
                    return this.columnTASK_EXT_PROJ_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_BUDGET_COSTColumn {
                get {
                    return this.columnTASK_BUDGET_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_NULLColumn {
                get {
                    return this.columnTASK_IS_NULL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_BUDGET_WORKColumn {
                get {
                    return this.columnTASK_BUDGET_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_CONTACTColumn {
                get {
                    return this.columnTASK_CONTACT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_COST_VARColumn {
                get {
                    return this.columnTASK_COST_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_CPIColumn {
                get {
                    return this.columnTASK_CPI;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_CVColumn {
                get {
                    return this.columnTASK_CV;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaskCVPColumn {
                get {
                    return this.columnTaskCVP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_START_SLACKColumn {
                get {
                    return this.columnTASK_START_SLACK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_FINISH_SLACKColumn {
                get {
                    return this.columnTASK_FINISH_SLACK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_HYPERLINK_FRIENDLY_NAMEColumn {
                get {
                    return this.columnTASK_HYPERLINK_FRIENDLY_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_HYPERLINK_ADDRESSColumn {
                get {
                    return this.columnTASK_HYPERLINK_ADDRESS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_HYPERLINK_SUB_ADDRESSColumn {
                get {
                    return this.columnTASK_HYPERLINK_SUB_ADDRESS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_ROLLED_UPColumn {
                get {
                    return this.columnTASK_IS_ROLLED_UP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_NOTESColumn {
                get {
                    return this.columnTASK_NOTES;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_SPIColumn {
                get {
                    return this.columnTASK_SPI;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_SVColumn {
                get {
                    return this.columnTASK_SV;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaskSVPColumn {
                get {
                    return this.columnTaskSVP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_TCPIColumn {
                get {
                    return this.columnTASK_TCPI;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_WORK_VARColumn {
                get {
                    return this.columnTASK_WORK_VAR;
                }
            }

            /// <summary>
            /// Returns the cached TASK_PARENT_UID column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_PARENT_UIDColumn {
                get {
                    return this.columnTASK_PARENT_UID;
                }
            }

            /// <summary>
            /// Returns the cached TASK_NAME column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_NAMEColumn {
                get {
                    return this.columnTASK_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IDColumn {
                get {
                    return this.columnTASK_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_MILESTONEColumn {
                get {
                    return this.columnTASK_IS_MILESTONE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_SUMMARYColumn {
                get {
                    return this.columnTASK_IS_SUMMARY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_MARKEDColumn {
                get {
                    return this.columnTASK_IS_MARKED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IGNORES_RES_CALColumn {
                get {
                    return this.columnTASK_IGNORES_RES_CAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_EFFORT_DRIVENColumn {
                get {
                    return this.columnTASK_IS_EFFORT_DRIVEN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_CRITICALColumn {
                get {
                    return this.columnTASK_IS_CRITICAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_EXTERNALColumn {
                get {
                    return this.columnTASK_IS_EXTERNAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_FROM_FINISH_SUBPROJColumn {
                get {
                    return this.columnTASK_IS_FROM_FINISH_SUBPROJ;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_OVERALLOCATEDColumn {
                get {
                    return this.columnTASK_IS_OVERALLOCATED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_RECURRINGColumn {
                get {
                    return this.columnTASK_IS_RECURRING;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_RECURRING_SUMMARYColumn {
                get {
                    return this.columnTASK_IS_RECURRING_SUMMARY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_SUBPROJColumn {
                get {
                    return this.columnTASK_IS_SUBPROJ;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_IS_READONLY_SUBPROJColumn {
                get {
                    return this.columnTASK_IS_READONLY_SUBPROJ;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_LOCKDOWN_BY_MANAGERColumn {
                get {
                    return this.columnTASK_LOCKDOWN_BY_MANAGER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_LEVELING_DELAYColumn {
                get {
                    return this.columnTASK_LEVELING_DELAY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_LEVELING_DELAY_FMTColumn {
                get {
                    return this.columnTASK_LEVELING_DELAY_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_LEVELING_CAN_SPLITColumn {
                get {
                    return this.columnTASK_LEVELING_CAN_SPLIT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_LEVELING_ADJUSTS_ASSNColumn {
                get {
                    return this.columnTASK_LEVELING_ADJUSTS_ASSN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_DUR_IS_ESTColumn {
                get {
                    return this.columnTASK_DUR_IS_EST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_DURColumn {
                get {
                    return this.columnTASK_DUR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_DUR_FMTColumn {
                get {
                    return this.columnTASK_DUR_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_DUR_VARColumn {
                get {
                    return this.columnTASK_DUR_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_EACColumn {
                get {
                    return this.columnTASK_EAC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_VACColumn {
                get {
                    return this.columnTASK_VAC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACT_DURColumn {
                get {
                    return this.columnTASK_ACT_DUR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_REM_DURColumn {
                get {
                    return this.columnTASK_REM_DUR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_CONSTRAINT_TYPEColumn {
                get {
                    return this.columnTASK_CONSTRAINT_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_CONSTRAINT_DATEColumn {
                get {
                    return this.columnTASK_CONSTRAINT_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACT_STARTColumn {
                get {
                    return this.columnTASK_ACT_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACT_FINISHColumn {
                get {
                    return this.columnTASK_ACT_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_PRIORITYColumn {
                get {
                    return this.columnTASK_PRIORITY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_PCT_COMPColumn {
                get {
                    return this.columnTASK_PCT_COMP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_PCT_WORK_COMPColumn {
                get {
                    return this.columnTASK_PCT_WORK_COMP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_TYPEColumn {
                get {
                    return this.columnTASK_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_FIXED_COST_ACCRUALColumn {
                get {
                    return this.columnTASK_FIXED_COST_ACCRUAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_DEADLINEColumn {
                get {
                    return this.columnTASK_DEADLINE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_WORKColumn {
                get {
                    return this.columnTASK_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_OVT_WORKColumn {
                get {
                    return this.columnTASK_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_REG_WORKColumn {
                get {
                    return this.columnTASK_REG_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACT_WORKColumn {
                get {
                    return this.columnTASK_ACT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACT_OVT_WORKColumn {
                get {
                    return this.columnTASK_ACT_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_REM_WORKColumn {
                get {
                    return this.columnTASK_REM_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_REM_OVT_WORKColumn {
                get {
                    return this.columnTASK_REM_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_COSTColumn {
                get {
                    return this.columnTASK_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_OVT_COSTColumn {
                get {
                    return this.columnTASK_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_FIXED_COSTColumn {
                get {
                    return this.columnTASK_FIXED_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACT_COSTColumn {
                get {
                    return this.columnTASK_ACT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACT_OVT_COSTColumn {
                get {
                    return this.columnTASK_ACT_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_REM_COSTColumn {
                get {
                    return this.columnTASK_REM_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_REM_OVT_COSTColumn {
                get {
                    return this.columnTASK_REM_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_PHY_PCT_COMPColumn {
                get {
                    return this.columnTASK_PHY_PCT_COMP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_EVMETHODColumn {
                get {
                    return this.columnTASK_EVMETHOD;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_OUTLINE_LEVELColumn {
                get {
                    return this.columnTASK_OUTLINE_LEVEL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_OUTLINE_NUMColumn {
                get {
                    return this.columnTASK_OUTLINE_NUM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_CAL_UIDColumn {
                get {
                    return this.columnTASK_CAL_UID;
                }
            }

            /// <summary>
            /// Returns the cached TASK_START_DATE column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_START_DATEColumn {
                get {
                    return this.columnTASK_START_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_START_VARColumn {
                get {
                    return this.columnTASK_START_VAR;
                }
            }

            /// <summary>
            /// Returns the cached TASK_FINISH_DATE column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_FINISH_DATEColumn {
                get {
                    return this.columnTASK_FINISH_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_FINISH_VARColumn {
                get {
                    return this.columnTASK_FINISH_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_RESUME_DATEColumn {
                get {
                    return this.columnTASK_RESUME_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_STOP_DATEColumn {
                get {
                    return this.columnTASK_STOP_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_PRELEVELED_STARTColumn {
                get {
                    return this.columnTASK_PRELEVELED_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_PRELEVELED_FINISHColumn {
                get {
                    return this.columnTASK_PRELEVELED_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_EARLY_STARTColumn {
                get {
                    return this.columnTASK_EARLY_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_EARLY_FINISHColumn {
                get {
                    return this.columnTASK_EARLY_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_LATE_STARTColumn {
                get {
                    return this.columnTASK_LATE_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_LATE_FINISHColumn {
                get {
                    return this.columnTASK_LATE_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TB_STARTColumn {
                get {
                    return this.columnTB_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TB_FINISHColumn {
                get {
                    return this.columnTB_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TB_COSTColumn {
                get {
                    return this.columnTB_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TB_WORKColumn {
                get {
                    return this.columnTB_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TB_DURColumn {
                get {
                    return this.columnTB_DUR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TB_DUR_FMTColumn {
                get {
                    return this.columnTB_DUR_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_BCWSColumn {
                get {
                    return this.columnTASK_BCWS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_BCWPColumn {
                get {
                    return this.columnTASK_BCWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_ACWPColumn {
                get {
                    return this.columnTASK_ACWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_FREE_SLACKColumn {
                get {
                    return this.columnTASK_FREE_SLACK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_TOTAL_SLACKColumn {
                get {
                    return this.columnTASK_TOTAL_SLACK;
                }
            }

            /// <summary>
            /// Lets a foreach over the table walk its rows, each a TaskRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Re-binds every Task column field by name; a name absent from the read XML leaves its
            /// field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // PROJ_UID is re-bound here even though this table exposes no accessor for it.
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnTASK_UID = base.Columns["TASK_UID"];
                this.columnTASK_HAS_LINKED_FIELDS = base.Columns["TASK_HAS_LINKED_FIELDS"];
                this.columnTASK_WBS = base.Columns["TASK_WBS"];
                this.columnAddPosition = base.Columns["AddPosition"];
                this.columnAddAfterTaskUID = base.Columns["AddAfterTaskUID"];
                this.columnDurationType = base.Columns["DurationType"];
                this.columnWOBJ_DOC_REF_CNT = base.Columns["WOBJ_DOC_REF_CNT"];
                this.columnWOBJ_ISSUE_REF_CNT = base.Columns["WOBJ_ISSUE_REF_CNT"];
                this.columnWOBJ_RISK_REF_CNT = base.Columns["WOBJ_RISK_REF_CNT"];
                this.columnWOBJ_OTHER_REF_CNT = base.Columns["WOBJ_OTHER_REF_CNT"];
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
                this.columnMOD_DATE = base.Columns["MOD_DATE"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_TYPE = base.Columns["PROJ_TYPE"];
                this.columnPROJ_OPT_CURRENCY_DIGITS = base.Columns["PROJ_OPT_CURRENCY_DIGITS"];
                this.columnPROJ_OPT_CURRENCY_POSITION = base.Columns["PROJ_OPT_CURRENCY_POSITION"];
                this.columnPROJ_OPT_CURRENCY_SYMBOL = base.Columns["PROJ_OPT_CURRENCY_SYMBOL"];
                this.columnTASK_EXT_PROJ_UID = base.Columns["TASK_EXT_PROJ_UID"];
                this.columnTASK_BUDGET_COST = base.Columns["TASK_BUDGET_COST"];
                this.columnTASK_IS_NULL = base.Columns["TASK_IS_NULL"];
                this.columnTASK_BUDGET_WORK = base.Columns["TASK_BUDGET_WORK"];
                this.columnTASK_CONTACT = base.Columns["TASK_CONTACT"];
                this.columnTASK_COST_VAR = base.Columns["TASK_COST_VAR"];
                this.columnTASK_CPI = base.Columns["TASK_CPI"];
                this.columnTASK_CV = base.Columns["TASK_CV"];
                this.columnTaskCVP = base.Columns["TaskCVP"];
                this.columnTASK_START_SLACK = base.Columns["TASK_START_SLACK"];
                this.columnTASK_FINISH_SLACK = base.Columns["TASK_FINISH_SLACK"];
                this.columnTASK_HYPERLINK_FRIENDLY_NAME = base.Columns["TASK_HYPERLINK_FRIENDLY_NAME"];
                this.columnTASK_HYPERLINK_ADDRESS = base.Columns["TASK_HYPERLINK_ADDRESS"];
                this.columnTASK_HYPERLINK_SUB_ADDRESS = base.Columns["TASK_HYPERLINK_SUB_ADDRESS"];
                this.columnTASK_IS_ROLLED_UP = base.Columns["TASK_IS_ROLLED_UP"];
                this.columnTASK_NOTES = base.Columns["TASK_NOTES"];
                this.columnTASK_SPI = base.Columns["TASK_SPI"];
                this.columnTASK_SV = base.Columns["TASK_SV"];
                this.columnTaskSVP = base.Columns["TaskSVP"];
                this.columnTASK_TCPI = base.Columns["TASK_TCPI"];
                this.columnTASK_WORK_VAR = base.Columns["TASK_WORK_VAR"];
                this.columnTASK_PARENT_UID = base.Columns["TASK_PARENT_UID"];
                this.columnTASK_NAME = base.Columns["TASK_NAME"];
                this.columnTASK_ID = base.Columns["TASK_ID"];
                this.columnTASK_IS_MILESTONE = base.Columns["TASK_IS_MILESTONE"];
                this.columnTASK_IS_SUMMARY = base.Columns["TASK_IS_SUMMARY"];
                this.columnTASK_IS_MARKED = base.Columns["TASK_IS_MARKED"];
                this.columnTASK_IGNORES_RES_CAL = base.Columns["TASK_IGNORES_RES_CAL"];
                this.columnTASK_IS_EFFORT_DRIVEN = base.Columns["TASK_IS_EFFORT_DRIVEN"];
                this.columnTASK_IS_CRITICAL = base.Columns["TASK_IS_CRITICAL"];
                this.columnTASK_IS_EXTERNAL = base.Columns["TASK_IS_EXTERNAL"];
                this.columnTASK_IS_FROM_FINISH_SUBPROJ = base.Columns["TASK_IS_FROM_FINISH_SUBPROJ"];
                this.columnTASK_IS_OVERALLOCATED = base.Columns["TASK_IS_OVERALLOCATED"];
                this.columnTASK_IS_RECURRING = base.Columns["TASK_IS_RECURRING"];
                this.columnTASK_IS_RECURRING_SUMMARY = base.Columns["TASK_IS_RECURRING_SUMMARY"];
                this.columnTASK_IS_SUBPROJ = base.Columns["TASK_IS_SUBPROJ"];
                this.columnTASK_IS_READONLY_SUBPROJ = base.Columns["TASK_IS_READONLY_SUBPROJ"];
                this.columnTASK_LOCKDOWN_BY_MANAGER = base.Columns["TASK_LOCKDOWN_BY_MANAGER"];
                this.columnTASK_LEVELING_DELAY = base.Columns["TASK_LEVELING_DELAY"];
                this.columnTASK_LEVELING_DELAY_FMT = base.Columns["TASK_LEVELING_DELAY_FMT"];
                this.columnTASK_LEVELING_CAN_SPLIT = base.Columns["TASK_LEVELING_CAN_SPLIT"];
                this.columnTASK_LEVELING_ADJUSTS_ASSN = base.Columns["TASK_LEVELING_ADJUSTS_ASSN"];
                this.columnTASK_DUR_IS_EST = base.Columns["TASK_DUR_IS_EST"];
                this.columnTASK_DUR = base.Columns["TASK_DUR"];
                this.columnTASK_DUR_FMT = base.Columns["TASK_DUR_FMT"];
                this.columnTASK_DUR_VAR = base.Columns["TASK_DUR_VAR"];
                this.columnTASK_EAC = base.Columns["TASK_EAC"];
                this.columnTASK_VAC = base.Columns["TASK_VAC"];
                this.columnTASK_ACT_DUR = base.Columns["TASK_ACT_DUR"];
                this.columnTASK_REM_DUR = base.Columns["TASK_REM_DUR"];
                this.columnTASK_CONSTRAINT_TYPE = base.Columns["TASK_CONSTRAINT_TYPE"];
                this.columnTASK_CONSTRAINT_DATE = base.Columns["TASK_CONSTRAINT_DATE"];
                this.columnTASK_ACT_START = base.Columns["TASK_ACT_START"];
                this.columnTASK_ACT_FINISH = base.Columns["TASK_ACT_FINISH"];
                this.columnTASK_PRIORITY = base.Columns["TASK_PRIORITY"];
                this.columnTASK_PCT_COMP = base.Columns["TASK_PCT_COMP"];
                this.columnTASK_PCT_WORK_COMP = base.Columns["TASK_PCT_WORK_COMP"];
                this.columnTASK_TYPE = base.Columns["TASK_TYPE"];
                this.columnTASK_FIXED_COST_ACCRUAL = base.Columns["TASK_FIXED_COST_ACCRUAL"];
                this.columnTASK_DEADLINE = base.Columns["TASK_DEADLINE"];
                this.columnTASK_WORK = base.Columns["TASK_WORK"];
                this.columnTASK_OVT_WORK = base.Columns["TASK_OVT_WORK"];
                this.columnTASK_REG_WORK = base.Columns["TASK_REG_WORK"];
                this.columnTASK_ACT_WORK = base.Columns["TASK_ACT_WORK"];
                this.columnTASK_ACT_OVT_WORK = base.Columns["TASK_ACT_OVT_WORK"];
                this.columnTASK_REM_WORK = base.Columns["TASK_REM_WORK"];
                this.columnTASK_REM_OVT_WORK = base.Columns["TASK_REM_OVT_WORK"];
                this.columnTASK_COST = base.Columns["TASK_COST"];
                this.columnTASK_OVT_COST = base.Columns["TASK_OVT_COST"];
                this.columnTASK_FIXED_COST = base.Columns["TASK_FIXED_COST"];
                this.columnTASK_ACT_COST = base.Columns["TASK_ACT_COST"];
                this.columnTASK_ACT_OVT_COST = base.Columns["TASK_ACT_OVT_COST"];
                this.columnTASK_REM_COST = base.Columns["TASK_REM_COST"];
                this.columnTASK_REM_OVT_COST = base.Columns["TASK_REM_OVT_COST"];
                this.columnTASK_PHY_PCT_COMP = base.Columns["TASK_PHY_PCT_COMP"];
                this.columnTASK_EVMETHOD = base.Columns["TASK_EVMETHOD"];
                this.columnTASK_OUTLINE_LEVEL = base.Columns["TASK_OUTLINE_LEVEL"];
                this.columnTASK_OUTLINE_NUM = base.Columns["TASK_OUTLINE_NUM"];
                this.columnTASK_CAL_UID = base.Columns["TASK_CAL_UID"];
                this.columnTASK_START_DATE = base.Columns["TASK_START_DATE"];
                this.columnTASK_START_VAR = base.Columns["TASK_START_VAR"];
                this.columnTASK_FINISH_DATE = base.Columns["TASK_FINISH_DATE"];
                this.columnTASK_FINISH_VAR = base.Columns["TASK_FINISH_VAR"];
                this.columnTASK_RESUME_DATE = base.Columns["TASK_RESUME_DATE"];
                this.columnTASK_STOP_DATE = base.Columns["TASK_STOP_DATE"];
                this.columnTASK_PRELEVELED_START = base.Columns["TASK_PRELEVELED_START"];
                this.columnTASK_PRELEVELED_FINISH = base.Columns["TASK_PRELEVELED_FINISH"];
                this.columnTASK_EARLY_START = base.Columns["TASK_EARLY_START"];
                this.columnTASK_EARLY_FINISH = base.Columns["TASK_EARLY_FINISH"];
                this.columnTASK_LATE_START = base.Columns["TASK_LATE_START"];
                this.columnTASK_LATE_FINISH = base.Columns["TASK_LATE_FINISH"];
                this.columnTB_START = base.Columns["TB_START"];
                this.columnTB_FINISH = base.Columns["TB_FINISH"];
                this.columnTB_COST = base.Columns["TB_COST"];
                this.columnTB_WORK = base.Columns["TB_WORK"];
                this.columnTB_DUR = base.Columns["TB_DUR"];
                this.columnTB_DUR_FMT = base.Columns["TB_DUR_FMT"];
                this.columnTASK_BCWS = base.Columns["TASK_BCWS"];
                this.columnTASK_BCWP = base.Columns["TASK_BCWP"];
                this.columnTASK_ACWP = base.Columns["TASK_ACWP"];
                this.columnTASK_FREE_SLACK = base.Columns["TASK_FREE_SLACK"];
                this.columnTASK_TOTAL_SLACK = base.Columns["TASK_TOTAL_SLACK"];
            }

            /// <summary>
            /// Makes every new row of this table a TaskRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TaskRow(builder);
            }

            /// <summary>
            /// Names TaskRow as the row class, matching NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TaskRow);
            }

            /// <summary>
            /// Describes the Task table on its own for schema export: any XML Schema content, then
            /// a diffgram, plus two fixed attributes naming the set's namespace and the table
            /// class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A whole ProjectDataSet is built just to read its namespace and schema.
                ProjectDataSet ds = new ProjectDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // The schema part may appear any number of times, including none, and is validated
                // only where a definition is found.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // At least one diffgram element is required after the schema part.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixed to the set's namespace, so readers can tell which DataSet the table
                // belongs to.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // Fixed to the table class name so a reader can pick the typed table.
                attribute2.FixedValue = "TaskDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The set's schema is added once for each target namespace.
                if ((xs.Contains(dsSchema.TargetNamespace) == false)) {
                    xs.Add(dsSchema);
                }
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProjectResourceDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// PROJ_UID, typed Guid; half of the table's key and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// RES_UID, typed Guid; the other half of the key and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnRES_UID;

            /// <summary>
            /// RES_AD_GUID, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnRES_AD_GUID;

            /// <summary>
            /// RES_NAME, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_NAME;

            /// <summary>
            /// RES_ID, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ID;

            /// <summary>
            /// RES_INITIALS, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_INITIALS;

            /// <summary>
            /// RES_PHONETICS, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_PHONETICS;

            /// <summary>
            /// RES_CODE, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_CODE;

            /// <summary>
            /// RES_GROUP, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_GROUP;

            /// <summary>
            /// RES_HYPERLINK_ADDRESS, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_HYPERLINK_ADDRESS;

            /// <summary>
            /// RES_HYPERLINK_FRIENDLY_NAME, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_HYPERLINK_FRIENDLY_NAME;

            /// <summary>
            /// RES_HYPERLINK_SUB_ADDRESS, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_HYPERLINK_SUB_ADDRESS;

            /// <summary>
            /// RES_TYPE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_TYPE;

            /// <summary>
            /// RES_BOOKING_TYPE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_BOOKING_TYPE;

            /// <summary>
            /// RES_MATERIAL_LABEL, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_MATERIAL_LABEL;

            /// <summary>
            /// RES_STD_RATE, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_STD_RATE;

            /// <summary>
            /// RES_STD_RATE_FMT, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_STD_RATE_FMT;

            /// <summary>
            /// RES_PEAK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_PEAK;

            /// <summary>
            /// RES_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_COST;

            /// <summary>
            /// RES_OVT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_OVT_COST;

            /// <summary>
            /// RES_OVT_RATE, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_OVT_RATE;

            /// <summary>
            /// RES_OVT_RATE_FMT, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_OVT_RATE_FMT;

            /// <summary>
            /// RES_COST_PER_USE, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_COST_PER_USE;

            /// <summary>
            /// RES_ACT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ACT_COST;

            /// <summary>
            /// RES_ACT_OVT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ACT_OVT_COST;

            /// <summary>
            /// RES_REM_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_REM_COST;

            /// <summary>
            /// RES_REM_OVT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_REM_OVT_COST;

            /// <summary>
            /// RES_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_WORK;

            /// <summary>
            /// RES_ACT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ACT_WORK;

            /// <summary>
            /// RES_ACT_OVT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ACT_OVT_WORK;

            /// <summary>
            /// RES_OVT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_OVT_WORK;

            /// <summary>
            /// RES_REM_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_REM_WORK;

            /// <summary>
            /// RES_REM_OVT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_REM_OVT_WORK;

            /// <summary>
            /// RES_REG_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_REG_WORK;

            /// <summary>
            /// RES_ACCRUE_AT, typed short.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ACCRUE_AT;

            /// <summary>
            /// RES_AVAIL_FROM, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnRES_AVAIL_FROM;

            /// <summary>
            /// RES_AVAIL_TO, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnRES_AVAIL_TO;

            /// <summary>
            /// RES_MAX_UNITS, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_MAX_UNITS;

            /// <summary>
            /// RES_HAS_NOTES, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnRES_HAS_NOTES;

            /// <summary>
            /// WRES_ACCOUNT, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnWRES_ACCOUNT;

            /// <summary>
            /// WRES_EMAIL, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnWRES_EMAIL;

            /// <summary>
            /// RES_ASSN_START, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ASSN_START;

            /// <summary>
            /// RES_ASSN_FINISH, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ASSN_FINISH;

            /// <summary>
            /// RES_ACWP, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ACWP;

            /// <summary>
            /// RES_BCWP, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_BCWP;

            /// <summary>
            /// RES_BCWS, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_BCWS;

            /// <summary>
            /// RES_PCT_WORK_COMPLETE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_PCT_WORK_COMPLETE;

            /// <summary>
            /// RES_CAN_LEVEL, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnRES_CAN_LEVEL;

            /// <summary>
            /// RES_HAS_LINKED_FIELDS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnRES_HAS_LINKED_FIELDS;

            /// <summary>
            /// RES_IS_OVERALLOCATED, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnRES_IS_OVERALLOCATED;

            /// <summary>
            /// RES_IS_ENTERPRISE_RESOURCE, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnRES_IS_ENTERPRISE_RESOURCE;

            /// <summary>
            /// RES_DEF_ASSN_OWNER, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnRES_DEF_ASSN_OWNER;

            /// <summary>
            /// ResourceIsBudget, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnResourceIsBudget;

            /// <summary>
            /// RES_BUDGET_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_BUDGET_COST;

            /// <summary>
            /// RES_BUDGET_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_BUDGET_WORK;

            /// <summary>
            /// RES_COST_CENTER, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_COST_CENTER;

            /// <summary>
            /// PROJ_NAME, typed string, repeated on each resource row.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;

            /// <summary>
            /// PROJ_OPT_CURRENCY_DIGITS, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;

            /// <summary>
            /// PROJ_OPT_CURRENCY_POSITION, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;

            /// <summary>
            /// PROJ_OPT_CURRENCY_SYMBOL, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;

            /// <summary>
            /// RES_NOTES, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_NOTES;

            /// <summary>
            /// RES_COST_VAR, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_COST_VAR;

            /// <summary>
            /// RES_CV, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_CV;

            /// <summary>
            /// ResourceIsGeneric, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnResourceIsGeneric;

            /// <summary>
            /// RES_SV, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_SV;

            /// <summary>
            /// RES_VAC, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_VAC;

            /// <summary>
            /// RES_WORK_VAR, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRES_WORK_VAR;

            /// <summary>
            /// RB_BASE_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRB_BASE_WORK;

            /// <summary>
            /// RB_BASE_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnRB_BASE_COST;

            /// <summary>
            /// MOD_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnMOD_DATE;

            /// <summary>
            /// CREATED_DATE, typed DateTime; the last column InitClass adds.
            /// </summary>
            private global::System.Data.DataColumn columnCREATED_DATE;

            /// <summary>
            /// The name is set before InitClass so the columns and the ProjectResourceKey
            /// constraint belong to the named table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectResourceDataTable() {
                this.TableName = "ProjectResource";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Wraps a read table by copying settings only; columns and rows come with Merge, and
            /// the column fields wait for InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectResourceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Settings that equal the source set's are left to be inherited rather than
                // copied.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Returns the cached PROJ_UID column of this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_UIDColumn {
                get {
                    return this.columnPROJ_UID;
                }
            }

            /// <summary>
            /// Returns the cached RES_UID column of this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_UIDColumn {
                get {
                    return this.columnRES_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_AD_GUIDColumn {
                get {
                    return this.columnRES_AD_GUID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_NAMEColumn {
                get {
                    return this.columnRES_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_IDColumn {
                get {
                    return this.columnRES_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_INITIALSColumn {
                get {
                    return this.columnRES_INITIALS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_PHONETICSColumn {
                get {
                    return this.columnRES_PHONETICS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_CODEColumn {
                get {
                    return this.columnRES_CODE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_GROUPColumn {
                get {
                    return this.columnRES_GROUP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_HYPERLINK_ADDRESSColumn {
                get {
                    return this.columnRES_HYPERLINK_ADDRESS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_HYPERLINK_FRIENDLY_NAMEColumn {
                get {
                    return this.columnRES_HYPERLINK_FRIENDLY_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_HYPERLINK_SUB_ADDRESSColumn {
                get {
                    return this.columnRES_HYPERLINK_SUB_ADDRESS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_TYPEColumn {
                get {
                    return this.columnRES_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_BOOKING_TYPEColumn {
                get {
                    return this.columnRES_BOOKING_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_MATERIAL_LABELColumn {
                get {
                    return this.columnRES_MATERIAL_LABEL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_STD_RATEColumn {
                get {
                    return this.columnRES_STD_RATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_STD_RATE_FMTColumn {
                get {
                    return this.columnRES_STD_RATE_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_PEAKColumn {
                get {
                    return this.columnRES_PEAK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_COSTColumn {
                get {
                    return this.columnRES_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_OVT_COSTColumn {
                get {
                    return this.columnRES_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_OVT_RATEColumn {
                get {
                    return this.columnRES_OVT_RATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_OVT_RATE_FMTColumn {
                get {
                    return this.columnRES_OVT_RATE_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_COST_PER_USEColumn {
                get {
                    return this.columnRES_COST_PER_USE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ACT_COSTColumn {
                get {
                    return this.columnRES_ACT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ACT_OVT_COSTColumn {
                get {
                    return this.columnRES_ACT_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_REM_COSTColumn {
                get {
                    return this.columnRES_REM_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_REM_OVT_COSTColumn {
                get {
                    return this.columnRES_REM_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_WORKColumn {
                get {
                    return this.columnRES_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ACT_WORKColumn {
                get {
                    return this.columnRES_ACT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ACT_OVT_WORKColumn {
                get {
                    return this.columnRES_ACT_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_OVT_WORKColumn {
                get {
                    return this.columnRES_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_REM_WORKColumn {
                get {
                    return this.columnRES_REM_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_REM_OVT_WORKColumn {
                get {
                    return this.columnRES_REM_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_REG_WORKColumn {
                get {
                    return this.columnRES_REG_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ACCRUE_ATColumn {
                get {
                    return this.columnRES_ACCRUE_AT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_AVAIL_FROMColumn {
                get {
                    return this.columnRES_AVAIL_FROM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_AVAIL_TOColumn {
                get {
                    return this.columnRES_AVAIL_TO;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_MAX_UNITSColumn {
                get {
                    return this.columnRES_MAX_UNITS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_HAS_NOTESColumn {
                get {
                    return this.columnRES_HAS_NOTES;
                }
            }

            /// <summary>
            /// Returns the cached WRES_ACCOUNT column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRES_ACCOUNTColumn {
                get {
                    return this.columnWRES_ACCOUNT;
                }
            }

            /// <summary>
            /// Returns the cached WRES_EMAIL column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WRES_EMAILColumn {
                get {
                    return this.columnWRES_EMAIL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ASSN_STARTColumn {
                get {
                    return this.columnRES_ASSN_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ASSN_FINISHColumn {
                get {
                    return this.columnRES_ASSN_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_ACWPColumn {
                get {
                    return this.columnRES_ACWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_BCWPColumn {
                get {
                    return this.columnRES_BCWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_BCWSColumn {
                get {
                    return this.columnRES_BCWS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_PCT_WORK_COMPLETEColumn {
                get {
                    return this.columnRES_PCT_WORK_COMPLETE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_CAN_LEVELColumn {
                get {
                    return this.columnRES_CAN_LEVEL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_HAS_LINKED_FIELDSColumn {
                get {
                    return this.columnRES_HAS_LINKED_FIELDS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_IS_OVERALLOCATEDColumn {
                get {
                    return this.columnRES_IS_OVERALLOCATED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_IS_ENTERPRISE_RESOURCEColumn {
                get {
                    return this.columnRES_IS_ENTERPRISE_RESOURCE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_DEF_ASSN_OWNERColumn {
                get {
                    return this.columnRES_DEF_ASSN_OWNER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceIsBudgetColumn {
                get {
                    return this.columnResourceIsBudget;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_BUDGET_COSTColumn {
                get {
                    return this.columnRES_BUDGET_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_BUDGET_WORKColumn {
                get {
                    return this.columnRES_BUDGET_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_COST_CENTERColumn {
                get {
                    return this.columnRES_COST_CENTER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_NAMEColumn {
                get {
                    return this.columnPROJ_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_DIGITSColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_DIGITS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_POSITIONColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_POSITION;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_SYMBOLColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_SYMBOL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_NOTESColumn {
                get {
                    return this.columnRES_NOTES;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_COST_VARColumn {
                get {
                    return this.columnRES_COST_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_CVColumn {
                get {
                    return this.columnRES_CV;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceIsGenericColumn {
                get {
                    return this.columnResourceIsGeneric;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_SVColumn {
                get {
                    return this.columnRES_SV;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_VACColumn {
                get {
                    return this.columnRES_VAC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_WORK_VARColumn {
                get {
                    return this.columnRES_WORK_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RB_BASE_WORKColumn {
                get {
                    return this.columnRB_BASE_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RB_BASE_COSTColumn {
                get {
                    return this.columnRB_BASE_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MOD_DATEColumn {
                get {
                    return this.columnMOD_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CREATED_DATEColumn {
                get {
                    return this.columnCREATED_DATE;
                }
            }

            /// <summary>
            /// Lets a foreach over the table walk its rows, each a ProjectResourceRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Re-binds every column field by name; columns missing from the read data leave their
            /// fields null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnRES_UID = base.Columns["RES_UID"];
                this.columnRES_AD_GUID = base.Columns["RES_AD_GUID"];
                this.columnRES_NAME = base.Columns["RES_NAME"];
                this.columnRES_ID = base.Columns["RES_ID"];
                this.columnRES_INITIALS = base.Columns["RES_INITIALS"];
                this.columnRES_PHONETICS = base.Columns["RES_PHONETICS"];
                this.columnRES_CODE = base.Columns["RES_CODE"];
                this.columnRES_GROUP = base.Columns["RES_GROUP"];
                this.columnRES_HYPERLINK_ADDRESS = base.Columns["RES_HYPERLINK_ADDRESS"];
                this.columnRES_HYPERLINK_FRIENDLY_NAME = base.Columns["RES_HYPERLINK_FRIENDLY_NAME"];
                this.columnRES_HYPERLINK_SUB_ADDRESS = base.Columns["RES_HYPERLINK_SUB_ADDRESS"];
                this.columnRES_TYPE = base.Columns["RES_TYPE"];
                this.columnRES_BOOKING_TYPE = base.Columns["RES_BOOKING_TYPE"];
                this.columnRES_MATERIAL_LABEL = base.Columns["RES_MATERIAL_LABEL"];
                this.columnRES_STD_RATE = base.Columns["RES_STD_RATE"];
                this.columnRES_STD_RATE_FMT = base.Columns["RES_STD_RATE_FMT"];
                this.columnRES_PEAK = base.Columns["RES_PEAK"];
                this.columnRES_COST = base.Columns["RES_COST"];
                this.columnRES_OVT_COST = base.Columns["RES_OVT_COST"];
                this.columnRES_OVT_RATE = base.Columns["RES_OVT_RATE"];
                this.columnRES_OVT_RATE_FMT = base.Columns["RES_OVT_RATE_FMT"];
                this.columnRES_COST_PER_USE = base.Columns["RES_COST_PER_USE"];
                this.columnRES_ACT_COST = base.Columns["RES_ACT_COST"];
                this.columnRES_ACT_OVT_COST = base.Columns["RES_ACT_OVT_COST"];
                this.columnRES_REM_COST = base.Columns["RES_REM_COST"];
                this.columnRES_REM_OVT_COST = base.Columns["RES_REM_OVT_COST"];
                this.columnRES_WORK = base.Columns["RES_WORK"];
                this.columnRES_ACT_WORK = base.Columns["RES_ACT_WORK"];
                this.columnRES_ACT_OVT_WORK = base.Columns["RES_ACT_OVT_WORK"];
                this.columnRES_OVT_WORK = base.Columns["RES_OVT_WORK"];
                this.columnRES_REM_WORK = base.Columns["RES_REM_WORK"];
                this.columnRES_REM_OVT_WORK = base.Columns["RES_REM_OVT_WORK"];
                this.columnRES_REG_WORK = base.Columns["RES_REG_WORK"];
                this.columnRES_ACCRUE_AT = base.Columns["RES_ACCRUE_AT"];
                this.columnRES_AVAIL_FROM = base.Columns["RES_AVAIL_FROM"];
                this.columnRES_AVAIL_TO = base.Columns["RES_AVAIL_TO"];
                this.columnRES_MAX_UNITS = base.Columns["RES_MAX_UNITS"];
                this.columnRES_HAS_NOTES = base.Columns["RES_HAS_NOTES"];
                this.columnWRES_ACCOUNT = base.Columns["WRES_ACCOUNT"];
                this.columnWRES_EMAIL = base.Columns["WRES_EMAIL"];
                this.columnRES_ASSN_START = base.Columns["RES_ASSN_START"];
                this.columnRES_ASSN_FINISH = base.Columns["RES_ASSN_FINISH"];
                this.columnRES_ACWP = base.Columns["RES_ACWP"];
                this.columnRES_BCWP = base.Columns["RES_BCWP"];
                this.columnRES_BCWS = base.Columns["RES_BCWS"];
                this.columnRES_PCT_WORK_COMPLETE = base.Columns["RES_PCT_WORK_COMPLETE"];
                this.columnRES_CAN_LEVEL = base.Columns["RES_CAN_LEVEL"];
                this.columnRES_HAS_LINKED_FIELDS = base.Columns["RES_HAS_LINKED_FIELDS"];
                this.columnRES_IS_OVERALLOCATED = base.Columns["RES_IS_OVERALLOCATED"];
                this.columnRES_IS_ENTERPRISE_RESOURCE = base.Columns["RES_IS_ENTERPRISE_RESOURCE"];
                this.columnRES_DEF_ASSN_OWNER = base.Columns["RES_DEF_ASSN_OWNER"];
                this.columnResourceIsBudget = base.Columns["ResourceIsBudget"];
                this.columnRES_BUDGET_COST = base.Columns["RES_BUDGET_COST"];
                this.columnRES_BUDGET_WORK = base.Columns["RES_BUDGET_WORK"];
                this.columnRES_COST_CENTER = base.Columns["RES_COST_CENTER"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_OPT_CURRENCY_DIGITS = base.Columns["PROJ_OPT_CURRENCY_DIGITS"];
                this.columnPROJ_OPT_CURRENCY_POSITION = base.Columns["PROJ_OPT_CURRENCY_POSITION"];
                this.columnPROJ_OPT_CURRENCY_SYMBOL = base.Columns["PROJ_OPT_CURRENCY_SYMBOL"];
                this.columnRES_NOTES = base.Columns["RES_NOTES"];
                this.columnRES_COST_VAR = base.Columns["RES_COST_VAR"];
                this.columnRES_CV = base.Columns["RES_CV"];
                this.columnResourceIsGeneric = base.Columns["ResourceIsGeneric"];
                this.columnRES_SV = base.Columns["RES_SV"];
                this.columnRES_VAC = base.Columns["RES_VAC"];
                this.columnRES_WORK_VAR = base.Columns["RES_WORK_VAR"];
                this.columnRB_BASE_WORK = base.Columns["RB_BASE_WORK"];
                this.columnRB_BASE_COST = base.Columns["RB_BASE_COST"];
                this.columnMOD_DATE = base.Columns["MOD_DATE"];
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
            }

            /// <summary>
            /// Creates the resource columns in a fixed order, then the key and the not-null rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnRES_UID = new global::System.Data.DataColumn("RES_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_UID);
                this.columnRES_AD_GUID = new global::System.Data.DataColumn("RES_AD_GUID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_AD_GUID);
                this.columnRES_NAME = new global::System.Data.DataColumn("RES_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_NAME);
                this.columnRES_ID = new global::System.Data.DataColumn("RES_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ID);
                this.columnRES_INITIALS = new global::System.Data.DataColumn("RES_INITIALS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_INITIALS);
                this.columnRES_PHONETICS = new global::System.Data.DataColumn("RES_PHONETICS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_PHONETICS);
                this.columnRES_CODE = new global::System.Data.DataColumn("RES_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_CODE);
                this.columnRES_GROUP = new global::System.Data.DataColumn("RES_GROUP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_GROUP);
                this.columnRES_HYPERLINK_ADDRESS = new global::System.Data.DataColumn("RES_HYPERLINK_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_HYPERLINK_ADDRESS);
                this.columnRES_HYPERLINK_FRIENDLY_NAME = new global::System.Data.DataColumn("RES_HYPERLINK_FRIENDLY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_HYPERLINK_FRIENDLY_NAME);
                this.columnRES_HYPERLINK_SUB_ADDRESS = new global::System.Data.DataColumn("RES_HYPERLINK_SUB_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_HYPERLINK_SUB_ADDRESS);
                this.columnRES_TYPE = new global::System.Data.DataColumn("RES_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_TYPE);
                this.columnRES_BOOKING_TYPE = new global::System.Data.DataColumn("RES_BOOKING_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_BOOKING_TYPE);
                this.columnRES_MATERIAL_LABEL = new global::System.Data.DataColumn("RES_MATERIAL_LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_MATERIAL_LABEL);
                this.columnRES_STD_RATE = new global::System.Data.DataColumn("RES_STD_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_STD_RATE);
                this.columnRES_STD_RATE_FMT = new global::System.Data.DataColumn("RES_STD_RATE_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_STD_RATE_FMT);
                this.columnRES_PEAK = new global::System.Data.DataColumn("RES_PEAK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_PEAK);
                this.columnRES_COST = new global::System.Data.DataColumn("RES_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_COST);
                this.columnRES_OVT_COST = new global::System.Data.DataColumn("RES_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_OVT_COST);
                this.columnRES_OVT_RATE = new global::System.Data.DataColumn("RES_OVT_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_OVT_RATE);
                this.columnRES_OVT_RATE_FMT = new global::System.Data.DataColumn("RES_OVT_RATE_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_OVT_RATE_FMT);
                this.columnRES_COST_PER_USE = new global::System.Data.DataColumn("RES_COST_PER_USE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_COST_PER_USE);
                this.columnRES_ACT_COST = new global::System.Data.DataColumn("RES_ACT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ACT_COST);
                this.columnRES_ACT_OVT_COST = new global::System.Data.DataColumn("RES_ACT_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ACT_OVT_COST);
                this.columnRES_REM_COST = new global::System.Data.DataColumn("RES_REM_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_REM_COST);
                this.columnRES_REM_OVT_COST = new global::System.Data.DataColumn("RES_REM_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_REM_OVT_COST);
                this.columnRES_WORK = new global::System.Data.DataColumn("RES_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_WORK);
                this.columnRES_ACT_WORK = new global::System.Data.DataColumn("RES_ACT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ACT_WORK);
                this.columnRES_ACT_OVT_WORK = new global::System.Data.DataColumn("RES_ACT_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ACT_OVT_WORK);
                this.columnRES_OVT_WORK = new global::System.Data.DataColumn("RES_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_OVT_WORK);
                this.columnRES_REM_WORK = new global::System.Data.DataColumn("RES_REM_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_REM_WORK);
                this.columnRES_REM_OVT_WORK = new global::System.Data.DataColumn("RES_REM_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_REM_OVT_WORK);
                this.columnRES_REG_WORK = new global::System.Data.DataColumn("RES_REG_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_REG_WORK);
                // RES_ACCRUE_AT is the only short column in this table, so its values unbox as
                // short.
                this.columnRES_ACCRUE_AT = new global::System.Data.DataColumn("RES_ACCRUE_AT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ACCRUE_AT);
                this.columnRES_AVAIL_FROM = new global::System.Data.DataColumn("RES_AVAIL_FROM", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_AVAIL_FROM);
                this.columnRES_AVAIL_TO = new global::System.Data.DataColumn("RES_AVAIL_TO", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_AVAIL_TO);
                this.columnRES_MAX_UNITS = new global::System.Data.DataColumn("RES_MAX_UNITS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_MAX_UNITS);
                this.columnRES_HAS_NOTES = new global::System.Data.DataColumn("RES_HAS_NOTES", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_HAS_NOTES);
                this.columnWRES_ACCOUNT = new global::System.Data.DataColumn("WRES_ACCOUNT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRES_ACCOUNT);
                this.columnWRES_EMAIL = new global::System.Data.DataColumn("WRES_EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWRES_EMAIL);
                this.columnRES_ASSN_START = new global::System.Data.DataColumn("RES_ASSN_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ASSN_START);
                this.columnRES_ASSN_FINISH = new global::System.Data.DataColumn("RES_ASSN_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ASSN_FINISH);
                this.columnRES_ACWP = new global::System.Data.DataColumn("RES_ACWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_ACWP);
                this.columnRES_BCWP = new global::System.Data.DataColumn("RES_BCWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_BCWP);
                this.columnRES_BCWS = new global::System.Data.DataColumn("RES_BCWS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_BCWS);
                this.columnRES_PCT_WORK_COMPLETE = new global::System.Data.DataColumn("RES_PCT_WORK_COMPLETE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_PCT_WORK_COMPLETE);
                this.columnRES_CAN_LEVEL = new global::System.Data.DataColumn("RES_CAN_LEVEL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_CAN_LEVEL);
                this.columnRES_HAS_LINKED_FIELDS = new global::System.Data.DataColumn("RES_HAS_LINKED_FIELDS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_HAS_LINKED_FIELDS);
                this.columnRES_IS_OVERALLOCATED = new global::System.Data.DataColumn("RES_IS_OVERALLOCATED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_IS_OVERALLOCATED);
                this.columnRES_IS_ENTERPRISE_RESOURCE = new global::System.Data.DataColumn("RES_IS_ENTERPRISE_RESOURCE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_IS_ENTERPRISE_RESOURCE);
                this.columnRES_DEF_ASSN_OWNER = new global::System.Data.DataColumn("RES_DEF_ASSN_OWNER", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_DEF_ASSN_OWNER);
                this.columnResourceIsBudget = new global::System.Data.DataColumn("ResourceIsBudget", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceIsBudget);
                this.columnRES_BUDGET_COST = new global::System.Data.DataColumn("RES_BUDGET_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_BUDGET_COST);
                this.columnRES_BUDGET_WORK = new global::System.Data.DataColumn("RES_BUDGET_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_BUDGET_WORK);
                this.columnRES_COST_CENTER = new global::System.Data.DataColumn("RES_COST_CENTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_COST_CENTER);
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                this.columnRES_NOTES = new global::System.Data.DataColumn("RES_NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_NOTES);
                this.columnRES_COST_VAR = new global::System.Data.DataColumn("RES_COST_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_COST_VAR);
                this.columnRES_CV = new global::System.Data.DataColumn("RES_CV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_CV);
                this.columnResourceIsGeneric = new global::System.Data.DataColumn("ResourceIsGeneric", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceIsGeneric);
                this.columnRES_SV = new global::System.Data.DataColumn("RES_SV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_SV);
                this.columnRES_VAC = new global::System.Data.DataColumn("RES_VAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_VAC);
                this.columnRES_WORK_VAR = new global::System.Data.DataColumn("RES_WORK_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_WORK_VAR);
                this.columnRB_BASE_WORK = new global::System.Data.DataColumn("RB_BASE_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRB_BASE_WORK);
                this.columnRB_BASE_COST = new global::System.Data.DataColumn("RB_BASE_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRB_BASE_COST);
                this.columnMOD_DATE = new global::System.Data.DataColumn("MOD_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOD_DATE);
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                // The key spans RES_UID and PROJ_UID and becomes the primary key, so one resource
                // may appear in several projects but only once in each: rows (R1, P1) and (R1, P2)
                // fit together, while a second (R1, P1) throws.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProjectResourceKey", new global::System.Data.DataColumn[] {
                                this.columnRES_UID,
                                this.columnPROJ_UID}, true));
                // Both key columns must hold values.
                this.columnPROJ_UID.AllowDBNull = false;
                this.columnRES_UID.AllowDBNull = false;
            }

            /// <summary>
            /// Makes every new row of this table a ProjectResourceRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProjectResourceRow(builder);
            }

            /// <summary>
            /// Names ProjectResourceRow as the row class, matching NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProjectResourceRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class AssignmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// PROJ_UID, typed Guid; part of the key and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// ASSN_UID, typed Guid; the other part of the key and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_UID;

            /// <summary>
            /// TASK_UID, typed Guid and never DBNull; AssignmentRow.TASK_UID reads it without a
            /// DBNull check.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_UID;

            /// <summary>
            /// RES_UID, typed Guid and never DBNull, read the same way.
            /// </summary>
            private global::System.Data.DataColumn columnRES_UID;

            /// <summary>
            /// AB_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnAB_COST;

            /// <summary>
            /// ASSN_RESUME_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_RESUME_DATE;

            /// <summary>
            /// ASSN_STOP_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_STOP_DATE;

            /// <summary>
            /// ASSN_ENTSUMPROJID, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ENTSUMPROJID;

            /// <summary>
            /// ASSN_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_COST;

            /// <summary>
            /// ASSN_ACT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACT_COST;

            /// <summary>
            /// ASSN_ACT_OVT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACT_OVT_COST;

            /// <summary>
            /// ASSN_REM_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_REM_COST;

            /// <summary>
            /// ASSN_REM_OVT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_REM_OVT_COST;

            /// <summary>
            /// ASSN_OVT_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_OVT_COST;

            /// <summary>
            /// TASK_NAME, typed string, repeated on the assignment row.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_NAME;

            /// <summary>
            /// RES_NAME, typed string, repeated on the assignment row.
            /// </summary>
            private global::System.Data.DataColumn columnRES_NAME;

            /// <summary>
            /// ASSN_PCT_WORK_COMPLETE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_PCT_WORK_COMPLETE;

            /// <summary>
            /// ASSN_ACWP, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACWP;

            /// <summary>
            /// ASSN_BCWP, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_BCWP;

            /// <summary>
            /// ASSN_BCWS, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_BCWS;

            /// <summary>
            /// ASSN_BOOKING_TYPE, typed short, while RES_BOOKING_TYPE in the same table is int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_BOOKING_TYPE;

            /// <summary>
            /// ASSN_DEMAND_REQ, typed byte.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_DEMAND_REQ;

            /// <summary>
            /// ASSN_MATERIAL_RATE_FMT, typed short.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_MATERIAL_RATE_FMT;

            /// <summary>
            /// ASSN_DELAY_FMT, typed short.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_DELAY_FMT;

            /// <summary>
            /// ASSN_START_VAR, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_START_VAR;

            /// <summary>
            /// ASSN_FINISH_VAR, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_FINISH_VAR;

            /// <summary>
            /// ASSN_HAS_LINKED_FIELDS, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_HAS_LINKED_FIELDS;

            /// <summary>
            /// WASSN_LOCKDOWN_BY_MANAGER, typed bool; never DBNull and false by default.
            /// </summary>
            private global::System.Data.DataColumn columnWASSN_LOCKDOWN_BY_MANAGER;

            /// <summary>
            /// ASSN_IS_CONFIRMED, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_IS_CONFIRMED;

            /// <summary>
            /// ASSN_IS_PUBLISHED, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_IS_PUBLISHED;

            /// <summary>
            /// ASSN_IS_OVERALLOCATED, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_IS_OVERALLOCATED;

            /// <summary>
            /// ASSN_RES_TYPE, typed bool, whereas RES_TYPE in this table is int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_RES_TYPE;

            /// <summary>
            /// ASSN_RESPONSE_PENDING, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_RESPONSE_PENDING;

            /// <summary>
            /// ASSN_UPDATE_NEEDED, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_UPDATE_NEEDED;

            /// <summary>
            /// RES_UID_OWNER, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnRES_UID_OWNER;

            /// <summary>
            /// ASSN_BUDGET_COST, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_BUDGET_COST;

            /// <summary>
            /// ASSN_BUDGET_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_BUDGET_WORK;

            /// <summary>
            /// PROJ_NAME, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;

            /// <summary>
            /// PROJ_OPT_CURRENCY_DIGITS, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;

            /// <summary>
            /// PROJ_OPT_CURRENCY_POSITION, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;

            /// <summary>
            /// PROJ_OPT_CURRENCY_SYMBOL, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;

            /// <summary>
            /// ASSN_COST_VAR, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_COST_VAR;

            /// <summary>
            /// ASSN_CV, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_CV;

            /// <summary>
            /// ASSN_HYPERLINK_FRIENDLY_NAME, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_HYPERLINK_FRIENDLY_NAME;

            /// <summary>
            /// ASSN_HYPERLINK_ADDRESS, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_HYPERLINK_ADDRESS;

            /// <summary>
            /// AssignmentHyperlinkHref, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnAssignmentHyperlinkHref;

            /// <summary>
            /// ASSN_NOTES, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_NOTES;

            /// <summary>
            /// ASSN_SV, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_SV;

            /// <summary>
            /// ASSN_VAC, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_VAC;

            /// <summary>
            /// ASSN_WORK_VAR, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_WORK_VAR;

            /// <summary>
            /// RES_MATERIAL_LABEL, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_MATERIAL_LABEL;

            /// <summary>
            /// RES_BOOKING_TYPE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_BOOKING_TYPE;

            /// <summary>
            /// RES_TYPE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_TYPE;

            /// <summary>
            /// RES_GROUP, typed string.
            /// </summary>
            private global::System.Data.DataColumn columnRES_GROUP;

            /// <summary>
            /// ResourceIsGeneric, typed bool.
            /// </summary>
            private global::System.Data.DataColumn columnResourceIsGeneric;

            /// <summary>
            /// MOD_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnMOD_DATE;

            /// <summary>
            /// CREATED_DATE, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnCREATED_DATE;

            /// <summary>
            /// ASSN_PARENT_UID, typed Guid.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_PARENT_UID;

            /// <summary>
            /// ASSN_ACT_START, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACT_START;

            /// <summary>
            /// ASSN_ACT_FINISH, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACT_FINISH;

            /// <summary>
            /// ASSN_WORK_CONTOUR, typed byte.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_WORK_CONTOUR;

            /// <summary>
            /// ASSN_DELAY, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_DELAY;

            /// <summary>
            /// ASSN_LEVELING_DELAY, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_LEVELING_DELAY;

            /// <summary>
            /// ASSN_COST_RATE_TABLE, typed byte.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_COST_RATE_TABLE;

            /// <summary>
            /// ASSN_UNITS, typed double; AssignmentRow.ASSN_UNITS reads it.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_UNITS;

            /// <summary>
            /// ASSN_WORK, typed double; AssignmentRow.ASSN_WORK reads it.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_WORK;

            /// <summary>
            /// ASSN_ACT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACT_WORK;

            /// <summary>
            /// ASSN_REG_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_REG_WORK;

            /// <summary>
            /// ASSN_OVT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_OVT_WORK;

            /// <summary>
            /// ASSN_REM_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_REM_WORK;

            /// <summary>
            /// ASSN_ACT_OVT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACT_OVT_WORK;

            /// <summary>
            /// ASSN_REM_OVT_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_REM_OVT_WORK;

            /// <summary>
            /// ASSN_START_DATE, typed DateTime; AssignmentRow.ASSN_START_DATE reads it.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_START_DATE;

            /// <summary>
            /// ASSN_FINISH_DATE, typed DateTime; AssignmentRow.ASSN_FINISH_DATE reads it.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_FINISH_DATE;

            /// <summary>
            /// AB_WORK, typed double.
            /// </summary>
            private global::System.Data.DataColumn columnAB_WORK;

            /// <summary>
            /// AB_START, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnAB_START;

            /// <summary>
            /// AB_FINISH, typed DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnAB_FINISH;

            /// <summary>
            /// AB_COST_PER_USE, typed double; the last column InitClass adds.
            /// </summary>
            private global::System.Data.DataColumn columnAB_COST_PER_USE;

            /// <summary>
            /// The name "Assignment" is set before InitClass so the columns and the AssignmentKey
            /// constraint belong to the named table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AssignmentDataTable() {
                this.TableName = "Assignment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Wraps a read table by copying settings only; Merge adds the columns, and InitVars
            /// binds them afterwards.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AssignmentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Only settings that differ from the source set are copied, so equal ones stay
                // inherited.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Returns the cached TASK_UID column that AssignmentRow uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_UIDColumn {
                get {
                    return this.columnTASK_UID;
                }
            }

            /// <summary>
            /// Returns the cached RES_UID column that AssignmentRow uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_UIDColumn {
                get {
                    return this.columnRES_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AB_COSTColumn {
                get {
                    return this.columnAB_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_RESUME_DATEColumn {
                get {
                    return this.columnASSN_RESUME_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_STOP_DATEColumn {
                get {
                    return this.columnASSN_STOP_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ENTSUMPROJIDColumn {
                get {
                    return this.columnASSN_ENTSUMPROJID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_COSTColumn {
                get {
                    return this.columnASSN_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ACT_COSTColumn {
                get {
                    return this.columnASSN_ACT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ACT_OVT_COSTColumn {
                get {
                    return this.columnASSN_ACT_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_REM_COSTColumn {
                get {
                    return this.columnASSN_REM_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_REM_OVT_COSTColumn {
                get {
                    return this.columnASSN_REM_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_OVT_COSTColumn {
                get {
                    return this.columnASSN_OVT_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_NAMEColumn {
                get {
                    return this.columnTASK_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_NAMEColumn {
                get {
                    return this.columnRES_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_PCT_WORK_COMPLETEColumn {
                get {
                    return this.columnASSN_PCT_WORK_COMPLETE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ACWPColumn {
                get {
                    return this.columnASSN_ACWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_BCWPColumn {
                get {
                    return this.columnASSN_BCWP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_BCWSColumn {
                get {
                    return this.columnASSN_BCWS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_BOOKING_TYPEColumn {
                get {
                    return this.columnASSN_BOOKING_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_DEMAND_REQColumn {
                get {
                    return this.columnASSN_DEMAND_REQ;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_MATERIAL_RATE_FMTColumn {
                get {
                    return this.columnASSN_MATERIAL_RATE_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_DELAY_FMTColumn {
                get {
                    return this.columnASSN_DELAY_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_START_VARColumn {
                get {
                    return this.columnASSN_START_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_FINISH_VARColumn {
                get {
                    return this.columnASSN_FINISH_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_HAS_LINKED_FIELDSColumn {
                get {
                    return this.columnASSN_HAS_LINKED_FIELDS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WASSN_LOCKDOWN_BY_MANAGERColumn {
                get {
                    return this.columnWASSN_LOCKDOWN_BY_MANAGER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_IS_CONFIRMEDColumn {
                get {
                    return this.columnASSN_IS_CONFIRMED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_IS_PUBLISHEDColumn {
                get {
                    return this.columnASSN_IS_PUBLISHED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_IS_OVERALLOCATEDColumn {
                get {
                    return this.columnASSN_IS_OVERALLOCATED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_RES_TYPEColumn {
                get {
                    return this.columnASSN_RES_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_RESPONSE_PENDINGColumn {
                get {
                    return this.columnASSN_RESPONSE_PENDING;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_UPDATE_NEEDEDColumn {
                get {
                    return this.columnASSN_UPDATE_NEEDED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_UID_OWNERColumn {
                get {
                    return this.columnRES_UID_OWNER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_BUDGET_COSTColumn {
                get {
                    return this.columnASSN_BUDGET_COST;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_BUDGET_WORKColumn {
                get {
                    return this.columnASSN_BUDGET_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_NAMEColumn {
                get {
                    return this.columnPROJ_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_DIGITSColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_DIGITS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_POSITIONColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_POSITION;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_OPT_CURRENCY_SYMBOLColumn {
                get {
                    return this.columnPROJ_OPT_CURRENCY_SYMBOL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_COST_VARColumn {
                get {
                    return this.columnASSN_COST_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_CVColumn {
                get {
                    return this.columnASSN_CV;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_HYPERLINK_FRIENDLY_NAMEColumn {
                get {
                    return this.columnASSN_HYPERLINK_FRIENDLY_NAME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_HYPERLINK_ADDRESSColumn {
                get {
                    return this.columnASSN_HYPERLINK_ADDRESS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssignmentHyperlinkHrefColumn {
                get {
                    return this.columnAssignmentHyperlinkHref;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_NOTESColumn {
                get {
                    return this.columnASSN_NOTES;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_SVColumn {
                get {
                    return this.columnASSN_SV;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_VACColumn {
                get {
                    return this.columnASSN_VAC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_WORK_VARColumn {
                get {
                    return this.columnASSN_WORK_VAR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_MATERIAL_LABELColumn {
                get {
                    return this.columnRES_MATERIAL_LABEL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_BOOKING_TYPEColumn {
                get {
                    return this.columnRES_BOOKING_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_TYPEColumn {
                get {
                    return this.columnRES_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_GROUPColumn {
                get {
                    return this.columnRES_GROUP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResourceIsGenericColumn {
                get {
                    return this.columnResourceIsGeneric;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MOD_DATEColumn {
                get {
                    return this.columnMOD_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CREATED_DATEColumn {
                get {
                    return this.columnCREATED_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_PARENT_UIDColumn {
                get {
                    return this.columnASSN_PARENT_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ACT_STARTColumn {
                get {
                    return this.columnASSN_ACT_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ACT_FINISHColumn {
                get {
                    return this.columnASSN_ACT_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_WORK_CONTOURColumn {
                get {
                    return this.columnASSN_WORK_CONTOUR;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_DELAYColumn {
                get {
                    return this.columnASSN_DELAY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_LEVELING_DELAYColumn {
                get {
                    return this.columnASSN_LEVELING_DELAY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_COST_RATE_TABLEColumn {
                get {
                    return this.columnASSN_COST_RATE_TABLE;
                }
            }

            /// <summary>
            /// Returns the cached ASSN_UNITS column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_UNITSColumn {
                get {
                    return this.columnASSN_UNITS;
                }
            }

            /// <summary>
            /// Returns the cached ASSN_WORK column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_WORKColumn {
                get {
                    return this.columnASSN_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ACT_WORKColumn {
                get {
                    return this.columnASSN_ACT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_REG_WORKColumn {
                get {
                    return this.columnASSN_REG_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_OVT_WORKColumn {
                get {
                    return this.columnASSN_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_REM_WORKColumn {
                get {
                    return this.columnASSN_REM_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_ACT_OVT_WORKColumn {
                get {
                    return this.columnASSN_ACT_OVT_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_REM_OVT_WORKColumn {
                get {
                    return this.columnASSN_REM_OVT_WORK;
                }
            }

            /// <summary>
            /// Returns the cached ASSN_START_DATE column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_START_DATEColumn {
                get {
                    return this.columnASSN_START_DATE;
                }
            }

            /// <summary>
            /// Returns the cached ASSN_FINISH_DATE column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_FINISH_DATEColumn {
                get {
                    return this.columnASSN_FINISH_DATE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AB_WORKColumn {
                get {
                    return this.columnAB_WORK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AB_STARTColumn {
                get {
                    return this.columnAB_START;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AB_FINISHColumn {
                get {
                    return this.columnAB_FINISH;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AB_COST_PER_USEColumn {
                get {
                    return this.columnAB_COST_PER_USE;
                }
            }

            /// <summary>
            /// Lets a foreach over the table walk its rows, each an AssignmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Re-binds every column field by name; the four row accessors depend on TASK_UID,
            /// RES_UID, ASSN_UNITS, ASSN_WORK and the two dates being bound.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnASSN_UID = base.Columns["ASSN_UID"];
                this.columnTASK_UID = base.Columns["TASK_UID"];
                this.columnRES_UID = base.Columns["RES_UID"];
                this.columnAB_COST = base.Columns["AB_COST"];
                this.columnASSN_RESUME_DATE = base.Columns["ASSN_RESUME_DATE"];
                this.columnASSN_STOP_DATE = base.Columns["ASSN_STOP_DATE"];
                this.columnASSN_ENTSUMPROJID = base.Columns["ASSN_ENTSUMPROJID"];
                this.columnASSN_COST = base.Columns["ASSN_COST"];
                this.columnASSN_ACT_COST = base.Columns["ASSN_ACT_COST"];
                this.columnASSN_ACT_OVT_COST = base.Columns["ASSN_ACT_OVT_COST"];
                this.columnASSN_REM_COST = base.Columns["ASSN_REM_COST"];
                this.columnASSN_REM_OVT_COST = base.Columns["ASSN_REM_OVT_COST"];
                this.columnASSN_OVT_COST = base.Columns["ASSN_OVT_COST"];
                this.columnTASK_NAME = base.Columns["TASK_NAME"];
                this.columnRES_NAME = base.Columns["RES_NAME"];
                this.columnASSN_PCT_WORK_COMPLETE = base.Columns["ASSN_PCT_WORK_COMPLETE"];
                this.columnASSN_ACWP = base.Columns["ASSN_ACWP"];
                this.columnASSN_BCWP = base.Columns["ASSN_BCWP"];
                this.columnASSN_BCWS = base.Columns["ASSN_BCWS"];
                this.columnASSN_BOOKING_TYPE = base.Columns["ASSN_BOOKING_TYPE"];
                this.columnASSN_DEMAND_REQ = base.Columns["ASSN_DEMAND_REQ"];
                this.columnASSN_MATERIAL_RATE_FMT = base.Columns["ASSN_MATERIAL_RATE_FMT"];
                this.columnASSN_DELAY_FMT = base.Columns["ASSN_DELAY_FMT"];
                this.columnASSN_START_VAR = base.Columns["ASSN_START_VAR"];
                this.columnASSN_FINISH_VAR = base.Columns["ASSN_FINISH_VAR"];
                this.columnASSN_HAS_LINKED_FIELDS = base.Columns["ASSN_HAS_LINKED_FIELDS"];
                this.columnWASSN_LOCKDOWN_BY_MANAGER = base.Columns["WASSN_LOCKDOWN_BY_MANAGER"];
                this.columnASSN_IS_CONFIRMED = base.Columns["ASSN_IS_CONFIRMED"];
                this.columnASSN_IS_PUBLISHED = base.Columns["ASSN_IS_PUBLISHED"];
                this.columnASSN_IS_OVERALLOCATED = base.Columns["ASSN_IS_OVERALLOCATED"];
                this.columnASSN_RES_TYPE = base.Columns["ASSN_RES_TYPE"];
                this.columnASSN_RESPONSE_PENDING = base.Columns["ASSN_RESPONSE_PENDING"];
                this.columnASSN_UPDATE_NEEDED = base.Columns["ASSN_UPDATE_NEEDED"];
                this.columnRES_UID_OWNER = base.Columns["RES_UID_OWNER"];
                this.columnASSN_BUDGET_COST = base.Columns["ASSN_BUDGET_COST"];
                this.columnASSN_BUDGET_WORK = base.Columns["ASSN_BUDGET_WORK"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_OPT_CURRENCY_DIGITS = base.Columns["PROJ_OPT_CURRENCY_DIGITS"];
                this.columnPROJ_OPT_CURRENCY_POSITION = base.Columns["PROJ_OPT_CURRENCY_POSITION"];
                this.columnPROJ_OPT_CURRENCY_SYMBOL = base.Columns["PROJ_OPT_CURRENCY_SYMBOL"];
                this.columnASSN_COST_VAR = base.Columns["ASSN_COST_VAR"];
                this.columnASSN_CV = base.Columns["ASSN_CV"];
                this.columnASSN_HYPERLINK_FRIENDLY_NAME = base.Columns["ASSN_HYPERLINK_FRIENDLY_NAME"];
                this.columnASSN_HYPERLINK_ADDRESS = base.Columns["ASSN_HYPERLINK_ADDRESS"];
                this.columnAssignmentHyperlinkHref = base.Columns["AssignmentHyperlinkHref"];
                this.columnASSN_NOTES = base.Columns["ASSN_NOTES"];
                this.columnASSN_SV = base.Columns["ASSN_SV"];
                this.columnASSN_VAC = base.Columns["ASSN_VAC"];
                this.columnASSN_WORK_VAR = base.Columns["ASSN_WORK_VAR"];
                this.columnRES_MATERIAL_LABEL = base.Columns["RES_MATERIAL_LABEL"];
                this.columnRES_BOOKING_TYPE = base.Columns["RES_BOOKING_TYPE"];
                this.columnRES_TYPE = base.Columns["RES_TYPE"];
                this.columnRES_GROUP = base.Columns["RES_GROUP"];
                this.columnResourceIsGeneric = base.Columns["ResourceIsGeneric"];
                this.columnMOD_DATE = base.Columns["MOD_DATE"];
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
                this.columnASSN_PARENT_UID = base.Columns["ASSN_PARENT_UID"];
                this.columnASSN_ACT_START = base.Columns["ASSN_ACT_START"];
                this.columnASSN_ACT_FINISH = base.Columns["ASSN_ACT_FINISH"];
                this.columnASSN_WORK_CONTOUR = base.Columns["ASSN_WORK_CONTOUR"];
                this.columnASSN_DELAY = base.Columns["ASSN_DELAY"];
                this.columnASSN_LEVELING_DELAY = base.Columns["ASSN_LEVELING_DELAY"];
                this.columnASSN_COST_RATE_TABLE = base.Columns["ASSN_COST_RATE_TABLE"];
                this.columnASSN_UNITS = base.Columns["ASSN_UNITS"];
                this.columnASSN_WORK = base.Columns["ASSN_WORK"];
                this.columnASSN_ACT_WORK = base.Columns["ASSN_ACT_WORK"];
                this.columnASSN_REG_WORK = base.Columns["ASSN_REG_WORK"];
                this.columnASSN_OVT_WORK = base.Columns["ASSN_OVT_WORK"];
                this.columnASSN_REM_WORK = base.Columns["ASSN_REM_WORK"];
                this.columnASSN_ACT_OVT_WORK = base.Columns["ASSN_ACT_OVT_WORK"];
                this.columnASSN_REM_OVT_WORK = base.Columns["ASSN_REM_OVT_WORK"];
                this.columnASSN_START_DATE = base.Columns["ASSN_START_DATE"];
                this.columnASSN_FINISH_DATE = base.Columns["ASSN_FINISH_DATE"];
                this.columnAB_WORK = base.Columns["AB_WORK"];
                this.columnAB_START = base.Columns["AB_START"];
                this.columnAB_FINISH = base.Columns["AB_FINISH"];
                this.columnAB_COST_PER_USE = base.Columns["AB_COST_PER_USE"];
            }

            /// <summary>
            /// Creates the assignment columns, then the key, the not-null rules and one default
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnASSN_UID = new global::System.Data.DataColumn("ASSN_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_UID);
                this.columnTASK_UID = new global::System.Data.DataColumn("TASK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_UID);
                this.columnRES_UID = new global::System.Data.DataColumn("RES_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_UID);
                this.columnAB_COST = new global::System.Data.DataColumn("AB_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_COST);
                this.columnASSN_RESUME_DATE = new global::System.Data.DataColumn("ASSN_RESUME_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_RESUME_DATE);
                this.columnASSN_STOP_DATE = new global::System.Data.DataColumn("ASSN_STOP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_STOP_DATE);
                this.columnASSN_ENTSUMPROJID = new global::System.Data.DataColumn("ASSN_ENTSUMPROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ENTSUMPROJID);
                this.columnASSN_COST = new global::System.Data.DataColumn("ASSN_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_COST);
                this.columnASSN_ACT_COST = new global::System.Data.DataColumn("ASSN_ACT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_COST);
                this.columnASSN_ACT_OVT_COST = new global::System.Data.DataColumn("ASSN_ACT_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_OVT_COST);
                this.columnASSN_REM_COST = new global::System.Data.DataColumn("ASSN_REM_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_COST);
                this.columnASSN_REM_OVT_COST = new global::System.Data.DataColumn("ASSN_REM_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_OVT_COST);
                this.columnASSN_OVT_COST = new global::System.Data.DataColumn("ASSN_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_OVT_COST);
                this.columnTASK_NAME = new global::System.Data.DataColumn("TASK_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NAME);
                this.columnRES_NAME = new global::System.Data.DataColumn("RES_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_NAME);
                this.columnASSN_PCT_WORK_COMPLETE = new global::System.Data.DataColumn("ASSN_PCT_WORK_COMPLETE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_PCT_WORK_COMPLETE);
                this.columnASSN_ACWP = new global::System.Data.DataColumn("ASSN_ACWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACWP);
                this.columnASSN_BCWP = new global::System.Data.DataColumn("ASSN_BCWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BCWP);
                this.columnASSN_BCWS = new global::System.Data.DataColumn("ASSN_BCWS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BCWS);
                // The booking, rate-format and delay-format columns are short while the demand
                // column is byte, so each must be unboxed as its own type.
                this.columnASSN_BOOKING_TYPE = new global::System.Data.DataColumn("ASSN_BOOKING_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BOOKING_TYPE);
                this.columnASSN_DEMAND_REQ = new global::System.Data.DataColumn("ASSN_DEMAND_REQ", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_DEMAND_REQ);
                this.columnASSN_MATERIAL_RATE_FMT = new global::System.Data.DataColumn("ASSN_MATERIAL_RATE_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_MATERIAL_RATE_FMT);
                this.columnASSN_DELAY_FMT = new global::System.Data.DataColumn("ASSN_DELAY_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_DELAY_FMT);
                this.columnASSN_START_VAR = new global::System.Data.DataColumn("ASSN_START_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_START_VAR);
                this.columnASSN_FINISH_VAR = new global::System.Data.DataColumn("ASSN_FINISH_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_FINISH_VAR);
                this.columnASSN_HAS_LINKED_FIELDS = new global::System.Data.DataColumn("ASSN_HAS_LINKED_FIELDS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_HAS_LINKED_FIELDS);
                this.columnWASSN_LOCKDOWN_BY_MANAGER = new global::System.Data.DataColumn("WASSN_LOCKDOWN_BY_MANAGER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWASSN_LOCKDOWN_BY_MANAGER);
                this.columnASSN_IS_CONFIRMED = new global::System.Data.DataColumn("ASSN_IS_CONFIRMED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_IS_CONFIRMED);
                this.columnASSN_IS_PUBLISHED = new global::System.Data.DataColumn("ASSN_IS_PUBLISHED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_IS_PUBLISHED);
                this.columnASSN_IS_OVERALLOCATED = new global::System.Data.DataColumn("ASSN_IS_OVERALLOCATED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_IS_OVERALLOCATED);
                // ASSN_RES_TYPE is created as bool, unlike the int RES_TYPE column further down.
                this.columnASSN_RES_TYPE = new global::System.Data.DataColumn("ASSN_RES_TYPE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_RES_TYPE);
                this.columnASSN_RESPONSE_PENDING = new global::System.Data.DataColumn("ASSN_RESPONSE_PENDING", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_RESPONSE_PENDING);
                this.columnASSN_UPDATE_NEEDED = new global::System.Data.DataColumn("ASSN_UPDATE_NEEDED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_UPDATE_NEEDED);
                this.columnRES_UID_OWNER = new global::System.Data.DataColumn("RES_UID_OWNER", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_UID_OWNER);
                this.columnASSN_BUDGET_COST = new global::System.Data.DataColumn("ASSN_BUDGET_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BUDGET_COST);
                this.columnASSN_BUDGET_WORK = new global::System.Data.DataColumn("ASSN_BUDGET_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BUDGET_WORK);
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                this.columnASSN_COST_VAR = new global::System.Data.DataColumn("ASSN_COST_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_COST_VAR);
                this.columnASSN_CV = new global::System.Data.DataColumn("ASSN_CV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_CV);
                this.columnASSN_HYPERLINK_FRIENDLY_NAME = new global::System.Data.DataColumn("ASSN_HYPERLINK_FRIENDLY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_HYPERLINK_FRIENDLY_NAME);
                this.columnASSN_HYPERLINK_ADDRESS = new global::System.Data.DataColumn("ASSN_HYPERLINK_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_HYPERLINK_ADDRESS);
                this.columnAssignmentHyperlinkHref = new global::System.Data.DataColumn("AssignmentHyperlinkHref", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentHyperlinkHref);
                this.columnASSN_NOTES = new global::System.Data.DataColumn("ASSN_NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_NOTES);
                this.columnASSN_SV = new global::System.Data.DataColumn("ASSN_SV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_SV);
                this.columnASSN_VAC = new global::System.Data.DataColumn("ASSN_VAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_VAC);
                this.columnASSN_WORK_VAR = new global::System.Data.DataColumn("ASSN_WORK_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_WORK_VAR);
                this.columnRES_MATERIAL_LABEL = new global::System.Data.DataColumn("RES_MATERIAL_LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_MATERIAL_LABEL);
                this.columnRES_BOOKING_TYPE = new global::System.Data.DataColumn("RES_BOOKING_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_BOOKING_TYPE);
                this.columnRES_TYPE = new global::System.Data.DataColumn("RES_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_TYPE);
                this.columnRES_GROUP = new global::System.Data.DataColumn("RES_GROUP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_GROUP);
                this.columnResourceIsGeneric = new global::System.Data.DataColumn("ResourceIsGeneric", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceIsGeneric);
                this.columnMOD_DATE = new global::System.Data.DataColumn("MOD_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOD_DATE);
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                this.columnASSN_PARENT_UID = new global::System.Data.DataColumn("ASSN_PARENT_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_PARENT_UID);
                this.columnASSN_ACT_START = new global::System.Data.DataColumn("ASSN_ACT_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_START);
                this.columnASSN_ACT_FINISH = new global::System.Data.DataColumn("ASSN_ACT_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_FINISH);
                // Work contour and cost rate table are byte columns.
                this.columnASSN_WORK_CONTOUR = new global::System.Data.DataColumn("ASSN_WORK_CONTOUR", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_WORK_CONTOUR);
                this.columnASSN_DELAY = new global::System.Data.DataColumn("ASSN_DELAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_DELAY);
                this.columnASSN_LEVELING_DELAY = new global::System.Data.DataColumn("ASSN_LEVELING_DELAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_LEVELING_DELAY);
                this.columnASSN_COST_RATE_TABLE = new global::System.Data.DataColumn("ASSN_COST_RATE_TABLE", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_COST_RATE_TABLE);
                this.columnASSN_UNITS = new global::System.Data.DataColumn("ASSN_UNITS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_UNITS);
                this.columnASSN_WORK = new global::System.Data.DataColumn("ASSN_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_WORK);
                this.columnASSN_ACT_WORK = new global::System.Data.DataColumn("ASSN_ACT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_WORK);
                this.columnASSN_REG_WORK = new global::System.Data.DataColumn("ASSN_REG_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REG_WORK);
                this.columnASSN_OVT_WORK = new global::System.Data.DataColumn("ASSN_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_OVT_WORK);
                this.columnASSN_REM_WORK = new global::System.Data.DataColumn("ASSN_REM_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_WORK);
                this.columnASSN_ACT_OVT_WORK = new global::System.Data.DataColumn("ASSN_ACT_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_OVT_WORK);
                this.columnASSN_REM_OVT_WORK = new global::System.Data.DataColumn("ASSN_REM_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_OVT_WORK);
                this.columnASSN_START_DATE = new global::System.Data.DataColumn("ASSN_START_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_START_DATE);
                this.columnASSN_FINISH_DATE = new global::System.Data.DataColumn("ASSN_FINISH_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_FINISH_DATE);
                this.columnAB_WORK = new global::System.Data.DataColumn("AB_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_WORK);
                this.columnAB_START = new global::System.Data.DataColumn("AB_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_START);
                this.columnAB_FINISH = new global::System.Data.DataColumn("AB_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_FINISH);
                this.columnAB_COST_PER_USE = new global::System.Data.DataColumn("AB_COST_PER_USE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_COST_PER_USE);
                // The key spans ASSN_UID and PROJ_UID and becomes the primary key, so an
                // assignment UID may repeat only across different projects.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("AssignmentKey", new global::System.Data.DataColumn[] {
                                this.columnASSN_UID,
                                this.columnPROJ_UID}, true));
                this.columnPROJ_UID.AllowDBNull = false;
                this.columnASSN_UID.AllowDBNull = false;
                // TASK_UID and RES_UID are not part of the key but still must hold values, so
                // every assignment names both a task and a resource.
                this.columnTASK_UID.AllowDBNull = false;
                this.columnRES_UID.AllowDBNull = false;
                // The lockdown flag may not be DBNull, and the default below means a new row gets
                // false unless it is set.
                this.columnWASSN_LOCKDOWN_BY_MANAGER.AllowDBNull = false;
                this.columnWASSN_LOCKDOWN_BY_MANAGER.DefaultValue = ((object)(false));
            }

            /// <summary>
            /// Makes every new row of this table an AssignmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AssignmentRow(builder);
            }

            /// <summary>
            /// Names AssignmentRow as the row class, matching NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AssignmentRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DependencyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// LINK_UID, typed Guid; part of the key and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_UID;

            /// <summary>
            /// PROJ_UID, typed Guid; the other part of the key and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// LINK_PRED_UID, typed Guid and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_PRED_UID;

            /// <summary>
            /// LINK_SUCC_UID, typed Guid and never DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_SUCC_UID;

            /// <summary>
            /// LINK_TYPE, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_TYPE;

            /// <summary>
            /// LINK_LAG, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_LAG;

            /// <summary>
            /// LINK_LAG_FMT, typed int.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_LAG_FMT;

            /// <summary>
            /// The name "Dependency" is set before InitClass so the columns and the DependencyKey
            /// constraint belong to the named table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DependencyDataTable() {
                this.TableName = "Dependency";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Wraps a read table by copying settings only; its columns come through Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DependencyDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only where they differ from
                // the source set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LINK_UIDColumn {
                get {
                    return this.columnLINK_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_UIDColumn {
                get {
                    return this.columnPROJ_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LINK_PRED_UIDColumn {
                get {
                    return this.columnLINK_PRED_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LINK_SUCC_UIDColumn {
                get {
                    return this.columnLINK_SUCC_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LINK_TYPEColumn {
                get {
                    return this.columnLINK_TYPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LINK_LAGColumn {
                get {
                    return this.columnLINK_LAG;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LINK_LAG_FMTColumn {
                get {
                    return this.columnLINK_LAG_FMT;
                }
            }

            /// <summary>
            /// Lets a foreach over the table walk its rows, each a DependencyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Re-binds the seven column fields by name after a read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLINK_UID = base.Columns["LINK_UID"];
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnLINK_PRED_UID = base.Columns["LINK_PRED_UID"];
                this.columnLINK_SUCC_UID = base.Columns["LINK_SUCC_UID"];
                this.columnLINK_TYPE = base.Columns["LINK_TYPE"];
                this.columnLINK_LAG = base.Columns["LINK_LAG"];
                this.columnLINK_LAG_FMT = base.Columns["LINK_LAG_FMT"];
            }

            /// <summary>
            /// Creates the seven columns, then the key and the not-null rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLINK_UID = new global::System.Data.DataColumn("LINK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_UID);
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnLINK_PRED_UID = new global::System.Data.DataColumn("LINK_PRED_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_PRED_UID);
                this.columnLINK_SUCC_UID = new global::System.Data.DataColumn("LINK_SUCC_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_SUCC_UID);
                this.columnLINK_TYPE = new global::System.Data.DataColumn("LINK_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_TYPE);
                this.columnLINK_LAG = new global::System.Data.DataColumn("LINK_LAG", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_LAG);
                this.columnLINK_LAG_FMT = new global::System.Data.DataColumn("LINK_LAG_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_LAG_FMT);
                // The key spans LINK_UID and PROJ_UID and becomes the primary key; a duplicate
                // pair throws while constraints are enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DependencyKey", new global::System.Data.DataColumn[] {
                                this.columnLINK_UID,
                                this.columnPROJ_UID}, true));
                this.columnLINK_UID.AllowDBNull = false;
                this.columnPROJ_UID.AllowDBNull = false;
                // Both ends of a link must be given, though neither is part of the key.
                this.columnLINK_PRED_UID.AllowDBNull = false;
                this.columnLINK_SUCC_UID.AllowDBNull = false;
            }

            /// <summary>
            /// Makes every new row of this table a DependencyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DependencyRow(builder);
            }

            /// <summary>
            /// Names DependencyRow as the row class, matching NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DependencyRow);
            }
        }

        /// <summary>
        ///The columns the generated custom-field row classes name; the importer reads no custom fields,
        ///so the table is not part of the DataSet.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProjectCustomFieldsDataTable : global::System.Data.DataTable {

            /// <summary>
            /// CUSTOM_FIELD_UID column of the project custom fields.
            /// </summary>
            private global::System.Data.DataColumn columnCUSTOM_FIELD_UID;

            /// <summary>
            /// PROJ_UID column of the project custom fields.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// MD_PROP_UID column.
            /// </summary>
            private global::System.Data.DataColumn columnMD_PROP_UID;

            private global::System.Data.DataColumn columnMD_PROP_ID;

            /// <summary>
            /// FIELD_TYPE_ENUM column.
            /// </summary>
            private global::System.Data.DataColumn columnFIELD_TYPE_ENUM;

            /// <summary>
            /// FLAG_VALUE column; the value columns below hold the field's value in the form that
            /// suits it.
            /// </summary>
            private global::System.Data.DataColumn columnFLAG_VALUE;

            private global::System.Data.DataColumn columnTEXT_VALUE;

            private global::System.Data.DataColumn columnDATE_VALUE;

            private global::System.Data.DataColumn columnCODE_VALUE;

            private global::System.Data.DataColumn columnDUR_VALUE;

            private global::System.Data.DataColumn columnNUM_VALUE;

            private global::System.Data.DataColumn columnDUR_FMT;

            private global::System.Data.DataColumn columnINDICATOR_VALUE;

            /// <summary>
            /// The accessors below only return the cached column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CUSTOM_FIELD_UIDColumn {
                get {
                    return this.columnCUSTOM_FIELD_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_UIDColumn {
                get {
                    return this.columnPROJ_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_UIDColumn {
                get {
                    return this.columnMD_PROP_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_IDColumn {
                get {
                    return this.columnMD_PROP_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FIELD_TYPE_ENUMColumn {
                get {
                    return this.columnFIELD_TYPE_ENUM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FLAG_VALUEColumn {
                get {
                    return this.columnFLAG_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TEXT_VALUEColumn {
                get {
                    return this.columnTEXT_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DATE_VALUEColumn {
                get {
                    return this.columnDATE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODE_VALUEColumn {
                get {
                    return this.columnCODE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_VALUEColumn {
                get {
                    return this.columnDUR_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUM_VALUEColumn {
                get {
                    return this.columnNUM_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_FMTColumn {
                get {
                    return this.columnDUR_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn INDICATOR_VALUEColumn {
                get {
                    return this.columnINDICATOR_VALUE;
                }
            }
        }

        /// <summary>
        ///The columns the generated custom-field row classes name; the importer reads no custom fields,
        ///so the table is not part of the DataSet.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TaskCustomFieldsDataTable : global::System.Data.DataTable {

            /// <summary>
            /// CUSTOM_FIELD_UID column of the task custom fields.
            /// </summary>
            private global::System.Data.DataColumn columnCUSTOM_FIELD_UID;

            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// TASK_UID column, the one column this table has beyond the project custom-field
            /// columns.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_UID;

            private global::System.Data.DataColumn columnMD_PROP_UID;

            private global::System.Data.DataColumn columnMD_PROP_ID;

            private global::System.Data.DataColumn columnFIELD_TYPE_ENUM;

            private global::System.Data.DataColumn columnFLAG_VALUE;

            private global::System.Data.DataColumn columnTEXT_VALUE;

            private global::System.Data.DataColumn columnDATE_VALUE;

            private global::System.Data.DataColumn columnCODE_VALUE;

            private global::System.Data.DataColumn columnDUR_VALUE;

            private global::System.Data.DataColumn columnNUM_VALUE;

            private global::System.Data.DataColumn columnDUR_FMT;

            private global::System.Data.DataColumn columnINDICATOR_VALUE;

            /// <summary>
            /// The accessors below only return the cached column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CUSTOM_FIELD_UIDColumn {
                get {
                    return this.columnCUSTOM_FIELD_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_UIDColumn {
                get {
                    return this.columnPROJ_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TASK_UIDColumn {
                get {
                    return this.columnTASK_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_UIDColumn {
                get {
                    return this.columnMD_PROP_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_IDColumn {
                get {
                    return this.columnMD_PROP_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FIELD_TYPE_ENUMColumn {
                get {
                    return this.columnFIELD_TYPE_ENUM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FLAG_VALUEColumn {
                get {
                    return this.columnFLAG_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TEXT_VALUEColumn {
                get {
                    return this.columnTEXT_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DATE_VALUEColumn {
                get {
                    return this.columnDATE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODE_VALUEColumn {
                get {
                    return this.columnCODE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_VALUEColumn {
                get {
                    return this.columnDUR_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUM_VALUEColumn {
                get {
                    return this.columnNUM_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_FMTColumn {
                get {
                    return this.columnDUR_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn INDICATOR_VALUEColumn {
                get {
                    return this.columnINDICATOR_VALUE;
                }
            }
        }

        /// <summary>
        ///The columns the generated custom-field row classes name; the importer reads no custom fields,
        ///so the table is not part of the DataSet.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProjectResourceCustomFieldsDataTable : global::System.Data.DataTable {

            /// <summary>
            /// CUSTOM_FIELD_UID column of the resource custom fields.
            /// </summary>
            private global::System.Data.DataColumn columnCUSTOM_FIELD_UID;

            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// RES_UID column, the one column this table has beyond the project custom-field
            /// columns.
            /// </summary>
            private global::System.Data.DataColumn columnRES_UID;

            private global::System.Data.DataColumn columnMD_PROP_UID;

            private global::System.Data.DataColumn columnMD_PROP_ID;

            private global::System.Data.DataColumn columnFIELD_TYPE_ENUM;

            private global::System.Data.DataColumn columnFLAG_VALUE;

            private global::System.Data.DataColumn columnTEXT_VALUE;

            private global::System.Data.DataColumn columnDATE_VALUE;

            private global::System.Data.DataColumn columnCODE_VALUE;

            private global::System.Data.DataColumn columnDUR_VALUE;

            private global::System.Data.DataColumn columnNUM_VALUE;

            private global::System.Data.DataColumn columnDUR_FMT;

            private global::System.Data.DataColumn columnINDICATOR_VALUE;

            /// <summary>
            /// The accessors below only return the cached column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CUSTOM_FIELD_UIDColumn {
                get {
                    return this.columnCUSTOM_FIELD_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_UIDColumn {
                get {
                    return this.columnPROJ_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RES_UIDColumn {
                get {
                    return this.columnRES_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_UIDColumn {
                get {
                    return this.columnMD_PROP_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_IDColumn {
                get {
                    return this.columnMD_PROP_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FIELD_TYPE_ENUMColumn {
                get {
                    return this.columnFIELD_TYPE_ENUM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FLAG_VALUEColumn {
                get {
                    return this.columnFLAG_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TEXT_VALUEColumn {
                get {
                    return this.columnTEXT_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DATE_VALUEColumn {
                get {
                    return this.columnDATE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODE_VALUEColumn {
                get {
                    return this.columnCODE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_VALUEColumn {
                get {
                    return this.columnDUR_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUM_VALUEColumn {
                get {
                    return this.columnNUM_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_FMTColumn {
                get {
                    return this.columnDUR_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn INDICATOR_VALUEColumn {
                get {
                    return this.columnINDICATOR_VALUE;
                }
            }
        }

        /// <summary>
        ///The columns the generated custom-field row classes name; the importer reads no custom fields,
        ///so the table is not part of the DataSet.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class AssignmentCustomFieldsDataTable : global::System.Data.DataTable {

            /// <summary>
            /// CUSTOM_FIELD_UID column of the assignment custom fields.
            /// </summary>
            private global::System.Data.DataColumn columnCUSTOM_FIELD_UID;

            private global::System.Data.DataColumn columnPROJ_UID;

            /// <summary>
            /// ASSN_UID column, the one column this table has beyond the project custom-field
            /// columns.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_UID;

            private global::System.Data.DataColumn columnMD_PROP_UID;

            private global::System.Data.DataColumn columnMD_PROP_ID;

            private global::System.Data.DataColumn columnFIELD_TYPE_ENUM;

            private global::System.Data.DataColumn columnFLAG_VALUE;

            private global::System.Data.DataColumn columnTEXT_VALUE;

            private global::System.Data.DataColumn columnDATE_VALUE;

            private global::System.Data.DataColumn columnCODE_VALUE;

            private global::System.Data.DataColumn columnDUR_VALUE;

            private global::System.Data.DataColumn columnNUM_VALUE;

            private global::System.Data.DataColumn columnDUR_FMT;

            private global::System.Data.DataColumn columnINDICATOR_VALUE;

            /// <summary>
            /// The accessors below only return the cached column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CUSTOM_FIELD_UIDColumn {
                get {
                    return this.columnCUSTOM_FIELD_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PROJ_UIDColumn {
                get {
                    return this.columnPROJ_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ASSN_UIDColumn {
                get {
                    return this.columnASSN_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_UIDColumn {
                get {
                    return this.columnMD_PROP_UID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MD_PROP_IDColumn {
                get {
                    return this.columnMD_PROP_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FIELD_TYPE_ENUMColumn {
                get {
                    return this.columnFIELD_TYPE_ENUM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FLAG_VALUEColumn {
                get {
                    return this.columnFLAG_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TEXT_VALUEColumn {
                get {
                    return this.columnTEXT_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DATE_VALUEColumn {
                get {
                    return this.columnDATE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODE_VALUEColumn {
                get {
                    return this.columnCODE_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_VALUEColumn {
                get {
                    return this.columnDUR_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NUM_VALUEColumn {
                get {
                    return this.columnNUM_VALUE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUR_FMTColumn {
                get {
                    return this.columnDUR_FMT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn INDICATOR_VALUEColumn {
                get {
                    return this.columnINDICATOR_VALUE;
                }
            }
        }

        public partial class TaskRow : global::System.Data.DataRow {

            /// <summary>
            /// Rows are created only by the table's row builder; the owning table is cast and
            /// cached once so each accessor avoids the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTask = ((TaskDataTable)(this.Table));
            }

            /// <summary>
            /// Reads TASK_UID by casting the stored object to Guid; a DBNull value fails that cast
            /// because there is no DBNull handling here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid TASK_UID {
                get {
                    return ((global::System.Guid)(this[this.tableTask.TASK_UIDColumn]));
                }
                // Writes through the DataRow indexer, so column type checks and table constraints
                // apply to the new value.
                set {
                    this[this.tableTask.TASK_UIDColumn] = value;
                }
            }
        }

        public partial class ProjectRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cached once at construction for the accessors.
            /// </summary>
            private ProjectDataTable tableProject;

            /// <summary>
            /// Created only by ProjectDataTable.NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProjectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProject = ((ProjectDataTable)(this.Table));
            }

            /// <summary>
            /// PROJ_UID cannot be DBNull, so a plain cast to Guid suffices.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid PROJ_UID {
                get {
                    return ((global::System.Guid)(this[this.tableProject.PROJ_UIDColumn]));
                }
                // Changing PROJ_UID to a value another row already holds breaks ProjectKey and
                // throws while constraints are enforced.
                set {
                    this[this.tableProject.PROJ_UIDColumn] = value;
                }
            }

            /// <summary>
            /// PROJ_NAME may be DBNull, so the cast is guarded.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PROJ_NAME {
                get {
                    // A DBNull value makes the cast throw InvalidCastException, which is rethrown
                    // as StrongTypingException with the original as its inner exception.
                    try {
                        return ((string)(this[this.tableProject.PROJ_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the column and the table whose value was DBNull.
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROJ_NAME\' в таблице \'Project\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableProject.PROJ_NAMEColumn] = value;
                }
            }
        }

        public partial class AssignmentRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cached once at construction for the accessors.
            /// </summary>
            private AssignmentDataTable tableAssignment;

            /// <summary>
            /// Created only by AssignmentDataTable.NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AssignmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAssignment = ((AssignmentDataTable)(this.Table));
            }

            /// <summary>
            /// TASK_UID is not nullable in this table, so it is read with a plain cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid TASK_UID {
                get {
                    return ((global::System.Guid)(this[this.tableAssignment.TASK_UIDColumn]));
                }
                set {
                    this[this.tableAssignment.TASK_UIDColumn] = value;
                }
            }

            /// <summary>
            /// RES_UID is also not nullable and is read the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Guid RES_UID {
                get {
                    return ((global::System.Guid)(this[this.tableAssignment.RES_UIDColumn]));
                }
                set {
                    this[this.tableAssignment.RES_UIDColumn] = value;
                }
            }

            /// <summary>
            /// ASSN_UNITS may be DBNull; reading it then throws StrongTypingException instead of
            /// returning a number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_UNITS {
                get {
                    // The guard turns the failing cast into StrongTypingException; a caller that
                    // expects missing values must catch it.
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_UNITSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_UNITS\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_UNITSColumn] = value;
                }
            }

            /// <summary>
            /// ASSN_WORK is guarded the same way: a DBNull value surfaces as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ASSN_WORK {
                get {
                    try {
                        return ((double)(this[this.tableAssignment.ASSN_WORKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_WORK\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_WORKColumn] = value;
                }
            }

            /// <summary>
            /// ASSN_START_DATE has no default, so an unset start reads as StrongTypingException
            /// rather than DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime ASSN_START_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAssignment.ASSN_START_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_START_DATE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                // Assigning a DateTime stores it as the column value; a row set this way can be
                // read back without error.
                set {
                    this[this.tableAssignment.ASSN_START_DATEColumn] = value;
                }
            }

            /// <summary>
            /// ASSN_FINISH_DATE follows the same DBNull rule as the start date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime ASSN_FINISH_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableAssignment.ASSN_FINISH_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names ASSN_FINISH_DATE and the Assignment table.
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ASSN_FINISH_DATE\' в таблице \'Assignment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAssignment.ASSN_FINISH_DATEColumn] = value;
                }
            }
        }
    }
}
