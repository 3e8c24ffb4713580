/*
 * Defines the typed tables of the udf_image DataSet, one nested DataTable subclass per table, so
 * callers work with typed rows and keep direct references to DataColumn objects instead of looking
 * columns up by name. A table's columns are created in InitClass, which the parameterless
 * constructor runs; InitVars creates nothing and only rebinds the column fields by name to columns
 * that already exist, which is how Clone keeps those fields pointing at the copy's own columns.
 * Rows of different tables are linked only through hidden int key columns. Key-owning tables such
 * as physical_dir_struct, file, metadata, metadata_mirror and UID_mapping_data number their key
 * automatically, and each child table's Add method copies that key out of the parent row passed to
 * it. Row creation goes through NewRow, which calls NewRowFromBuilder, so the casts to each typed
 * row class hold for rows made that way.
 */
using System;
using System.Data;

namespace FileAllocator {
	public partial class udf_image : DataSet {
		public partial class partitionDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Reference to the table's only column. InitClass sets it when the table is built
			/// fresh, and InitVars sets it after Clone, so on an instance made by the
			/// DataTable-copying constructor it stays null until InitVars runs.
			/// </summary>
			private DataColumn columnaccess_type;

			/// <summary>
			/// Names the table "partition" and builds its schema before returning. CreateInstance
			/// calls this constructor too, so any instance it produces already has the access_type
			/// column.
			/// </summary>
			internal partitionDataTable() :
					base("partition") {
				this.InitClass();
			}

