/*
 * Holds the typed named_streams table, whose only column is an auto-numbered named_streams_Id used
 * as the parent key of the DataSet's nested named_streams_named_stream relation to named_stream
 * rows. The DataSet creates the table empty through the parameterless constructor, or from a
 * schema through the copying one, and then binds the column with InitVars.
 */
namespace FileAllocator {
	
	
	public partial class udf_image {
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public partial class named_streamsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			
			private global::System.Data.DataColumn columnnamed_streams_Id;
			
			private named_streamsRowChangeEventHandler named_streamsRowChangedHandler;
			
			private named_streamsRowChangeEventHandler named_streamsRowChangingHandler;
			
			private named_streamsRowChangeEventHandler named_streamsRowDeletedHandler;
			
			private named_streamsRowChangeEventHandler named_streamsRowDeletingHandler;
			
			/// <summary>
			/// Copies only table-level settings; the columns arrive when the DataSet merges the
			/// source schema, after which InitVars binds the id column.
			/// </summary>
			internal named_streamsDataTable(global::System.Data.DataTable table) : 
					base(table.TableName) {
				this.named_streamsRowChangedHandler = null;
				this.named_streamsRowChangingHandler = null;
				this.named_streamsRowDeletedHandler = null;
				this.named_streamsRowDeletingHandler = null;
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
			
			internal named_streamsDataTable() : 
					base("named_streams") {
				this.named_streamsRowChangedHandler = null;
				this.named_streamsRowChangingHandler = null;
				this.named_streamsRowDeletedHandler = null;
				this.named_streamsRowDeletingHandler = null;
				this.InitClass();
			}
			
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			internal global::System.Data.DataColumn named_streams_IdColumn {
				get {
					return this.columnnamed_streams_Id;
				}
			}
			
			public named_streamsRow this[int index] {
				get {
					return ((named_streamsRow)(this.Rows[index]));
				}
			}
			
			/// <summary>
			/// Takes no arguments because the one column is numbered automatically; with the
			/// default seed of 0 and step of 1, the first call yields id 0 and the second id 1.
			/// </summary>
			public named_streamsRow Addnamed_streamsRow() {
				named_streamsRow rownamed_streamsRow = ((named_streamsRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null};
				// The null slot leaves the id to the auto-increment column instead of writing a
				// value.
				rownamed_streamsRow.ItemArray = columnValuesArray;
				this.Rows.Add(rownamed_streamsRow);
				return rownamed_streamsRow;
			}
			
			public void Addnamed_streamsRow(named_streamsRow row) {
				this.Rows.Add(row);
			}
			
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			public override global::System.Data.DataTable Clone() {
				named_streamsDataTable cln = ((named_streamsDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			protected override global::System.Data.DataTable CreateInstance() {
				return new named_streamsDataTable();
			}
			
			/// <summary>
			/// Points the field at the column found by name after a clone, a merge or a schema
			/// removal; it is null if no such column exists.
			/// </summary>
			internal void InitVars() {
				this.columnnamed_streams_Id = base.Columns["named_streams_Id"];
			}
			
			private void InitClass() {
				this.columnnamed_streams_Id = new global::System.Data.DataColumn("named_streams_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnnamed_streams_Id);
				// The true argument makes this constraint the table's primary key, so Rows.Find
				// can look rows up by id, and a row with a duplicate id is rejected.
				this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
								this.columnnamed_streams_Id}, true));
				// AutoIncrement together with AllowDBNull false gives every row an id without the
				// caller setting one.
				this.columnnamed_streams_Id.AutoIncrement = true;
				this.columnnamed_streams_Id.AllowDBNull = false;
				this.columnnamed_streams_Id.Unique = true;
			}
			
			public named_streamsRow Newnamed_streamsRow() {
				return ((named_streamsRow)(this.NewRow()));
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new named_streamsRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(named_streamsRow);
			}
		}
	}
}
