/*
 * Holds the typed unallocated_space_bitmap table of the udf_image DataSet, where each row carries
 * one required uint LBN. The DataSet either creates the table with its column through the
 * parameterless constructor, or builds a shell from a schema table through the copying
 * constructor, merges the columns in and calls InitVars. Base row events are passed on to four
 * typed events, each fired only when a handler is attached.
 */
namespace FileAllocator {
	
	
	public partial class udf_image {
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public partial class unallocated_space_bitmapDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			
			/// <summary>
			/// Refers to the LBN column of this table instance; InitVars re-reads it whenever the
			/// DataSet re-binds its tables.
			/// </summary>
			private global::System.Data.DataColumn columnLBN;
			
			/// <summary>
			/// The typed event handlers start null and are built up and taken apart with
			/// Delegate.Combine and Delegate.Remove in the event accessors below.
			/// </summary>
			private unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowChangedHandler;
			
			private unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowChangingHandler;
			
			private unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowDeletedHandler;
			
			private unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowDeletingHandler;
			
			/// <summary>
			/// Reads CaseSensitive, Locale and Namespace through table.DataSet, so the source table
			/// must belong to a DataSet, as it does when the udf_image schema is read.
			/// </summary>
			internal unallocated_space_bitmapDataTable(global::System.Data.DataTable table) : 
					base(table.TableName) {
				this.unallocated_space_bitmapRowChangedHandler = null;
				this.unallocated_space_bitmapRowChangingHandler = null;
				this.unallocated_space_bitmapRowDeletedHandler = null;
				this.unallocated_space_bitmapRowDeletingHandler = null;
				// A setting is copied only when the source table overrides its DataSet's value;
				// otherwise this table inherits from the DataSet it is added to.
				if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				// Cultures are compared by their string form, so two cultures with the same name
				// count as equal.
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
			/// LBN column at once.
			/// </summary>
			internal unallocated_space_bitmapDataTable() : 
					base("unallocated_space_bitmap") {
				this.unallocated_space_bitmapRowChangedHandler = null;
				this.unallocated_space_bitmapRowChangingHandler = null;
				this.unallocated_space_bitmapRowDeletedHandler = null;
				this.unallocated_space_bitmapRowDeletingHandler = null;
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
			
			/// <summary>
			/// Casts the base row; an index outside 0 to Count minus 1 throws from the Rows
			/// collection.
			/// </summary>
			public unallocated_space_bitmapRow this[int index] {
				get {
					return ((unallocated_space_bitmapRow)(this.Rows[index]));
				}
			}
			
			/// <summary>
			/// For example, Addunallocated_space_bitmapRow(1024) appends a row whose LBN is 1024
			/// and returns it; a second call with 1024 adds another row, since LBN carries no
			/// unique constraint.
			/// </summary>
			public unallocated_space_bitmapRow Addunallocated_space_bitmapRow(uint LBN) {
				unallocated_space_bitmapRow rowunallocated_space_bitmapRow = ((unallocated_space_bitmapRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						LBN};
				rowunallocated_space_bitmapRow.ItemArray = columnValuesArray;
				// Adding the row raises RowChanging and RowChanged, which reach the typed events
				// through the overrides below.
				this.Rows.Add(rowunallocated_space_bitmapRow);
				return rowunallocated_space_bitmapRow;
			}
			
			public void Addunallocated_space_bitmapRow(unallocated_space_bitmapRow row) {
				this.Rows.Add(row);
			}
			
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			/// <summary>
			/// The clone's column field is re-bound by name with InitVars so LBNColumn belongs to
			/// the clone, not to this table.
			/// </summary>
			public override global::System.Data.DataTable Clone() {
				unallocated_space_bitmapDataTable cln = ((unallocated_space_bitmapDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			protected override global::System.Data.DataTable CreateInstance() {
				return new unallocated_space_bitmapDataTable();
			}
			
			/// <summary>
			/// If no column named LBN exists, the field becomes null and LBNColumn returns null.
			/// </summary>
			internal void InitVars() {
				this.columnLBN = base.Columns["LBN"];
			}
			
			private void InitClass() {
				// The uint type keeps LBN between 0 and 4294967295; MappingType.Element writes it
				// as a child element in the DataSet's XML.
				this.columnLBN = new global::System.Data.DataColumn("LBN", typeof(uint), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnLBN);
				// A row from Newunallocated_space_bitmapRow starts with DBNull here, so LBN must
				// be set before the row is added, or adding it throws.
				this.columnLBN.AllowDBNull = false;
			}
			
			public unallocated_space_bitmapRow Newunallocated_space_bitmapRow() {
				return ((unallocated_space_bitmapRow)(this.NewRow()));
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new unallocated_space_bitmapRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(unallocated_space_bitmapRow);
			}
			
			/// <summary>
			/// The base call runs first, so untyped subscribers see the change before the typed
			/// handler, which receives the row cast to unallocated_space_bitmapRow with the same
			/// action.
			/// </summary>
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.unallocated_space_bitmapRowChangedHandler != null)) {
					this.unallocated_space_bitmapRowChangedHandler(this, new unallocated_space_bitmapRowChangeEvent(((unallocated_space_bitmapRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.unallocated_space_bitmapRowChangingHandler != null)) {
					this.unallocated_space_bitmapRowChangingHandler(this, new unallocated_space_bitmapRowChangeEvent(((unallocated_space_bitmapRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.unallocated_space_bitmapRowDeletedHandler != null)) {
					this.unallocated_space_bitmapRowDeletedHandler(this, new unallocated_space_bitmapRowChangeEvent(((unallocated_space_bitmapRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.unallocated_space_bitmapRowDeletingHandler != null)) {
					this.unallocated_space_bitmapRowDeletingHandler(this, new unallocated_space_bitmapRowChangeEvent(((unallocated_space_bitmapRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Rows.Remove deletes and accepts in one step, so the removed row does not remain as a
			/// Deleted row.
			/// </summary>
			public void Removeunallocated_space_bitmapRow(unallocated_space_bitmapRow row) {
				this.Rows.Remove(row);
			}
			
			public event unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowChanged {
				add {
					// Delegate.Combine appends the handler; the matching remove takes the last
					// equal entry out and leaves the list unchanged when the handler was never
					// added.
					this.unallocated_space_bitmapRowChangedHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Combine(this.unallocated_space_bitmapRowChangedHandler, value)));
				}
				remove {
					this.unallocated_space_bitmapRowChangedHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Remove(this.unallocated_space_bitmapRowChangedHandler, value)));
				}
			}
			
			public event unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowChanging {
				add {
					this.unallocated_space_bitmapRowChangingHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Combine(this.unallocated_space_bitmapRowChangingHandler, value)));
				}
				remove {
					this.unallocated_space_bitmapRowChangingHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Remove(this.unallocated_space_bitmapRowChangingHandler, value)));
				}
			}
			
			public event unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowDeleted {
				add {
					this.unallocated_space_bitmapRowDeletedHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Combine(this.unallocated_space_bitmapRowDeletedHandler, value)));
				}
				remove {
					this.unallocated_space_bitmapRowDeletedHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Remove(this.unallocated_space_bitmapRowDeletedHandler, value)));
				}
			}
			
			public event unallocated_space_bitmapRowChangeEventHandler unallocated_space_bitmapRowDeleting {
				add {
					this.unallocated_space_bitmapRowDeletingHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Combine(this.unallocated_space_bitmapRowDeletingHandler, value)));
				}
				remove {
					this.unallocated_space_bitmapRowDeletingHandler = ((unallocated_space_bitmapRowChangeEventHandler)(global::System.Delegate.Remove(this.unallocated_space_bitmapRowDeletingHandler, value)));
				}
			}
		}
	}
}