			/// <summary>
			/// Copies table-level settings from an existing table without copying its columns or
			/// rows. CaseSensitive, Locale and Namespace are copied only when the source differs
			/// from its own DataSet, so a property left unset can still come from whichever DataSet
			/// this table joins. Prefix, MinimumCapacity and DisplayExpression are copied in every
			/// case. The source must belong to a DataSet because table.DataSet is dereferenced.
			/// InitClass is not called here, so the column field is null until InitVars binds it.
			/// </summary>
			internal partitionDataTable(DataTable table) :
					base(table.TableName) {
				if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				// Locales are compared by their ToString text, which is the culture name. Two
				// distinct CultureInfo objects for the same culture therefore count as equal, and
				// nothing is copied.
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
			/// Same value as Rows.Count, so 0 for an empty table. Rows that are only created by
			/// NewpartitionRow and never added are not counted.
			/// </summary>
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Hands code in the same assembly the column object itself. After Clone it refers to
			/// the clone's column, because InitVars rebinds the field.
			/// </summary>
			internal DataColumn access_typeColumn {
				get {
					return this.columnaccess_type;
				}
			}

			/// <summary>
			/// Typed view of Rows[index]. The cast holds for rows created through NewRow, since
			/// NewRowFromBuilder produces partitionRow objects. An index outside 0..Count-1 makes
			/// the underlying row collection throw.
			/// </summary>
			public partitionRow this[int index] {
				get {
					return ((partitionRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Creates the row through NewRow so it is a partitionRow tied to this table's schema.
			/// It then fills the row by position with ItemArray, whose order must match the column
			/// order from InitClass, and adds it to Rows. The constraint checks run at that add.
			/// The returned row is already in the table, so passing it to Rows.Add again fails.
			/// </summary>
			public partitionRow AddpartitionRow(uint access_type) {
				partitionRow rowpartitionRow = ((partitionRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						access_type};
				// The boxed value is a uint, the column's exact DataType, so the row stores it
				// without conversion.
				rowpartitionRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowpartitionRow);
				return rowpartitionRow;
			}

			/// <summary>
			/// Yields the table's DataRow objects in Rows order. Callers cast each one to
			/// partitionRow, which is what the typed indexer does for them.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The copy returned by base.Clone is created through CreateInstance. InitVars then
			/// looks the column up by name in that copy, so access_typeColumn on the clone refers
			/// to the clone's own column rather than this table's.
			/// </summary>
			public override DataTable Clone() {
				partitionDataTable cln = ((partitionDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			/// <summary>
			/// Lets DataTable's cloning code produce a partitionDataTable instead of a plain
			/// DataTable. The cast in Clone depends on this.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new partitionDataTable();
			}

			/// <summary>
			/// Rebinds the field by column name. If no column has that name, the string indexer of
			/// Columns yields null, and the field silently becomes null instead of an exception
			/// being thrown.
			/// </summary>
			internal void InitVars() {
				this.columnaccess_type = base.Columns["access_type"];
			}

			/// <summary>
			/// Schema of this table: one uint column mapped as an element. It is made non-nullable
			/// after it joins the table, so a row whose access_type was never assigned is rejected
			/// when added.
			/// </summary>
			private void InitClass() {
				this.columnaccess_type = new DataColumn("access_type", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnaccess_type);
				this.columnaccess_type.AllowDBNull = false;
			}

			/// <summary>
			/// Returns a detached row that holds its defaults and is not in Rows until it is passed
			/// to Rows.Add. Use it when values are set one by one rather than all at once through
			/// AddpartitionRow.
			/// </summary>
			public partitionRow NewpartitionRow() {
				return ((partitionRow)(this.NewRow()));
			}

			/// <summary>
			/// NewRow calls this, and returning the typed row here is what every cast to
			/// partitionRow in this class relies on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new partitionRow(builder);
			}

			/// <summary>
			/// Reports partitionRow to the DataTable base class as the row type this table
			/// produces.
			/// </summary>
			protected override Type GetRowType() {
				return typeof(partitionRow);
			}
		}

		public partial class identifierDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// One reference per column created in InitClass, declared in the same order as the
			/// parameters of AddidentifierRow.
			/// </summary>
			private DataColumn columnvolume_id;
			private DataColumn columnvolume_set_id;
			private DataColumn columnapplication_id;
			private DataColumn columnimplementation_id;
			private DataColumn columnimplementation_use;
			private DataColumn columnlogical_volume_id;
			private DataColumn columnfile_set_id;
			private DataColumn columnRecording_date_time;

			/// <summary>
			/// Names the table "identifier". InitClass creates all eight columns before the
			/// constructor returns.
			/// </summary>
			internal identifierDataTable() :
					base("identifier") {
				this.InitClass();
			}

			/// <summary>
			/// The same settings-only copy as in every table here: no columns are created, and
			/// every column field stays null until InitVars runs.
			/// </summary>
			internal identifierDataTable(DataTable table) :
					base(table.TableName) {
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
			/// Number of rows actually added to the table. Detached rows from NewidentifierRow are
			/// excluded.
			/// </summary>
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn volume_idColumn {
				get {
					return this.columnvolume_id;
				}
			}

			internal DataColumn volume_set_idColumn {
				get {
					return this.columnvolume_set_id;
				}
			}

			internal DataColumn application_idColumn {
				get {
					return this.columnapplication_id;
				}
			}

			internal DataColumn implementation_idColumn {
				get {
					return this.columnimplementation_id;
				}
			}

			internal DataColumn implementation_useColumn {
				get {
					return this.columnimplementation_use;
				}
			}

			internal DataColumn logical_volume_idColumn {
				get {
					return this.columnlogical_volume_id;
				}
			}

			internal DataColumn file_set_idColumn {
				get {
					return this.columnfile_set_id;
				}
			}

			internal DataColumn Recording_date_timeColumn {
				get {
					return this.columnRecording_date_time;
				}
			}

			/// <summary>
			/// Index-based typed access. An index outside 0..Count-1 throws from the row
			/// collection.
			/// </summary>
			public identifierRow this[int index] {
				get {
					return ((identifierRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The eight arguments map to columns purely by position, so reordering this array or
			/// the Columns.Add calls in InitClass would store values in the wrong columns without
			/// any error. A null string leaves its cell without a value, and because those columns
			/// disallow DBNull, Rows.Add then throws. Recording_date_time is a DateTime, so it
			/// always supplies a value here.
			/// </summary>
			public identifierRow AddidentifierRow(string volume_id, string volume_set_id, string application_id, string implementation_id, string implementation_use, string logical_volume_id, string file_set_id, DateTime Recording_date_time) {
				identifierRow rowidentifierRow = ((identifierRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						volume_id,
						volume_set_id,
						application_id,
						implementation_id,
						implementation_use,
						logical_volume_id,
						file_set_id,
						Recording_date_time};
				rowidentifierRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowidentifierRow);
				return rowidentifierRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// After the base copy, InitVars re-resolves all eight column fields by name against
			/// the clone.
			/// </summary>
			public override DataTable Clone() {
				identifierDataTable cln = ((identifierDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new identifierDataTable();
			}

			/// <summary>
			/// Looks up all eight columns by exact name. Renaming a column in InitClass without
			/// renaming it here leaves the matching field null on every clone.
			/// </summary>
			internal void InitVars() {
				this.columnvolume_id = base.Columns["volume_id"];
				this.columnvolume_set_id = base.Columns["volume_set_id"];
				this.columnapplication_id = base.Columns["application_id"];
				this.columnimplementation_id = base.Columns["implementation_id"];
				this.columnimplementation_use = base.Columns["implementation_use"];
				this.columnlogical_volume_id = base.Columns["logical_volume_id"];
				this.columnfile_set_id = base.Columns["file_set_id"];
				this.columnRecording_date_time = base.Columns["Recording_date_time"];
			}

			/// <summary>
			/// Adds seven string columns and then one DateTime column, all mapped as elements, in
			/// the order that AddidentifierRow fills them.
			/// </summary>
			private void InitClass() {
				this.columnvolume_id = new DataColumn("volume_id", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnvolume_id);
				this.columnvolume_set_id = new DataColumn("volume_set_id", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnvolume_set_id);
				this.columnapplication_id = new DataColumn("application_id", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnapplication_id);
				this.columnimplementation_id = new DataColumn("implementation_id", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnimplementation_id);
				this.columnimplementation_use = new DataColumn("implementation_use", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnimplementation_use);
				this.columnlogical_volume_id = new DataColumn("logical_volume_id", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnlogical_volume_id);
				this.columnfile_set_id = new DataColumn("file_set_id", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnfile_set_id);
				this.columnRecording_date_time = new DataColumn("Recording_date_time", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnRecording_date_time);
				// Non-null rules are applied only after every column exists. Only the seven string
				// columns get one, so Recording_date_time may hold DBNull when a row is filled
				// field by field.
				this.columnvolume_id.AllowDBNull = false;
				this.columnvolume_set_id.AllowDBNull = false;
				this.columnapplication_id.AllowDBNull = false;
				this.columnimplementation_id.AllowDBNull = false;
				this.columnimplementation_use.AllowDBNull = false;
				this.columnlogical_volume_id.AllowDBNull = false;
				this.columnfile_set_id.AllowDBNull = false;
			}

			/// <summary>
			/// Detached typed row. Its string fields must all be set before Rows.Add, or the
			/// non-null rules reject it.
			/// </summary>
			public identifierRow NewidentifierRow() {
				return ((identifierRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new identifierRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(identifierRow);
			}
		}

		public partial class logical_dir_structDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// The table's only column, an auto-numbered hidden key, so a row here carries an
			/// identity and no other data.
			/// </summary>
			private DataColumn columnlogical_dir_struct_Id;

			/// <summary>
			/// Named "logical_dir_struct". InitClass gives it its key column and primary-key
			/// constraint.
			/// </summary>
			internal logical_dir_structDataTable() :
					base("logical_dir_struct") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. It does not recreate the key column, the primary key or
			/// auto-numbering, and the column field stays null until InitVars runs.
			/// </summary>
			internal logical_dir_structDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn logical_dir_struct_IdColumn {
				get {
					return this.columnlogical_dir_struct_Id;
				}
			}

			public logical_dir_structRow this[int index] {
				get {
					return ((logical_dir_structRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Takes no values. A null entry in ItemArray means no value is supplied, so the
			/// auto-increment column assigns the next key. With DataColumn's default seed 0 and
			/// step 1, the first row gets 0, the second 1, and so on.
			/// </summary>
			public logical_dir_structRow Addlogical_dir_structRow() {
				logical_dir_structRow rowlogical_dir_structRow = ((logical_dir_structRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null};
				rowlogical_dir_structRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowlogical_dir_structRow);
				return rowlogical_dir_structRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Clone then InitVars, so logical_dir_struct_IdColumn on the copy refers to the copy's
			/// key column.
			/// </summary>
			public override DataTable Clone() {
				logical_dir_structDataTable cln = ((logical_dir_structDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new logical_dir_structDataTable();
			}

			/// <summary>
			/// The field is rebound by name and becomes null if the clone has no column called
			/// logical_dir_struct_Id.
			/// </summary>
			internal void InitVars() {
				this.columnlogical_dir_struct_Id = base.Columns["logical_dir_struct_Id"];
			}

			private void InitClass() {
				// Hidden mapping marks the key as an internal column rather than an element of the
				// table's XML form. It exists to identify rows, not to hold data.
				this.columnlogical_dir_struct_Id = new DataColumn("logical_dir_struct_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnlogical_dir_struct_Id);
				// The final true argument makes this unique constraint the primary key. The key
				// column must then be non-null and unique, and a row with a duplicate key is
				// rejected when added.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
								this.columnlogical_dir_struct_Id}, true));
				// AutoIncrement is switched on with no seed or step set, so the DataColumn
				// defaults decide the numbering.
				this.columnlogical_dir_struct_Id.AutoIncrement = true;
			}

			public logical_dir_structRow Newlogical_dir_structRow() {
				return ((logical_dir_structRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new logical_dir_structRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(logical_dir_structRow);
			}
		}

		public partial class physical_dir_structDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Auto-numbered primary key. File rows copy it into their own physical_dir_struct_Id
			/// column, and that copied value ties each file to one of these rows.
			/// </summary>
			private DataColumn columnphysical_dir_struct_Id;

			/// <summary>
			/// Named "physical_dir_struct". Its schema is only the auto-numbered key.
			/// </summary>
			internal physical_dir_structDataTable() :
					base("physical_dir_struct") {
				this.InitClass();
			}

			internal physical_dir_structDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn physical_dir_struct_IdColumn {
				get {
					return this.columnphysical_dir_struct_Id;
				}
			}

			public physical_dir_structRow this[int index] {
				get {
					return ((physical_dir_structRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The single null lets the key number itself. The returned row is the parent that
			/// AddfileRow reads that key from.
			/// </summary>
			public physical_dir_structRow Addphysical_dir_structRow() {
				physical_dir_structRow rowphysical_dir_structRow = ((physical_dir_structRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null};
				rowphysical_dir_structRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowphysical_dir_structRow);
				return rowphysical_dir_structRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The copied table gets its key field rebound to its own column by InitVars.
			/// </summary>
			public override DataTable Clone() {
				physical_dir_structDataTable cln = ((physical_dir_structDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new physical_dir_structDataTable();
			}

			internal void InitVars() {
				this.columnphysical_dir_struct_Id = base.Columns["physical_dir_struct_Id"];
			}

			private void InitClass() {
				// Hidden int key. Its name matches the column in fileDataTable that stores the
				// same value.
				this.columnphysical_dir_struct_Id = new DataColumn("physical_dir_struct_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnphysical_dir_struct_Id);
				// The primary key on the only column, so each row is told apart by this number
				// alone.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
								this.columnphysical_dir_struct_Id}, true));
				// Numbering starts from the DataColumn defaults because no seed or step is set
				// here.
				this.columnphysical_dir_struct_Id.AutoIncrement = true;
			}

			public physical_dir_structRow Newphysical_dir_structRow() {
				return ((physical_dir_structRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new physical_dir_structRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(physical_dir_structRow);
			}
		}

		public partial class fileDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// file_id and file_path hold the file's data. file_Id_0 is this table's own auto key,
			/// which file_extent rows copy, and physical_dir_struct_Id holds the key of the owning
			/// physical_dir_struct row.
			/// </summary>
			private DataColumn columnfile_id;
			private DataColumn columnfile_path;
			private DataColumn columnfile_Id_0;
			private DataColumn columnphysical_dir_struct_Id;

			/// <summary>
			/// Named "file". InitClass builds the four columns in the order AddfileRow fills them.
			/// </summary>
			internal fileDataTable() :
					base("file") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. None of the four column fields is set until InitVars runs.
			/// </summary>
			internal fileDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Column of the caller-supplied uint file number. Unlike file_Id_0, it is not made
			/// unique.
			/// </summary>
			internal DataColumn file_idColumn {
				get {
					return this.columnfile_id;
				}
			}

			internal DataColumn file_pathColumn {
				get {
					return this.columnfile_path;
				}
			}

			/// <summary>
			/// Column of the table's own auto key. file_extentDataTable reads it by position 2, so
			/// its place in the column order matters.
			/// </summary>
			internal DataColumn file_Id_0Column {
				get {
					return this.columnfile_Id_0;
				}
			}

			internal DataColumn physical_dir_struct_IdColumn {
				get {
					return this.columnphysical_dir_struct_Id;
				}
			}

			public fileRow this[int index] {
				get {
					return ((fileRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Fills file_id, file_path, file_Id_0 and physical_dir_struct_Id in that order. The
			/// null third entry lets file_Id_0 number itself, and the fourth entry reads index 0 of
			/// the parent, which is physical_dir_struct_Id there. The parent is indexed directly,
			/// so it must not be null. Example: a parent whose key is 3 and a table whose next auto
			/// key is 5 give the row (file_id, file_path, 5, 3).
			/// </summary>
			public fileRow AddfileRow(uint file_id, string file_path, physical_dir_structRow parentphysical_dir_structRowByphysical_dir_struct_file) {
				fileRow rowfileRow = ((fileRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						file_id,
						file_path,
						null,
						parentphysical_dir_structRowByphysical_dir_struct_file[0]};
				rowfileRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowfileRow);
				return rowfileRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars after the base copy rebinds all four column fields, including both hidden
			/// keys, to the clone.
			/// </summary>
			public override DataTable Clone() {
				fileDataTable cln = ((fileDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new fileDataTable();
			}

			/// <summary>
			/// Each field is rebound by name. The file_Id_0 and physical_dir_struct_Id names must
			/// match the columns created in InitClass exactly.
			/// </summary>
			internal void InitVars() {
				this.columnfile_id = base.Columns["file_id"];
				this.columnfile_path = base.Columns["file_path"];
				this.columnfile_Id_0 = base.Columns["file_Id_0"];
				this.columnphysical_dir_struct_Id = base.Columns["physical_dir_struct_Id"];
			}

			private void InitClass() {
				this.columnfile_id = new DataColumn("file_id", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnfile_id);
				this.columnfile_path = new DataColumn("file_path", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnfile_path);
				this.columnfile_Id_0 = new DataColumn("file_Id_0", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnfile_Id_0);
				// No non-null or unique rule is set, so many files may share one
				// physical_dir_struct row, and a file filled field by field may have no parent key
				// at all.
				this.columnphysical_dir_struct_Id = new DataColumn("physical_dir_struct_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnphysical_dir_struct_Id);
				// The primary key is on file_Id_0 alone. The visible file_id column has no
				// uniqueness rule, so two files may carry the same file_id.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
								this.columnfile_Id_0}, true));
				// Only the two data columns are required. A null file_path passed to AddfileRow
				// leaves the cell empty, and the add is rejected.
				this.columnfile_id.AllowDBNull = false;
				this.columnfile_path.AllowDBNull = false;
				this.columnfile_Id_0.AutoIncrement = true;
			}

			/// <summary>
			/// Detached typed row whose file_Id_0 is filled by auto-increment. file_id and
			/// file_path must be set before it is added.
			/// </summary>
			public fileRow NewfileRow() {
				return ((fileRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new fileRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(fileRow);
			}
		}

		public partial class file_extentDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// One extent of a file: a start LBN, a length, and the owning file's file_Id_0. A file
			/// can have several rows here because file_Id_0 is neither unique nor a key in this
			/// table.
			/// </summary>
			private DataColumn columnLBN;
			private DataColumn columnextent_length;
			private DataColumn columnfile_Id_0;

			/// <summary>
			/// Named "file_extent". It has no key of its own, only the copied parent key.
			/// </summary>
			internal file_extentDataTable() :
					base("file_extent") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy with no columns. The three column fields stay null until InitVars
			/// runs.
			/// </summary>
			internal file_extentDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn LBNColumn {
				get {
					return this.columnLBN;
				}
			}

			internal DataColumn extent_lengthColumn {
				get {
					return this.columnextent_length;
				}
			}

			internal DataColumn file_Id_0Column {
				get {
					return this.columnfile_Id_0;
				}
			}

			/// <summary>
			/// Typed indexer. Extent rows come back in Rows order, not grouped by file.
			/// </summary>
			public file_extentRow this[int index] {
				get {
					return ((file_extentRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Reads index 2 of the parent row, which is file_Id_0 in fileDataTable's column order,
			/// so moving that column in the file table would quietly break this link. Example:
			/// extents (100, 8) and (200, 4) added with the same parent, whose file_Id_0 is 5, both
			/// store 5, making two extents of one file.
			/// </summary>
			public file_extentRow Addfile_extentRow(uint LBN, uint extent_length, fileRow parentfileRowByfile_file_extent) {
				file_extentRow rowfile_extentRow = ((file_extentRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						LBN,
						extent_length,
						parentfileRowByfile_file_extent[2]};
				rowfile_extentRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowfile_extentRow);
				return rowfile_extentRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The clone's three column fields are rebound to the clone's own columns by InitVars.
			/// </summary>
			public override DataTable Clone() {
				file_extentDataTable cln = ((file_extentDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new file_extentDataTable();
			}

			internal void InitVars() {
				this.columnLBN = base.Columns["LBN"];
				this.columnextent_length = base.Columns["extent_length"];
				this.columnfile_Id_0 = base.Columns["file_Id_0"];
			}

			/// <summary>
			/// LBN and extent_length are both required uints. The hidden link column accepts
			/// DBNull, so an extent with no owning file can exist when a row is built field by
			/// field.
			/// </summary>
			private void InitClass() {
				this.columnLBN = new DataColumn("LBN", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnLBN);
				this.columnextent_length = new DataColumn("extent_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnextent_length);
				// Hidden int column that only stores a copied parent key. It is not auto-numbered
				// here, unlike file_Id_0 in the file table.
				this.columnfile_Id_0 = new DataColumn("file_Id_0", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnfile_Id_0);
				this.columnLBN.AllowDBNull = false;
				this.columnextent_length.AllowDBNull = false;
			}

			public file_extentRow Newfile_extentRow() {
				return ((file_extentRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new file_extentRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(file_extentRow);
			}
		}

		public partial class metadataDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// file_entry_LBN is the only data column. metadata_Id is a hidden auto key that
			/// metadata_extent rows copy.
			/// </summary>
			private DataColumn columnfile_entry_LBN;
			private DataColumn columnmetadata_Id;

			/// <summary>
			/// Named "metadata". InitClass adds the data column first and the key second.
			/// </summary>
			internal metadataDataTable() :
					base("metadata") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. Neither column field is set until InitVars runs.
			/// </summary>
			internal metadataDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn file_entry_LBNColumn {
				get {
					return this.columnfile_entry_LBN;
				}
			}

			internal DataColumn metadata_IdColumn {
				get {
					return this.columnmetadata_Id;
				}
			}

			public metadataRow this[int index] {
				get {
					return ((metadataRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The key comes second, so the null in position 1 is what lets metadata_Id number
			/// itself. file_entry_LBN is a uint and always carries a value.
			/// </summary>
			public metadataRow AddmetadataRow(uint file_entry_LBN) {
				metadataRow rowmetadataRow = ((metadataRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						file_entry_LBN,
						null};
				rowmetadataRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowmetadataRow);
				return rowmetadataRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars rebinds both fields, so metadata_IdColumn on the clone refers to the
			/// clone's key.
			/// </summary>
			public override DataTable Clone() {
				metadataDataTable cln = ((metadataDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new metadataDataTable();
			}

			internal void InitVars() {
				this.columnfile_entry_LBN = base.Columns["file_entry_LBN"];
				this.columnmetadata_Id = base.Columns["metadata_Id"];
			}

			private void InitClass() {
				this.columnfile_entry_LBN = new DataColumn("file_entry_LBN", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnfile_entry_LBN);
				this.columnmetadata_Id = new DataColumn("metadata_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnmetadata_Id);
				// The primary key is on the hidden metadata_Id, so rows with equal file_entry_LBN
				// values are still accepted as distinct rows.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
								this.columnmetadata_Id}, true));
				this.columnfile_entry_LBN.AllowDBNull = false;
				// Auto-numbering begins at the DataColumn default seed because none is set.
				this.columnmetadata_Id.AutoIncrement = true;
			}

			public metadataRow NewmetadataRow() {
				return ((metadataRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new metadataRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(metadataRow);
			}
		}

		public partial class metadata_extentDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Extent columns of the same shape as in file_extent, linked to metadata rows through
			/// a copied metadata_Id.
			/// </summary>
			private DataColumn columnLBN;
			private DataColumn columnextent_length;
			private DataColumn columnmetadata_Id;

			/// <summary>
			/// Named "metadata_extent". There is no key of its own, only the copied parent key.
			/// </summary>
			internal metadata_extentDataTable() :
					base("metadata_extent") {
				this.InitClass();
			}

			internal metadata_extentDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn LBNColumn {
				get {
					return this.columnLBN;
				}
			}

			internal DataColumn extent_lengthColumn {
				get {
					return this.columnextent_length;
				}
			}

			internal DataColumn metadata_IdColumn {
				get {
					return this.columnmetadata_Id;
				}
			}

			public metadata_extentRow this[int index] {
				get {
					return ((metadata_extentRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Index 1 of the parent is metadata_Id, because the key is the second column of
			/// metadataDataTable. This index must follow any change to that table's column order.
			/// Example: with a parent whose key is 2, the row becomes (LBN, extent_length, 2).
			/// </summary>
			public metadata_extentRow Addmetadata_extentRow(uint LBN, uint extent_length, metadataRow parentmetadataRowBymetadata_metadata_extent) {
				metadata_extentRow rowmetadata_extentRow = ((metadata_extentRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						LBN,
						extent_length,
						parentmetadataRowBymetadata_metadata_extent[1]};
				rowmetadata_extentRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowmetadata_extentRow);
				return rowmetadata_extentRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The clone is rebound to its own three columns through InitVars.
			/// </summary>
			public override DataTable Clone() {
				metadata_extentDataTable cln = ((metadata_extentDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new metadata_extentDataTable();
			}

			internal void InitVars() {
				this.columnLBN = base.Columns["LBN"];
				this.columnextent_length = base.Columns["extent_length"];
				this.columnmetadata_Id = base.Columns["metadata_Id"];
			}

			/// <summary>
			/// LBN and extent_length are required. The hidden metadata_Id column is nullable and
			/// not unique, so one metadata row may own many extents.
			/// </summary>
			private void InitClass() {
				this.columnLBN = new DataColumn("LBN", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnLBN);
				this.columnextent_length = new DataColumn("extent_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnextent_length);
				this.columnmetadata_Id = new DataColumn("metadata_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnmetadata_Id);
				this.columnLBN.AllowDBNull = false;
				this.columnextent_length.AllowDBNull = false;
			}

			public metadata_extentRow Newmetadata_extentRow() {
				return ((metadata_extentRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new metadata_extentRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(metadata_extentRow);
			}
		}

		public partial class metadata_mirrorDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Same layout as the metadata table: a required file_entry_LBN and a hidden auto key,
			/// here called metadata_mirror_Id.
			/// </summary>
			private DataColumn columnfile_entry_LBN;
			private DataColumn columnmetadata_mirror_Id;

			/// <summary>
			/// Named "metadata_mirror". It has the same two-column schema as "metadata", under its
			/// own table and key names.
			/// </summary>
			internal metadata_mirrorDataTable() :
					base("metadata_mirror") {
				this.InitClass();
			}

			internal metadata_mirrorDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn file_entry_LBNColumn {
				get {
					return this.columnfile_entry_LBN;
				}
			}

			internal DataColumn metadata_mirror_IdColumn {
				get {
					return this.columnmetadata_mirror_Id;
				}
			}

			public metadata_mirrorRow this[int index] {
				get {
					return ((metadata_mirrorRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The null in position 1 lets metadata_mirror_Id number itself. Its values are
			/// independent of those in the metadata table, since each table numbers its own key.
			/// </summary>
			public metadata_mirrorRow Addmetadata_mirrorRow(uint file_entry_LBN) {
				metadata_mirrorRow rowmetadata_mirrorRow = ((metadata_mirrorRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						file_entry_LBN,
						null};
				rowmetadata_mirrorRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowmetadata_mirrorRow);
				return rowmetadata_mirrorRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Clone followed by InitVars, which rebinds both column fields by name.
			/// </summary>
			public override DataTable Clone() {
				metadata_mirrorDataTable cln = ((metadata_mirrorDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new metadata_mirrorDataTable();
			}

			internal void InitVars() {
				this.columnfile_entry_LBN = base.Columns["file_entry_LBN"];
				this.columnmetadata_mirror_Id = base.Columns["metadata_mirror_Id"];
			}

			/// <summary>
			/// Builds the data column, then the hidden key, then makes the key the primary key and
			/// turns on auto-numbering.
			/// </summary>
			private void InitClass() {
				this.columnfile_entry_LBN = new DataColumn("file_entry_LBN", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnfile_entry_LBN);
				this.columnmetadata_mirror_Id = new DataColumn("metadata_mirror_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnmetadata_mirror_Id);
				// Primary key on metadata_mirror_Id, so duplicate keys are rejected when a row is
				// added.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
								this.columnmetadata_mirror_Id}, true));
				this.columnfile_entry_LBN.AllowDBNull = false;
				this.columnmetadata_mirror_Id.AutoIncrement = true;
			}

			public metadata_mirrorRow Newmetadata_mirrorRow() {
				return ((metadata_mirrorRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new metadata_mirrorRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(metadata_mirrorRow);
			}
		}

		public partial class metadata_mirror_extentDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Extent columns for metadata_mirror rows. The owning row's key is copied into
			/// metadata_mirror_Id.
			/// </summary>
			private DataColumn columnLBN;
			private DataColumn columnextent_length;
			private DataColumn columnmetadata_mirror_Id;

			/// <summary>
			/// Named "metadata_mirror_extent". There is no key of its own.
			/// </summary>
			internal metadata_mirror_extentDataTable() :
					base("metadata_mirror_extent") {
				this.InitClass();
			}

			internal metadata_mirror_extentDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn LBNColumn {
				get {
					return this.columnLBN;
				}
			}

			internal DataColumn extent_lengthColumn {
				get {
					return this.columnextent_length;
				}
			}

			internal DataColumn metadata_mirror_IdColumn {
				get {
					return this.columnmetadata_mirror_Id;
				}
			}

			public metadata_mirror_extentRow this[int index] {
				get {
					return ((metadata_mirror_extentRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Index 1 of the parent is metadata_mirror_Id, the second column of
			/// metadata_mirrorDataTable. The parent is indexed directly, so passing null throws
			/// before any row is added.
			/// </summary>
			public metadata_mirror_extentRow Addmetadata_mirror_extentRow(uint LBN, uint extent_length, metadata_mirrorRow parentmetadata_mirrorRowBymetadata_mirror_metadata_mirror_extent) {
				metadata_mirror_extentRow rowmetadata_mirror_extentRow = ((metadata_mirror_extentRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						LBN,
						extent_length,
						parentmetadata_mirrorRowBymetadata_mirror_metadata_mirror_extent[1]};
				rowmetadata_mirror_extentRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowmetadata_mirror_extentRow);
				return rowmetadata_mirror_extentRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars rebinds the three fields on the clone.
			/// </summary>
			public override DataTable Clone() {
				metadata_mirror_extentDataTable cln = ((metadata_mirror_extentDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new metadata_mirror_extentDataTable();
			}

			internal void InitVars() {
				this.columnLBN = base.Columns["LBN"];
				this.columnextent_length = base.Columns["extent_length"];
				this.columnmetadata_mirror_Id = base.Columns["metadata_mirror_Id"];
			}

			/// <summary>
			/// Two required uint columns and one nullable, non-unique hidden link column, the same
			/// rules as the other extent tables.
			/// </summary>
			private void InitClass() {
				this.columnLBN = new DataColumn("LBN", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnLBN);
				this.columnextent_length = new DataColumn("extent_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnextent_length);
				this.columnmetadata_mirror_Id = new DataColumn("metadata_mirror_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnmetadata_mirror_Id);
				this.columnLBN.AllowDBNull = false;
				this.columnextent_length.AllowDBNull = false;
			}

			public metadata_mirror_extentRow Newmetadata_mirror_extentRow() {
				return ((metadata_mirror_extentRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new metadata_mirror_extentRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(metadata_mirror_extentRow);
			}
		}

		public partial class named_streamDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Each stream row carries its own id, name, path and a single LBN and length extent,
			/// plus a hidden named_streams_Id that links it to a parent row.
			/// </summary>
			private DataColumn columnfile_id;
			private DataColumn columnfile_name;
			private DataColumn columnfile_path;
			private DataColumn columnLBN;
			private DataColumn columnextent_length;
			private DataColumn columnnamed_streams_Id;

			/// <summary>
			/// Named "named_stream". InitClass creates six columns in the order Addnamed_streamRow
			/// fills them.
			/// </summary>
			internal named_streamDataTable() :
					base("named_stream") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. All six column fields stay null until InitVars runs.
			/// </summary>
			internal named_streamDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn file_idColumn {
				get {
					return this.columnfile_id;
				}
			}

			internal DataColumn file_nameColumn {
				get {
					return this.columnfile_name;
				}
			}

			internal DataColumn file_pathColumn {
				get {
					return this.columnfile_path;
				}
			}

			internal DataColumn LBNColumn {
				get {
					return this.columnLBN;
				}
			}

			internal DataColumn extent_lengthColumn {
				get {
					return this.columnextent_length;
				}
			}

			internal DataColumn named_streams_IdColumn {
				get {
					return this.columnnamed_streams_Id;
				}
			}

			public named_streamRow this[int index] {
				get {
					return ((named_streamRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Takes index 0 of a named_streamsRow, whose table is declared elsewhere, so which
			/// column index 0 is depends on that table's column order. The five data values come
			/// first in InitClass order. A null file_name or file_path leaves its cell empty, and
			/// Rows.Add then rejects the row. The parent is indexed directly and must not be null.
			/// </summary>
			public named_streamRow Addnamed_streamRow(uint file_id, string file_name, string file_path, uint LBN, uint extent_length, named_streamsRow parentnamed_streamsRowBynamed_streams_named_stream) {
				named_streamRow rownamed_streamRow = ((named_streamRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						file_id,
						file_name,
						file_path,
						LBN,
						extent_length,
						parentnamed_streamsRowBynamed_streams_named_stream[0]};
				rownamed_streamRow.ItemArray = columnValuesArray;
				this.Rows.Add(rownamed_streamRow);
				return rownamed_streamRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The base copy comes from CreateInstance, and InitVars then points all six fields at
			/// the clone's columns.
			/// </summary>
			public override DataTable Clone() {
				named_streamDataTable cln = ((named_streamDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new named_streamDataTable();
			}

			/// <summary>
			/// Lookups by exact name. A mismatch with InitClass leaves that field null on clones.
			/// </summary>
			internal void InitVars() {
				this.columnfile_id = base.Columns["file_id"];
				this.columnfile_name = base.Columns["file_name"];
				this.columnfile_path = base.Columns["file_path"];
				this.columnLBN = base.Columns["LBN"];
				this.columnextent_length = base.Columns["extent_length"];
				this.columnnamed_streams_Id = base.Columns["named_streams_Id"];
			}

			/// <summary>
			/// Five element-mapped data columns: uint id, two strings, and a uint LBN and length.
			/// The hidden link column follows last.
			/// </summary>
			private void InitClass() {
				this.columnfile_id = new DataColumn("file_id", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnfile_id);
				this.columnfile_name = new DataColumn("file_name", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnfile_name);
				this.columnfile_path = new DataColumn("file_path", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnfile_path);
				this.columnLBN = new DataColumn("LBN", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnLBN);
				this.columnextent_length = new DataColumn("extent_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnextent_length);
				// Hidden, nullable and not unique, so several streams can share one parent key,
				// and a stream built field by field may have none.
				this.columnnamed_streams_Id = new DataColumn("named_streams_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnnamed_streams_Id);
				// All five data columns are required. Only the hidden link is left nullable.
				this.columnfile_id.AllowDBNull = false;
				this.columnfile_name.AllowDBNull = false;
				this.columnfile_path.AllowDBNull = false;
				this.columnLBN.AllowDBNull = false;
				this.columnextent_length.AllowDBNull = false;
			}

			public named_streamRow Newnamed_streamRow() {
				return ((named_streamRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new named_streamRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(named_streamRow);
			}
		}

		public partial class compressed_fileDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Three plain data columns. There is no hidden key column, so no column in this table
			/// ties its rows to another table's rows.
			/// </summary>
			private DataColumn columnLSNss;
			private DataColumn columnLSNse;
			private DataColumn columnoriginal_file_name;

			/// <summary>
			/// Named "compressed_file". The schema is two uints and a string.
			/// </summary>
			internal compressed_fileDataTable() :
					base("compressed_file") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. The three column fields stay null until InitVars runs.
			/// </summary>
			internal compressed_fileDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn LSNssColumn {
				get {
					return this.columnLSNss;
				}
			}

			internal DataColumn LSNseColumn {
				get {
					return this.columnLSNse;
				}
			}

			internal DataColumn original_file_nameColumn {
				get {
					return this.columnoriginal_file_name;
				}
			}

			public compressed_fileRow this[int index] {
				get {
					return ((compressed_fileRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// All three values are required. The two uints always carry a value, and a null
			/// original_file_name is rejected when the row is added.
			/// </summary>
			public compressed_fileRow Addcompressed_fileRow(uint LSNss, uint LSNse, string original_file_name) {
				compressed_fileRow rowcompressed_fileRow = ((compressed_fileRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						LSNss,
						LSNse,
						original_file_name};
				rowcompressed_fileRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowcompressed_fileRow);
				return rowcompressed_fileRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars rebinds LSNss, LSNse and original_file_name on the clone.
			/// </summary>
			public override DataTable Clone() {
				compressed_fileDataTable cln = ((compressed_fileDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new compressed_fileDataTable();
			}

			internal void InitVars() {
				this.columnLSNss = base.Columns["LSNss"];
				this.columnLSNse = base.Columns["LSNse"];
				this.columnoriginal_file_name = base.Columns["original_file_name"];
			}

			/// <summary>
			/// Every column is element-mapped and non-nullable, and no uniqueness rule is set, so
			/// identical rows may be added twice.
			/// </summary>
			private void InitClass() {
				this.columnLSNss = new DataColumn("LSNss", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnLSNss);
				this.columnLSNse = new DataColumn("LSNse", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnLSNse);
				this.columnoriginal_file_name = new DataColumn("original_file_name", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnoriginal_file_name);
				this.columnLSNss.AllowDBNull = false;
				this.columnLSNse.AllowDBNull = false;
				this.columnoriginal_file_name.AllowDBNull = false;
			}

			public compressed_fileRow Newcompressed_fileRow() {
				return ((compressed_fileRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new compressed_fileRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(compressed_fileRow);
			}
		}

		public partial class outputDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Three name and digest pairs of strings, all required. The base name comes first,
			/// then the variants numbered 0 and 1.
			/// </summary>
			private DataColumn columnFilename_Image;
			private DataColumn columnFilename_Image_digest;
			private DataColumn columnFilename_Image0;
			private DataColumn columnFilename_Image0_digest;
			private DataColumn columnFilename_Image1;
			private DataColumn columnFilename_Image1_digest;

			/// <summary>
			/// Named "output". InitClass adds the six string columns in pair order.
			/// </summary>
			internal outputDataTable() :
					base("output") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. The six fields stay null until InitVars runs.
			/// </summary>
			internal outputDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn Filename_ImageColumn {
				get {
					return this.columnFilename_Image;
				}
			}

			internal DataColumn Filename_Image_digestColumn {
				get {
					return this.columnFilename_Image_digest;
				}
			}

			internal DataColumn Filename_Image0Column {
				get {
					return this.columnFilename_Image0;
				}
			}

			internal DataColumn Filename_Image0_digestColumn {
				get {
					return this.columnFilename_Image0_digest;
				}
			}

			internal DataColumn Filename_Image1Column {
				get {
					return this.columnFilename_Image1;
				}
			}

			internal DataColumn Filename_Image1_digestColumn {
				get {
					return this.columnFilename_Image1_digest;
				}
			}

			public outputRow this[int index] {
				get {
					return ((outputRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Six positional strings in pairs, each name followed by its digest. Swapping two
			/// arguments compiles, because all are strings, yet stores mismatched data, so callers
			/// must keep the order. Any null argument makes the add fail, since every column is
			/// non-nullable.
			/// </summary>
			public outputRow AddoutputRow(string Filename_Image, string Filename_Image_digest, string Filename_Image0, string Filename_Image0_digest, string Filename_Image1, string Filename_Image1_digest) {
				outputRow rowoutputRow = ((outputRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						Filename_Image,
						Filename_Image_digest,
						Filename_Image0,
						Filename_Image0_digest,
						Filename_Image1,
						Filename_Image1_digest};
				rowoutputRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowoutputRow);
				return rowoutputRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The clone's six column fields are rebound by name in InitVars.
			/// </summary>
			public override DataTable Clone() {
				outputDataTable cln = ((outputDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new outputDataTable();
			}

			internal void InitVars() {
				this.columnFilename_Image = base.Columns["Filename_Image"];
				this.columnFilename_Image_digest = base.Columns["Filename_Image_digest"];
				this.columnFilename_Image0 = base.Columns["Filename_Image0"];
				this.columnFilename_Image0_digest = base.Columns["Filename_Image0_digest"];
				this.columnFilename_Image1 = base.Columns["Filename_Image1"];
				this.columnFilename_Image1_digest = base.Columns["Filename_Image1_digest"];
			}

			/// <summary>
			/// Six string columns added as name then digest for each pair. The non-null rules
			/// follow once all six exist.
			/// </summary>
			private void InitClass() {
				this.columnFilename_Image = new DataColumn("Filename_Image", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnFilename_Image);
				this.columnFilename_Image_digest = new DataColumn("Filename_Image_digest", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnFilename_Image_digest);
				this.columnFilename_Image0 = new DataColumn("Filename_Image0", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnFilename_Image0);
				this.columnFilename_Image0_digest = new DataColumn("Filename_Image0_digest", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnFilename_Image0_digest);
				this.columnFilename_Image1 = new DataColumn("Filename_Image1", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnFilename_Image1);
				this.columnFilename_Image1_digest = new DataColumn("Filename_Image1_digest", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnFilename_Image1_digest);
				this.columnFilename_Image.AllowDBNull = false;
				this.columnFilename_Image_digest.AllowDBNull = false;
				this.columnFilename_Image0.AllowDBNull = false;
				this.columnFilename_Image0_digest.AllowDBNull = false;
				this.columnFilename_Image1.AllowDBNull = false;
				this.columnFilename_Image1_digest.AllowDBNull = false;
			}

			public outputRow NewoutputRow() {
				return ((outputRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new outputRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(outputRow);
			}
		}

		public partial class alloc_logDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Three uint lengths recorded together in one row.
			/// </summary>
			private DataColumn columnlogical_volume_length;
			private DataColumn columnmetadata_file_length;
			private DataColumn columnunallocated_space_bitmap_length;

			/// <summary>
			/// Named "alloc_log". There is no key, so any number of rows may be added.
			/// </summary>
			internal alloc_logDataTable() :
					base("alloc_log") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. The three fields stay null until InitVars runs.
			/// </summary>
			internal alloc_logDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn logical_volume_lengthColumn {
				get {
					return this.columnlogical_volume_length;
				}
			}

			internal DataColumn metadata_file_lengthColumn {
				get {
					return this.columnmetadata_file_length;
				}
			}

			internal DataColumn unallocated_space_bitmap_lengthColumn {
				get {
					return this.columnunallocated_space_bitmap_length;
				}
			}

			public alloc_logRow this[int index] {
				get {
					return ((alloc_logRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The three uint arguments are value types and cannot be null, so rows built here
			/// always pass the non-null checks. They are stored in InitClass column order.
			/// </summary>
			public alloc_logRow Addalloc_logRow(uint logical_volume_length, uint metadata_file_length, uint unallocated_space_bitmap_length) {
				alloc_logRow rowalloc_logRow = ((alloc_logRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						logical_volume_length,
						metadata_file_length,
						unallocated_space_bitmap_length};
				rowalloc_logRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowalloc_logRow);
				return rowalloc_logRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Clone then InitVars, which rebinds the three length columns.
			/// </summary>
			public override DataTable Clone() {
				alloc_logDataTable cln = ((alloc_logDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new alloc_logDataTable();
			}

			internal void InitVars() {
				this.columnlogical_volume_length = base.Columns["logical_volume_length"];
				this.columnmetadata_file_length = base.Columns["metadata_file_length"];
				this.columnunallocated_space_bitmap_length = base.Columns["unallocated_space_bitmap_length"];
			}

			/// <summary>
			/// All three columns are uint, element-mapped and non-nullable. A row created by
			/// Newalloc_logRow must have all three set before it is added.
			/// </summary>
			private void InitClass() {
				this.columnlogical_volume_length = new DataColumn("logical_volume_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnlogical_volume_length);
				this.columnmetadata_file_length = new DataColumn("metadata_file_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnmetadata_file_length);
				this.columnunallocated_space_bitmap_length = new DataColumn("unallocated_space_bitmap_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnunallocated_space_bitmap_length);
				this.columnlogical_volume_length.AllowDBNull = false;
				this.columnmetadata_file_length.AllowDBNull = false;
				this.columnunallocated_space_bitmap_length.AllowDBNull = false;
			}

			public alloc_logRow Newalloc_logRow() {
				return ((alloc_logRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new alloc_logRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(alloc_logRow);
			}
		}

		public partial class Common_dataDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// A single DateTime column with no non-null rule and no key.
			/// </summary>
			private DataColumn columnCommon_date_time;

			/// <summary>
			/// Named "Common_data". Its schema is one DateTime column.
			/// </summary>
			internal Common_dataDataTable() :
					base("Common_data") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. The column field stays null until InitVars runs.
			/// </summary>
			internal Common_dataDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn Common_date_timeColumn {
				get {
					return this.columnCommon_date_time;
				}
			}

			public Common_dataRow this[int index] {
				get {
					return ((Common_dataRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The DateTime argument is boxed into the row, so a row added here always holds a
			/// date. Nothing limits the table to one row.
			/// </summary>
			public Common_dataRow AddCommon_dataRow(DateTime Common_date_time) {
				Common_dataRow rowCommon_dataRow = ((Common_dataRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						Common_date_time};
				rowCommon_dataRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowCommon_dataRow);
				return rowCommon_dataRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars rebinds Common_date_timeColumn to the clone's column.
			/// </summary>
			public override DataTable Clone() {
				Common_dataDataTable cln = ((Common_dataDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Common_dataDataTable();
			}

			internal void InitVars() {
				this.columnCommon_date_time = base.Columns["Common_date_time"];
			}

			/// <summary>
			/// Unlike the data columns of the other tables, this one gets no AllowDBNull rule. A
			/// row from NewCommon_dataRow that is added without a date therefore holds DBNull.
			/// </summary>
			private void InitClass() {
				this.columnCommon_date_time = new DataColumn("Common_date_time", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(this.columnCommon_date_time);
			}

			public Common_dataRow NewCommon_dataRow() {
				return ((Common_dataRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Common_dataRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(Common_dataRow);
			}
		}

		public partial class UID_mapping_dataDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// The sole column, an auto-numbered hidden key that UID_mapping_data_extent rows copy.
			/// </summary>
			private DataColumn columnUID_mapping_data_Id;

			/// <summary>
			/// Named "UID_mapping_data". Like the directory tables, it holds only a key.
			/// </summary>
			internal UID_mapping_dataDataTable() :
					base("UID_mapping_data") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. It has no key column, no constraint and no auto-numbering until
			/// the schema is supplied and InitVars runs.
			/// </summary>
			internal UID_mapping_dataDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn UID_mapping_data_IdColumn {
				get {
					return this.columnUID_mapping_data_Id;
				}
			}

			public UID_mapping_dataRow this[int index] {
				get {
					return ((UID_mapping_dataRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// The null entry leaves the key to auto-increment. With default seed and step, the
			/// first row gets 0, and that value is what extent rows added under it store.
			/// </summary>
			public UID_mapping_dataRow AddUID_mapping_dataRow() {
				UID_mapping_dataRow rowUID_mapping_dataRow = ((UID_mapping_dataRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						null};
				rowUID_mapping_dataRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowUID_mapping_dataRow);
				return rowUID_mapping_dataRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Clone then InitVars, so the key field refers to the clone's column.
			/// </summary>
			public override DataTable Clone() {
				UID_mapping_dataDataTable cln = ((UID_mapping_dataDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new UID_mapping_dataDataTable();
			}

			internal void InitVars() {
				this.columnUID_mapping_data_Id = base.Columns["UID_mapping_data_Id"];
			}

			private void InitClass() {
				// Hidden int key, made the primary key and auto-numbered by the next two
				// statements.
				this.columnUID_mapping_data_Id = new DataColumn("UID_mapping_data_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnUID_mapping_data_Id);
				// Primary key on the only column, so duplicate key values are rejected on add.
				this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
								this.columnUID_mapping_data_Id}, true));
				this.columnUID_mapping_data_Id.AutoIncrement = true;
			}

			public UID_mapping_dataRow NewUID_mapping_dataRow() {
				return ((UID_mapping_dataRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UID_mapping_dataRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(UID_mapping_dataRow);
			}
		}

		public partial class UID_mapping_data_extentDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Extent columns for UID_mapping_data rows, linked through a copied
			/// UID_mapping_data_Id.
			/// </summary>
			private DataColumn columnLBN;
			private DataColumn columnextent_length;
			private DataColumn columnUID_mapping_data_Id;

			/// <summary>
			/// Named "UID_mapping_data_extent". There is no key of its own.
			/// </summary>
			internal UID_mapping_data_extentDataTable() :
					base("UID_mapping_data_extent") {
				this.InitClass();
			}

			/// <summary>
			/// Settings-only copy. The three fields stay null until InitVars runs.
			/// </summary>
			internal UID_mapping_data_extentDataTable(DataTable table) :
					base(table.TableName) {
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

			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			internal DataColumn LBNColumn {
				get {
					return this.columnLBN;
				}
			}

			internal DataColumn extent_lengthColumn {
				get {
					return this.columnextent_length;
				}
			}

			internal DataColumn UID_mapping_data_IdColumn {
				get {
					return this.columnUID_mapping_data_Id;
				}
			}

			public UID_mapping_data_extentRow this[int index] {
				get {
					return ((UID_mapping_data_extentRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Index 0 of the parent is UID_mapping_data_Id, the parent table's only column.
			/// Example: with parent key 4, the row becomes (LBN, extent_length, 4). The parent must
			/// not be null, since it is indexed directly.
			/// </summary>
			public UID_mapping_data_extentRow AddUID_mapping_data_extentRow(uint LBN, uint extent_length, UID_mapping_dataRow parentUID_mapping_dataRowByUID_mapping_data_UID_mapping_data_extent) {
				UID_mapping_data_extentRow rowUID_mapping_data_extentRow = ((UID_mapping_data_extentRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {
						LBN,
						extent_length,
						parentUID_mapping_dataRowByUID_mapping_data_UID_mapping_data_extent[0]};
				rowUID_mapping_data_extentRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowUID_mapping_data_extentRow);
				return rowUID_mapping_data_extentRow;
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars rebinds the three column fields by name on the clone.
			/// </summary>
			public override DataTable Clone() {
				UID_mapping_data_extentDataTable cln = ((UID_mapping_data_extentDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new UID_mapping_data_extentDataTable();
			}

			internal void InitVars() {
				this.columnLBN = base.Columns["LBN"];
				this.columnextent_length = base.Columns["extent_length"];
				this.columnUID_mapping_data_Id = base.Columns["UID_mapping_data_Id"];
			}

			/// <summary>
			/// LBN and extent_length are required uints. The hidden link column is nullable and not
			/// unique, so one parent may own many extents.
			/// </summary>
			private void InitClass() {
				this.columnLBN = new DataColumn("LBN", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnLBN);
				this.columnextent_length = new DataColumn("extent_length", typeof(uint), null, MappingType.Element);
				base.Columns.Add(this.columnextent_length);
				this.columnUID_mapping_data_Id = new DataColumn("UID_mapping_data_Id", typeof(int), null, MappingType.Hidden);
				base.Columns.Add(this.columnUID_mapping_data_Id);
				this.columnLBN.AllowDBNull = false;
				this.columnextent_length.AllowDBNull = false;
			}

			/// <summary>
			/// Detached typed row. LBN and extent_length must be set before Rows.Add, and the link
			/// key should be copied from the parent row.
			/// </summary>
			public UID_mapping_data_extentRow NewUID_mapping_data_extentRow() {
				return ((UID_mapping_data_extentRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new UID_mapping_data_extentRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(UID_mapping_data_extentRow);
			}
		}
	}
}
