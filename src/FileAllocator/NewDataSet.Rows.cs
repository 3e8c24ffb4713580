/*
 * Strongly typed DataRow classes for the FS descriptor dataset that CAllocateThread reads. Each
 * row keeps its typed table and exposes columns as properties that cast the stored object to the
 * column's type. Optional columns add Is...Null and Set...Null methods, and their getters turn the
 * InvalidCastException raised by a DBNull value into a StrongTypingException. Parent and child
 * rows are reached through DataRelations looked up by name, mirroring the nesting of the
 * descriptor's elements.
 */
using System;
using System.Data;

namespace FileAllocator {
	public partial class NewDataSet : DataSet {
		/// <summary>
		/// Row of the root descriptor table; the other tables hang off it through relations named
		/// FSDescriptor_ followed by the child name. DebuggerStepThrough makes the debugger step
		/// over these accessors instead of into them.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class FSDescriptorRow : DataRow {

			/// <summary>
			/// Cached once in the constructor, so each accessor reaches its column objects without
			/// casting Table again.
			/// </summary>
			private FSDescriptorDataTable tableFSDescriptor;

			/// <summary>
			/// Rows are created by their table through a DataRowBuilder, not by callers; the cast
			/// requires the row to belong to an FSDescriptorDataTable.
			/// </summary>
			internal FSDescriptorRow(DataRowBuilder rb) :
					base(rb) {
				this.tableFSDescriptor = ((FSDescriptorDataTable)(this.Table));
			}

