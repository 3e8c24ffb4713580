/*
 * Holds the schema and typed access for three linked tables of the udf_image DataSet: directory
 * rows, the file_entry rows under them, and the File_attributes rows under each file entry. Hidden
 * integer Id columns join the levels. File_attributes.file_entry_Id holds a
 * file_entry.file_entry_Id value, and file_entry.directory_Id holds a directory.directory_Id
 * value. The typed Add methods fill ItemArray in column order, pass null for the auto-incremented
 * own key, and copy the parent's key by column position. Rows reach their parent and child rows
 * through relations looked up by name. InitClass builds each table's columns, and InitVars
 * re-binds the cached column fields by name after Clone.
 */
#pragma warning disable 1591

namespace FileAllocator {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class udf_image : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class File_attributesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

			/// <summary>
			/// Cached column objects that the typed row properties and the internal column
			/// accessors read. InitClass sets them on a fresh table and InitVars sets them again on
			/// a clone.
			/// </summary>
			private global::System.Data.DataColumn columnMask;
			private global::System.Data.DataColumn columnFile_attributes_text;
			private global::System.Data.DataColumn columnfile_entry_Id;
			/// <summary>
			/// Delegate lists behind the four typed row events. Each stays null until a handler is
			/// added, and the OnRow overrides test for null before invoking.
			/// </summary>
			private global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowChangedHandler;
			private global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowChangingHandler;
			private global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowDeletedHandler;
			private global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowDeletingHandler;

