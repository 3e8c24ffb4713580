namespace FileAllocator {
    using System;
    using System.Data;
    using System.Xml.Schema;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class NewDataSet : DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Current_File_IDDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnCurrent_File_ID_text;
            
            private DataColumn columnPrevious_Id;
            
            private NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowChangedHandler;
            
            private NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowChangingHandler;
            
            private NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowDeletedHandler;
            
            private NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowDeletingHandler;
            
            internal Current_File_IDDataTable(DataTable table) : 
                    base(table.TableName) {
                this.Current_File_IDRowChangedHandler = null;
                this.Current_File_IDRowChangingHandler = null;
                this.Current_File_IDRowDeletedHandler = null;
                this.Current_File_IDRowDeletingHandler = null;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (((object)table.Locale.ToString() != (object)table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if (((object)table.Namespace != (object)table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            internal Current_File_IDDataTable() : 
                    base("Current_File_ID") {
                this.Current_File_IDRowChangedHandler = null;
                this.Current_File_IDRowChangingHandler = null;
                this.Current_File_IDRowDeletedHandler = null;
                this.Current_File_IDRowDeletingHandler = null;
                this.InitClass();
            }
            
            /// <summary>
            ///Gets the count of Rows in the internal RowCollection
            ///property.
            ///</summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            ///Gets the Current_File_ID_text column.
            ///</summary>
            internal DataColumn Current_File_ID_textColumn {
                get {
                    return this.columnCurrent_File_ID_text;
                }
            }
            
            /// <summary>
            ///Gets the Previous_Id column.
            ///</summary>
            internal DataColumn Previous_IdColumn {
                get {
                    return this.columnPrevious_Id;
                }
            }
            
            /// <summary>
            ///Gets the strongly-typed row indexed by the given index.
            ///</summary>
            /// <param name="index">An index of a Row in the internal
            ///RowCollection
            ///property.</param>
            public Current_File_IDRow this[int index] {
                get {
                    return ((Current_File_IDRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            ///Adds a Current_File_IDRow to the typed DataTable.
            ///</summary>
            /// <param name="Current_File_ID_text">Current_File_ID_text</param>
            /// <param name="parentPreviousRowByPrevious_Current_File_ID">Parent PreviousRow object</param>
            public Current_File_IDRow AddCurrent_File_IDRow(uint Current_File_ID_text, PreviousRow parentPreviousRowByPrevious_Current_File_ID) {
                Current_File_IDRow rowCurrent_File_IDRow = ((Current_File_IDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Current_File_ID_text,
                        parentPreviousRowByPrevious_Current_File_ID[1]};
                rowCurrent_File_IDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCurrent_File_IDRow);
                return rowCurrent_File_IDRow;
            }
            
            /// <summary>
            ///Adds a Current_File_IDRow to the typed DataTable.
            ///</summary>
            /// <param name="row">A Current_File_IDRow instance</param>
            public void AddCurrent_File_IDRow(Current_File_IDRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            ///Gets the enumerator for the typed DataTable.
            ///</summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            ///Clones the DataTable structure for the typed DataTable, including
            ///all XML schemas contained in the DataSet.
            ///</summary>
            public override DataTable Clone() {
                Current_File_IDDataTable cln = ((Current_File_IDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            ///Creates a new instance of the DataTable class.
            ///</summary>
            protected override DataTable CreateInstance() {
                return new Current_File_IDDataTable();
            }
            
            /// <summary>
            ///Initializes all column references.
            ///</summary>
            internal void InitVars() {
                this.columnCurrent_File_ID_text = base.Columns["Current_File_ID_text"];
                this.columnPrevious_Id = base.Columns["Previous_Id"];
            }
            
            /// <summary>
            ///Initializes the typed DataTable column objects.
            ///</summary>
            private void InitClass() {
                this.columnCurrent_File_ID_text = new DataColumn("Current_File_ID_text", typeof(uint), null, System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnCurrent_File_ID_text);
                this.columnPrevious_Id = new DataColumn("Previous_Id", typeof(int), null, System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPrevious_Id);
                this.columnCurrent_File_ID_text.AllowDBNull = false;
            }
            
            /// <summary>
            ///Creates a new Current_File_IDRow.
            ///</summary>
            public Current_File_IDRow NewCurrent_File_IDRow() {
                return ((Current_File_IDRow)(this.NewRow()));
            }
            
            /// <summary>
            ///Constructs a new DataRow for the typed DataTable object passed in.
            ///</summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new Current_File_IDRow(builder);
            }
            
            /// <summary>
            ///Returns the DataRow type of this DataTable object.
            ///</summary>
            protected override System.Type GetRowType() {
                return typeof(Current_File_IDRow);
            }
            
            /// <summary>
            ///Raises the RowChanged event.
            ///</summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Current_File_IDRowChangedHandler != null)) {
                    this.raise_Current_File_IDRowChanged(this, new Current_File_IDRowChangeEvent(((Current_File_IDRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Raises the RowChanging event.
            ///</summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Current_File_IDRowChangingHandler != null)) {
                    this.raise_Current_File_IDRowChanging(this, new Current_File_IDRowChangeEvent(((Current_File_IDRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Raises the RowDeleted event.
            ///</summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Current_File_IDRowDeletedHandler != null)) {
                    this.raise_Current_File_IDRowDeleted(this, new Current_File_IDRowChangeEvent(((Current_File_IDRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Raises the RowDeleting event.
            ///</summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Current_File_IDRowDeletingHandler != null)) {
                    this.raise_Current_File_IDRowDeleting(this, new Current_File_IDRowChangeEvent(((Current_File_IDRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Removes a Current_File_IDRow from the DataTable.
            ///</summary>
            public void RemoveCurrent_File_IDRow(Current_File_IDRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            ///Occurs after a descendant row has been changed.
            ///</summary>
            public event NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Current_File_IDRowChangedHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Combine(this.Current_File_IDRowChangedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Current_File_IDRowChangedHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Remove(this.Current_File_IDRowChangedHandler, value)));
                }
            }
            
            /// <summary>
            ///Raises the Current_File_IDRowChanged event.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_Current_File_IDRowChanged(object sender, NewDataSet.Current_File_IDRowChangeEvent e) {
                if ((this.Current_File_IDRowChangedHandler != null)) {
                    this.Current_File_IDRowChangedHandler(sender, e);
                }
            }
            
            /// <summary>
            ///Occurs before a descendant row is changed.
            ///</summary>
            public event NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Current_File_IDRowChangingHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Combine(this.Current_File_IDRowChangingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Current_File_IDRowChangingHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Remove(this.Current_File_IDRowChangingHandler, value)));
                }
            }
            
            /// <summary>
            ///Raises the Current_File_IDRowChanging event.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_Current_File_IDRowChanging(object sender, NewDataSet.Current_File_IDRowChangeEvent e) {
                if ((this.Current_File_IDRowChangingHandler != null)) {
                    this.Current_File_IDRowChangingHandler(sender, e);
                }
            }
            
            /// <summary>
            ///Occurs after a descendant row has been deleted.
            ///</summary>
            public event NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Current_File_IDRowDeletedHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Combine(this.Current_File_IDRowDeletedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Current_File_IDRowDeletedHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Remove(this.Current_File_IDRowDeletedHandler, value)));
                }
            }
            
            /// <summary>
            ///Raises the Current_File_IDRowDeleted event.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_Current_File_IDRowDeleted(object sender, NewDataSet.Current_File_IDRowChangeEvent e) {
                if ((this.Current_File_IDRowDeletedHandler != null)) {
                    this.Current_File_IDRowDeletedHandler(sender, e);
                }
            }
            
            /// <summary>
            ///Occurs before a descendant row is deleted.
            ///</summary>
            public event NewDataSet.Current_File_IDRowChangeEventHandler Current_File_IDRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.Current_File_IDRowDeletingHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Combine(this.Current_File_IDRowDeletingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.Current_File_IDRowDeletingHandler = ((NewDataSet.Current_File_IDRowChangeEventHandler)(System.Delegate.Remove(this.Current_File_IDRowDeletingHandler, value)));
                }
            }
            
            /// <summary>
            ///Raises the Current_File_IDRowDeleting event.
            ///</summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            protected void raise_Current_File_IDRowDeleting(object sender, NewDataSet.Current_File_IDRowChangeEvent e) {
                if ((this.Current_File_IDRowDeletingHandler != null)) {
                    this.Current_File_IDRowDeletingHandler(sender, e);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Layer_InfoRow : DataRow  {
            
            private Layer_InfoDataTable tableLayer_Info;
            
            internal Layer_InfoRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableLayer_Info = ((Layer_InfoDataTable)(this.Table));
            }
            
            /// <summary>
            ///Sets the value of the 'Layer_max_size' column.
            ///</summary>
            public uint Layer_max_size {
                get {
                    return ((uint)(this[this.tableLayer_Info.Layer_max_sizeColumn]));
                }
                set {
                    this[this.tableLayer_Info.Layer_max_sizeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the parent row.
            ///</summary>
            public FSDescriptorRow FSDescriptorRow {
                get {
                    return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_Layer_Info"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_Layer_Info"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Current_File_IDRow : DataRow  {
            
            private Current_File_IDDataTable tableCurrent_File_ID;
            
            internal Current_File_IDRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableCurrent_File_ID = ((Current_File_IDDataTable)(this.Table));
            }
            
            /// <summary>
            ///Sets the value of the 'Current_File_ID_text' column.
            ///</summary>
            public uint Current_File_ID_text {
                get {
                    return ((uint)(this[this.tableCurrent_File_ID.Current_File_ID_textColumn]));
                }
                set {
                    this[this.tableCurrent_File_ID.Current_File_ID_textColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the parent row.
            ///</summary>
            public PreviousRow PreviousRow {
                get {
                    return ((PreviousRow)(this.GetParentRow(this.Table.ParentRelations["Previous_Current_File_ID"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Previous_Current_File_ID"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PreviousRow : DataRow  {
            
            private PreviousDataTable tablePrevious;
            
            internal PreviousRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablePrevious = ((PreviousDataTable)(this.Table));
            }
            
            /// <summary>
            ///Sets the value of the 'File_ID' column.
            ///</summary>
            public uint File_ID {
                get {
                    return ((uint)(this[this.tablePrevious.File_IDColumn]));
                }
                set {
                    this[this.tablePrevious.File_IDColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the parent row.
            ///</summary>
            public Seamless_connection_unitRow Seamless_connection_unitRow {
                get {
                    return ((Seamless_connection_unitRow)(this.GetParentRow(this.Table.ParentRelations["Seamless_connection_unit_Previous"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Seamless_connection_unit_Previous"]);
                }
            }

            /// <summary>
            ///Gets the child rows of this row.
            ///</summary>
            public Current_File_IDRow[] GetCurrent_File_IDRows() {
                return ((Current_File_IDRow[])(this.GetChildRows(this.Table.ChildRelations["Previous_Current_File_ID"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Seamless_connection_unitRow : DataRow  {
            
            private Seamless_connection_unitDataTable tableSeamless_connection_unit;
            
            internal Seamless_connection_unitRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableSeamless_connection_unit = ((Seamless_connection_unitDataTable)(this.Table));
            }

            /// <summary>
            ///Gets or sets the parent row.
            ///</summary>
            public FSDescriptorRow FSDescriptorRow {
                get {
                    return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_Seamless_connection_unit"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_Seamless_connection_unit"]);
                }
            }
            
            /// <summary>
            ///Gets the child rows of this row.
            ///</summary>
            public PreviousRow[] GetPreviousRows() {
                return ((PreviousRow[])(this.GetChildRows(this.Table.ChildRelations["Seamless_connection_unit_Previous"])));
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class FSDescriptorRowChangeEvent : EventArgs {
            
            private FSDescriptorRow eventRow;
            
            private DataRowAction eventAction;
            
            public FSDescriptorRowChangeEvent(FSDescriptorRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public FSDescriptorRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForBDCMFCreatorRow : DataRow  {
            
            private ForBDCMFCreatorDataTable tableForBDCMFCreator;
            
            internal ForBDCMFCreatorRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableForBDCMFCreator = ((ForBDCMFCreatorDataTable)(this.Table));
            }

            /// <summary>
            ///Gets or sets the parent row.
            ///</summary>
            public FSDescriptorRow FSDescriptorRow {
                get {
                    return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_ForBDCMFCreator"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_ForBDCMFCreator"]);
                }
            }
            
            /// <summary>
            ///Gets the child rows of this row.
            ///</summary>
            public ApplicationInfoRow[] GetApplicationInfoRows() {
                return ((ApplicationInfoRow[])(this.GetChildRows(this.Table.ChildRelations["ForBDCMFCreator_ApplicationInfo"])));
            }
        }
        
        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ForBDCMFCreatorRowChangeEvent : EventArgs {
            
            private ForBDCMFCreatorRow eventRow;
            
            private DataRowAction eventAction;
            
            public ForBDCMFCreatorRowChangeEvent(ForBDCMFCreatorRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public ForBDCMFCreatorRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ApplicationInfoRow : DataRow  {
            
            private ApplicationInfoDataTable tableApplicationInfo;
            
            internal ApplicationInfoRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableApplicationInfo = ((ApplicationInfoDataTable)(this.Table));
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Software' column.
            ///</summary>
            public string Software {
                get {
                    try {
                        return ((string)(this[this.tableApplicationInfo.SoftwareColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
                    }
                }
                set {
                    this[this.tableApplicationInfo.SoftwareColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Version' column.
            ///</summary>
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableApplicationInfo.VersionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
                    }
                }
                set {
                    this[this.tableApplicationInfo.VersionColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the value of the 'Note' column.
            ///</summary>
            public string Note {
                get {
                    try {
                        return ((string)(this[this.tableApplicationInfo.NoteColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
                    }
                }
                set {
                    this[this.tableApplicationInfo.NoteColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets or sets the parent row.
            ///</summary>
            public ForBDCMFCreatorRow ForBDCMFCreatorRow {
                get {
                    return ((ForBDCMFCreatorRow)(this.GetParentRow(this.Table.ParentRelations["ForBDCMFCreator_ApplicationInfo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ForBDCMFCreator_ApplicationInfo"]);
                }
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'Software' column has a value.
            ///</summary>
            public bool IsSoftwareNull() {
                return this.IsNull(this.tableApplicationInfo.SoftwareColumn);
            }
            
            /// <summary>
            ///Sets the 'Software' column value to null.
            ///</summary>
            public void SetSoftwareNull() {
                this[this.tableApplicationInfo.SoftwareColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'Version' column has a value.
            ///</summary>
            public bool IsVersionNull() {
                return this.IsNull(this.tableApplicationInfo.VersionColumn);
            }
            
            /// <summary>
            ///Sets the 'Version' column value to null.
            ///</summary>
            public void SetVersionNull() {
                this[this.tableApplicationInfo.VersionColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'Note' column has a value.
            ///</summary>
            public bool IsNoteNull() {
                return this.IsNull(this.tableApplicationInfo.NoteColumn);
            }
            
            /// <summary>
            ///Sets the 'Note' column value to null.
            ///</summary>
            public void SetNoteNull() {
                this[this.tableApplicationInfo.NoteColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class ApplicationInfoRowChangeEvent : EventArgs {
            
            private ApplicationInfoRow eventRow;
            
            private DataRowAction eventAction;
            
            public ApplicationInfoRowChangeEvent(ApplicationInfoRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public ApplicationInfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class VolumeRowChangeEvent : EventArgs {
            
            private VolumeRow eventRow;
            
            private DataRowAction eventAction;
            
            public VolumeRowChangeEvent(VolumeRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public VolumeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Logical_dir_structRowChangeEvent : EventArgs {
            
            private Logical_dir_structRow eventRow;
            
            private DataRowAction eventAction;
            
            public Logical_dir_structRowChangeEvent(Logical_dir_structRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Logical_dir_structRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class directoryRowChangeEvent : EventArgs {
            
            private directoryRow eventRow;
            
            private DataRowAction eventAction;
            
            public directoryRowChangeEvent(directoryRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public directoryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class File_entryRowChangeEvent : EventArgs {
            
            private File_entryRow eventRow;
            
            private DataRowAction eventAction;
            
            public File_entryRowChangeEvent(File_entryRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public File_entryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class File_attributesRowChangeEvent : EventArgs {
            
            private File_attributesRow eventRow;
            
            private DataRowAction eventAction;
            
            public File_attributesRowChangeEvent(File_attributesRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public File_attributesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Physical_dir_structRowChangeEvent : EventArgs {
            
            private Physical_dir_structRow eventRow;
            
            private DataRowAction eventAction;
            
            public Physical_dir_structRowChangeEvent(Physical_dir_structRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Physical_dir_structRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Sequence_unitRowChangeEvent : EventArgs {
            
            private Sequence_unitRow eventRow;
            
            private DataRowAction eventAction;
            
            public Sequence_unitRowChangeEvent(Sequence_unitRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Sequence_unitRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Sequence_File_IDRowChangeEvent : EventArgs {
            
            private Sequence_File_IDRow eventRow;
            
            private DataRowAction eventAction;
            
            public Sequence_File_IDRowChangeEvent(Sequence_File_IDRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Sequence_File_IDRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Interleaved_unitRowChangeEvent : EventArgs {
            
            private Interleaved_unitRow eventRow;
            
            private DataRowAction eventAction;
            
            public Interleaved_unitRowChangeEvent(Interleaved_unitRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Interleaved_unitRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Interleaved_File_IDRowChangeEvent : EventArgs {
            
            private Interleaved_File_IDRow eventRow;
            
            private DataRowAction eventAction;
            
            public Interleaved_File_IDRowChangeEvent(Interleaved_File_IDRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Interleaved_File_IDRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Seamless_connection_unitRowChangeEvent : EventArgs {
            
            private Seamless_connection_unitRow eventRow;
            
            private DataRowAction eventAction;
            
            public Seamless_connection_unitRowChangeEvent(Seamless_connection_unitRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Seamless_connection_unitRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class PreviousRowChangeEvent : EventArgs {
            
            private PreviousRow eventRow;
            
            private DataRowAction eventAction;
            
            public PreviousRowChangeEvent(PreviousRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public PreviousRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Current_File_IDRowChangeEvent : EventArgs {
            
            private Current_File_IDRow eventRow;
            
            private DataRowAction eventAction;
            
            public Current_File_IDRowChangeEvent(Current_File_IDRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Current_File_IDRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class Layer_breakRowChangeEvent : EventArgs {
            
            private Layer_breakRow eventRow;
            
            private DataRowAction eventAction;
            
            public Layer_breakRowChangeEvent(Layer_breakRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public Layer_breakRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class M2TSFileRowChangeEvent : EventArgs {
            
            private M2TSFileRow eventRow;
            
            private DataRowAction eventAction;
            
            public M2TSFileRowChangeEvent(M2TSFileRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            ///Gets the Row upon which the event occurred.
            ///</summary>
            public M2TSFileRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            ///Gets the action that occurred on the Row.
            ///</summary>
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Provides data for the RowChanged, RowChanging, RowDeleting, and RowDeleted
        ///events.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class Layer_InfoRowChangeEvent : EventArgs {
            
            private Layer_InfoRow eventRow;
            
            private DataRowAction eventAction;
        }
    }
}
#pragma warning restore 1591
