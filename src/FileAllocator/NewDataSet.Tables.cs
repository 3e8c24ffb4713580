/*
 * Defines the typed tables nested in NewDataSet, each a DataTable subclass with a fixed column
 * schema and a row class of its own. Every table follows one pattern. The parameterless
 * constructor names the table and InitClass builds its columns, while the copy constructor carries
 * over only table-level settings and leaves column binding to InitVars. Tables share int columns
 * by name, such as FSDescriptor_Id, Physical_dir_struct_Id and CP_Info_Id. In the table that owns
 * such an id it is auto-incremented, unique and non-null; elsewhere the same-named column is
 * hidden and nullable. Clone and CreateInstance keep the typed class and refresh the cached column
 * fields.
 */
using System;
using System.Data;

namespace FileAllocator {
	public partial class NewDataSet : DataSet {
		public partial class FSDescriptorDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Cached reference to the DateTime column Common_date_time. InitClass sets it in a new
			/// table and InitVars sets it after cloning, so the typed accessor is usable only once
			/// one of those has run on this instance.
			/// </summary>
			private DataColumn columnCommon_date_time;
			/// <summary>
			/// Cached reference to this table's own auto-increment key. Several other tables here
			/// declare an int column with this same name, and those columns hold values taken from
			/// this one.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			/// <summary>
			/// Used for fresh tables. Passing the name to the base constructor fixes TableName,
			/// which is also the element name used when the set is written as XML. InitClass then
			/// adds the two columns, so Common_date_time gets ordinal 0 and FSDescriptor_Id ordinal
			/// 1.
			/// </summary>
			internal FSDescriptorDataTable() :
					base("FSDescriptor") {
				this.InitClass();
			}

