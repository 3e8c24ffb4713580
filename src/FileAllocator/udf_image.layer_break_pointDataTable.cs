/*
 * Holds the typed layer_break_point table of the udf_image DataSet, one required uint LBN column
 * per row. The parameterless constructor builds the column through InitClass. The constructor
 * taking a DataTable copies only table-level settings; the DataSet then merges the columns in and
 * calls InitVars to bind the column field by name. Row changes raised by the base DataTable are
 * passed on to the four typed events by the OnRow overrides, after the base handlers run.
 */
namespace FileAllocator {
	
	
	public partial class udf_image {
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public partial class layer_break_pointDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			
			/// <summary>
			/// Set by InitClass or by InitVars; after InitVars it is null if the table holds no
			/// column named LBN.
			/// </summary>
			private global::System.Data.DataColumn columnLBN;
			
			/// <summary>
			/// These delegate fields back the four typed events; each starts null, and the OnRow
			/// overrides skip raising while it stays null.
			/// </summary>
			private layer_break_pointRowChangeEventHandler layer_break_pointRowChangedHandler;
			
			private layer_break_pointRowChangeEventHandler layer_break_pointRowChangingHandler;
			
			private layer_break_pointRowChangeEventHandler layer_break_pointRowDeletedHandler;
			
			private layer_break_pointRowChangeEventHandler layer_break_pointRowDeletingHandler;
			
			/// <summary>
			/// Used when the DataSet rebuilds itself from a schema; it adds no columns, so InitVars
			/// must run after the merge. The source table must belong to a DataSet, since its
			/// settings are compared with table.DataSet.
			/// </summary>
			internal layer_break_pointDataTable(global::System.Data.DataTable table) : 
					base(table.TableName) {
				this.layer_break_pointRowChangedHandler = null;
				this.layer_break_pointRowChangingHandler = null;
				this.layer_break_pointRowDeletedHandler = null;
				this.layer_break_pointRowDeletingHandler = null;
				// CaseSensitive, Locale and Namespace are set only where the source table differs
				// from its DataSet, so the rest keep following whichever DataSet this table joins.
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
			
			internal layer_break_pointDataTable() : 
					base("layer_break_point") {
				this.layer_break_pointRowChangedHandler = null;
				this.layer_break_pointRowChangingHandler = null;
				this.layer_break_pointRowDeletedHandler = null;
				this.layer_break_pointRowDeletingHandler = null;
				this.InitClass();
			}
			
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			internal global::System.Data.DataColumn LBNColumn {
				get {
					return this.columnLBN;
				}
			}
			
			public layer_break_pointRow this[int index] {
				get {
					return ((layer_break_pointRow)(this.Rows[index]));
				}
			}
			
			/// <summary>
			/// Creates, fills and attaches a row in one call; for example
			/// Addlayer_break_pointRow(5) appends a row whose LBN is 5 and returns it. Nothing in
			/// this table rejects a second row with the same LBN.
			/// </summary>
			public layer_break_pointRow Addlayer_break_pointRow(uint LBN) {
				layer_break_pointRow rowlayer_break_pointRow = ((layer_break_pointRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						LBN};
				rowlayer_break_pointRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowlayer_break_pointRow);
				return rowlayer_break_pointRow;
			}
			
			public void Addlayer_break_pointRow(layer_break_pointRow row) {
				this.Rows.Add(row);
			}
			
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			/// <summary>
			/// The copy's column field must be re-bound by name with InitVars, so that LBNColumn
			/// refers to a column of the copy rather than of this table.
			/// </summary>
			public override global::System.Data.DataTable Clone() {
				layer_break_pointDataTable cln = ((layer_break_pointDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			protected override global::System.Data.DataTable CreateInstance() {
				return new layer_break_pointDataTable();
			}
			
			/// <summary>
			/// Re-reads the column by name after a merge, a clone, or a table or relation removal
			/// reported through the DataSet's SchemaChanged handler.
			/// </summary>
			internal void InitVars() {
				this.columnLBN = base.Columns["LBN"];
			}
			
			private void InitClass() {
				// MappingType.Element makes LBN a child element when the DataSet is written as
				// XML.
				this.columnLBN = new global::System.Data.DataColumn("LBN", typeof(uint), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnLBN);
				// The column's default is DBNull, so a row from Newlayer_break_pointRow must be
				// given an LBN before it is added, or adding it throws.
				this.columnLBN.AllowDBNull = false;
			}
			
			public layer_break_pointRow Newlayer_break_pointRow() {
				return ((layer_break_pointRow)(this.NewRow()));
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new layer_break_pointRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(layer_break_pointRow);
			}
			
			/// <summary>
			/// The base call comes first, so untyped RowChanged subscribers run before the typed
			/// handler, which gets the row cast to layer_break_pointRow with the same action.
			/// </summary>
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.layer_break_pointRowChangedHandler != null)) {
					this.layer_break_pointRowChangedHandler(this, new layer_break_pointRowChangeEvent(((layer_break_pointRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.layer_break_pointRowChangingHandler != null)) {
					this.layer_break_pointRowChangingHandler(this, new layer_break_pointRowChangeEvent(((layer_break_pointRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.layer_break_pointRowDeletedHandler != null)) {
					this.layer_break_pointRowDeletedHandler(this, new layer_break_pointRowChangeEvent(((layer_break_pointRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.layer_break_pointRowDeletingHandler != null)) {
					this.layer_break_pointRowDeletingHandler(this, new layer_break_pointRowChangeEvent(((layer_break_pointRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Rows.Remove deletes the row and accepts that change, so no Deleted row is left
			/// behind for change tracking.
			/// </summary>
			public void Removelayer_break_pointRow(layer_break_pointRow row) {
				this.Rows.Remove(row);
			}
			
			public event layer_break_pointRowChangeEventHandler layer_break_pointRowChanged {
				add {
					this.layer_break_pointRowChangedHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Combine(this.layer_break_pointRowChangedHandler, value)));
				}
				remove {
					this.layer_break_pointRowChangedHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Remove(this.layer_break_pointRowChangedHandler, value)));
				}
			}
			
			public event layer_break_pointRowChangeEventHandler layer_break_pointRowChanging {
				add {
					this.layer_break_pointRowChangingHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Combine(this.layer_break_pointRowChangingHandler, value)));
				}
				remove {
					this.layer_break_pointRowChangingHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Remove(this.layer_break_pointRowChangingHandler, value)));
				}
			}
			
			public event layer_break_pointRowChangeEventHandler layer_break_pointRowDeleted {
				add {
					this.layer_break_pointRowDeletedHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Combine(this.layer_break_pointRowDeletedHandler, value)));
				}
				remove {
					this.layer_break_pointRowDeletedHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Remove(this.layer_break_pointRowDeletedHandler, value)));
				}
			}
			
			public event layer_break_pointRowChangeEventHandler layer_break_pointRowDeleting {
				add {
					this.layer_break_pointRowDeletingHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Combine(this.layer_break_pointRowDeletingHandler, value)));
				}
				remove {
					this.layer_break_pointRowDeletingHandler = ((layer_break_pointRowChangeEventHandler)(global::System.Delegate.Remove(this.layer_break_pointRowDeletingHandler, value)));
				}
			}
		}
	}
}
