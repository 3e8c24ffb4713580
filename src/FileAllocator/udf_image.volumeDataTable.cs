/*
 * Holds the typed volume table of the udf_image DataSet, each row carrying one required uint
 * sectors count. The DataSet creates the table with its column through the parameterless
 * constructor, or, when rebuilding from a schema, creates a shell with the copying constructor,
 * merges the columns in and calls InitVars. The OnRow overrides pass each base row event on to the
 * matching typed event once a handler is attached.
 */
namespace FileAllocator {
	
	
	public partial class udf_image {
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public partial class volumeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			
			/// <summary>
			/// Bound to the sectors column by InitClass or InitVars; it is null if InitVars finds
			/// no column of that name.
			/// </summary>
			private global::System.Data.DataColumn columnsectors;
			
			private volumeRowChangeEventHandler volumeRowChangedHandler;
			
			private volumeRowChangeEventHandler volumeRowChangingHandler;
			
			private volumeRowChangeEventHandler volumeRowDeletedHandler;
			
			private volumeRowChangeEventHandler volumeRowDeletingHandler;
			
			/// <summary>
			/// Copies table-level settings only; the sectors column comes from the DataSet's merge,
			/// and InitVars binds it afterwards. The source table must belong to a DataSet, as its
			/// settings are compared with table.DataSet.
			/// </summary>
			internal volumeDataTable(global::System.Data.DataTable table) : 
					base(table.TableName) {
				this.volumeRowChangedHandler = null;
				this.volumeRowChangingHandler = null;
				this.volumeRowDeletedHandler = null;
				this.volumeRowDeletingHandler = null;
				// Only settings that differ from the source DataSet's are copied, so the others
				// keep following this table's own DataSet.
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
				this.DisplayExpression = table.DisplayExpression;
			}
			
			/// <summary>
			/// Reached from the DataSet's InitClass and from CreateInstance; InitClass creates the
			/// sectors column.
			/// </summary>
			internal volumeDataTable() : 
					base("volume") {
				this.volumeRowChangedHandler = null;
				this.volumeRowChangingHandler = null;
				this.volumeRowDeletedHandler = null;
				this.volumeRowDeletingHandler = null;
				this.InitClass();
			}
			
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			internal global::System.Data.DataColumn sectorsColumn {
				get {
					return this.columnsectors;
				}
			}
			
			public volumeRow this[int index] {
				get {
					return ((volumeRow)(this.Rows[index]));
				}
			}
			
			/// <summary>
			/// For example, AddvolumeRow(2048) appends and returns a row whose sectors value is
			/// 2048; nothing here limits the table to a single row.
			/// </summary>
			public volumeRow AddvolumeRow(uint sectors) {
				volumeRow rowvolumeRow = ((volumeRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						sectors};
				// The array order must match the column order, and sectors is the only column.
				rowvolumeRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowvolumeRow);
				return rowvolumeRow;
			}
			
			public void AddvolumeRow(volumeRow row) {
				this.Rows.Add(row);
			}
			
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			/// <summary>
			/// InitVars re-binds columnsectors by name so sectorsColumn refers to the clone's own
			/// column.
			/// </summary>
			public override global::System.Data.DataTable Clone() {
				volumeDataTable cln = ((volumeDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			protected override global::System.Data.DataTable CreateInstance() {
				return new volumeDataTable();
			}
			
			/// <summary>
			/// Run after a merge, a clone, or a table or relation removal reported by the DataSet's
			/// SchemaChanged handler.
			/// </summary>
			internal void InitVars() {
				this.columnsectors = base.Columns["sectors"];
			}
			
			private void InitClass() {
				this.columnsectors = new global::System.Data.DataColumn("sectors", typeof(uint), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnsectors);
				// A new row from NewvolumeRow holds DBNull in sectors, so it must be set before
				// the row is added, or adding it throws.
				this.columnsectors.AllowDBNull = false;
			}
			
			public volumeRow NewvolumeRow() {
				return ((volumeRow)(this.NewRow()));
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new volumeRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(volumeRow);
			}
			
			/// <summary>
			/// The base call comes first, so untyped RowChanged subscribers run before the typed
			/// handler, which gets the row cast to volumeRow with the same action.
			/// </summary>
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.volumeRowChangedHandler != null)) {
					this.volumeRowChangedHandler(this, new volumeRowChangeEvent(((volumeRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.volumeRowChangingHandler != null)) {
					this.volumeRowChangingHandler(this, new volumeRowChangeEvent(((volumeRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.volumeRowDeletedHandler != null)) {
					this.volumeRowDeletedHandler(this, new volumeRowChangeEvent(((volumeRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.volumeRowDeletingHandler != null)) {
					this.volumeRowDeletingHandler(this, new volumeRowChangeEvent(((volumeRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Rows.Remove deletes the row and accepts the change at once, leaving no Deleted row
			/// for change tracking.
			/// </summary>
			public void RemovevolumeRow(volumeRow row) {
				this.Rows.Remove(row);
			}
			
			public event volumeRowChangeEventHandler volumeRowChanged {
				add {
					// Delegate.Combine appends the handler to the invocation list; the remove
					// accessor uses Delegate.Remove, which leaves the list unchanged for a handler
					// never added.
					this.volumeRowChangedHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Combine(this.volumeRowChangedHandler, value)));
				}
				remove {
					this.volumeRowChangedHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Remove(this.volumeRowChangedHandler, value)));
				}
			}
			
			public event volumeRowChangeEventHandler volumeRowChanging {
				add {
					this.volumeRowChangingHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Combine(this.volumeRowChangingHandler, value)));
				}
				remove {
					this.volumeRowChangingHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Remove(this.volumeRowChangingHandler, value)));
				}
			}
			
			public event volumeRowChangeEventHandler volumeRowDeleted {
				add {
					this.volumeRowDeletedHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Combine(this.volumeRowDeletedHandler, value)));
				}
				remove {
					this.volumeRowDeletedHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Remove(this.volumeRowDeletedHandler, value)));
				}
			}
			
			public event volumeRowChangeEventHandler volumeRowDeleting {
				add {
					this.volumeRowDeletingHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Combine(this.volumeRowDeletingHandler, value)));
				}
				remove {
					this.volumeRowDeletingHandler = ((volumeRowChangeEventHandler)(global::System.Delegate.Remove(this.volumeRowDeletingHandler, value)));
				}
			}
		}
	}
}