			/// <summary>
			/// Copies table-level settings from an existing table but adds no columns, so both
			/// column fields stay null until InitVars runs. The argument must belong to a DataSet,
			/// because table.DataSet is dereferenced with no null check.
			/// </summary>
			internal FSDescriptorDataTable(DataTable table) :
					base(table.TableName) {
				// CaseSensitive, Locale and Namespace are copied only when the source table
				// overrides its DataSet's value. Where they match, this table keeps following
				// whatever DataSet it later joins.
				if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
					this.CaseSensitive = table.CaseSensitive;
				}
				// Locales are compared by culture name through ToString, so two separate
				// CultureInfo objects for the same culture count as equal. For example, en-US
				// against en-US skips the assignment.
				if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
					this.Locale = table.Locale;
				}
				if ((table.Namespace != table.DataSet.Namespace)) {
					this.Namespace = table.Namespace;
				}
				// Prefix, MinimumCapacity and DisplayExpression are copied unconditionally,
				// without the DataSet comparison used above.
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}

			/// <summary>
			/// Same as Rows.Count. It includes rows marked Deleted whose change has not been
			/// accepted, and it excludes detached rows made by NewFSDescriptorRow that were never
			/// added.
			/// </summary>
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Returns the cached field rather than looking the column up by name, so it yields
			/// null if neither InitClass nor InitVars has run on this instance.
			/// </summary>
			internal DataColumn Common_date_timeColumn {
				get {
					return this.columnCommon_date_time;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			/// <summary>
			/// Casts the row at a position in Rows; positions shift when rows are removed. An index
			/// outside 0 to Count-1 throws from the underlying collection. The cast holds because
			/// NewRowFromBuilder makes every row here an FSDescriptorRow.
			/// </summary>
			public FSDescriptorRow this[int index] {
				get {
					return ((FSDescriptorRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Enumerates Rows directly, so items come out in row order as FSDescriptorRow objects
			/// typed as object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// base.Clone copies the schema into a new instance made by CreateInstance. InitVars
			/// then rebinds the cached fields by name, so they point at the clone's own DataColumn
			/// objects instead of this table's.
			/// </summary>
			public override DataTable Clone() {
				FSDescriptorDataTable cln = ((FSDescriptorDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			/// <summary>
			/// Lets the base Clone produce an FSDescriptorDataTable instead of a plain DataTable,
			/// which is what allows the cast in Clone to succeed.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new FSDescriptorDataTable();
			}

			/// <summary>
			/// Rebinds each field by column name. A name missing from Columns leaves its field null
			/// rather than throwing.
			/// </summary>
			internal void InitVars() {
				this.columnCommon_date_time = base.Columns["Common_date_time"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Common_date_time maps to an XML attribute. FSDescriptor_Id is Hidden, so the key
			/// stays in memory for matching rows across tables but is not written as an attribute
			/// or element of its own.
			/// </summary>
			private void InitClass() {
				this.columnCommon_date_time = new DataColumn("Common_date_time", typeof(System.DateTime), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnCommon_date_time);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				// With the default seed 0 and step 1, the first new row gets FSDescriptor_Id 0,
				// the next 1, and so on. Unique makes a hand-set duplicate fail with a
				// ConstraintException when that row is added.
				this.columnFSDescriptor_Id.AutoIncrement = true;
				this.columnFSDescriptor_Id.AllowDBNull = false;
				this.columnFSDescriptor_Id.Unique = true;
			}

			/// <summary>
			/// Creates a detached row; it joins the table only after Rows.Add, which is when the
			/// uniqueness and non-null rules are checked.
			/// </summary>
			public FSDescriptorRow NewFSDescriptorRow() {
				return ((FSDescriptorRow)(this.NewRow()));
			}

			/// <summary>
			/// Called by the base NewRow for every new row, which is what makes every row of this
			/// table the typed FSDescriptorRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new FSDescriptorRow(builder);
			}

			/// <summary>
			/// Reports the row class to the base DataTable, which uses it when it creates arrays of
			/// this table's rows.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(FSDescriptorRow);
			}
		}

		public partial class ForBDCMFCreatorDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Auto-increment key of this table. ApplicationInfoDataTable carries these values in a
			/// column of the same name.
			/// </summary>
			private DataColumn columnForBDCMFCreator_Id;
			/// <summary>
			/// Hidden, nullable int that stores an FSDescriptor_Id value. It is neither unique nor
			/// auto-incremented here, so many rows may hold the same value, or none.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal ForBDCMFCreatorDataTable() :
					base("ForBDCMFCreator") {
				this.InitClass();
			}

			/// <summary>
			/// Like the parameterless constructor's counterpart in FSDescriptorDataTable, this
			/// builds no columns; both column fields stay null until InitVars runs.
			/// </summary>
			internal ForBDCMFCreatorDataTable(DataTable table) :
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

			internal DataColumn ForBDCMFCreator_IdColumn {
				get {
					return this.columnForBDCMFCreator_Id;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			/// <summary>
			/// Position-based lookup over Rows. The cast to ForBDCMFCreatorRow relies on
			/// NewRowFromBuilder below.
			/// </summary>
			public ForBDCMFCreatorRow this[int index] {
				get {
					return ((ForBDCMFCreatorRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Refreshes the cached fields after the base copy, so ForBDCMFCreator_IdColumn refers
			/// to the clone's column and not to the source table's.
			/// </summary>
			public override DataTable Clone() {
				ForBDCMFCreatorDataTable cln = ((ForBDCMFCreatorDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new ForBDCMFCreatorDataTable();
			}

			internal void InitVars() {
				this.columnForBDCMFCreator_Id = base.Columns["ForBDCMFCreator_Id"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Both columns are Hidden, so this table has no attribute data of its own. Only the
			/// key column gets the auto-increment, unique and non-null settings.
			/// </summary>
			private void InitClass() {
				this.columnForBDCMFCreator_Id = new DataColumn("ForBDCMFCreator_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnForBDCMFCreator_Id);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				this.columnForBDCMFCreator_Id.AutoIncrement = true;
				this.columnForBDCMFCreator_Id.AllowDBNull = false;
				this.columnForBDCMFCreator_Id.Unique = true;
			}

			/// <summary>
			/// A new row receives the next ForBDCMFCreator_Id automatically; FSDescriptor_Id stays
			/// DBNull until it is set.
			/// </summary>
			public ForBDCMFCreatorRow NewForBDCMFCreatorRow() {
				return ((ForBDCMFCreatorRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ForBDCMFCreatorRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ForBDCMFCreatorRow);
			}
		}

		public partial class ApplicationInfoDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Software, Version and Note are string attributes with no non-null rule, so any of
			/// them may be DBNull.
			/// </summary>
			private DataColumn columnSoftware;
			private DataColumn columnVersion;
			private DataColumn columnNote;
			/// <summary>
			/// Hidden link holding a ForBDCMFCreator_Id value. This table has no key of its own, so
			/// its rows are told apart only by position or content.
			/// </summary>
			private DataColumn columnForBDCMFCreator_Id;

			internal ApplicationInfoDataTable() :
					base("ApplicationInfo") {
				this.InitClass();
			}

			/// <summary>
			/// Same table-level copy as in the other tables; the four column fields stay null until
			/// InitVars runs.
			/// </summary>
			internal ApplicationInfoDataTable(DataTable table) :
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

			internal DataColumn SoftwareColumn {
				get {
					return this.columnSoftware;
				}
			}

			internal DataColumn VersionColumn {
				get {
					return this.columnVersion;
				}
			}

			internal DataColumn NoteColumn {
				get {
					return this.columnNote;
				}
			}

			internal DataColumn ForBDCMFCreator_IdColumn {
				get {
					return this.columnForBDCMFCreator_Id;
				}
			}

			/// <summary>
			/// The index is a position in Rows, not a key. With no key column here, this is the
			/// direct way to reach a particular row.
			/// </summary>
			public ApplicationInfoRow this[int index] {
				get {
					return ((ApplicationInfoRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				ApplicationInfoDataTable cln = ((ApplicationInfoDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new ApplicationInfoDataTable();
			}

			/// <summary>
			/// Rebinds the four fields by name, in the same order that InitClass adds the columns.
			/// </summary>
			internal void InitVars() {
				this.columnSoftware = base.Columns["Software"];
				this.columnVersion = base.Columns["Version"];
				this.columnNote = base.Columns["Note"];
				this.columnForBDCMFCreator_Id = base.Columns["ForBDCMFCreator_Id"];
			}

			/// <summary>
			/// No column here sets AllowDBNull false, AutoIncrement or Unique, so a row from
			/// NewApplicationInfoRow can be added with every column DBNull.
			/// </summary>
			private void InitClass() {
				this.columnSoftware = new DataColumn("Software", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnSoftware);
				this.columnVersion = new DataColumn("Version", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnVersion);
				this.columnNote = new DataColumn("Note", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnNote);
				this.columnForBDCMFCreator_Id = new DataColumn("ForBDCMFCreator_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnForBDCMFCreator_Id);
			}

			public ApplicationInfoRow NewApplicationInfoRow() {
				return ((ApplicationInfoRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ApplicationInfoRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ApplicationInfoRow);
			}
		}

		public partial class VolumeDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Volume_ID through File_Set_ID are seven string attributes. Each is non-null and has
			/// no default, so all seven must be set before a row is added.
			/// </summary>
			private DataColumn columnVolume_ID;
			private DataColumn columnVolume_Set_ID;
			private DataColumn columnApplication_ID;
			private DataColumn columnImplementation_ID;
			private DataColumn columnImplementation_Use;
			private DataColumn columnLogical_Volume_ID;
			private DataColumn columnFile_Set_ID;
			/// <summary>
			/// DateTime attribute without a non-null rule, so it may stay DBNull.
			/// </summary>
			private DataColumn columnRecording_date_time;
			/// <summary>
			/// The only hidden column here: a nullable link holding an FSDescriptor_Id value.
			/// Volume has no key of its own.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal VolumeDataTable() :
					base("Volume") {
				this.InitClass();
			}

			/// <summary>
			/// Copies the table-level settings only; the nine column fields stay null until
			/// InitVars is called.
			/// </summary>
			internal VolumeDataTable(DataTable table) :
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

			internal DataColumn Volume_IDColumn {
				get {
					return this.columnVolume_ID;
				}
			}

			internal DataColumn Volume_Set_IDColumn {
				get {
					return this.columnVolume_Set_ID;
				}
			}

			internal DataColumn Application_IDColumn {
				get {
					return this.columnApplication_ID;
				}
			}

			internal DataColumn Implementation_IDColumn {
				get {
					return this.columnImplementation_ID;
				}
			}

			internal DataColumn Implementation_UseColumn {
				get {
					return this.columnImplementation_Use;
				}
			}

			internal DataColumn Logical_Volume_IDColumn {
				get {
					return this.columnLogical_Volume_ID;
				}
			}

			internal DataColumn File_Set_IDColumn {
				get {
					return this.columnFile_Set_ID;
				}
			}

			internal DataColumn Recording_date_timeColumn {
				get {
					return this.columnRecording_date_time;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			/// <summary>
			/// Casts the row at the given position; the cast relies on NewRowFromBuilder creating
			/// VolumeRow objects.
			/// </summary>
			public VolumeRow this[int index] {
				get {
					return ((VolumeRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// After base.Clone, InitVars rebinds all nine fields so every typed column accessor on
			/// the clone refers to the clone's own columns.
			/// </summary>
			public override DataTable Clone() {
				VolumeDataTable cln = ((VolumeDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new VolumeDataTable();
			}

			/// <summary>
			/// Rebinds all nine column fields by name. A column missing from Columns would leave
			/// its field, and the matching accessor, null.
			/// </summary>
			internal void InitVars() {
				this.columnVolume_ID = base.Columns["Volume_ID"];
				this.columnVolume_Set_ID = base.Columns["Volume_Set_ID"];
				this.columnApplication_ID = base.Columns["Application_ID"];
				this.columnImplementation_ID = base.Columns["Implementation_ID"];
				this.columnImplementation_Use = base.Columns["Implementation_Use"];
				this.columnLogical_Volume_ID = base.Columns["Logical_Volume_ID"];
				this.columnFile_Set_ID = base.Columns["File_Set_ID"];
				this.columnRecording_date_time = base.Columns["Recording_date_time"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// All columns are added before any constraint is set. The order of the Add calls fixes
			/// the ordinals, from Volume_ID at 0 through FSDescriptor_Id at 8.
			/// </summary>
			private void InitClass() {
				this.columnVolume_ID = new DataColumn("Volume_ID", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnVolume_ID);
				this.columnVolume_Set_ID = new DataColumn("Volume_Set_ID", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnVolume_Set_ID);
				this.columnApplication_ID = new DataColumn("Application_ID", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnApplication_ID);
				this.columnImplementation_ID = new DataColumn("Implementation_ID", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnImplementation_ID);
				this.columnImplementation_Use = new DataColumn("Implementation_Use", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnImplementation_Use);
				this.columnLogical_Volume_ID = new DataColumn("Logical_Volume_ID", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnLogical_Volume_ID);
				this.columnFile_Set_ID = new DataColumn("File_Set_ID", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFile_Set_ID);
				this.columnRecording_date_time = new DataColumn("Recording_date_time", typeof(System.DateTime), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnRecording_date_time);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				// None of these seven non-null rules has a DefaultValue. For example, a row with
				// Volume_ID set but Volume_Set_ID left DBNull fails with NoNullAllowedException
				// when it is added.
				this.columnVolume_ID.AllowDBNull = false;
				this.columnVolume_Set_ID.AllowDBNull = false;
				this.columnApplication_ID.AllowDBNull = false;
				this.columnImplementation_ID.AllowDBNull = false;
				this.columnImplementation_Use.AllowDBNull = false;
				this.columnLogical_Volume_ID.AllowDBNull = false;
				this.columnFile_Set_ID.AllowDBNull = false;
			}

			/// <summary>
			/// A new Volume row starts with all seven required strings DBNull; each must be set
			/// before Rows.Add.
			/// </summary>
			public VolumeRow NewVolumeRow() {
				return ((VolumeRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new VolumeRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(VolumeRow);
			}
		}

		public partial class Logical_dir_structDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Auto-increment key. directoryDataTable carries these values in its own
			/// Logical_dir_struct_Id column.
			/// </summary>
			private DataColumn columnLogical_dir_struct_Id;
			/// <summary>
			/// Nullable link holding an FSDescriptor_Id value; not unique, so several rows may
			/// share it.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal Logical_dir_structDataTable() :
					base("Logical_dir_struct") {
				this.InitClass();
			}

			internal Logical_dir_structDataTable(DataTable table) :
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

			internal DataColumn Logical_dir_struct_IdColumn {
				get {
					return this.columnLogical_dir_struct_Id;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public Logical_dir_structRow this[int index] {
				get {
					return ((Logical_dir_structRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The cached fields are rebound after the base copy so the clone's accessors do not
			/// point at this table's columns.
			/// </summary>
			public override DataTable Clone() {
				Logical_dir_structDataTable cln = ((Logical_dir_structDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Logical_dir_structDataTable();
			}

			internal void InitVars() {
				this.columnLogical_dir_struct_Id = base.Columns["Logical_dir_struct_Id"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Both columns are hidden ids, so apart from its key this table holds only the
			/// FSDescriptor_Id link and carries no attribute data.
			/// </summary>
			private void InitClass() {
				this.columnLogical_dir_struct_Id = new DataColumn("Logical_dir_struct_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnLogical_dir_struct_Id);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				// Key numbering starts at 0 and rises by 1 for each new row.
				this.columnLogical_dir_struct_Id.AutoIncrement = true;
				this.columnLogical_dir_struct_Id.AllowDBNull = false;
				this.columnLogical_dir_struct_Id.Unique = true;
			}

			public Logical_dir_structRow NewLogical_dir_structRow() {
				return ((Logical_dir_structRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Logical_dir_structRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Logical_dir_structRow);
			}
		}

		public partial class directoryDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required uint attribute, so it holds 0 to 4294967295. A negative value cannot be
			/// stored in it.
			/// </summary>
			private DataColumn columnFile_ID;
			/// <summary>
			/// Auto-increment key of this table. File_entryDataTable carries these values in its
			/// directory_Id column.
			/// </summary>
			private DataColumn columndirectory_Id;
			/// <summary>
			/// Hidden link holding a Logical_dir_struct_Id value; nullable and not unique.
			/// </summary>
			private DataColumn columnLogical_dir_struct_Id;

			internal directoryDataTable() :
					base("directory") {
				this.InitClass();
			}

			/// <summary>
			/// Copies table-level settings only; the three column fields remain null until InitVars
			/// runs.
			/// </summary>
			internal directoryDataTable(DataTable table) :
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

			internal DataColumn File_IDColumn {
				get {
					return this.columnFile_ID;
				}
			}

			internal DataColumn directory_IdColumn {
				get {
					return this.columndirectory_Id;
				}
			}

			internal DataColumn Logical_dir_struct_IdColumn {
				get {
					return this.columnLogical_dir_struct_Id;
				}
			}

			public directoryRow this[int index] {
				get {
					return ((directoryRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				directoryDataTable cln = ((directoryDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new directoryDataTable();
			}

			/// <summary>
			/// Rebinds by name; the lowercase spelling directory_Id must match the column name
			/// exactly as InitClass creates it.
			/// </summary>
			internal void InitVars() {
				this.columnFile_ID = base.Columns["File_ID"];
				this.columndirectory_Id = base.Columns["directory_Id"];
				this.columnLogical_dir_struct_Id = base.Columns["Logical_dir_struct_Id"];
			}

			/// <summary>
			/// The constraint settings come after all Add calls. On a table with no rows yet, their
			/// order has no effect.
			/// </summary>
			private void InitClass() {
				this.columnFile_ID = new DataColumn("File_ID", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFile_ID);
				this.columndirectory_Id = new DataColumn("directory_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columndirectory_Id);
				this.columnLogical_dir_struct_Id = new DataColumn("Logical_dir_struct_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnLogical_dir_struct_Id);
				this.columnFile_ID.AllowDBNull = false;
				// The key rises by 1 per new row independently of File_ID, so the two numbers need
				// not match. For example, the third row gets directory_Id 2 whatever File_ID it
				// holds.
				this.columndirectory_Id.AutoIncrement = true;
				this.columndirectory_Id.AllowDBNull = false;
				this.columndirectory_Id.Unique = true;
			}

			/// <summary>
			/// The new row has its directory_Id assigned; File_ID must still be set before
			/// Rows.Add.
			/// </summary>
			public directoryRow NewdirectoryRow() {
				return ((directoryRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new directoryRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(directoryRow);
			}
		}

		public partial class File_entryDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required uint attribute. File_ID and File_name are the only data columns in this
			/// table that reject DBNull.
			/// </summary>
			private DataColumn columnFile_ID;
			private DataColumn columnFile_name;
			/// <summary>
			/// Boolean attribute without a non-null rule, so DBNull, true and false are three
			/// distinct states.
			/// </summary>
			private DataColumn columnis_dir;
			/// <summary>
			/// Sourcepath and IMF_folder are optional string attributes.
			/// </summary>
			private DataColumn columnSourcepath;
			private DataColumn columnIMF_folder;
			/// <summary>
			/// Creation, modification and access times are three optional DateTime attributes.
			/// </summary>
			private DataColumn columnCreation_date_time;
			private DataColumn columnModification_date_time;
			private DataColumn columnAccess_date_time;
			/// <summary>
			/// Auto-increment key. File_attributesDataTable carries these values in its
			/// File_entry_Id column.
			/// </summary>
			private DataColumn columnFile_entry_Id;
			/// <summary>
			/// Hidden link holding a directory_Id value from directoryDataTable; nullable.
			/// </summary>
			private DataColumn columndirectory_Id;

			internal File_entryDataTable() :
					base("File_entry") {
				this.InitClass();
			}

			/// <summary>
			/// Table-level copy only; none of the ten column fields is set here.
			/// </summary>
			internal File_entryDataTable(DataTable table) :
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

			internal DataColumn File_IDColumn {
				get {
					return this.columnFile_ID;
				}
			}

			internal DataColumn File_nameColumn {
				get {
					return this.columnFile_name;
				}
			}

			internal DataColumn is_dirColumn {
				get {
					return this.columnis_dir;
				}
			}

			internal DataColumn SourcepathColumn {
				get {
					return this.columnSourcepath;
				}
			}

			internal DataColumn IMF_folderColumn {
				get {
					return this.columnIMF_folder;
				}
			}

			internal DataColumn Creation_date_timeColumn {
				get {
					return this.columnCreation_date_time;
				}
			}

			internal DataColumn Modification_date_timeColumn {
				get {
					return this.columnModification_date_time;
				}
			}

			internal DataColumn Access_date_timeColumn {
				get {
					return this.columnAccess_date_time;
				}
			}

			internal DataColumn File_entry_IdColumn {
				get {
					return this.columnFile_entry_Id;
				}
			}

			internal DataColumn directory_IdColumn {
				get {
					return this.columndirectory_Id;
				}
			}

			public File_entryRow this[int index] {
				get {
					return ((File_entryRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// InitVars rebinds all ten fields on the clone, so its typed accessors refer to its
			/// own columns.
			/// </summary>
			public override DataTable Clone() {
				File_entryDataTable cln = ((File_entryDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new File_entryDataTable();
			}

			/// <summary>
			/// Rebinds ten fields by name. If a column were renamed in InitClass but not here, that
			/// field and its accessor would return null.
			/// </summary>
			internal void InitVars() {
				this.columnFile_ID = base.Columns["File_ID"];
				this.columnFile_name = base.Columns["File_name"];
				this.columnis_dir = base.Columns["is_dir"];
				this.columnSourcepath = base.Columns["Sourcepath"];
				this.columnIMF_folder = base.Columns["IMF_folder"];
				this.columnCreation_date_time = base.Columns["Creation_date_time"];
				this.columnModification_date_time = base.Columns["Modification_date_time"];
				this.columnAccess_date_time = base.Columns["Access_date_time"];
				this.columnFile_entry_Id = base.Columns["File_entry_Id"];
				this.columndirectory_Id = base.Columns["directory_Id"];
			}

			/// <summary>
			/// Adds ten columns: eight attributes followed by two hidden ids. That gives
			/// File_entry_Id ordinal 8 and directory_Id ordinal 9.
			/// </summary>
			private void InitClass() {
				this.columnFile_ID = new DataColumn("File_ID", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFile_ID);
				this.columnFile_name = new DataColumn("File_name", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFile_name);
				this.columnis_dir = new DataColumn("is_dir", typeof(bool), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnis_dir);
				this.columnSourcepath = new DataColumn("Sourcepath", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnSourcepath);
				this.columnIMF_folder = new DataColumn("IMF_folder", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnIMF_folder);
				this.columnCreation_date_time = new DataColumn("Creation_date_time", typeof(System.DateTime), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnCreation_date_time);
				this.columnModification_date_time = new DataColumn("Modification_date_time", typeof(System.DateTime), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnModification_date_time);
				this.columnAccess_date_time = new DataColumn("Access_date_time", typeof(System.DateTime), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnAccess_date_time);
				this.columnFile_entry_Id = new DataColumn("File_entry_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFile_entry_Id);
				this.columndirectory_Id = new DataColumn("directory_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columndirectory_Id);
				// File_name has no default value, so a row must receive a name before Rows.Add.
				this.columnFile_ID.AllowDBNull = false;
				this.columnFile_name.AllowDBNull = false;
				this.columnFile_entry_Id.AutoIncrement = true;
				this.columnFile_entry_Id.AllowDBNull = false;
				this.columnFile_entry_Id.Unique = true;
			}

			/// <summary>
			/// New rows get the next File_entry_Id. File_ID and File_name start as DBNull and must
			/// be set before the row is added.
			/// </summary>
			public File_entryRow NewFile_entryRow() {
				return ((File_entryRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new File_entryRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(File_entryRow);
			}
		}

		public partial class File_attributesDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required uint attribute, so it holds 0 to 4294967295.
			/// </summary>
			private DataColumn columnMask;
			/// <summary>
			/// Mapped as SimpleContent, so in XML this uint value is the text of the
			/// File_attributes element itself rather than an attribute.
			/// </summary>
			private DataColumn columnFile_attributes_text;
			/// <summary>
			/// Hidden link holding a File_entry_Id value. It is nullable, and this table defines no
			/// key of its own.
			/// </summary>
			private DataColumn columnFile_entry_Id;

			internal File_attributesDataTable() :
					base("File_attributes") {
				this.InitClass();
			}

			internal File_attributesDataTable(DataTable table) :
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

			internal DataColumn MaskColumn {
				get {
					return this.columnMask;
				}
			}

			internal DataColumn File_attributes_textColumn {
				get {
					return this.columnFile_attributes_text;
				}
			}

			internal DataColumn File_entry_IdColumn {
				get {
					return this.columnFile_entry_Id;
				}
			}

			public File_attributesRow this[int index] {
				get {
					return ((File_attributesRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Rebinds the three fields on the copy produced by base.Clone.
			/// </summary>
			public override DataTable Clone() {
				File_attributesDataTable cln = ((File_attributesDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new File_attributesDataTable();
			}

			internal void InitVars() {
				this.columnMask = base.Columns["Mask"];
				this.columnFile_attributes_text = base.Columns["File_attributes_text"];
				this.columnFile_entry_Id = base.Columns["File_entry_Id"];
			}

			/// <summary>
			/// Both data columns are required and have no default, so Mask and the text value must
			/// be set before a row is added.
			/// </summary>
			private void InitClass() {
				this.columnMask = new DataColumn("Mask", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnMask);
				this.columnFile_attributes_text = new DataColumn("File_attributes_text", typeof(uint), null, System.Data.MappingType.SimpleContent);
				base.Columns.Add(this.columnFile_attributes_text);
				this.columnFile_entry_Id = new DataColumn("File_entry_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFile_entry_Id);
				this.columnMask.AllowDBNull = false;
				this.columnFile_attributes_text.AllowDBNull = false;
			}

			public File_attributesRow NewFile_attributesRow() {
				return ((File_attributesRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new File_attributesRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(File_attributesRow);
			}
		}

		public partial class Physical_dir_structDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Auto-increment key. Both Sequence_unitDataTable and Interleaved_unitDataTable carry
			/// these values in a column of the same name.
			/// </summary>
			private DataColumn columnPhysical_dir_struct_Id;
			/// <summary>
			/// Nullable link holding an FSDescriptor_Id value.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal Physical_dir_structDataTable() :
					base("Physical_dir_struct") {
				this.InitClass();
			}

			internal Physical_dir_structDataTable(DataTable table) :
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

			internal DataColumn Physical_dir_struct_IdColumn {
				get {
					return this.columnPhysical_dir_struct_Id;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public Physical_dir_structRow this[int index] {
				get {
					return ((Physical_dir_structRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Physical_dir_structDataTable cln = ((Physical_dir_structDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Physical_dir_structDataTable();
			}

			internal void InitVars() {
				this.columnPhysical_dir_struct_Id = base.Columns["Physical_dir_struct_Id"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Like Logical_dir_structDataTable, this holds only hidden ids: the key and a nullable
			/// FSDescriptor_Id link.
			/// </summary>
			private void InitClass() {
				this.columnPhysical_dir_struct_Id = new DataColumn("Physical_dir_struct_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnPhysical_dir_struct_Id);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				this.columnPhysical_dir_struct_Id.AutoIncrement = true;
				this.columnPhysical_dir_struct_Id.AllowDBNull = false;
				this.columnPhysical_dir_struct_Id.Unique = true;
			}

			/// <summary>
			/// The new row's key is filled in automatically, so it can be added as soon as it is
			/// created.
			/// </summary>
			public Physical_dir_structRow NewPhysical_dir_structRow() {
				return ((Physical_dir_structRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Physical_dir_structRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Physical_dir_structRow);
			}
		}

		public partial class Sequence_unitDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Optional int attribute, not unique, so several rows may share a Group_ID.
			/// </summary>
			private DataColumn columnGroup_ID;
			/// <summary>
			/// Optional string attribute.
			/// </summary>
			private DataColumn columnType;
			/// <summary>
			/// Auto-increment key. Sequence_File_IDDataTable carries these values in its
			/// Sequence_unit_Id column.
			/// </summary>
			private DataColumn columnSequence_unit_Id;
			/// <summary>
			/// Hidden, nullable link holding a Physical_dir_struct_Id value.
			/// </summary>
			private DataColumn columnPhysical_dir_struct_Id;

			internal Sequence_unitDataTable() :
					base("Sequence_unit") {
				this.InitClass();
			}

			internal Sequence_unitDataTable(DataTable table) :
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

			internal DataColumn Group_IDColumn {
				get {
					return this.columnGroup_ID;
				}
			}

			internal DataColumn TypeColumn {
				get {
					return this.columnType;
				}
			}

			internal DataColumn Sequence_unit_IdColumn {
				get {
					return this.columnSequence_unit_Id;
				}
			}

			internal DataColumn Physical_dir_struct_IdColumn {
				get {
					return this.columnPhysical_dir_struct_Id;
				}
			}

			public Sequence_unitRow this[int index] {
				get {
					return ((Sequence_unitRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// The clone's fields are rebound by name so Sequence_unit_IdColumn and the others
			/// refer to the clone's own columns.
			/// </summary>
			public override DataTable Clone() {
				Sequence_unitDataTable cln = ((Sequence_unitDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Sequence_unitDataTable();
			}

			internal void InitVars() {
				this.columnGroup_ID = base.Columns["Group_ID"];
				this.columnType = base.Columns["Type"];
				this.columnSequence_unit_Id = base.Columns["Sequence_unit_Id"];
				this.columnPhysical_dir_struct_Id = base.Columns["Physical_dir_struct_Id"];
			}

			/// <summary>
			/// Only the key gets constraints. Group_ID and Type stay optional, so a new row
			/// satisfies every rule as soon as it is created.
			/// </summary>
			private void InitClass() {
				this.columnGroup_ID = new DataColumn("Group_ID", typeof(int), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnGroup_ID);
				this.columnType = new DataColumn("Type", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnType);
				this.columnSequence_unit_Id = new DataColumn("Sequence_unit_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnSequence_unit_Id);
				this.columnPhysical_dir_struct_Id = new DataColumn("Physical_dir_struct_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnPhysical_dir_struct_Id);
				this.columnSequence_unit_Id.AutoIncrement = true;
				this.columnSequence_unit_Id.AllowDBNull = false;
				this.columnSequence_unit_Id.Unique = true;
			}

			public Sequence_unitRow NewSequence_unitRow() {
				return ((Sequence_unitRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Sequence_unitRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Sequence_unitRow);
			}
		}

		public partial class Sequence_File_IDDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Optional int attribute.
			/// </summary>
			private DataColumn columnSeq_ID;
			/// <summary>
			/// Required uint stored as the element's text content. It has no default, so each row
			/// needs it set before being added.
			/// </summary>
			private DataColumn columnSequence_File_ID_text;
			/// <summary>
			/// Hidden, nullable link holding a Sequence_unit_Id value.
			/// </summary>
			private DataColumn columnSequence_unit_Id;

			internal Sequence_File_IDDataTable() :
					base("Sequence_File_ID") {
				this.InitClass();
			}

			internal Sequence_File_IDDataTable(DataTable table) :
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

			internal DataColumn Seq_IDColumn {
				get {
					return this.columnSeq_ID;
				}
			}

			internal DataColumn Sequence_File_ID_textColumn {
				get {
					return this.columnSequence_File_ID_text;
				}
			}

			internal DataColumn Sequence_unit_IdColumn {
				get {
					return this.columnSequence_unit_Id;
				}
			}

			public Sequence_File_IDRow this[int index] {
				get {
					return ((Sequence_File_IDRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Sequence_File_IDDataTable cln = ((Sequence_File_IDDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Sequence_File_IDDataTable();
			}

			internal void InitVars() {
				this.columnSeq_ID = base.Columns["Seq_ID"];
				this.columnSequence_File_ID_text = base.Columns["Sequence_File_ID_text"];
				this.columnSequence_unit_Id = base.Columns["Sequence_unit_Id"];
			}

			/// <summary>
			/// No column is auto-incremented or unique, so two rows with identical values are both
			/// accepted.
			/// </summary>
			private void InitClass() {
				this.columnSeq_ID = new DataColumn("Seq_ID", typeof(int), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnSeq_ID);
				this.columnSequence_File_ID_text = new DataColumn("Sequence_File_ID_text", typeof(uint), null, System.Data.MappingType.SimpleContent);
				base.Columns.Add(this.columnSequence_File_ID_text);
				this.columnSequence_unit_Id = new DataColumn("Sequence_unit_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnSequence_unit_Id);
				this.columnSequence_File_ID_text.AllowDBNull = false;
			}

			public Sequence_File_IDRow NewSequence_File_IDRow() {
				return ((Sequence_File_IDRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Sequence_File_IDRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Sequence_File_IDRow);
			}
		}

		public partial class Interleaved_unitDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Optional int attribute with the same name and type as in Sequence_unitDataTable, but
			/// a separate column of a separate table.
			/// </summary>
			private DataColumn columnGroup_ID;
			/// <summary>
			/// Boolean attribute without a non-null rule, so DBNull, true and false are three
			/// distinct states.
			/// </summary>
			private DataColumn columnSeamless_Angle_Change;
			/// <summary>
			/// Auto-increment key. Interleaved_File_IDDataTable carries these values in its
			/// Interleaved_unit_Id column.
			/// </summary>
			private DataColumn columnInterleaved_unit_Id;
			/// <summary>
			/// Hidden, nullable link holding a Physical_dir_struct_Id value.
			/// </summary>
			private DataColumn columnPhysical_dir_struct_Id;

			internal Interleaved_unitDataTable() :
					base("Interleaved_unit") {
				this.InitClass();
			}

			internal Interleaved_unitDataTable(DataTable table) :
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

			internal DataColumn Group_IDColumn {
				get {
					return this.columnGroup_ID;
				}
			}

			internal DataColumn Seamless_Angle_ChangeColumn {
				get {
					return this.columnSeamless_Angle_Change;
				}
			}

			internal DataColumn Interleaved_unit_IdColumn {
				get {
					return this.columnInterleaved_unit_Id;
				}
			}

			internal DataColumn Physical_dir_struct_IdColumn {
				get {
					return this.columnPhysical_dir_struct_Id;
				}
			}

			public Interleaved_unitRow this[int index] {
				get {
					return ((Interleaved_unitRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Interleaved_unitDataTable cln = ((Interleaved_unitDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Interleaved_unitDataTable();
			}

			internal void InitVars() {
				this.columnGroup_ID = base.Columns["Group_ID"];
				this.columnSeamless_Angle_Change = base.Columns["Seamless_Angle_Change"];
				this.columnInterleaved_unit_Id = base.Columns["Interleaved_unit_Id"];
				this.columnPhysical_dir_struct_Id = base.Columns["Physical_dir_struct_Id"];
			}

			/// <summary>
			/// Same layout as Sequence_unitDataTable, except that the second attribute is a bool
			/// rather than a string.
			/// </summary>
			private void InitClass() {
				this.columnGroup_ID = new DataColumn("Group_ID", typeof(int), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnGroup_ID);
				this.columnSeamless_Angle_Change = new DataColumn("Seamless_Angle_Change", typeof(bool), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnSeamless_Angle_Change);
				this.columnInterleaved_unit_Id = new DataColumn("Interleaved_unit_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnInterleaved_unit_Id);
				this.columnPhysical_dir_struct_Id = new DataColumn("Physical_dir_struct_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnPhysical_dir_struct_Id);
				this.columnInterleaved_unit_Id.AutoIncrement = true;
				this.columnInterleaved_unit_Id.AllowDBNull = false;
				this.columnInterleaved_unit_Id.Unique = true;
			}

			public Interleaved_unitRow NewInterleaved_unitRow() {
				return ((Interleaved_unitRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Interleaved_unitRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Interleaved_unitRow);
			}
		}

		public partial class Interleaved_File_IDDataTable : DataTable, System.Collections.IEnumerable {

			private DataColumn columnSeq_ID;
			/// <summary>
			/// Required uint in SimpleContent; it has no default and must be set before Rows.Add.
			/// </summary>
			private DataColumn columnInterleaved_File_ID_text;
			/// <summary>
			/// Hidden, nullable link holding an Interleaved_unit_Id value.
			/// </summary>
			private DataColumn columnInterleaved_unit_Id;

			internal Interleaved_File_IDDataTable() :
					base("Interleaved_File_ID") {
				this.InitClass();
			}

			internal Interleaved_File_IDDataTable(DataTable table) :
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

			internal DataColumn Seq_IDColumn {
				get {
					return this.columnSeq_ID;
				}
			}

			internal DataColumn Interleaved_File_ID_textColumn {
				get {
					return this.columnInterleaved_File_ID_text;
				}
			}

			internal DataColumn Interleaved_unit_IdColumn {
				get {
					return this.columnInterleaved_unit_Id;
				}
			}

			public Interleaved_File_IDRow this[int index] {
				get {
					return ((Interleaved_File_IDRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Interleaved_File_IDDataTable cln = ((Interleaved_File_IDDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Interleaved_File_IDDataTable();
			}

			internal void InitVars() {
				this.columnSeq_ID = base.Columns["Seq_ID"];
				this.columnInterleaved_File_ID_text = base.Columns["Interleaved_File_ID_text"];
				this.columnInterleaved_unit_Id = base.Columns["Interleaved_unit_Id"];
			}

			/// <summary>
			/// Seq_ID stays optional and no key is defined, so rows here are told apart only by
			/// position or content.
			/// </summary>
			private void InitClass() {
				this.columnSeq_ID = new DataColumn("Seq_ID", typeof(int), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnSeq_ID);
				this.columnInterleaved_File_ID_text = new DataColumn("Interleaved_File_ID_text", typeof(uint), null, System.Data.MappingType.SimpleContent);
				base.Columns.Add(this.columnInterleaved_File_ID_text);
				this.columnInterleaved_unit_Id = new DataColumn("Interleaved_unit_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnInterleaved_unit_Id);
				this.columnInterleaved_File_ID_text.AllowDBNull = false;
			}

			public Interleaved_File_IDRow NewInterleaved_File_IDRow() {
				return ((Interleaved_File_IDRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Interleaved_File_IDRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Interleaved_File_IDRow);
			}
		}

		public partial class Seamless_connection_unitDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Auto-increment key. PreviousDataTable carries these values in its own
			/// Seamless_connection_unit_Id column.
			/// </summary>
			private DataColumn columnSeamless_connection_unit_Id;
			/// <summary>
			/// Nullable link holding an FSDescriptor_Id value.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal Seamless_connection_unitDataTable() :
					base("Seamless_connection_unit") {
				this.InitClass();
			}

			internal Seamless_connection_unitDataTable(DataTable table) :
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

			internal DataColumn Seamless_connection_unit_IdColumn {
				get {
					return this.columnSeamless_connection_unit_Id;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public Seamless_connection_unitRow this[int index] {
				get {
					return ((Seamless_connection_unitRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Seamless_connection_unitDataTable cln = ((Seamless_connection_unitDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Seamless_connection_unitDataTable();
			}

			internal void InitVars() {
				this.columnSeamless_connection_unit_Id = base.Columns["Seamless_connection_unit_Id"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Holds only hidden ids, like the Logical_dir_struct and Physical_dir_struct tables.
			/// </summary>
			private void InitClass() {
				this.columnSeamless_connection_unit_Id = new DataColumn("Seamless_connection_unit_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnSeamless_connection_unit_Id);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				this.columnSeamless_connection_unit_Id.AutoIncrement = true;
				this.columnSeamless_connection_unit_Id.AllowDBNull = false;
				this.columnSeamless_connection_unit_Id.Unique = true;
			}

			public Seamless_connection_unitRow NewSeamless_connection_unitRow() {
				return ((Seamless_connection_unitRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Seamless_connection_unitRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Seamless_connection_unitRow);
			}
		}

		public partial class PreviousDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required uint attribute with no default.
			/// </summary>
			private DataColumn columnFile_ID;
			/// <summary>
			/// This table's own auto-increment key; no other table here declares a Previous_Id
			/// column.
			/// </summary>
			private DataColumn columnPrevious_Id;
			/// <summary>
			/// Hidden, nullable link holding a Seamless_connection_unit_Id value.
			/// </summary>
			private DataColumn columnSeamless_connection_unit_Id;

			internal PreviousDataTable() :
					base("Previous") {
				this.InitClass();
			}

			internal PreviousDataTable(DataTable table) :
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

			internal DataColumn File_IDColumn {
				get {
					return this.columnFile_ID;
				}
			}

			internal DataColumn Previous_IdColumn {
				get {
					return this.columnPrevious_Id;
				}
			}

			internal DataColumn Seamless_connection_unit_IdColumn {
				get {
					return this.columnSeamless_connection_unit_Id;
				}
			}

			public PreviousRow this[int index] {
				get {
					return ((PreviousRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				PreviousDataTable cln = ((PreviousDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new PreviousDataTable();
			}

			internal void InitVars() {
				this.columnFile_ID = base.Columns["File_ID"];
				this.columnPrevious_Id = base.Columns["Previous_Id"];
				this.columnSeamless_connection_unit_Id = base.Columns["Seamless_connection_unit_Id"];
			}

			private void InitClass() {
				this.columnFile_ID = new DataColumn("File_ID", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFile_ID);
				this.columnPrevious_Id = new DataColumn("Previous_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnPrevious_Id);
				this.columnSeamless_connection_unit_Id = new DataColumn("Seamless_connection_unit_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnSeamless_connection_unit_Id);
				this.columnFile_ID.AllowDBNull = false;
				// The key fills itself, so a new row needs only File_ID before it can be added.
				this.columnPrevious_Id.AutoIncrement = true;
				this.columnPrevious_Id.AllowDBNull = false;
				this.columnPrevious_Id.Unique = true;
			}

			public PreviousRow NewPreviousRow() {
				return ((PreviousRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PreviousRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(PreviousRow);
			}
		}

		public partial class Layer_breakDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Optional uint attribute; unlike the File_ID columns of other tables, it may stay
			/// DBNull.
			/// </summary>
			private DataColumn columnbreak_before_File_ID;
			/// <summary>
			/// Auto-increment key. M2TSFileDataTable carries these values in its Layer_break_Id
			/// column.
			/// </summary>
			private DataColumn columnLayer_break_Id;
			/// <summary>
			/// Nullable link holding an FSDescriptor_Id value.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal Layer_breakDataTable() :
					base("Layer_break") {
				this.InitClass();
			}

			internal Layer_breakDataTable(DataTable table) :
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

			internal DataColumn break_before_File_IDColumn {
				get {
					return this.columnbreak_before_File_ID;
				}
			}

			internal DataColumn Layer_break_IdColumn {
				get {
					return this.columnLayer_break_Id;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public Layer_breakRow this[int index] {
				get {
					return ((Layer_breakRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Layer_breakDataTable cln = ((Layer_breakDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Layer_breakDataTable();
			}

			internal void InitVars() {
				this.columnbreak_before_File_ID = base.Columns["break_before_File_ID"];
				this.columnLayer_break_Id = base.Columns["Layer_break_Id"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Only the key gets constraints, so a new row is valid once created, even with
			/// break_before_File_ID left DBNull.
			/// </summary>
			private void InitClass() {
				this.columnbreak_before_File_ID = new DataColumn("break_before_File_ID", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnbreak_before_File_ID);
				this.columnLayer_break_Id = new DataColumn("Layer_break_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnLayer_break_Id);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				this.columnLayer_break_Id.AutoIncrement = true;
				this.columnLayer_break_Id.AllowDBNull = false;
				this.columnLayer_break_Id.Unique = true;
			}

			public Layer_breakRow NewLayer_breakRow() {
				return ((Layer_breakRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Layer_breakRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Layer_breakRow);
			}
		}

		public partial class M2TSFileDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required uint attribute.
			/// </summary>
			private DataColumn columnFile_ID;
			/// <summary>
			/// Required uint attribute; the name is lowercase and must be matched exactly in
			/// InitVars.
			/// </summary>
			private DataColumn columnstc_id;
			/// <summary>
			/// Required uint attribute, so values run from 0 to 4294967295.
			/// </summary>
			private DataColumn columnLayer_break_PTS;
			/// <summary>
			/// Optional uint attribute; it is the only one of the four data columns that may be
			/// DBNull.
			/// </summary>
			private DataColumn columnPermission_scope;
			/// <summary>
			/// Hidden, nullable link holding a Layer_break_Id value. This table has no key of its
			/// own.
			/// </summary>
			private DataColumn columnLayer_break_Id;

			internal M2TSFileDataTable() :
					base("M2TSFile") {
				this.InitClass();
			}

			internal M2TSFileDataTable(DataTable table) :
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

			internal DataColumn File_IDColumn {
				get {
					return this.columnFile_ID;
				}
			}

			internal DataColumn stc_idColumn {
				get {
					return this.columnstc_id;
				}
			}

			internal DataColumn Layer_break_PTSColumn {
				get {
					return this.columnLayer_break_PTS;
				}
			}

			internal DataColumn Permission_scopeColumn {
				get {
					return this.columnPermission_scope;
				}
			}

			internal DataColumn Layer_break_IdColumn {
				get {
					return this.columnLayer_break_Id;
				}
			}

			public M2TSFileRow this[int index] {
				get {
					return ((M2TSFileRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				M2TSFileDataTable cln = ((M2TSFileDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new M2TSFileDataTable();
			}

			internal void InitVars() {
				this.columnFile_ID = base.Columns["File_ID"];
				this.columnstc_id = base.Columns["stc_id"];
				this.columnLayer_break_PTS = base.Columns["Layer_break_PTS"];
				this.columnPermission_scope = base.Columns["Permission_scope"];
				this.columnLayer_break_Id = base.Columns["Layer_break_Id"];
			}

			private void InitClass() {
				this.columnFile_ID = new DataColumn("File_ID", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFile_ID);
				this.columnstc_id = new DataColumn("stc_id", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnstc_id);
				this.columnLayer_break_PTS = new DataColumn("Layer_break_PTS", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnLayer_break_PTS);
				this.columnPermission_scope = new DataColumn("Permission_scope", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnPermission_scope);
				this.columnLayer_break_Id = new DataColumn("Layer_break_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnLayer_break_Id);
				// Three non-null rules without defaults. A new row must get File_ID, stc_id and
				// Layer_break_PTS before Rows.Add, while Permission_scope may stay DBNull.
				this.columnFile_ID.AllowDBNull = false;
				this.columnstc_id.AllowDBNull = false;
				this.columnLayer_break_PTS.AllowDBNull = false;
			}

			public M2TSFileRow NewM2TSFileRow() {
				return ((M2TSFileRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new M2TSFileRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(M2TSFileRow);
			}
		}

		public partial class Layer_InfoDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required uint attribute. This table has no key, only this value and the
			/// FSDescriptor_Id link.
			/// </summary>
			private DataColumn columnLayer_max_size;
			private DataColumn columnFSDescriptor_Id;

			internal Layer_InfoDataTable() :
					base("Layer_Info") {
				this.InitClass();
			}

			internal Layer_InfoDataTable(DataTable table) :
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

			internal DataColumn Layer_max_sizeColumn {
				get {
					return this.columnLayer_max_size;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public Layer_InfoRow this[int index] {
				get {
					return ((Layer_InfoRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Layer_InfoDataTable cln = ((Layer_InfoDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Layer_InfoDataTable();
			}

			internal void InitVars() {
				this.columnLayer_max_size = base.Columns["Layer_max_size"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Layer_max_size has no default, so every row needs it set before being added.
			/// </summary>
			private void InitClass() {
				this.columnLayer_max_size = new DataColumn("Layer_max_size", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnLayer_max_size);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				this.columnLayer_max_size.AllowDBNull = false;
			}

			public Layer_InfoRow NewLayer_InfoRow() {
				return ((Layer_InfoRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Layer_InfoRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Layer_InfoRow);
			}
		}

		public partial class Metadata_mirrorDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required int attribute without a default.
			/// </summary>
			private DataColumn columnmirror_before_File_ID;
			private DataColumn columnFSDescriptor_Id;

			internal Metadata_mirrorDataTable() :
					base("Metadata_mirror") {
				this.InitClass();
			}

			internal Metadata_mirrorDataTable(DataTable table) :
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

			internal DataColumn mirror_before_File_IDColumn {
				get {
					return this.columnmirror_before_File_ID;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public Metadata_mirrorRow this[int index] {
				get {
					return ((Metadata_mirrorRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				Metadata_mirrorDataTable cln = ((Metadata_mirrorDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new Metadata_mirrorDataTable();
			}

			internal void InitVars() {
				this.columnmirror_before_File_ID = base.Columns["mirror_before_File_ID"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// There is no key column, so rows are told apart only by position or content.
			/// </summary>
			private void InitClass() {
				this.columnmirror_before_File_ID = new DataColumn("mirror_before_File_ID", typeof(int), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnmirror_before_File_ID);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				this.columnmirror_before_File_ID.AllowDBNull = false;
			}

			public Metadata_mirrorRow NewMetadata_mirrorRow() {
				return ((Metadata_mirrorRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Metadata_mirrorRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(Metadata_mirrorRow);
			}
		}

		public partial class FS_OutputFilenameDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// The eleven string columns from File_addr_map to MDC_IMAGE_1 are all attributes. Each
			/// is non-null and gets a default value in InitClass.
			/// </summary>
			private DataColumn columnFile_addr_map;
			private DataColumn columnPIC_info_mux;
			private DataColumn columnUCD;
			private DataColumn columnUCD_0;
			private DataColumn columnUCD_1;
			private DataColumn columnIMAGE;
			private DataColumn columnMDC_IMAGE;
			private DataColumn columnIMAGE_0;
			private DataColumn columnMDC_IMAGE_0;
			private DataColumn columnIMAGE_1;
			private DataColumn columnMDC_IMAGE_1;
			/// <summary>
			/// Hidden, nullable link holding an FSDescriptor_Id value.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal FS_OutputFilenameDataTable() :
					base("FS_OutputFilename") {
				this.InitClass();
			}

			internal FS_OutputFilenameDataTable(DataTable table) :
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

			internal DataColumn File_addr_mapColumn {
				get {
					return this.columnFile_addr_map;
				}
			}

			internal DataColumn PIC_info_muxColumn {
				get {
					return this.columnPIC_info_mux;
				}
			}

			internal DataColumn UCDColumn {
				get {
					return this.columnUCD;
				}
			}

			internal DataColumn UCD_0Column {
				get {
					return this.columnUCD_0;
				}
			}

			internal DataColumn UCD_1Column {
				get {
					return this.columnUCD_1;
				}
			}

			internal DataColumn IMAGEColumn {
				get {
					return this.columnIMAGE;
				}
			}

			internal DataColumn MDC_IMAGEColumn {
				get {
					return this.columnMDC_IMAGE;
				}
			}

			internal DataColumn IMAGE_0Column {
				get {
					return this.columnIMAGE_0;
				}
			}

			internal DataColumn MDC_IMAGE_0Column {
				get {
					return this.columnMDC_IMAGE_0;
				}
			}

			internal DataColumn IMAGE_1Column {
				get {
					return this.columnIMAGE_1;
				}
			}

			internal DataColumn MDC_IMAGE_1Column {
				get {
					return this.columnMDC_IMAGE_1;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public FS_OutputFilenameRow this[int index] {
				get {
					return ((FS_OutputFilenameRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			public override DataTable Clone() {
				FS_OutputFilenameDataTable cln = ((FS_OutputFilenameDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new FS_OutputFilenameDataTable();
			}

			/// <summary>
			/// Rebinds all twelve fields by name, in InitClass order.
			/// </summary>
			internal void InitVars() {
				this.columnFile_addr_map = base.Columns["File_addr_map"];
				this.columnPIC_info_mux = base.Columns["PIC_info_mux"];
				this.columnUCD = base.Columns["UCD"];
				this.columnUCD_0 = base.Columns["UCD_0"];
				this.columnUCD_1 = base.Columns["UCD_1"];
				this.columnIMAGE = base.Columns["IMAGE"];
				this.columnMDC_IMAGE = base.Columns["MDC_IMAGE"];
				this.columnIMAGE_0 = base.Columns["IMAGE_0"];
				this.columnMDC_IMAGE_0 = base.Columns["MDC_IMAGE_0"];
				this.columnIMAGE_1 = base.Columns["IMAGE_1"];
				this.columnMDC_IMAGE_1 = base.Columns["MDC_IMAGE_1"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Adds the eleven strings in declaration order, then the hidden link, so
			/// FSDescriptor_Id ends at ordinal 11.
			/// </summary>
			private void InitClass() {
				this.columnFile_addr_map = new DataColumn("File_addr_map", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFile_addr_map);
				this.columnPIC_info_mux = new DataColumn("PIC_info_mux", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnPIC_info_mux);
				this.columnUCD = new DataColumn("UCD", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnUCD);
				this.columnUCD_0 = new DataColumn("UCD_0", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnUCD_0);
				this.columnUCD_1 = new DataColumn("UCD_1", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnUCD_1);
				this.columnIMAGE = new DataColumn("IMAGE", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnIMAGE);
				this.columnMDC_IMAGE = new DataColumn("MDC_IMAGE", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnMDC_IMAGE);
				this.columnIMAGE_0 = new DataColumn("IMAGE_0", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnIMAGE_0);
				this.columnMDC_IMAGE_0 = new DataColumn("MDC_IMAGE_0", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnMDC_IMAGE_0);
				this.columnIMAGE_1 = new DataColumn("IMAGE_1", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnIMAGE_1);
				this.columnMDC_IMAGE_1 = new DataColumn("MDC_IMAGE_1", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnMDC_IMAGE_1);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				// Each non-null rule is paired with a DefaultValue. Unlike Volume, a new row here
				// already satisfies every rule and can be added without setting any column.
				this.columnFile_addr_map.AllowDBNull = false;
				this.columnFile_addr_map.DefaultValue = "";
				this.columnPIC_info_mux.AllowDBNull = false;
				this.columnPIC_info_mux.DefaultValue = "";
				this.columnUCD.AllowDBNull = false;
				this.columnUCD.DefaultValue = "";
				this.columnUCD_0.AllowDBNull = false;
				this.columnUCD_0.DefaultValue = "";
				this.columnUCD_1.AllowDBNull = false;
				this.columnUCD_1.DefaultValue = "";
				this.columnIMAGE.AllowDBNull = false;
				this.columnIMAGE.DefaultValue = "";
				this.columnMDC_IMAGE.AllowDBNull = false;
				this.columnMDC_IMAGE.DefaultValue = "";
				this.columnIMAGE_0.AllowDBNull = false;
				this.columnIMAGE_0.DefaultValue = "";
				this.columnMDC_IMAGE_0.AllowDBNull = false;
				this.columnMDC_IMAGE_0.DefaultValue = "";
				this.columnIMAGE_1.AllowDBNull = false;
				this.columnIMAGE_1.DefaultValue = "";
				this.columnMDC_IMAGE_1.AllowDBNull = false;
				this.columnMDC_IMAGE_1.DefaultValue = "";
			}

			/// <summary>
			/// Returns a row whose eleven strings already hold their defaults and whose link column
			/// is DBNull.
			/// </summary>
			public FS_OutputFilenameRow NewFS_OutputFilenameRow() {
				return ((FS_OutputFilenameRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new FS_OutputFilenameRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(FS_OutputFilenameRow);
			}
		}

		public partial class CP_InfoDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required byte attribute, so it holds 0 to 255, and it has no default.
			/// </summary>
			private DataColumn columnCP_Mode;
			/// <summary>
			/// CP_Table, CP_Table_0 and CP_Table_1 are required strings that each have a default
			/// value.
			/// </summary>
			private DataColumn columnCP_Table;
			private DataColumn columnCP_Table_0;
			private DataColumn columnCP_Table_1;
			/// <summary>
			/// Required string with no default; a separate column from ApplicationInfo's optional
			/// Version.
			/// </summary>
			private DataColumn columnVersion;
			/// <summary>
			/// Optional byte attribute.
			/// </summary>
			private DataColumn columnBCA_Flag;
			/// <summary>
			/// Required string with no default.
			/// </summary>
			private DataColumn columnUnique_ID;
			/// <summary>
			/// Optional byte attribute.
			/// </summary>
			private DataColumn columnRegion_Code;
			/// <summary>
			/// Optional uint attribute.
			/// </summary>
			private DataColumn columnLayer_Size;
			/// <summary>
			/// Auto-increment key. CPS_FileDataTable carries these values in its CP_Info_Id column.
			/// </summary>
			private DataColumn columnCP_Info_Id;
			/// <summary>
			/// Hidden, nullable link holding an FSDescriptor_Id value.
			/// </summary>
			private DataColumn columnFSDescriptor_Id;

			internal CP_InfoDataTable() :
					base("CP_Info") {
				this.InitClass();
			}

			internal CP_InfoDataTable(DataTable table) :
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

			internal DataColumn CP_ModeColumn {
				get {
					return this.columnCP_Mode;
				}
			}

			internal DataColumn CP_TableColumn {
				get {
					return this.columnCP_Table;
				}
			}

			internal DataColumn CP_Table_0Column {
				get {
					return this.columnCP_Table_0;
				}
			}

			internal DataColumn CP_Table_1Column {
				get {
					return this.columnCP_Table_1;
				}
			}

			internal DataColumn VersionColumn {
				get {
					return this.columnVersion;
				}
			}

			internal DataColumn BCA_FlagColumn {
				get {
					return this.columnBCA_Flag;
				}
			}

			internal DataColumn Unique_IDColumn {
				get {
					return this.columnUnique_ID;
				}
			}

			internal DataColumn Region_CodeColumn {
				get {
					return this.columnRegion_Code;
				}
			}

			internal DataColumn Layer_SizeColumn {
				get {
					return this.columnLayer_Size;
				}
			}

			internal DataColumn CP_Info_IdColumn {
				get {
					return this.columnCP_Info_Id;
				}
			}

			internal DataColumn FSDescriptor_IdColumn {
				get {
					return this.columnFSDescriptor_Id;
				}
			}

			public CP_InfoRow this[int index] {
				get {
					return ((CP_InfoRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Rebinds the eleven fields on the clone so its typed accessors refer to its own
			/// columns.
			/// </summary>
			public override DataTable Clone() {
				CP_InfoDataTable cln = ((CP_InfoDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new CP_InfoDataTable();
			}

			internal void InitVars() {
				this.columnCP_Mode = base.Columns["CP_Mode"];
				this.columnCP_Table = base.Columns["CP_Table"];
				this.columnCP_Table_0 = base.Columns["CP_Table_0"];
				this.columnCP_Table_1 = base.Columns["CP_Table_1"];
				this.columnVersion = base.Columns["Version"];
				this.columnBCA_Flag = base.Columns["BCA_Flag"];
				this.columnUnique_ID = base.Columns["Unique_ID"];
				this.columnRegion_Code = base.Columns["Region_Code"];
				this.columnLayer_Size = base.Columns["Layer_Size"];
				this.columnCP_Info_Id = base.Columns["CP_Info_Id"];
				this.columnFSDescriptor_Id = base.Columns["FSDescriptor_Id"];
			}

			/// <summary>
			/// Adds eleven columns: nine attributes, then the hidden key and link. That gives
			/// CP_Info_Id ordinal 9 and FSDescriptor_Id ordinal 10.
			/// </summary>
			private void InitClass() {
				this.columnCP_Mode = new DataColumn("CP_Mode", typeof(byte), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnCP_Mode);
				this.columnCP_Table = new DataColumn("CP_Table", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnCP_Table);
				this.columnCP_Table_0 = new DataColumn("CP_Table_0", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnCP_Table_0);
				this.columnCP_Table_1 = new DataColumn("CP_Table_1", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnCP_Table_1);
				this.columnVersion = new DataColumn("Version", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnVersion);
				this.columnBCA_Flag = new DataColumn("BCA_Flag", typeof(byte), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnBCA_Flag);
				this.columnUnique_ID = new DataColumn("Unique_ID", typeof(string), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnUnique_ID);
				this.columnRegion_Code = new DataColumn("Region_Code", typeof(byte), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnRegion_Code);
				this.columnLayer_Size = new DataColumn("Layer_Size", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnLayer_Size);
				this.columnCP_Info_Id = new DataColumn("CP_Info_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnCP_Info_Id);
				this.columnFSDescriptor_Id = new DataColumn("FSDescriptor_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnFSDescriptor_Id);
				// Of the six non-null data columns, three get defaults and three, CP_Mode, Version
				// and Unique_ID, do not. For example, setting only CP_Mode and Version still fails
				// on Unique_ID when the row is added.
				this.columnCP_Mode.AllowDBNull = false;
				this.columnCP_Table.AllowDBNull = false;
				this.columnCP_Table.DefaultValue = "";
				this.columnCP_Table_0.AllowDBNull = false;
				this.columnCP_Table_0.DefaultValue = "";
				this.columnCP_Table_1.AllowDBNull = false;
				this.columnCP_Table_1.DefaultValue = "";
				this.columnVersion.AllowDBNull = false;
				this.columnUnique_ID.AllowDBNull = false;
				this.columnCP_Info_Id.AutoIncrement = true;
				this.columnCP_Info_Id.AllowDBNull = false;
				this.columnCP_Info_Id.Unique = true;
			}

			/// <summary>
			/// The new row gets the next CP_Info_Id and default strings for the three CP_Table
			/// columns. BCA_Flag, Region_Code and Layer_Size may be left DBNull.
			/// </summary>
			public CP_InfoRow NewCP_InfoRow() {
				return ((CP_InfoRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new CP_InfoRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(CP_InfoRow);
			}
		}

		public partial class CPS_FileDataTable : DataTable, System.Collections.IEnumerable {

			/// <summary>
			/// Required uint attribute. It is spelled FileID, without the underscore used by the
			/// File_ID columns elsewhere, so lookups by name must use this spelling.
			/// </summary>
			private DataColumn columnFileID;
			/// <summary>
			/// Required ushort attribute, 0 to 65535.
			/// </summary>
			private DataColumn columnCPS_Unit_No;
			/// <summary>
			/// SKB_No, Segment_No and Variation_No are optional byte attributes, each 0 to 255.
			/// </summary>
			private DataColumn columnSKB_No;
			private DataColumn columnSegment_No;
			private DataColumn columnVariation_No;
			/// <summary>
			/// Optional bool attribute, so DBNull is distinct from false.
			/// </summary>
			private DataColumn columnIs_Plain_File;
			/// <summary>
			/// Hidden, nullable link holding a CP_Info_Id value. This table has no key of its own.
			/// </summary>
			private DataColumn columnCP_Info_Id;

			internal CPS_FileDataTable() :
					base("CPS_File") {
				this.InitClass();
			}

			internal CPS_FileDataTable(DataTable table) :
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

			internal DataColumn FileIDColumn {
				get {
					return this.columnFileID;
				}
			}

			internal DataColumn CPS_Unit_NoColumn {
				get {
					return this.columnCPS_Unit_No;
				}
			}

			internal DataColumn SKB_NoColumn {
				get {
					return this.columnSKB_No;
				}
			}

			internal DataColumn Segment_NoColumn {
				get {
					return this.columnSegment_No;
				}
			}

			internal DataColumn Variation_NoColumn {
				get {
					return this.columnVariation_No;
				}
			}

			internal DataColumn Is_Plain_FileColumn {
				get {
					return this.columnIs_Plain_File;
				}
			}

			internal DataColumn CP_Info_IdColumn {
				get {
					return this.columnCP_Info_Id;
				}
			}

			public CPS_FileRow this[int index] {
				get {
					return ((CPS_FileRow)(this.Rows[index]));
				}
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// After the base copy, InitVars rebinds the seven fields by name.
			/// </summary>
			public override DataTable Clone() {
				CPS_FileDataTable cln = ((CPS_FileDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance() {
				return new CPS_FileDataTable();
			}

			internal void InitVars() {
				this.columnFileID = base.Columns["FileID"];
				this.columnCPS_Unit_No = base.Columns["CPS_Unit_No"];
				this.columnSKB_No = base.Columns["SKB_No"];
				this.columnSegment_No = base.Columns["Segment_No"];
				this.columnVariation_No = base.Columns["Variation_No"];
				this.columnIs_Plain_File = base.Columns["Is_Plain_File"];
				this.columnCP_Info_Id = base.Columns["CP_Info_Id"];
			}

			/// <summary>
			/// Only FileID and CPS_Unit_No are required. For example, a row with FileID 5 and
			/// CPS_Unit_No 1 can be added with every other column DBNull.
			/// </summary>
			private void InitClass() {
				this.columnFileID = new DataColumn("FileID", typeof(uint), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnFileID);
				this.columnCPS_Unit_No = new DataColumn("CPS_Unit_No", typeof(ushort), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnCPS_Unit_No);
				this.columnSKB_No = new DataColumn("SKB_No", typeof(byte), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnSKB_No);
				this.columnSegment_No = new DataColumn("Segment_No", typeof(byte), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnSegment_No);
				this.columnVariation_No = new DataColumn("Variation_No", typeof(byte), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnVariation_No);
				this.columnIs_Plain_File = new DataColumn("Is_Plain_File", typeof(bool), null, System.Data.MappingType.Attribute);
				base.Columns.Add(this.columnIs_Plain_File);
				this.columnCP_Info_Id = new DataColumn("CP_Info_Id", typeof(int), null, System.Data.MappingType.Hidden);
				base.Columns.Add(this.columnCP_Info_Id);
				this.columnFileID.AllowDBNull = false;
				this.columnCPS_Unit_No.AllowDBNull = false;
			}

			/// <summary>
			/// Returns a detached row whose required FileID and CPS_Unit_No are still DBNull.
			/// </summary>
			public CPS_FileRow NewCPS_FileRow() {
				return ((CPS_FileRow)(this.NewRow()));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new CPS_FileRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(CPS_FileRow);
			}
		}
	}
}