			/// <summary>
			/// Optional date: check IsCommon_date_timeNull before reading, because a DBNull value
			/// fails the DateTime cast.
			/// </summary>
			public System.DateTime Common_date_time {
				get {
					try {
						return ((System.DateTime)(this[this.tableFSDescriptor.Common_date_timeColumn]));
					}
					catch (InvalidCastException e) {
						// The message says the value cannot be read because it is DBNull; the
						// caught InvalidCastException is kept as the inner exception.
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					// The setter boxes the DateTime into the column; SetCommon_date_timeNull is
					// the way to clear it again.
					this[this.tableFSDescriptor.Common_date_timeColumn] = value;
				}
			}

			/// <summary>
			/// True while the column holds DBNull, which is its state when no value was read for
			/// it.
			/// </summary>
			public bool IsCommon_date_timeNull() {
				return this.IsNull(this.tableFSDescriptor.Common_date_timeColumn);
			}

			public void SetCommon_date_timeNull() {
				// Convert.DBNull is the same DBNull.Value that IsNull tests for.
				this[this.tableFSDescriptor.Common_date_timeColumn] = System.Convert.DBNull;
			}

			/// <summary>
			/// Each child accessor returns an empty array when there are no children; the relation
			/// name must match one defined on the table.
			/// </summary>
			public ForBDCMFCreatorRow[] GetForBDCMFCreatorRows() {
				return ((ForBDCMFCreatorRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_ForBDCMFCreator"])));
			}

			public VolumeRow[] GetVolumeRows() {
				return ((VolumeRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_Volume"])));
			}

			public Logical_dir_structRow[] GetLogical_dir_structRows() {
				return ((Logical_dir_structRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_Logical_dir_struct"])));
			}

			public Physical_dir_structRow[] GetPhysical_dir_structRows() {
				return ((Physical_dir_structRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_Physical_dir_struct"])));
			}

			public Seamless_connection_unitRow[] GetSeamless_connection_unitRows() {
				return ((Seamless_connection_unitRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_Seamless_connection_unit"])));
			}

			public Layer_breakRow[] GetLayer_breakRows() {
				return ((Layer_breakRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_Layer_break"])));
			}

			public Layer_InfoRow[] GetLayer_InfoRows() {
				return ((Layer_InfoRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_Layer_Info"])));
			}

			public Metadata_mirrorRow[] GetMetadata_mirrorRows() {
				return ((Metadata_mirrorRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_Metadata_mirror"])));
			}

			public FS_OutputFilenameRow[] GetFS_OutputFilenameRows() {
				return ((FS_OutputFilenameRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_FS_OutputFilename"])));
			}

			/// <summary>
			/// CP_Info children; SetCPInfo and CheckCPSUnitNo only use the first row of the CP_Info
			/// table.
			/// </summary>
			public CP_InfoRow[] GetCP_InfoRows() {
				return ((CP_InfoRow[])(this.GetChildRows(this.Table.ChildRelations["FSDescriptor_CP_Info"])));
			}
		}

		/// <summary>
		/// Volume identification strings and recording time; CheckFsXml rejects a descriptor whose
		/// Volume table is empty.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class VolumeRow : DataRow {

			private VolumeDataTable tableVolume;

			internal VolumeRow(DataRowBuilder rb) :
					base(rb) {
				this.tableVolume = ((VolumeDataTable)(this.Table));
			}

			/// <summary>
			/// These string columns have no null test: a DBNull value fails the cast with a plain
			/// InvalidCastException, and no Is...Null method exists for them.
			/// </summary>
			public string Volume_ID {
				get {
					return ((string)(this[this.tableVolume.Volume_IDColumn]));
				}
				set {
					this[this.tableVolume.Volume_IDColumn] = value;
				}
			}

			public string Volume_Set_ID {
				get {
					return ((string)(this[this.tableVolume.Volume_Set_IDColumn]));
				}
				set {
					this[this.tableVolume.Volume_Set_IDColumn] = value;
				}
			}

			public string Application_ID {
				get {
					return ((string)(this[this.tableVolume.Application_IDColumn]));
				}
				set {
					this[this.tableVolume.Application_IDColumn] = value;
				}
			}

			public string Implementation_ID {
				get {
					return ((string)(this[this.tableVolume.Implementation_IDColumn]));
				}
				set {
					this[this.tableVolume.Implementation_IDColumn] = value;
				}
			}

			public string Implementation_Use {
				get {
					return ((string)(this[this.tableVolume.Implementation_UseColumn]));
				}
				set {
					this[this.tableVolume.Implementation_UseColumn] = value;
				}
			}

			public string Logical_Volume_ID {
				get {
					return ((string)(this[this.tableVolume.Logical_Volume_IDColumn]));
				}
				set {
					this[this.tableVolume.Logical_Volume_IDColumn] = value;
				}
			}

			public string File_Set_ID {
				get {
					return ((string)(this[this.tableVolume.File_Set_IDColumn]));
				}
				set {
					this[this.tableVolume.File_Set_IDColumn] = value;
				}
			}

			/// <summary>
			/// Recording_date_time is the Volume's only optional column.
			/// </summary>
			public System.DateTime Recording_date_time {
				get {
					try {
						return ((System.DateTime)(this[this.tableVolume.Recording_date_timeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableVolume.Recording_date_timeColumn] = value;
				}
			}

			/// <summary>
			/// The getter follows the FSDescriptor_Volume relation upward, and the setter attaches
			/// the row to the given descriptor row.
			/// </summary>
			public FSDescriptorRow FSDescriptorRow {
				get {
					return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_Volume"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_Volume"]);
				}
			}

			public bool IsRecording_date_timeNull() {
				return this.IsNull(this.tableVolume.Recording_date_timeColumn);
			}

			public void SetRecording_date_timeNull() {
				this[this.tableVolume.Recording_date_timeColumn] = System.Convert.DBNull;
			}
		}

		/// <summary>
		/// Container whose only content is its directory children; SetLogicalDirStruct reads the
		/// directories of the first row only.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Logical_dir_structRow : DataRow {

			private Logical_dir_structDataTable tableLogical_dir_struct;

			internal Logical_dir_structRow(DataRowBuilder rb) :
					base(rb) {
				this.tableLogical_dir_struct = ((Logical_dir_structDataTable)(this.Table));
			}

			public FSDescriptorRow FSDescriptorRow {
				get {
					return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_Logical_dir_struct"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_Logical_dir_struct"]);
				}
			}

			/// <summary>
			/// SetLogicalDirStruct scans this array once for every directory it has registered.
			/// </summary>
			public directoryRow[] GetdirectoryRows() {
				return ((directoryRow[])(this.GetChildRows(this.Table.ChildRelations["Logical_dir_struct_directory"])));
			}
		}

		/// <summary>
		/// One directory listing: File_ID names the directory, and the File_entry children are its
		/// contents.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class directoryRow : DataRow {

			private directoryDataTable tabledirectory;

			internal directoryRow(DataRowBuilder rb) :
					base(rb) {
				this.tabledirectory = ((directoryDataTable)(this.Table));
			}

			/// <summary>
			/// Required uint; the unboxing cast works only when the column stores a uint.
			/// SetLogicalDirStruct compares it with each registered parent's FileId.
			/// </summary>
			public uint File_ID {
				get {
					return ((uint)(this[this.tabledirectory.File_IDColumn]));
				}
				set {
					this[this.tabledirectory.File_IDColumn] = value;
				}
			}

			public Logical_dir_structRow Logical_dir_structRow {
				get {
					return ((Logical_dir_structRow)(this.GetParentRow(this.Table.ParentRelations["Logical_dir_struct_directory"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["Logical_dir_struct_directory"]);
				}
			}

			/// <summary>
			/// Entries of the listing; SetLogicalDirStruct registers each as a directory or file
			/// under the directory with this File_ID.
			/// </summary>
			public File_entryRow[] GetFile_entryRows() {
				return ((File_entryRow[])(this.GetChildRows(this.Table.ChildRelations["directory_File_entry"])));
			}
		}

		/// <summary>
		/// One entry of a listing: a subdirectory when is_dir is true, and a file otherwise.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class File_entryRow : DataRow {

			private File_entryDataTable tableFile_entry;

			internal File_entryRow(DataRowBuilder rb) :
					base(rb) {
				this.tableFile_entry = ((File_entryDataTable)(this.Table));
			}

			/// <summary>
			/// Required ID that the allocator registers; for a subdirectory it is also the File_ID
			/// of the directory row holding its contents.
			/// </summary>
			public uint File_ID {
				get {
					return ((uint)(this[this.tableFile_entry.File_IDColumn]));
				}
				set {
					this[this.tableFile_entry.File_IDColumn] = value;
				}
			}

			/// <summary>
			/// Required name, passed to the allocator and, for directories, matched by
			/// SetDirectoryKind.
			/// </summary>
			public string File_name {
				get {
					return ((string)(this[this.tableFile_entry.File_nameColumn]));
				}
				set {
					this[this.tableFile_entry.File_nameColumn] = value;
				}
			}

			/// <summary>
			/// Optional flag; reading it while it is DBNull throws StrongTypingException, so
			/// callers test Isis_dirNull first.
			/// </summary>
			public bool is_dir {
				get {
					try {
						return ((bool)(this[this.tableFile_entry.is_dirColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableFile_entry.is_dirColumn] = value;
				}
			}

			/// <summary>
			/// Optional in the schema but read unconditionally for files; when absent, the
			/// StrongTypingException surfaces inside SetLogicalDirStruct's try block.
			/// </summary>
			public string Sourcepath {
				get {
					try {
						return ((string)(this[this.tableFile_entry.SourcepathColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableFile_entry.SourcepathColumn] = value;
				}
			}

			/// <summary>
			/// Optional; SetLogicalDirStruct passes null when IsIMF_folderNull is true.
			/// </summary>
			public string IMF_folder {
				get {
					try {
						return ((string)(this[this.tableFile_entry.IMF_folderColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableFile_entry.IMF_folderColumn] = value;
				}
			}

			/// <summary>
			/// The three time stamps are optional, and each is copied only when its Is...Null
			/// method returns false.
			/// </summary>
			public System.DateTime Creation_date_time {
				get {
					try {
						return ((System.DateTime)(this[this.tableFile_entry.Creation_date_timeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableFile_entry.Creation_date_timeColumn] = value;
				}
			}

			public System.DateTime Modification_date_time {
				get {
					try {
						return ((System.DateTime)(this[this.tableFile_entry.Modification_date_timeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableFile_entry.Modification_date_timeColumn] = value;
				}
			}

			public System.DateTime Access_date_time {
				get {
					try {
						return ((System.DateTime)(this[this.tableFile_entry.Access_date_timeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableFile_entry.Access_date_timeColumn] = value;
				}
			}

			/// <summary>
			/// Parent listing of this entry through the directory_File_entry relation.
			/// </summary>
			public directoryRow directoryRow {
				get {
					return ((directoryRow)(this.GetParentRow(this.Table.ParentRelations["directory_File_entry"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["directory_File_entry"]);
				}
			}

			public bool Isis_dirNull() {
				return this.IsNull(this.tableFile_entry.is_dirColumn);
			}

			/// <summary>
			/// Writing DBNull back makes SetLogicalDirStruct treat the entry as a file.
			/// </summary>
			public void Setis_dirNull() {
				this[this.tableFile_entry.is_dirColumn] = System.Convert.DBNull;
			}

			public bool IsSourcepathNull() {
				return this.IsNull(this.tableFile_entry.SourcepathColumn);
			}

			public void SetSourcepathNull() {
				this[this.tableFile_entry.SourcepathColumn] = System.Convert.DBNull;
			}

			public bool IsIMF_folderNull() {
				return this.IsNull(this.tableFile_entry.IMF_folderColumn);
			}

			public void SetIMF_folderNull() {
				this[this.tableFile_entry.IMF_folderColumn] = System.Convert.DBNull;
			}

			public bool IsCreation_date_timeNull() {
				return this.IsNull(this.tableFile_entry.Creation_date_timeColumn);
			}

			public void SetCreation_date_timeNull() {
				this[this.tableFile_entry.Creation_date_timeColumn] = System.Convert.DBNull;
			}

			public bool IsModification_date_timeNull() {
				return this.IsNull(this.tableFile_entry.Modification_date_timeColumn);
			}

			public void SetModification_date_timeNull() {
				this[this.tableFile_entry.Modification_date_timeColumn] = System.Convert.DBNull;
			}

			public bool IsAccess_date_timeNull() {
				return this.IsNull(this.tableFile_entry.Access_date_timeColumn);
			}

			public void SetAccess_date_timeNull() {
				this[this.tableFile_entry.Access_date_timeColumn] = System.Convert.DBNull;
			}

			/// <summary>
			/// SetLogicalDirStruct uses only the first row of this array.
			/// </summary>
			public File_attributesRow[] GetFile_attributesRows() {
				return ((File_attributesRow[])(this.GetChildRows(this.Table.ChildRelations["File_entry_File_attributes"])));
			}
		}

		/// <summary>
		/// Mask and flag word for one file entry.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class File_attributesRow : DataRow {

			private File_attributesDataTable tableFile_attributes;

			internal File_attributesRow(DataRowBuilder rb) :
					base(rb) {
				this.tableFile_attributes = ((File_attributesDataTable)(this.Table));
			}

			/// <summary>
			/// Both columns are required uint values, copied to AttrMask and AttrFlags without
			/// change.
			/// </summary>
			public uint Mask {
				get {
					return ((uint)(this[this.tableFile_attributes.MaskColumn]));
				}
				set {
					this[this.tableFile_attributes.MaskColumn] = value;
				}
			}

			/// <summary>
			/// The _text suffix is how DataSet names the column holding an element's own text
			/// content, here the attribute flags.
			/// </summary>
			public uint File_attributes_text {
				get {
					return ((uint)(this[this.tableFile_attributes.File_attributes_textColumn]));
				}
				set {
					this[this.tableFile_attributes.File_attributes_textColumn] = value;
				}
			}

			public File_entryRow File_entryRow {
				get {
					return ((File_entryRow)(this.GetParentRow(this.Table.ParentRelations["File_entry_File_attributes"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["File_entry_File_attributes"]);
				}
			}
		}

		/// <summary>
		/// Groups the sequence and interleaved units; CheckPhysicalFileID and SortGroupID read
		/// sequence units before interleaved ones.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Physical_dir_structRow : DataRow {

			private Physical_dir_structDataTable tablePhysical_dir_struct;

			internal Physical_dir_structRow(DataRowBuilder rb) :
					base(rb) {
				this.tablePhysical_dir_struct = ((Physical_dir_structDataTable)(this.Table));
			}

			public FSDescriptorRow FSDescriptorRow {
				get {
					return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_Physical_dir_struct"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_Physical_dir_struct"]);
				}
			}

			public Sequence_unitRow[] GetSequence_unitRows() {
				return ((Sequence_unitRow[])(this.GetChildRows(this.Table.ChildRelations["Physical_dir_struct_Sequence_unit"])));
			}

			public Interleaved_unitRow[] GetInterleaved_unitRows() {
				return ((Interleaved_unitRow[])(this.GetChildRows(this.Table.ChildRelations["Physical_dir_struct_Interleaved_unit"])));
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Sequence_unitRow : DataRow {

			private Sequence_unitDataTable tableSequence_unit;

			internal Sequence_unitRow(DataRowBuilder rb) :
					base(rb) {
				this.tableSequence_unit = ((Sequence_unitDataTable)(this.Table));
			}

			/// <summary>
			/// Optional. When absent, SortGroupID substitutes the unit's position in its combined
			/// list, so read it only after IsGroup_IDNull returns false.
			/// </summary>
			public int Group_ID {
				get {
					try {
						return ((int)(this[this.tableSequence_unit.Group_IDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableSequence_unit.Group_IDColumn] = value;
				}
			}

			public string Type {
				get {
					try {
						return ((string)(this[this.tableSequence_unit.TypeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableSequence_unit.TypeColumn] = value;
				}
			}

			public Physical_dir_structRow Physical_dir_structRow {
				get {
					return ((Physical_dir_structRow)(this.GetParentRow(this.Table.ParentRelations["Physical_dir_struct_Sequence_unit"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["Physical_dir_struct_Sequence_unit"]);
				}
			}

			public bool IsGroup_IDNull() {
				return this.IsNull(this.tableSequence_unit.Group_IDColumn);
			}

			public void SetGroup_IDNull() {
				this[this.tableSequence_unit.Group_IDColumn] = System.Convert.DBNull;
			}

			public bool IsTypeNull() {
				return this.IsNull(this.tableSequence_unit.TypeColumn);
			}

			public void SetTypeNull() {
				this[this.tableSequence_unit.TypeColumn] = System.Convert.DBNull;
			}

			/// <summary>
			/// File IDs placed in this unit; CheckPhysicalFileID requires each to exist in the
			/// logical structure and to appear only once across all units.
			/// </summary>
			public Sequence_File_IDRow[] GetSequence_File_IDRows() {
				return ((Sequence_File_IDRow[])(this.GetChildRows(this.Table.ChildRelations["Sequence_unit_Sequence_File_ID"])));
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Sequence_File_IDRow : DataRow {

			private Sequence_File_IDDataTable tableSequence_File_ID;

			internal Sequence_File_IDRow(DataRowBuilder rb) :
					base(rb) {
				this.tableSequence_File_ID = ((Sequence_File_IDDataTable)(this.Table));
			}

			/// <summary>
			/// Optional int with its own null helpers.
			/// </summary>
			public int Seq_ID {
				get {
					try {
						return ((int)(this[this.tableSequence_File_ID.Seq_IDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableSequence_File_ID.Seq_IDColumn] = value;
				}
			}

			/// <summary>
			/// Required uint file ID taken from the element text; CheckPhysicalFileID boxes it into
			/// its list and later unboxes it as uint, which matches this type.
			/// </summary>
			public uint Sequence_File_ID_text {
				get {
					return ((uint)(this[this.tableSequence_File_ID.Sequence_File_ID_textColumn]));
				}
				set {
					this[this.tableSequence_File_ID.Sequence_File_ID_textColumn] = value;
				}
			}

			/// <summary>
			/// Reaching the unit from a file ID row gives access to the unit's Group_ID and Type.
			/// </summary>
			public Sequence_unitRow Sequence_unitRow {
				get {
					return ((Sequence_unitRow)(this.GetParentRow(this.Table.ParentRelations["Sequence_unit_Sequence_File_ID"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["Sequence_unit_Sequence_File_ID"]);
				}
			}

			public bool IsSeq_IDNull() {
				return this.IsNull(this.tableSequence_File_ID.Seq_IDColumn);
			}

			public void SetSeq_IDNull() {
				this[this.tableSequence_File_ID.Seq_IDColumn] = System.Convert.DBNull;
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Interleaved_unitRow : DataRow {

			private Interleaved_unitDataTable tableInterleaved_unit;

			internal Interleaved_unitRow(DataRowBuilder rb) :
					base(rb) {
				this.tableInterleaved_unit = ((Interleaved_unitDataTable)(this.Table));
			}

			/// <summary>
			/// Same optional handling as the Group_ID of sequence units; both kinds feed the same
			/// duplicate check in SortGroupID.
			/// </summary>
			public int Group_ID {
				get {
					try {
						return ((int)(this[this.tableInterleaved_unit.Group_IDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableInterleaved_unit.Group_IDColumn] = value;
				}
			}

			/// <summary>
			/// Optional bool; IsSeamless_Angle_ChangeNull must be tested before reading.
			/// </summary>
			public bool Seamless_Angle_Change {
				get {
					try {
						return ((bool)(this[this.tableInterleaved_unit.Seamless_Angle_ChangeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableInterleaved_unit.Seamless_Angle_ChangeColumn] = value;
				}
			}

			public Physical_dir_structRow Physical_dir_structRow {
				get {
					return ((Physical_dir_structRow)(this.GetParentRow(this.Table.ParentRelations["Physical_dir_struct_Interleaved_unit"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["Physical_dir_struct_Interleaved_unit"]);
				}
			}

			public bool IsGroup_IDNull() {
				return this.IsNull(this.tableInterleaved_unit.Group_IDColumn);
			}

			public void SetGroup_IDNull() {
				this[this.tableInterleaved_unit.Group_IDColumn] = System.Convert.DBNull;
			}

			public bool IsSeamless_Angle_ChangeNull() {
				return this.IsNull(this.tableInterleaved_unit.Seamless_Angle_ChangeColumn);
			}

			public void SetSeamless_Angle_ChangeNull() {
				this[this.tableInterleaved_unit.Seamless_Angle_ChangeColumn] = System.Convert.DBNull;
			}

			/// <summary>
			/// Interleaved file IDs are checked together with sequence file IDs, so one ID may not
			/// appear in both kinds of unit.
			/// </summary>
			public Interleaved_File_IDRow[] GetInterleaved_File_IDRows() {
				return ((Interleaved_File_IDRow[])(this.GetChildRows(this.Table.ChildRelations["Interleaved_unit_Interleaved_File_ID"])));
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Interleaved_File_IDRow : DataRow {

			private Interleaved_File_IDDataTable tableInterleaved_File_ID;

			internal Interleaved_File_IDRow(DataRowBuilder rb) :
					base(rb) {
				this.tableInterleaved_File_ID = ((Interleaved_File_IDDataTable)(this.Table));
			}

			public int Seq_ID {
				get {
					try {
						return ((int)(this[this.tableInterleaved_File_ID.Seq_IDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableInterleaved_File_ID.Seq_IDColumn] = value;
				}
			}

			/// <summary>
			/// Counterpart of Sequence_File_ID_text for interleaved units: a required uint without
			/// null helpers.
			/// </summary>
			public uint Interleaved_File_ID_text {
				get {
					return ((uint)(this[this.tableInterleaved_File_ID.Interleaved_File_ID_textColumn]));
				}
				set {
					this[this.tableInterleaved_File_ID.Interleaved_File_ID_textColumn] = value;
				}
			}

			/// <summary>
			/// Upward link to the interleaved unit that lists this file ID.
			/// </summary>
			public Interleaved_unitRow Interleaved_unitRow {
				get {
					return ((Interleaved_unitRow)(this.GetParentRow(this.Table.ParentRelations["Interleaved_unit_Interleaved_File_ID"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["Interleaved_unit_Interleaved_File_ID"]);
				}
			}

			public bool IsSeq_IDNull() {
				return this.IsNull(this.tableInterleaved_File_ID.Seq_IDColumn);
			}

			public void SetSeq_IDNull() {
				this[this.tableInterleaved_File_ID.Seq_IDColumn] = System.Convert.DBNull;
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Layer_breakRow : DataRow {

			private Layer_breakDataTable tableLayer_break;

			internal Layer_breakRow(DataRowBuilder rb) :
					base(rb) {
				this.tableLayer_break = ((Layer_breakDataTable)(this.Table));
			}

			/// <summary>
			/// Optional uint; read it only after Isbreak_before_File_IDNull returns false.
			/// </summary>
			public uint break_before_File_ID {
				get {
					try {
						return ((uint)(this[this.tableLayer_break.break_before_File_IDColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableLayer_break.break_before_File_IDColumn] = value;
				}
			}

			/// <summary>
			/// Layer_break hangs directly below the descriptor root, like Volume and CP_Info.
			/// </summary>
			public FSDescriptorRow FSDescriptorRow {
				get {
					return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_Layer_break"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_Layer_break"]);
				}
			}

			public bool Isbreak_before_File_IDNull() {
				return this.IsNull(this.tableLayer_break.break_before_File_IDColumn);
			}

			public void Setbreak_before_File_IDNull() {
				this[this.tableLayer_break.break_before_File_IDColumn] = System.Convert.DBNull;
			}

			/// <summary>
			/// M2TS files that carry per-file layer-break details.
			/// </summary>
			public M2TSFileRow[] GetM2TSFileRows() {
				return ((M2TSFileRow[])(this.GetChildRows(this.Table.ChildRelations["Layer_break_M2TSFile"])));
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class M2TSFileRow : DataRow {

			private M2TSFileDataTable tableM2TSFile;

			internal M2TSFileRow(DataRowBuilder rb) :
					base(rb) {
				this.tableM2TSFile = ((M2TSFileDataTable)(this.Table));
			}

			/// <summary>
			/// File_ID, stc_id and Layer_break_PTS are required uint columns with no null helpers;
			/// only Permission_scope is optional.
			/// </summary>
			public uint File_ID {
				get {
					return ((uint)(this[this.tableM2TSFile.File_IDColumn]));
				}
				set {
					this[this.tableM2TSFile.File_IDColumn] = value;
				}
			}

			public uint stc_id {
				get {
					return ((uint)(this[this.tableM2TSFile.stc_idColumn]));
				}
				set {
					this[this.tableM2TSFile.stc_idColumn] = value;
				}
			}

			public uint Layer_break_PTS {
				get {
					return ((uint)(this[this.tableM2TSFile.Layer_break_PTSColumn]));
				}
				set {
					this[this.tableM2TSFile.Layer_break_PTSColumn] = value;
				}
			}

			public uint Permission_scope {
				get {
					try {
						return ((uint)(this[this.tableM2TSFile.Permission_scopeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableM2TSFile.Permission_scopeColumn] = value;
				}
			}

			/// <summary>
			/// Upward link to the layer break this M2TS entry belongs to.
			/// </summary>
			public Layer_breakRow Layer_breakRow {
				get {
					return ((Layer_breakRow)(this.GetParentRow(this.Table.ParentRelations["Layer_break_M2TSFile"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["Layer_break_M2TSFile"]);
				}
			}

			public bool IsPermission_scopeNull() {
				return this.IsNull(this.tableM2TSFile.Permission_scopeColumn);
			}

			public void SetPermission_scopeNull() {
				this[this.tableM2TSFile.Permission_scopeColumn] = System.Convert.DBNull;
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class Metadata_mirrorRow : DataRow {

			private Metadata_mirrorDataTable tableMetadata_mirror;

			internal Metadata_mirrorRow(DataRowBuilder rb) :
					base(rb) {
				this.tableMetadata_mirror = ((Metadata_mirrorDataTable)(this.Table));
			}

			/// <summary>
			/// Unlike the other file ID columns in this dataset this one is typed int; it is
			/// required and has no null helper.
			/// </summary>
			public int mirror_before_File_ID {
				get {
					return ((int)(this[this.tableMetadata_mirror.mirror_before_File_IDColumn]));
				}
				set {
					this[this.tableMetadata_mirror.mirror_before_File_IDColumn] = value;
				}
			}

			public FSDescriptorRow FSDescriptorRow {
				get {
					return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_Metadata_mirror"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_Metadata_mirror"]);
				}
			}
		}

		/// <summary>
		/// Output file names; CheckFsXml rejects a descriptor whose FS_OutputFilename table is
		/// empty.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class FS_OutputFilenameRow : DataRow {

			private FS_OutputFilenameDataTable tableFS_OutputFilename;

			internal FS_OutputFilenameRow(DataRowBuilder rb) :
					base(rb) {
				this.tableFS_OutputFilename = ((FS_OutputFilenameDataTable)(this.Table));
			}

			/// <summary>
			/// Every column of this row is a required string without null helpers, so reading one
			/// that holds DBNull throws InvalidCastException.
			/// </summary>
			public string File_addr_map {
				get {
					return ((string)(this[this.tableFS_OutputFilename.File_addr_mapColumn]));
				}
				set {
					this[this.tableFS_OutputFilename.File_addr_mapColumn] = value;
				}
			}

			public string PIC_info_mux {
				get {
					return ((string)(this[this.tableFS_OutputFilename.PIC_info_muxColumn]));
				}
				set {
					this[this.tableFS_OutputFilename.PIC_info_muxColumn] = value;
				}
			}

			public string UCD {
				get {
					return ((string)(this[this.tableFS_OutputFilename.UCDColumn]));
				}
				set {
					this[this.tableFS_OutputFilename.UCDColumn] = value;
				}
			}

			public string UCD_0 {
				get {
					return ((string)(this[this.tableFS_OutputFilename.UCD_0Column]));
				}
				set {
					this[this.tableFS_OutputFilename.UCD_0Column] = value;
				}
			}

			public string UCD_1 {
				get {
					return ((string)(this[this.tableFS_OutputFilename.UCD_1Column]));
				}
				set {
					this[this.tableFS_OutputFilename.UCD_1Column] = value;
				}
			}

			public string IMAGE {
				get {
					return ((string)(this[this.tableFS_OutputFilename.IMAGEColumn]));
				}
				set {
					this[this.tableFS_OutputFilename.IMAGEColumn] = value;
				}
			}

			public string MDC_IMAGE {
				get {
					return ((string)(this[this.tableFS_OutputFilename.MDC_IMAGEColumn]));
				}
				set {
					this[this.tableFS_OutputFilename.MDC_IMAGEColumn] = value;
				}
			}

			public string IMAGE_0 {
				get {
					return ((string)(this[this.tableFS_OutputFilename.IMAGE_0Column]));
				}
				set {
					this[this.tableFS_OutputFilename.IMAGE_0Column] = value;
				}
			}

			public string MDC_IMAGE_0 {
				get {
					return ((string)(this[this.tableFS_OutputFilename.MDC_IMAGE_0Column]));
				}
				set {
					this[this.tableFS_OutputFilename.MDC_IMAGE_0Column] = value;
				}
			}

			public string IMAGE_1 {
				get {
					return ((string)(this[this.tableFS_OutputFilename.IMAGE_1Column]));
				}
				set {
					this[this.tableFS_OutputFilename.IMAGE_1Column] = value;
				}
			}

			public string MDC_IMAGE_1 {
				get {
					return ((string)(this[this.tableFS_OutputFilename.MDC_IMAGE_1Column]));
				}
				set {
					this[this.tableFS_OutputFilename.MDC_IMAGE_1Column] = value;
				}
			}

			public FSDescriptorRow FSDescriptorRow {
				get {
					return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_FS_OutputFilename"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_FS_OutputFilename"]);
				}
			}
		}

		/// <summary>
		/// Content protection settings that SetCPInfo copies into a CCPInfo.
		/// </summary>
		[global::System.Diagnostics.DebuggerStepThrough()]
		public class CP_InfoRow : DataRow {

			private CP_InfoDataTable tableCP_Info;

			internal CP_InfoRow(DataRowBuilder rb) :
					base(rb) {
				this.tableCP_Info = ((CP_InfoDataTable)(this.Table));
			}

			/// <summary>
			/// Required byte; like the table paths, Version and Unique_ID, it has no null helper,
			/// and the unboxing cast needs the column to store a byte.
			/// </summary>
			public byte CP_Mode {
				get {
					return ((byte)(this[this.tableCP_Info.CP_ModeColumn]));
				}
				set {
					this[this.tableCP_Info.CP_ModeColumn] = value;
				}
			}

			public string CP_Table {
				get {
					return ((string)(this[this.tableCP_Info.CP_TableColumn]));
				}
				set {
					this[this.tableCP_Info.CP_TableColumn] = value;
				}
			}

			public string CP_Table_0 {
				get {
					return ((string)(this[this.tableCP_Info.CP_Table_0Column]));
				}
				set {
					this[this.tableCP_Info.CP_Table_0Column] = value;
				}
			}

			public string CP_Table_1 {
				get {
					return ((string)(this[this.tableCP_Info.CP_Table_1Column]));
				}
				set {
					this[this.tableCP_Info.CP_Table_1Column] = value;
				}
			}

			public string Version {
				get {
					return ((string)(this[this.tableCP_Info.VersionColumn]));
				}
				set {
					this[this.tableCP_Info.VersionColumn] = value;
				}
			}

			/// <summary>
			/// Optional; SetCPInfo substitutes 0 when IsBCA_FlagNull is true, as it does for
			/// Region_Code and Layer_Size.
			/// </summary>
			public byte BCA_Flag {
				get {
					try {
						return ((byte)(this[this.tableCP_Info.BCA_FlagColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableCP_Info.BCA_FlagColumn] = value;
				}
			}

			public string Unique_ID {
				get {
					return ((string)(this[this.tableCP_Info.Unique_IDColumn]));
				}
				set {
					this[this.tableCP_Info.Unique_IDColumn] = value;
				}
			}

			public byte Region_Code {
				get {
					try {
						return ((byte)(this[this.tableCP_Info.Region_CodeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableCP_Info.Region_CodeColumn] = value;
				}
			}

			/// <summary>
			/// Optional uint; SetCPInfo substitutes 0 when it is absent.
			/// </summary>
			public uint Layer_Size {
				get {
					try {
						return ((uint)(this[this.tableCP_Info.Layer_SizeColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableCP_Info.Layer_SizeColumn] = value;
				}
			}

			/// <summary>
			/// Upward link to the descriptor root through the FSDescriptor_CP_Info relation.
			/// </summary>
			public FSDescriptorRow FSDescriptorRow {
				get {
					return ((FSDescriptorRow)(this.GetParentRow(this.Table.ParentRelations["FSDescriptor_CP_Info"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["FSDescriptor_CP_Info"]);
				}
			}

			public bool IsBCA_FlagNull() {
				return this.IsNull(this.tableCP_Info.BCA_FlagColumn);
			}

			public void SetBCA_FlagNull() {
				this[this.tableCP_Info.BCA_FlagColumn] = System.Convert.DBNull;
			}

			public bool IsRegion_CodeNull() {
				return this.IsNull(this.tableCP_Info.Region_CodeColumn);
			}

			public void SetRegion_CodeNull() {
				this[this.tableCP_Info.Region_CodeColumn] = System.Convert.DBNull;
			}

			public bool IsLayer_SizeNull() {
				return this.IsNull(this.tableCP_Info.Layer_SizeColumn);
			}

			public void SetLayer_SizeNull() {
				this[this.tableCP_Info.Layer_SizeColumn] = System.Convert.DBNull;
			}

			/// <summary>
			/// CheckCPSUnitNo reads these rows from the first CP_Info row and requires their
			/// distinct unit numbers to run 1, 2, 3 and so on without gaps.
			/// </summary>
			public CPS_FileRow[] GetCPS_FileRows() {
				return ((CPS_FileRow[])(this.GetChildRows(this.Table.ChildRelations["CP_Info_CPS_File"])));
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		public class CPS_FileRow : DataRow {

			private CPS_FileDataTable tableCPS_File;

			internal CPS_FileRow(DataRowBuilder rb) :
					base(rb) {
				this.tableCPS_File = ((CPS_FileDataTable)(this.Table));
			}

			/// <summary>
			/// Required uint file ID, stored without a null helper.
			/// </summary>
			public uint FileID {
				get {
					return ((uint)(this[this.tableCPS_File.FileIDColumn]));
				}
				set {
					this[this.tableCPS_File.FileIDColumn] = value;
				}
			}

			/// <summary>
			/// Required ushort; CheckCPSUnitNo boxes it into an ArrayList and unboxes it as ushort,
			/// which works only because the types match.
			/// </summary>
			public ushort CPS_Unit_No {
				get {
					return ((ushort)(this[this.tableCPS_File.CPS_Unit_NoColumn]));
				}
				set {
					this[this.tableCPS_File.CPS_Unit_NoColumn] = value;
				}
			}

			/// <summary>
			/// SKB_No, Segment_No and Variation_No are optional bytes, each with Is...Null and
			/// Set...Null helpers.
			/// </summary>
			public byte SKB_No {
				get {
					try {
						return ((byte)(this[this.tableCPS_File.SKB_NoColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableCPS_File.SKB_NoColumn] = value;
				}
			}

			public byte Segment_No {
				get {
					try {
						return ((byte)(this[this.tableCPS_File.Segment_NoColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableCPS_File.Segment_NoColumn] = value;
				}
			}

			public byte Variation_No {
				get {
					try {
						return ((byte)(this[this.tableCPS_File.Variation_NoColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableCPS_File.Variation_NoColumn] = value;
				}
			}

			/// <summary>
			/// Optional bool; reading it while it is DBNull throws StrongTypingException.
			/// </summary>
			public bool Is_Plain_File {
				get {
					try {
						return ((bool)(this[this.tableCPS_File.Is_Plain_FileColumn]));
					}
					catch (InvalidCastException e) {
						throw new StrongTypingException("値は DBNull であるため、取得できません。", e);
					}
				}
				set {
					this[this.tableCPS_File.Is_Plain_FileColumn] = value;
				}
			}

			/// <summary>
			/// Parent CP_Info row through the CP_Info_CPS_File relation.
			/// </summary>
			public CP_InfoRow CP_InfoRow {
				get {
					return ((CP_InfoRow)(this.GetParentRow(this.Table.ParentRelations["CP_Info_CPS_File"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["CP_Info_CPS_File"]);
				}
			}

			public bool IsSKB_NoNull() {
				return this.IsNull(this.tableCPS_File.SKB_NoColumn);
			}

			public void SetSKB_NoNull() {
				this[this.tableCPS_File.SKB_NoColumn] = System.Convert.DBNull;
			}

			public bool IsSegment_NoNull() {
				return this.IsNull(this.tableCPS_File.Segment_NoColumn);
			}

			public void SetSegment_NoNull() {
				this[this.tableCPS_File.Segment_NoColumn] = System.Convert.DBNull;
			}

			public bool IsVariation_NoNull() {
				return this.IsNull(this.tableCPS_File.Variation_NoColumn);
			}

			public void SetVariation_NoNull() {
				this[this.tableCPS_File.Variation_NoColumn] = System.Convert.DBNull;
			}

			public bool IsIs_Plain_FileNull() {
				return this.IsNull(this.tableCPS_File.Is_Plain_FileColumn);
			}

			/// <summary>
			/// Clearing the column restores the DBNull state that IsIs_Plain_FileNull reports.
			/// </summary>
			public void SetIs_Plain_FileNull() {
				this[this.tableCPS_File.Is_Plain_FileColumn] = System.Convert.DBNull;
			}
		}
	}
}
