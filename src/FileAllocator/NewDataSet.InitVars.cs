/*
 * Gives typed, cached access to the tables and relations of one DataSet. The internal InitVars
 * method fills private fields by looking up each table and relation by name in the base DataSet's
 * own collections, and the read-only properties then return those fields without further lookup.
 * Each table that is found also gets its own InitVars call, so its column references are refreshed
 * together with the set. InitVars must run after the tables and relations have been added to the
 * base collections; until then, or for any name not present, the matching field and property stay
 * null.
 */
namespace FileAllocator {
    public partial class NewDataSet : global::System.Data.DataSet
    {
        /// <summary>
        /// Cached table references, one per named table. They are written only by InitVars, and
        /// each property below reads one of them, so callers see whatever the most recent InitVars
        /// call found.
        /// </summary>
        private FSDescriptorDataTable tableFSDescriptor;
        private ForBDCMFCreatorDataTable tableForBDCMFCreator;
        private ApplicationInfoDataTable tableApplicationInfo;
        private VolumeDataTable tableVolume;
        private Logical_dir_structDataTable tableLogical_dir_struct;
        private directoryDataTable tabledirectory;
        private File_entryDataTable tableFile_entry;
        private File_attributesDataTable tableFile_attributes;
        private Physical_dir_structDataTable tablePhysical_dir_struct;
        private Sequence_unitDataTable tableSequence_unit;
        private Sequence_File_IDDataTable tableSequence_File_ID;
        private Interleaved_unitDataTable tableInterleaved_unit;
        private Interleaved_File_IDDataTable tableInterleaved_File_ID;
        private Seamless_connection_unitDataTable tableSeamless_connection_unit;
        private PreviousDataTable tablePrevious;
        private Current_File_IDDataTable tableCurrent_File_ID;
        private Layer_breakDataTable tableLayer_break;
        private M2TSFileDataTable tableM2TSFile;
        private Layer_InfoDataTable tableLayer_Info;
        private Metadata_mirrorDataTable tableMetadata_mirror;
        private FS_OutputFilenameDataTable tableFS_OutputFilename;
        private CP_InfoDataTable tableCP_Info;
        private CPS_FileDataTable tableCPS_File;
        /// <summary>
        /// Cached relation references, filled by the name lookups at the end of InitVars. Nothing
        /// in this class reads them, and any relation name missing from the base collection leaves
        /// its field null.
        /// </summary>
        private global::System.Data.DataRelation relationForBDCMFCreator_ApplicationInfo;
        private global::System.Data.DataRelation relationFile_entry_File_attributes;
        private global::System.Data.DataRelation relationdirectory_File_entry;
        private global::System.Data.DataRelation relationLogical_dir_struct_directory;
        private global::System.Data.DataRelation relationSequence_unit_Sequence_File_ID;
        private global::System.Data.DataRelation relationInterleaved_unit_Interleaved_File_ID;
        private global::System.Data.DataRelation relationPhysical_dir_struct_Sequence_unit;
        private global::System.Data.DataRelation relationPhysical_dir_struct_Interleaved_unit;
        private global::System.Data.DataRelation relationPrevious_Current_File_ID;
        private global::System.Data.DataRelation relationSeamless_connection_unit_Previous;
        private global::System.Data.DataRelation relationLayer_break_M2TSFile;
        private global::System.Data.DataRelation relationCP_Info_CPS_File;
        private global::System.Data.DataRelation relationFSDescriptor_ForBDCMFCreator;
        private global::System.Data.DataRelation relationFSDescriptor_Volume;
        private global::System.Data.DataRelation relationFSDescriptor_Logical_dir_struct;
        private global::System.Data.DataRelation relationFSDescriptor_Physical_dir_struct;
        private global::System.Data.DataRelation relationFSDescriptor_Seamless_connection_unit;
        private global::System.Data.DataRelation relationFSDescriptor_Layer_break;
        private global::System.Data.DataRelation relationFSDescriptor_Layer_Info;
        private global::System.Data.DataRelation relationFSDescriptor_Metadata_mirror;
        private global::System.Data.DataRelation relationFSDescriptor_FS_OutputFilename;
        private global::System.Data.DataRelation relationFSDescriptor_CP_Info;
        /// <summary>
        /// This getter and every other table getter below return the cached field as it is. They do
        /// no lookup and no null check, so after a schema change that skipped InitVars they can
        /// still point at a table that is no longer in the set.
        /// </summary>
        public FSDescriptorDataTable FSDescriptor {
            get {
                return this.tableFSDescriptor;
            }
        }
        public ForBDCMFCreatorDataTable ForBDCMFCreator {
            get {
                return this.tableForBDCMFCreator;
            }
        }
        public ApplicationInfoDataTable ApplicationInfo {
            get {
                return this.tableApplicationInfo;
            }
        }
        public VolumeDataTable Volume {
            get {
                return this.tableVolume;
            }
        }
        public Logical_dir_structDataTable Logical_dir_struct {
            get {
                return this.tableLogical_dir_struct;
            }
        }
        /// <summary>
        /// The only table whose property and collection key begin with a lowercase letter. The
        /// getter returns the field that InitVars fills from the key "directory".
        /// </summary>
        public directoryDataTable directory {
            get {
                return this.tabledirectory;
            }
        }
        public File_entryDataTable File_entry {
            get {
                return this.tableFile_entry;
            }
        }
        public File_attributesDataTable File_attributes {
            get {
                return this.tableFile_attributes;
            }
        }
        public Physical_dir_structDataTable Physical_dir_struct {
            get {
                return this.tablePhysical_dir_struct;
            }
        }
        public Sequence_unitDataTable Sequence_unit {
            get {
                return this.tableSequence_unit;
            }
        }
        public Sequence_File_IDDataTable Sequence_File_ID {
            get {
                return this.tableSequence_File_ID;
            }
        }
        public Interleaved_unitDataTable Interleaved_unit {
            get {
                return this.tableInterleaved_unit;
            }
        }
        public Interleaved_File_IDDataTable Interleaved_File_ID {
            get {
                return this.tableInterleaved_File_ID;
            }
        }
        public Seamless_connection_unitDataTable Seamless_connection_unit {
            get {
                return this.tableSeamless_connection_unit;
            }
        }
        public PreviousDataTable Previous {
            get {
                return this.tablePrevious;
            }
        }
        public Current_File_IDDataTable Current_File_ID {
            get {
                return this.tableCurrent_File_ID;
            }
        }
        public Layer_breakDataTable Layer_break {
            get {
                return this.tableLayer_break;
            }
        }
        /// <summary>
        /// Follows the same cached pattern as the other getters. The field is filled from the
        /// "M2TSFile" entry in the base table collection and is null when no table with that name
        /// exists.
        /// </summary>
        public M2TSFileDataTable M2TSFile {
            get {
                return this.tableM2TSFile;
            }
        }
        public Layer_InfoDataTable Layer_Info {
            get {
                return this.tableLayer_Info;
            }
        }
        public Metadata_mirrorDataTable Metadata_mirror {
            get {
                return this.tableMetadata_mirror;
            }
        }
        public FS_OutputFilenameDataTable FS_OutputFilename {
            get {
                return this.tableFS_OutputFilename;
            }
        }
        public CP_InfoDataTable CP_Info {
            get {
                return this.tableCP_Info;
            }
        }
        /// <summary>
        /// The last table property. Like the others, it gives the caller the live table object, so
        /// rows added through it go straight into this DataSet.
        /// </summary>
        public CPS_FileDataTable CPS_File {
            get {
                return this.tableCPS_File;
            }
        }
        /// <summary>
        /// Re-binds every cached field to the current contents of base.Tables and base.Relations.
        /// It must run again whenever those collections change, because the fields keep stale
        /// references otherwise. It walks the twenty-three tables first and the relations second,
        /// and each table step uses the same pattern: look up by name, cast, and call InitVars when
        /// the lookup found something.
        /// </summary>
        internal void InitVars() {
            // The string indexer of the table collection gives null for a name it does not hold,
            // so a missing table leaves the field null without an error. A table held under this
            // name that is not of the typed class makes the cast throw InvalidCastException, and
            // InitVars stops at that point, leaving later fields as they were.
            this.tableFSDescriptor = ((FSDescriptorDataTable)(base.Tables["FSDescriptor"]));
            // The null check matters for partial schemas. Without it, a set that lacks any one
            // table would throw a NullReferenceException here, and no later field or relation
            // would be bound.
            if ((this.tableFSDescriptor != null)) {
                // Passes the refresh down to the table so that its own cached column references
                // match its current Columns collection. Calling it on a table that was just found
                // keeps each table's column fields in step with the set's table field.
                this.tableFSDescriptor.InitVars();
            }
            this.tableForBDCMFCreator = ((ForBDCMFCreatorDataTable)(base.Tables["ForBDCMFCreator"]));
            if ((this.tableForBDCMFCreator != null)) {
                this.tableForBDCMFCreator.InitVars();
            }
            this.tableApplicationInfo = ((ApplicationInfoDataTable)(base.Tables["ApplicationInfo"]));
            if ((this.tableApplicationInfo != null)) {
                this.tableApplicationInfo.InitVars();
            }
            this.tableVolume = ((VolumeDataTable)(base.Tables["Volume"]));
            if ((this.tableVolume != null)) {
                this.tableVolume.InitVars();
            }
            this.tableLogical_dir_struct = ((Logical_dir_structDataTable)(base.Tables["Logical_dir_struct"]));
            if ((this.tableLogical_dir_struct != null)) {
                this.tableLogical_dir_struct.InitVars();
            }
            // The same lookup, null check and per-table refresh, applied to the table under the
            // key "directory".
            this.tabledirectory = ((directoryDataTable)(base.Tables["directory"]));
            if ((this.tabledirectory != null)) {
                this.tabledirectory.InitVars();
            }
            this.tableFile_entry = ((File_entryDataTable)(base.Tables["File_entry"]));
            if ((this.tableFile_entry != null)) {
                this.tableFile_entry.InitVars();
            }
            this.tableFile_attributes = ((File_attributesDataTable)(base.Tables["File_attributes"]));
            if ((this.tableFile_attributes != null)) {
                this.tableFile_attributes.InitVars();
            }
            this.tablePhysical_dir_struct = ((Physical_dir_structDataTable)(base.Tables["Physical_dir_struct"]));
            if ((this.tablePhysical_dir_struct != null)) {
                this.tablePhysical_dir_struct.InitVars();
            }
            this.tableSequence_unit = ((Sequence_unitDataTable)(base.Tables["Sequence_unit"]));
            if ((this.tableSequence_unit != null)) {
                this.tableSequence_unit.InitVars();
            }
            this.tableSequence_File_ID = ((Sequence_File_IDDataTable)(base.Tables["Sequence_File_ID"]));
            if ((this.tableSequence_File_ID != null)) {
                this.tableSequence_File_ID.InitVars();
            }
            this.tableInterleaved_unit = ((Interleaved_unitDataTable)(base.Tables["Interleaved_unit"]));
            if ((this.tableInterleaved_unit != null)) {
                this.tableInterleaved_unit.InitVars();
            }
            this.tableInterleaved_File_ID = ((Interleaved_File_IDDataTable)(base.Tables["Interleaved_File_ID"]));
            if ((this.tableInterleaved_File_ID != null)) {
                this.tableInterleaved_File_ID.InitVars();
            }
            this.tableSeamless_connection_unit = ((Seamless_connection_unitDataTable)(base.Tables["Seamless_connection_unit"]));
            if ((this.tableSeamless_connection_unit != null)) {
                this.tableSeamless_connection_unit.InitVars();
            }
            // The same pattern for the "Previous" table. From here the steps continue in the same
            // fixed order, and each one does not depend on the steps before it.
            this.tablePrevious = ((PreviousDataTable)(base.Tables["Previous"]));
            if ((this.tablePrevious != null)) {
                this.tablePrevious.InitVars();
            }
            this.tableCurrent_File_ID = ((Current_File_IDDataTable)(base.Tables["Current_File_ID"]));
            if ((this.tableCurrent_File_ID != null)) {
                this.tableCurrent_File_ID.InitVars();
            }
            this.tableLayer_break = ((Layer_breakDataTable)(base.Tables["Layer_break"]));
            if ((this.tableLayer_break != null)) {
                this.tableLayer_break.InitVars();
            }
            this.tableM2TSFile = ((M2TSFileDataTable)(base.Tables["M2TSFile"]));
            if ((this.tableM2TSFile != null)) {
                this.tableM2TSFile.InitVars();
            }
            this.tableLayer_Info = ((Layer_InfoDataTable)(base.Tables["Layer_Info"]));
            if ((this.tableLayer_Info != null)) {
                this.tableLayer_Info.InitVars();
            }
            this.tableMetadata_mirror = ((Metadata_mirrorDataTable)(base.Tables["Metadata_mirror"]));
            if ((this.tableMetadata_mirror != null)) {
                this.tableMetadata_mirror.InitVars();
            }
            this.tableFS_OutputFilename = ((FS_OutputFilenameDataTable)(base.Tables["FS_OutputFilename"]));
            if ((this.tableFS_OutputFilename != null)) {
                this.tableFS_OutputFilename.InitVars();
            }
            this.tableCP_Info = ((CP_InfoDataTable)(base.Tables["CP_Info"]));
            if ((this.tableCP_Info != null)) {
                this.tableCP_Info.InitVars();
            }
            // The final table step. Once it runs, every table field either refers to the table
            // currently stored under its name or holds null.
            this.tableCPS_File = ((CPS_FileDataTable)(base.Tables["CPS_File"]));
            if ((this.tableCPS_File != null)) {
                this.tableCPS_File.InitVars();
            }
            // Relations are looked up only after all tables are bound. These assignments use no
            // cast and no null check, so a relation name that is not in the collection simply
            // stores null in its field.
            this.relationForBDCMFCreator_ApplicationInfo = base.Relations["ForBDCMFCreator_ApplicationInfo"];
            this.relationFile_entry_File_attributes = base.Relations["File_entry_File_attributes"];
            this.relationdirectory_File_entry = base.Relations["directory_File_entry"];
            this.relationLogical_dir_struct_directory = base.Relations["Logical_dir_struct_directory"];
            this.relationSequence_unit_Sequence_File_ID = base.Relations["Sequence_unit_Sequence_File_ID"];
            this.relationInterleaved_unit_Interleaved_File_ID = base.Relations["Interleaved_unit_Interleaved_File_ID"];
            this.relationPhysical_dir_struct_Sequence_unit = base.Relations["Physical_dir_struct_Sequence_unit"];
            this.relationPhysical_dir_struct_Interleaved_unit = base.Relations["Physical_dir_struct_Interleaved_unit"];
            this.relationPrevious_Current_File_ID = base.Relations["Previous_Current_File_ID"];
            this.relationSeamless_connection_unit_Previous = base.Relations["Seamless_connection_unit_Previous"];
            this.relationLayer_break_M2TSFile = base.Relations["Layer_break_M2TSFile"];
            this.relationCP_Info_CPS_File = base.Relations["CP_Info_CPS_File"];
            // The remaining lookups all use names that begin with FSDescriptor_. Each one still
            // stores null when that name is absent from the relation collection.
            this.relationFSDescriptor_ForBDCMFCreator = base.Relations["FSDescriptor_ForBDCMFCreator"];
            this.relationFSDescriptor_Volume = base.Relations["FSDescriptor_Volume"];
            this.relationFSDescriptor_Logical_dir_struct = base.Relations["FSDescriptor_Logical_dir_struct"];
            this.relationFSDescriptor_Physical_dir_struct = base.Relations["FSDescriptor_Physical_dir_struct"];
            this.relationFSDescriptor_Seamless_connection_unit = base.Relations["FSDescriptor_Seamless_connection_unit"];
            this.relationFSDescriptor_Layer_break = base.Relations["FSDescriptor_Layer_break"];
            this.relationFSDescriptor_Layer_Info = base.Relations["FSDescriptor_Layer_Info"];
            this.relationFSDescriptor_Metadata_mirror = base.Relations["FSDescriptor_Metadata_mirror"];
            this.relationFSDescriptor_FS_OutputFilename = base.Relations["FSDescriptor_FS_OutputFilename"];
            // The last relation binding. After this line every relation field reflects the base
            // collection as it stood when InitVars was called, and later additions or removals go
            // unseen until the next call.
            this.relationFSDescriptor_CP_Info = base.Relations["FSDescriptor_CP_Info"];
        }
    }
}