			/// <summary>
			/// Copies table-level settings from an existing table but creates no columns, so the
			/// column fields stay null unless InitVars later runs against added columns. The source
			/// table must belong to a DataSet, because table.DataSet is dereferenced here.
			/// </summary>
			internal File_attributesDataTable(global::System.Data.DataTable table) : 
					base(table.TableName) {
				// CaseSensitive, Locale and Namespace are copied only when the source table
				// overrides its DataSet's value; otherwise the new table keeps inheriting the
				// setting from whatever DataSet it joins.
				if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				// Cultures are compared by their string form, so two distinct CultureInfo objects
				// for the same culture count as equal and are not copied.
				if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
					this.Locale = table.Locale;
				}
				if ((table.Namespace != table.DataSet.Namespace)) {
					this.Namespace = table.Namespace;
				}
				// Unlike the three settings above, these are always copied, because a DataTable
				// does not inherit them from its DataSet.
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}

			/// <summary>
			/// Builds the "File_attributes" table with its full column set. CreateInstance uses
			/// this constructor, so every instance that DataTable creates internally starts with
			/// the typed schema.
			/// </summary>
			internal File_attributesDataTable() : 
					base("File_attributes") {
				this.InitClass();
			}

			/// <summary>
			/// Gives the same value as Rows.Count. Browsable(false) hides it from designer property
			/// grids.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Internal column handles that File_attributesRow uses to read and write cells without
			/// a name lookup on each access.
			/// </summary>
			internal global::System.Data.DataColumn MaskColumn {
				get {
					return this.columnMask;
				}
			}

			internal global::System.Data.DataColumn File_attributes_textColumn {
				get {
					return this.columnFile_attributes_text;
				}
			}

			internal global::System.Data.DataColumn file_entry_IdColumn {
				get {
					return this.columnfile_entry_Id;
				}
			}

			/// <summary>
			///Gets the row at the given index.
			///</summary>
			public File_attributesRow this[int index] {
				// The cast succeeds because NewRowFromBuilder makes every row of this table a
				// File_attributesRow. An index outside 0..Count-1 throws from the Rows indexer.
				get {
					return ((File_attributesRow)(this.Rows[index]));
				}
			}
			
			/// <summary>
			///Adds a row to the collection.
			///</summary>
			public File_attributesRow AddFile_attributesRow(uint Mask, uint File_attributes_text, file_entryRow parentfile_entryRowByfile_entry_File_attributes) {
				// NewRow returns a detached typed row. It joins the table only at Rows.Add, where
				// the non-null and relation constraints are checked.
				File_attributesRow rowFile_attributesRow = ((File_attributesRow)(this.NewRow()));
				// The values follow the column order set in InitClass: Mask, File_attributes_text,
				// file_entry_Id. Position 7 of a file_entry row is its file_entry_Id column, so a
				// parent whose file_entry_Id is 3 gives the new row a file_entry_Id of 3. The
				// parent argument must be non-null, since it is indexed directly.
				object[] columnValuesArray = new object[] {
						Mask,
						File_attributes_text,
						parentfile_entryRowByfile_entry_File_attributes[7]};
				// ItemArray sets all three cells in one step. Rows.Add then attaches the row, and
				// it raises the changing and changed events with the Add action.
				rowFile_attributesRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowFile_attributesRow);
				return rowFile_attributesRow;
			}
			
			/// <summary>
			///Adds a row to the collection.
			///</summary>
			public void AddFile_attributesRow(File_attributesRow row) {
				// The row must come from NewFile_attributesRow on this table. Adding a row that
				// already belongs to a table throws ArgumentException from Rows.Add.
				this.Rows.Add(row);
			}

			/// <summary>
			/// Enumerates the live Rows collection. Each item is a File_attributesRow typed as
			/// object, and changing Rows while enumerating breaks the enumerator.
			/// </summary>
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// base.Clone makes the copy through CreateInstance and copies the schema into it.
			/// InitVars must then re-point the cached column fields at the copy's own columns by
			/// name, or the typed accessors on the copy could refer to column objects that are not
			/// in its Columns collection.
			/// </summary>
			public override global::System.Data.DataTable Clone() {
				File_attributesDataTable cln = ((File_attributesDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			/// <summary>
			/// Overridden so that Clone, Copy and similar base operations produce a
			/// File_attributesDataTable rather than a plain DataTable, which keeps the casts in
			/// Clone and the row code valid.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new File_attributesDataTable();
			}
			
			/// <summary>
			/// Looks the columns up by the same names InitClass gives them. Renaming a column in
			/// InitClass without changing it here leaves the field null after Clone.
			/// </summary>
			internal void InitVars() {
				this.columnMask = base.Columns["Mask"];
				this.columnFile_attributes_text = base.Columns["File_attributes_text"];
				this.columnfile_entry_Id = base.Columns["file_entry_Id"];
			}
			
			/// <summary>
			/// Defines the schema. The column order here is the positional order that
			/// AddFile_attributesRow's value array relies on.
			/// </summary>
			private void InitClass() {
				// Mask is mapped as an XML attribute of the File_attributes element.
				this.columnMask = new global::System.Data.DataColumn("Mask", typeof(uint), null, global::System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnMask);
				// File_attributes_text is mapped as SimpleContent, so it becomes the element's
				// text. DataSet rejects SimpleContent in a table that also has Element-mapped
				// columns, which is why every other column here is Attribute or Hidden.
				this.columnFile_attributes_text = new global::System.Data.DataColumn("File_attributes_text", typeof(uint), null, global::System.Data.MappingType.SimpleContent);
				base.Columns.Add(this.columnFile_attributes_text);
				// Hidden mapping keeps this key column out of the element's XML content. It holds
				// the parent file_entry's file_entry_Id.
				this.columnfile_entry_Id = new global::System.Data.DataColumn("file_entry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnfile_entry_Id);
				// Mask and the text value are required, so Rows.Add fails on a row missing either.
				// file_entry_Id stays nullable, which lets an attribute row exist with no parent
				// file entry.
				this.columnMask.AllowDBNull = false;
				this.columnMask.Namespace = "";
				this.columnFile_attributes_text.AllowDBNull = false;
				
			}

			/// <summary>
			///Creates a new row.
			///</summary>
			public File_attributesRow NewFile_attributesRow() {
				// Returns a detached row with default cell values. It must be filled and then
				// passed to AddFile_attributesRow(row) to become part of the table.
				return ((File_attributesRow)(this.NewRow()));
			}
			
			/// <summary>
			///Gets the typed row class.
			///</summary>
			protected override global::System.Type GetRowType() {
				// DataTable uses this type when it allocates row arrays, which is why GetChildRows
				// on a file_entryRow can be cast to File_attributesRow[].
				return typeof(File_attributesRow);
			}
			
			/// <summary>
			/// Called by NewRow and by internal row creation, so every row in this table is built
			/// as a File_attributesRow and caches its typed table.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new File_attributesRow(builder);
			}
			
			
			/// <summary>
			/// The base handler runs first, so the untyped RowChanged subscribers are notified
			/// before the typed handlers, which receive the same row cast to File_attributesRow and
			/// the same action.
			/// </summary>
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.File_attributesRowChangedHandler != null)) {
					this.File_attributesRowChangedHandler(this, new File_attributesRowChangeEvent(((File_attributesRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Runs before the change is committed. An exception thrown by any subscriber here
			/// escapes before the change is applied.
			/// </summary>
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.File_attributesRowChangingHandler != null)) {
					this.File_attributesRowChangingHandler(this, new File_attributesRowChangeEvent(((File_attributesRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Fires after a row's state becomes Deleted. Current values of a deleted row can no
			/// longer be read, so handlers must use the original version if they need values.
			/// </summary>
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.File_attributesRowDeletedHandler != null)) {
					this.File_attributesRowDeletedHandler(this, new File_attributesRowChangeEvent(((File_attributesRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.File_attributesRowDeletingHandler != null)) {
					this.File_attributesRowDeletingHandler(this, new File_attributesRowChangeEvent(((File_attributesRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			///Removes a row from the collection.
			///</summary>
			public void RemoveFile_attributesRow(File_attributesRow row) {
				// Rows.Remove deletes the row and accepts the change at once, so the row leaves
				// the collection entirely instead of staying behind in the Deleted state.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// The accessors are Synchronized, so they take a lock on this table instance while
			/// they update the delegate field, and concurrent subscribers cannot lose each other's
			/// handlers.
			/// </summary>
			public event global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowChanged {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					// Combine appends the handler. Adding the same handler twice makes it run
					// twice per event.
					this.File_attributesRowChangedHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Combine(this.File_attributesRowChangedHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					// Remove takes out the last matching handler. Removing the only one leaves the
					// field null, which the OnRowChanged null check then skips.
					this.File_attributesRowChangedHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Remove(this.File_attributesRowChangedHandler, value)));
				}
			}

			public event global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowChanging {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					this.File_attributesRowChangingHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Combine(this.File_attributesRowChangingHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					this.File_attributesRowChangingHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Remove(this.File_attributesRowChangingHandler, value)));
				}
			}

			public event global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowDeleted {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					this.File_attributesRowDeletedHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Combine(this.File_attributesRowDeletedHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					this.File_attributesRowDeletedHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Remove(this.File_attributesRowDeletedHandler, value)));
				}
			}

			public event global::FileAllocator.udf_image.File_attributesRowChangeEventHandler File_attributesRowDeleting {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					this.File_attributesRowDeletingHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Combine(this.File_attributesRowDeletingHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					this.File_attributesRowDeletingHandler = ((global::FileAllocator.udf_image.File_attributesRowChangeEventHandler)(global::System.Delegate.Remove(this.File_attributesRowDeletingHandler, value)));
				}
			}
        }
        
        /// <summary>
        /// DebuggerStepThrough makes the debugger step over these accessors instead of into them.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class File_attributesRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the owning table, set once at construction, so each property
            /// reaches its column through a field instead of a name lookup.
            /// </summary>
            private File_attributesDataTable tableFile_attributes;
            
            internal File_attributesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because only File_attributesDataTable.NewRowFromBuilder
                // constructs this row type.
                this.tableFile_attributes = ((File_attributesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Write-only. The uint value is stored in the Mask cell; assigning it to a row that is
            /// already in the table raises the table's change events.
            /// </summary>
            public uint Mask {
                set {
                    this[this.tableFile_attributes.MaskColumn] = value;
                }
            }
            
            public uint File_attributes_text {
                set {
                    this[this.tableFile_attributes.File_attributes_textColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates the "file_entry_File_attributes" relation from this row, the child, to its
            /// owning file_entry row.
            /// </summary>
            public file_entryRow file_entryRow {
                set {
					// SetParentRow copies the parent's key into this row's file_entry_Id cell.
					// Passing null clears that link.
					SetParentRow(value, this.tableFile_attributes.ParentRelations["file_entry_File_attributes"]);
                }
				get {
					// Returns null when file_entry_Id is null or matches no file_entry row.
					return (file_entryRow)(GetParentRow(this.Table.ParentRelations["file_entry_File_attributes"]));
				}
            }
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public class file_entryRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Cached typed owner used by every accessor below.
            /// </summary>
            private file_entryDataTable tablefile_entry;
            
            internal file_entryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Valid only for rows built by file_entryDataTable.NewRowFromBuilder.
                this.tablefile_entry = ((file_entryDataTable)(this.Table));
            }
            
            public uint file_id {
                set {
                    this[this.tablefile_entry.file_idColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter casts the cell to string. AllowDBNull is false for this column, so an
            /// attached row always holds a string, but a detached row whose name was never set
            /// holds DBNull, and the cast throws InvalidCastException.
            /// </summary>
            public string file_name {
                set {
                    this[this.tablefile_entry.file_nameColumn] = value;
                }
				get {
					return ((string)(this[this.tablefile_entry.file_nameColumn]));
				}
            }
            
            
            /// <summary>
            /// The MarshalAs U1 attributes describe bool as a single byte for interop. Inside
            /// managed code the value is stored as an ordinary bool cell.
            /// </summary>
            public bool is_dir {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
				set {
                    this[this.tablefile_entry.is_dirColumn] = value;
                }
            }
            
            public bool is_real_time_file {
                [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
				set {
					this[this.tablefile_entry.is_real_time_fileColumn] = value;
                }
            }
            
            /// <summary>
            /// The three date columns allow DBNull. Use the IsXNull and SetXNull pairs below to
            /// test or clear them, since these properties can only set a DateTime.
            /// </summary>
            public global::System.DateTime Creation_date_time {
                set {
                    this[this.tablefile_entry.Creation_date_timeColumn] = value;
                }
            }
            
            public global::System.DateTime Modification_date_time {
                set {
					this[this.tablefile_entry.Modification_date_timeColumn] = value;
                }
            }
            
            public global::System.DateTime Access_date_time {
                set {
                    this[this.tablefile_entry.Access_date_timeColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates the "directory_file_entry" relation. Setting a directoryRow writes that
            /// row's key into this entry's directory_Id, and reading returns null when no directory
            /// matches.
            /// </summary>
            public directoryRow directoryRow {
                set {
                    SetParentRow(value, this.tablefile_entry.ParentRelations["directory_file_entry"]);
                }
				get {
					return (directoryRow)(GetParentRow(this.Table.ParentRelations["directory_file_entry"]));
				}
            }

			/// <summary>
			/// True when the creation time is DBNull. A freshly created row starts that way until a
			/// DateTime is assigned.
			/// </summary>
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsCreation_date_timeNull() {
                return this.IsNull(this.tablefile_entry.Creation_date_timeColumn);
            }
            
			/// <summary>
			/// Stores DBNull rather than a sentinel date, which is the only way to clear the cell
			/// through this typed row.
			/// </summary>
			public void SetCreation_date_timeNull() {
                this[this.tablefile_entry.Creation_date_timeColumn] = global::System.Convert.DBNull;
            }
            
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsModification_date_timeNull() {
                return this.IsNull(this.tablefile_entry.Modification_date_timeColumn);
            }
            
			public void SetModification_date_timeNull() {
				this[this.tablefile_entry.Modification_date_timeColumn] = global::System.Convert.DBNull;
            }
            
			[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            public bool IsAccess_date_timeNull() {
                return this.IsNull(this.tablefile_entry.Access_date_timeColumn);
            }
            
			public void SetAccess_date_timeNull() {
                this[this.tablefile_entry.Access_date_timeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Looks up the child relation by name on the owning table and returns the attribute
            /// rows whose file_entry_Id equals this row's file_entry_Id. The array cast works
            /// because File_attributesDataTable.GetRowType reports File_attributesRow. With no
            /// children, the array is empty.
            /// </summary>
            public File_attributesRow[] GetFile_attributesRows() {
                return ((File_attributesRow[])(this.GetChildRows(this.Table.ChildRelations["file_entry_File_attributes"])));
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class file_entryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

			/// <summary>
			/// Column order here matches the order in which InitClass adds them, indexes 0 to 8.
			/// Addfile_entryRow's value array and the parent index 7 used by AddFile_attributesRow
			/// both depend on this order.
			/// </summary>
			private global::System.Data.DataColumn columnfile_id;
			private global::System.Data.DataColumn columnfile_name;
			private global::System.Data.DataColumn columnis_dir;
			private global::System.Data.DataColumn columnis_real_time_file;
			private global::System.Data.DataColumn columnCreation_date_time;
			private global::System.Data.DataColumn columnModification_date_time;
			private global::System.Data.DataColumn columnAccess_date_time;
			private global::System.Data.DataColumn columnfile_entry_Id;
			private global::System.Data.DataColumn columndirectory_Id;
			
			private global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowChangedHandler;
			
			private global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowChangingHandler;
			
			private global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowDeletedHandler;
			
			private global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowDeletingHandler;

			/// <summary>
			/// Same settings copy as the File_attributes table's constructor. The handler fields
			/// are also set to null explicitly, which matches their default value.
			/// </summary>
			internal file_entryDataTable(global::System.Data.DataTable table) : 
					base(table.TableName) {
				this.file_entryRowChangedHandler = null;
				this.file_entryRowChangingHandler = null;
				this.file_entryRowDeletedHandler = null;
				this.file_entryRowDeletingHandler = null;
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
			/// Builds the "file_entry" table with its full schema. CreateInstance relies on this
			/// constructor so that clones start out typed.
			/// </summary>
			internal file_entryDataTable() : 
					base("file_entry") {
				this.file_entryRowChangedHandler = null;
				this.file_entryRowChangingHandler = null;
				this.file_entryRowDeletedHandler = null;
				this.file_entryRowDeletingHandler = null;
				this.InitClass();
			}
			
			/// <summary>
			///Gets number of rows.
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			/// <summary>
			///Gets the file_id column.
			///</summary>
			internal global::System.Data.DataColumn file_idColumn {
				get {
					return this.columnfile_id;
				}
			}
			
			/// <summary>
			///Gets the file_name column.
			///</summary>
			internal global::System.Data.DataColumn file_nameColumn {
				get {
					return this.columnfile_name;
				}
			}
			
			/// <summary>
			///Gets the is_dir column.
			///</summary>
			internal global::System.Data.DataColumn is_dirColumn {
				get {
					return this.columnis_dir;
				}
			}
			
			/// <summary>
			///Gets the is_real_time_file column.
			///</summary>
			internal global::System.Data.DataColumn is_real_time_fileColumn {
				get {
					return this.columnis_real_time_file;
				}
			}
			
			/// <summary>
			///Gets the Creation_date_time column.
			///</summary>
			internal global::System.Data.DataColumn Creation_date_timeColumn {
				get {
					return this.columnCreation_date_time;
				}
			}

			/// <summary>
			///Gets the Modification_date_time column.
			///</summary>
			internal global::System.Data.DataColumn Modification_date_timeColumn {
				get {
					return this.columnModification_date_time;
				}
			}
			
			/// <summary>
			///Gets the Access_date_time column.
			///</summary>
			internal global::System.Data.DataColumn Access_date_timeColumn {
				get {
					return this.columnAccess_date_time;
				}
			}
			
			/// <summary>
			///Gets the file_entry_Id column.
			///</summary>
			internal global::System.Data.DataColumn file_entry_IdColumn {
				get {
					return this.columnfile_entry_Id;
				}
			}
			
			/// <summary>
			///Gets the directory_Id column.
			///</summary>
			internal global::System.Data.DataColumn directory_IdColumn {
				get {
					return this.columndirectory_Id;
				}
			}
			
			/// <summary>
			///Gets the row at the given index.
			///</summary>
			public file_entryRow this[int index] {
				// The cast depends on NewRowFromBuilder producing file_entryRow instances. An
				// out-of-range index throws.
				get {
					return ((file_entryRow)(this.Rows[index]));
				}
			}

			/// <summary>
			///Adds a row to the collection.
			///</summary>
			public file_entryRow Addfile_entryRow(uint file_id, string file_name, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool is_dir, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool is_real_time_file, System.DateTime Creation_date_time, System.DateTime Modification_date_time, System.DateTime Access_date_time, directoryRow parentdirectoryRowBydirectory_file_entry) {
				// NewRow already gives the row the next file_entry_Id from the auto-increment
				// column.
				file_entryRow rowfile_entryRow = ((file_entryRow)(this.NewRow()));
				// Values follow column order. The null at position 7 leaves file_entry_Id to the
				// auto-increment, and position 1 of the directory row is its directory_Id, which
				// becomes this entry's directory_Id. For a directory with directory_Id 2, the
				// first entry added to an empty table gets file_entry_Id 0 and directory_Id 2. The
				// parent must be non-null.
				object[] columnValuesArray = new object[] {
						file_id,
						file_name,
						is_dir,
						is_real_time_file,
						Creation_date_time,
						Modification_date_time,
						Access_date_time,
						null,
						parentdirectoryRowBydirectory_file_entry[1]};
				// Rows.Add checks the primary key, the non-null columns and any relation
				// constraints, and it throws without adding the row if one fails.
				rowfile_entryRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowfile_entryRow);
				return rowfile_entryRow;
			}
			
			/// <summary>
			///Adds a row to the collection.
			///</summary>
			public void Addfile_entryRow(file_entryRow row) {
				this.Rows.Add(row);
			}

			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			public override global::System.Data.DataTable Clone() {
				file_entryDataTable cln = ((file_entryDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			protected override global::System.Data.DataTable CreateInstance() {
				return new file_entryDataTable();
			}
			
			/// <summary>
			/// Must list the same nine column names that InitClass creates, because Clone relies on
			/// this lookup to rebind every typed accessor.
			/// </summary>
			internal void InitVars() {
				this.columnfile_id = base.Columns["file_id"];
				this.columnfile_name = base.Columns["file_name"];
				this.columnis_dir = base.Columns["is_dir"];
				this.columnis_real_time_file = base.Columns["is_real_time_file"];
				this.columnCreation_date_time = base.Columns["Creation_date_time"];
				this.columnModification_date_time = base.Columns["Modification_date_time"];
				this.columnAccess_date_time = base.Columns["Access_date_time"];
				this.columnfile_entry_Id = base.Columns["file_entry_Id"];
				this.columndirectory_Id = base.Columns["directory_Id"];
			}
			
			/// <summary>
			/// Builds the schema. The four flag and name columns are required, the dates are
			/// optional, and the two Id columns are hidden keys for the parent and child links.
			/// </summary>
			private void InitClass() {
				global::System.Data.DataColumn[] pkColumns = new global::System.Data.DataColumn[1];
				this.columnfile_id = new global::System.Data.DataColumn("file_id", typeof(uint), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfile_id);
				this.columnfile_name = new global::System.Data.DataColumn("file_name", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfile_name);
				this.columnis_dir = new global::System.Data.DataColumn("is_dir", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnis_dir);
				this.columnis_real_time_file = new global::System.Data.DataColumn("is_real_time_file", typeof(bool), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnis_real_time_file);
				this.columnCreation_date_time = new global::System.Data.DataColumn("Creation_date_time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnCreation_date_time);
				this.columnModification_date_time = new global::System.Data.DataColumn("Modification_date_time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnModification_date_time);
				this.columnAccess_date_time = new global::System.Data.DataColumn("Access_date_time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnAccess_date_time);
				// file_entry_Id identifies this entry to its File_attributes children and is
				// hidden from the XML content.
				this.columnfile_entry_Id = new global::System.Data.DataColumn("file_entry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnfile_entry_Id);
				// directory_Id holds the parent directory's key. It stays nullable, so an entry
				// can exist outside any directory.
				this.columndirectory_Id = new global::System.Data.DataColumn("directory_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
				base.Columns.Add(this.columndirectory_Id);
				// The true argument makes the unique constraint on file_entry_Id the table's
				// primary key, so Rows.Find and the relation to File_attributes look entries up by
				// it.
				pkColumns[0] = this.columnfile_entry_Id;
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", pkColumns, true));
                // Rows lacking file_id, file_name, is_dir or is_real_time_file are rejected when
                // added.
                this.columnfile_id.AllowDBNull = false;
                this.columnfile_name.AllowDBNull = false;
                this.columnis_dir.AllowDBNull = false;
                this.columnis_real_time_file.AllowDBNull = false;
                // The seed and step are left at their defaults of 0 and 1, so rows added to an
                // empty table get file_entry_Id 0, 1, 2 and so on, including rows made through
                // Newfile_entryRow.
                this.columnfile_entry_Id.AutoIncrement = true;
                this.columnfile_entry_Id.AllowDBNull = false;
                this.columnfile_entry_Id.Unique = true;
			}

			/// <summary>
			///Creates a new row.
			///</summary>
			public file_entryRow Newfile_entryRow() {
				return ((file_entryRow)(this.NewRow()));
			}
			
			/// <summary>
			///Gets the typed row class.
			///</summary>
			protected override global::System.Type GetRowType() {
				return typeof(file_entryRow);
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new file_entryRow(builder);
			}

			/// <summary>
			/// Base events are raised before the typed file_entry events, and the typed events
			/// receive the row cast to file_entryRow.
			/// </summary>
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.file_entryRowChangedHandler != null)) {
					this.file_entryRowChangedHandler(this, new file_entryRowChangeEvent(((file_entryRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.file_entryRowChangingHandler != null)) {
					this.file_entryRowChangingHandler(this, new file_entryRowChangeEvent(((file_entryRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.file_entryRowDeletedHandler != null)) {
					this.file_entryRowDeletedHandler(this, new file_entryRowChangeEvent(((file_entryRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.file_entryRowDeletingHandler != null)) {
					this.file_entryRowDeletingHandler(this, new file_entryRowChangeEvent(((file_entryRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			///Removes a row from the collection.
			///</summary>
			public void Removefile_entryRow(file_entryRow row) {
				// Removes the row outright, without leaving it in the Deleted state. Whether its
				// File_attributes children are affected depends on the named relation's constraint
				// rules.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// The accessors lock this table instance and combine or remove delegates the same way
			/// as the File_attributes events. Removing the last handler resets the field to null.
			/// </summary>
			public event global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowChanged {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					this.file_entryRowChangedHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Combine(this.file_entryRowChangedHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					this.file_entryRowChangedHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Remove(this.file_entryRowChangedHandler, value)));
				}
			}

			public event global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowChanging {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					this.file_entryRowChangingHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Combine(this.file_entryRowChangingHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					this.file_entryRowChangingHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Remove(this.file_entryRowChangingHandler, value)));
				}
			}

			public event global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowDeleted {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					this.file_entryRowDeletedHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Combine(this.file_entryRowDeletedHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					this.file_entryRowDeletedHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Remove(this.file_entryRowDeletedHandler, value)));
				}
			}

			public event global::FileAllocator.udf_image.file_entryRowChangeEventHandler file_entryRowDeleting {
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add {
					this.file_entryRowDeletingHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Combine(this.file_entryRowDeletingHandler, value)));
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove {
					this.file_entryRowDeletingHandler = ((global::FileAllocator.udf_image.file_entryRowChangeEventHandler)(global::System.Delegate.Remove(this.file_entryRowDeletingHandler, value)));
				}
			}
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class directoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

			/// <summary>
			/// Cached columns in creation order: file_id at 0, directory_Id at 1 and
			/// logical_dir_struct_Id at 2. Addfile_entryRow reads index 1 of a directory row.
			/// </summary>
			private global::System.Data.DataColumn columnfile_id;
			private global::System.Data.DataColumn columndirectory_Id;
			
			private global::System.Data.DataColumn columnlogical_dir_struct_Id;
			
			private global::FileAllocator.udf_image.directoryRowChangeEventHandler directoryRowChangedHandler;
			
			private global::FileAllocator.udf_image.directoryRowChangeEventHandler directoryRowChangingHandler;
			
			private global::FileAllocator.udf_image.directoryRowChangeEventHandler directoryRowDeletedHandler;
			
			private global::FileAllocator.udf_image.directoryRowChangeEventHandler directoryRowDeletingHandler;
			
			/// <summary>
			/// Copies only the CaseSensitive, Locale, Namespace, Prefix, capacity and display
			/// settings; no columns are created. The source table must belong to a DataSet.
			/// </summary>
			internal directoryDataTable(global::System.Data.DataTable table) : 
					base(table.TableName) {
				this.directoryRowChangedHandler = null;
				this.directoryRowChangingHandler = null;
				this.directoryRowDeletedHandler = null;
				this.directoryRowDeletingHandler = null;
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
			/// Builds the "directory" table with its schema. CreateInstance uses this constructor
			/// for clones.
			/// </summary>
			internal directoryDataTable() : 
					base("directory") {
				this.directoryRowChangedHandler = null;
				this.directoryRowChangingHandler = null;
				this.directoryRowDeletedHandler = null;
				this.directoryRowDeletingHandler = null;
				this.InitClass();
			}
			
			/// <summary>
			///Gets number of rows.
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			/// <summary>
			///Gets the file_id column.
			///</summary>
			internal global::System.Data.DataColumn file_idColumn {
				get {
					return this.columnfile_id;
				}
			}
			
			/// <summary>
			///Gets the directory_Id column.
			///</summary>
			internal global::System.Data.DataColumn directory_IdColumn {
				get {
					return this.columndirectory_Id;
				}
			}
			
			/// <summary>
			///Gets the logical_dir_struct_Id column.
			///</summary>
			internal global::System.Data.DataColumn logical_dir_struct_IdColumn {
				get {
					return this.columnlogical_dir_struct_Id;
				}
			}
			
			/// <summary>
			///Gets the row at the given index.
			///</summary>
			public directoryRow this[int index] {
				get {
					return ((directoryRow)(this.Rows[index]));
				}
			}
			
			/// <summary>
			///Adds a row to the collection.
			///</summary>
			public directoryRow AdddirectoryRow(uint file_id, logical_dir_structRow parentlogical_dir_structRowBylogical_dir_struct_directory) {
				// The new row's directory_Id comes from the auto-increment, and its
				// logical_dir_struct_Id is copied from the first column of the given parent row.
				// The parent must be non-null.
				directoryRow rowdirectoryRow = ((directoryRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						file_id,
						null,
						parentlogical_dir_structRowBylogical_dir_struct_directory[0]};
				rowdirectoryRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowdirectoryRow);
				return rowdirectoryRow;
			}
			
			/// <summary>
			///Adds a row to the collection.
			///</summary>
			public void AdddirectoryRow(directoryRow row) {
				this.Rows.Add(row);
			}

			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Same pattern as the other tables: the base copies the schema, then InitVars rebinds
			/// the three cached column fields to the clone's columns.
			/// </summary>
			public override global::System.Data.DataTable Clone() {
				directoryDataTable cln = ((directoryDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			protected override global::System.Data.DataTable CreateInstance() {
				return new directoryDataTable();
			}
			
			/// <summary>
			/// Column names must match those created in InitClass, or the cached fields end up null
			/// on a clone.
			/// </summary>
			internal void InitVars() {
				this.columnfile_id = base.Columns["file_id"];
				this.columndirectory_Id = base.Columns["directory_Id"];
				this.columnlogical_dir_struct_Id = base.Columns["logical_dir_struct_Id"];
			}
			
			/// <summary>
			/// Defines a required file_id, the hidden auto-increment key directory_Id, and the
			/// hidden, nullable parent key logical_dir_struct_Id.
			/// </summary>
			private void InitClass() {
				global::System.Data.DataColumn[] pkColumns = new global::System.Data.DataColumn[1];
				this.columnfile_id = new global::System.Data.DataColumn("file_id", typeof(uint), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfile_id);
				this.columndirectory_Id = new global::System.Data.DataColumn("directory_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
				base.Columns.Add(this.columndirectory_Id);
				this.columnlogical_dir_struct_Id = new global::System.Data.DataColumn("logical_dir_struct_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnlogical_dir_struct_Id);
				// The true argument makes directory_Id the primary key, which file_entry rows
				// reference through their directory_Id column.
				pkColumns[0] = this.columndirectory_Id;
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", pkColumns, true));
                // file_id must be set before a directory row can be added.
                this.columnfile_id.AllowDBNull = false;
                // Default seed 0 and step 1, so directory_Id values run 0, 1, 2 in insertion order
                // within a table.
                this.columndirectory_Id.AutoIncrement = true;
                this.columndirectory_Id.AllowDBNull = false;
                this.columndirectory_Id.Unique = true;
			}

			/// <summary>
			///Creates a new row.
			///</summary>
			public directoryRow NewdirectoryRow() {
				return ((directoryRow)(this.NewRow()));
			}
			
			/// <summary>
			///Gets the typed row class.
			///</summary>
			protected override global::System.Type GetRowType() {
				return typeof(directoryRow);
			}
			
			/// <summary>
			/// Makes NewRow and internal row creation produce directoryRow instances, which the
			/// indexer and the typed Add methods cast to.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new directoryRow(builder);
			}
        }
    }
}

#pragma warning restore 1591
