/*
 * Builds the fixed schema of a typed DataSet whose rows form one tree rooted at FSDescriptor. The
 * constructor brackets InitClass with BeginInit and EndInit. InitClass sets dataset-wide options,
 * creates twenty-three typed tables and adds each to Tables, links them with twenty-two nested
 * DataRelations, and then adds one cascading ForeignKeyConstraint per relation on the child table.
 * That order is required, because a relation or constraint can only span tables this dataset
 * already holds. Every table except FSDescriptor gets exactly one parent, so deletes, key changes
 * and nested XML all follow that tree.
 */
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace FileAllocator {
    public partial class NewDataSet : DataSet {
        /// <summary>
        /// Runs the whole schema setup inside the constructor, so a new instance starts with every
        /// table, relation and constraint in place and no rows; no further call is needed before
        /// rows are added.
        /// </summary>
        public NewDataSet() {
            // Opens the initialization span that EndInit closes, so the settings and collection
            // changes made by InitClass fall inside a single initialization pass.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        /// <summary>
        /// Order matters here: dataset options first, so tables that set none of their own take the
        /// dataset's locale and case rule; then all tables; then relations, which need both tables
        /// present; then constraints, which need the key columns reachable through the table
        /// fields.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the dataset is written as XML. With
            // the empty Prefix and Namespace below, that root is written with no namespace prefix
            // or URI.
            this.DataSetName = "NewDataSet";
            this.Prefix = "";
            this.Namespace = "";
            // Locale drives culture-sensitive string comparison and sorting in Select, filter
            // expressions and sorted views for tables that keep the dataset's locale. The true
            // argument lets the machine user's overrides of that culture take effect.
            this.Locale = (new System.Globalization.CultureInfo("ja-JP", true));
            // String comparisons in the tables ignore case, so a filter such as name = 'abc' also
            // matches a stored value ABC, and a unique key treats those two values as duplicates.
            this.CaseSensitive = false;
            // With constraints enforced, each foreign key added below is checked as rows change.
            // Adding a Volume row whose non-null FSDescriptor_Id matches no FSDescriptor row
            // throws instead of storing the row.
            this.EnforceConstraints = true;
            // Each table is kept in a typed field as well as in Tables. The relations and
            // constraints below reach their key columns through these fields, so every field must
            // be set before that code runs.
            this.tableFSDescriptor = new FSDescriptorDataTable();
            // Adding the table to this dataset is what lets the later DataRelations and
            // ForeignKeyConstraints span it; a relation over a table that belongs to no dataset,
            // or to a different one, is rejected when added.
            base.Tables.Add(this.tableFSDescriptor);
            this.tableForBDCMFCreator = new ForBDCMFCreatorDataTable();
            base.Tables.Add(this.tableForBDCMFCreator);
            this.tableApplicationInfo = new ApplicationInfoDataTable();
            base.Tables.Add(this.tableApplicationInfo);
            this.tableVolume = new VolumeDataTable();
            base.Tables.Add(this.tableVolume);
            this.tableLogical_dir_struct = new Logical_dir_structDataTable();
            base.Tables.Add(this.tableLogical_dir_struct);
            this.tabledirectory = new directoryDataTable();
            base.Tables.Add(this.tabledirectory);
            this.tableFile_entry = new File_entryDataTable();
            base.Tables.Add(this.tableFile_entry);
            this.tableFile_attributes = new File_attributesDataTable();
            base.Tables.Add(this.tableFile_attributes);
            this.tablePhysical_dir_struct = new Physical_dir_structDataTable();
            base.Tables.Add(this.tablePhysical_dir_struct);
            this.tableSequence_unit = new Sequence_unitDataTable();
            base.Tables.Add(this.tableSequence_unit);
            this.tableSequence_File_ID = new Sequence_File_IDDataTable();
            base.Tables.Add(this.tableSequence_File_ID);
            this.tableInterleaved_unit = new Interleaved_unitDataTable();
            base.Tables.Add(this.tableInterleaved_unit);
            this.tableInterleaved_File_ID = new Interleaved_File_IDDataTable();
            base.Tables.Add(this.tableInterleaved_File_ID);
            this.tableSeamless_connection_unit = new Seamless_connection_unitDataTable();
            base.Tables.Add(this.tableSeamless_connection_unit);
            this.tablePrevious = new PreviousDataTable();
            base.Tables.Add(this.tablePrevious);
            this.tableCurrent_File_ID = new Current_File_IDDataTable();
            base.Tables.Add(this.tableCurrent_File_ID);
            this.tableLayer_break = new Layer_breakDataTable();
            base.Tables.Add(this.tableLayer_break);
            this.tableM2TSFile = new M2TSFileDataTable();
            base.Tables.Add(this.tableM2TSFile);
            this.tableLayer_Info = new Layer_InfoDataTable();
            base.Tables.Add(this.tableLayer_Info);
            this.tableMetadata_mirror = new Metadata_mirrorDataTable();
            base.Tables.Add(this.tableMetadata_mirror);
            this.tableFS_OutputFilename = new FS_OutputFilenameDataTable();
            base.Tables.Add(this.tableFS_OutputFilename);
            this.tableCP_Info = new CP_InfoDataTable();
            base.Tables.Add(this.tableCP_Info);
            this.tableCPS_File = new CPS_FileDataTable();
            base.Tables.Add(this.tableCPS_File);
            // 
            // relationForBDCMFCreator_ApplicationInfo
            // 
            this.relationForBDCMFCreator_ApplicationInfo = new DataRelation("ForBDCMFCreator_ApplicationInfo", new DataColumn[] {
                        this.tableForBDCMFCreator.ForBDCMFCreator_IdColumn}, new DataColumn[] {
                        this.tableApplicationInfo.ForBDCMFCreator_IdColumn}, false);
            // The false passed above stops the relation from creating its own unique and
            // foreign-key constraints; those are added explicitly further down with cascade rules.
            // Nested makes WriteXml write each ApplicationInfo element inside the element of its
            // ForBDCMFCreator parent, and lets ReadXml fill the child's ForBDCMFCreator_Id from
            // the enclosing parent element.
            this.relationForBDCMFCreator_ApplicationInfo.Nested = true;
            // Relations.Add checks that the parent and child columns belong to tables of this
            // dataset and have matching data types, and throws if they do not.
            this.Relations.Add(this.relationForBDCMFCreator_ApplicationInfo);
            // 
            // relationFile_entry_File_attributes
            // 
            this.relationFile_entry_File_attributes = new DataRelation("File_entry_File_attributes", new DataColumn[] {
                        this.tableFile_entry.File_entry_IdColumn}, new DataColumn[] {
                        this.tableFile_attributes.File_entry_IdColumn}, false);
            // File_attributes rows sit under File_entry rows, which sit under directory rows,
            // which sit under Logical_dir_struct rows. This relation and the next two build that
            // chain, each pairing the parent's own id column with a same-named column in the
            // child.
            this.relationFile_entry_File_attributes.Nested = true;
            this.Relations.Add(this.relationFile_entry_File_attributes);
            // 
            // relationdirectory_File_entry
            // 
            this.relationdirectory_File_entry = new DataRelation("directory_File_entry", new DataColumn[] {
                        this.tabledirectory.directory_IdColumn}, new DataColumn[] {
                        this.tableFile_entry.directory_IdColumn}, false);
            // This is File_entry's only nested parent relation, so each File_entry element is
            // written inside exactly one directory element.
            this.relationdirectory_File_entry.Nested = true;
            this.Relations.Add(this.relationdirectory_File_entry);
            // 
            // relationLogical_dir_struct_directory
            // 
            this.relationLogical_dir_struct_directory = new DataRelation("Logical_dir_struct_directory", new DataColumn[] {
                        this.tableLogical_dir_struct.Logical_dir_struct_IdColumn}, new DataColumn[] {
                        this.tabledirectory.Logical_dir_struct_IdColumn}, false);
            // Logical_dir_struct is itself nested under FSDescriptor by a later relation, so
            // directory elements are written two levels below FSDescriptor.
            this.relationLogical_dir_struct_directory.Nested = true;
            this.Relations.Add(this.relationLogical_dir_struct_directory);
            // 
            // relationSequence_unit_Sequence_File_ID
            // 
            this.relationSequence_unit_Sequence_File_ID = new DataRelation("Sequence_unit_Sequence_File_ID", new DataColumn[] {
                        this.tableSequence_unit.Sequence_unit_IdColumn}, new DataColumn[] {
                        this.tableSequence_File_ID.Sequence_unit_IdColumn}, false);
            // Sequence_File_ID rows hang from Sequence_unit rows, which in turn hang from
            // Physical_dir_struct rows through the relation two steps below.
            this.relationSequence_unit_Sequence_File_ID.Nested = true;
            this.Relations.Add(this.relationSequence_unit_Sequence_File_ID);
            // 
            // relationInterleaved_unit_Interleaved_File_ID
            // 
            this.relationInterleaved_unit_Interleaved_File_ID = new DataRelation("Interleaved_unit_Interleaved_File_ID", new DataColumn[] {
                        this.tableInterleaved_unit.Interleaved_unit_IdColumn}, new DataColumn[] {
                        this.tableInterleaved_File_ID.Interleaved_unit_IdColumn}, false);
            // The interleaved branch has the same shape as the sequence branch:
            // Interleaved_File_ID under Interleaved_unit, with Interleaved_unit under
            // Physical_dir_struct.
            this.relationInterleaved_unit_Interleaved_File_ID.Nested = true;
            this.Relations.Add(this.relationInterleaved_unit_Interleaved_File_ID);
            // 
            // relationPhysical_dir_struct_Sequence_unit
            // 
            this.relationPhysical_dir_struct_Sequence_unit = new DataRelation("Physical_dir_struct_Sequence_unit", new DataColumn[] {
                        this.tablePhysical_dir_struct.Physical_dir_struct_IdColumn}, new DataColumn[] {
                        this.tableSequence_unit.Physical_dir_struct_IdColumn}, false);
            // Physical_dir_struct_IdColumn is the parent key of two relations, this one and the
            // next. One Physical_dir_struct row can therefore own rows in both Sequence_unit and
            // Interleaved_unit at once.
            this.relationPhysical_dir_struct_Sequence_unit.Nested = true;
            this.Relations.Add(this.relationPhysical_dir_struct_Sequence_unit);
            // 
            // relationPhysical_dir_struct_Interleaved_unit
            // 
            this.relationPhysical_dir_struct_Interleaved_unit = new DataRelation("Physical_dir_struct_Interleaved_unit", new DataColumn[] {
                        this.tablePhysical_dir_struct.Physical_dir_struct_IdColumn}, new DataColumn[] {
                        this.tableInterleaved_unit.Physical_dir_struct_IdColumn}, false);
            // With the previous relation, this makes Physical_dir_struct the only table other than
            // FSDescriptor that has more than one child table.
            this.relationPhysical_dir_struct_Interleaved_unit.Nested = true;
            this.Relations.Add(this.relationPhysical_dir_struct_Interleaved_unit);
            // 
            // relationPrevious_Current_File_ID
            // 
            this.relationPrevious_Current_File_ID = new DataRelation("Previous_Current_File_ID", new DataColumn[] {
                        this.tablePrevious.Previous_IdColumn}, new DataColumn[] {
                        this.tableCurrent_File_ID.Previous_IdColumn}, false);
            // Current_File_ID rows are children of Previous rows. The next relation puts Previous
            // under Seamless_connection_unit, and a later one puts that under FSDescriptor, giving
            // a three-table chain below the root.
            this.relationPrevious_Current_File_ID.Nested = true;
            this.Relations.Add(this.relationPrevious_Current_File_ID);
            // 
            // relationSeamless_connection_unit_Previous
            // 
            this.relationSeamless_connection_unit_Previous = new DataRelation("Seamless_connection_unit_Previous", new DataColumn[] {
                        this.tableSeamless_connection_unit.Seamless_connection_unit_IdColumn}, new DataColumn[] {
                        this.tablePrevious.Seamless_connection_unit_IdColumn}, false);
            // Links Previous rows to their Seamless_connection_unit parent through
            // Seamless_connection_unit_Id; Previous keeps its own Previous_Id as the key for its
            // Current_File_ID children.
            this.relationSeamless_connection_unit_Previous.Nested = true;
            this.Relations.Add(this.relationSeamless_connection_unit_Previous);
            // 
            // relationLayer_break_M2TSFile
            // 
            this.relationLayer_break_M2TSFile = new DataRelation("Layer_break_M2TSFile", new DataColumn[] {
                        this.tableLayer_break.Layer_break_IdColumn}, new DataColumn[] {
                        this.tableM2TSFile.Layer_break_IdColumn}, false);
            // M2TSFile rows belong to a Layer_break row. Layer_break is attached to FSDescriptor
            // later, so M2TSFile elements are nested two levels below FSDescriptor.
            this.relationLayer_break_M2TSFile.Nested = true;
            this.Relations.Add(this.relationLayer_break_M2TSFile);
            // 
            // relationCP_Info_CPS_File
            // 
            this.relationCP_Info_CPS_File = new DataRelation("CP_Info_CPS_File", new DataColumn[] {
                        this.tableCP_Info.CP_Info_IdColumn}, new DataColumn[] {
                        this.tableCPS_File.CP_Info_IdColumn}, false);
            // CPS_File rows belong to a CP_Info row, which a later relation attaches to
            // FSDescriptor.
            this.relationCP_Info_CPS_File.Nested = true;
            this.Relations.Add(this.relationCP_Info_CPS_File);
            // 
            // relationFSDescriptor_ForBDCMFCreator
            // 
            this.relationFSDescriptor_ForBDCMFCreator = new DataRelation("FSDescriptor_ForBDCMFCreator", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableForBDCMFCreator.FSDescriptor_IdColumn}, false);
            // From here on, each relation hangs a table directly off FSDescriptor, ten in all,
            // every one keyed on the same FSDescriptor_IdColumn. FSDescriptor is never a child, so
            // its rows are the only ones written at the top level of nested XML.
            this.relationFSDescriptor_ForBDCMFCreator.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_ForBDCMFCreator);
            // 
            // relationFSDescriptor_Volume
            // 
            this.relationFSDescriptor_Volume = new DataRelation("FSDescriptor_Volume", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableVolume.FSDescriptor_IdColumn}, false);
            // Volume has no child relation of its own; the same holds for Layer_Info,
            // Metadata_mirror and FS_OutputFilename below, so cascades stop at these tables.
            this.relationFSDescriptor_Volume.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_Volume);
            // 
            // relationFSDescriptor_Logical_dir_struct
            // 
            this.relationFSDescriptor_Logical_dir_struct = new DataRelation("FSDescriptor_Logical_dir_struct", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableLogical_dir_struct.FSDescriptor_IdColumn}, false);
            // Attaches the logical branch (Logical_dir_struct, directory, File_entry,
            // File_attributes) to the root.
            this.relationFSDescriptor_Logical_dir_struct.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_Logical_dir_struct);
            // 
            // relationFSDescriptor_Physical_dir_struct
            // 
            this.relationFSDescriptor_Physical_dir_struct = new DataRelation("FSDescriptor_Physical_dir_struct", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tablePhysical_dir_struct.FSDescriptor_IdColumn}, false);
            // Attaches the physical branch built above, with both its Sequence and Interleaved
            // sub-branches, to the root.
            this.relationFSDescriptor_Physical_dir_struct.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_Physical_dir_struct);
            // 
            // relationFSDescriptor_Seamless_connection_unit
            // 
            this.relationFSDescriptor_Seamless_connection_unit = new DataRelation("FSDescriptor_Seamless_connection_unit", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableSeamless_connection_unit.FSDescriptor_IdColumn}, false);
            // Attaches the Seamless_connection_unit, Previous, Current_File_ID chain to the root.
            this.relationFSDescriptor_Seamless_connection_unit.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_Seamless_connection_unit);
            // 
            // relationFSDescriptor_Layer_break
            // 
            this.relationFSDescriptor_Layer_break = new DataRelation("FSDescriptor_Layer_break", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableLayer_break.FSDescriptor_IdColumn}, false);
            // Attaches Layer_break, and through it M2TSFile, to the root.
            this.relationFSDescriptor_Layer_break.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_Layer_break);
            // 
            // relationFSDescriptor_Layer_Info
            // 
            this.relationFSDescriptor_Layer_Info = new DataRelation("FSDescriptor_Layer_Info", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableLayer_Info.FSDescriptor_IdColumn}, false);
            this.relationFSDescriptor_Layer_Info.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_Layer_Info);
            // 
            // relationFSDescriptor_Metadata_mirror
            // 
            this.relationFSDescriptor_Metadata_mirror = new DataRelation("FSDescriptor_Metadata_mirror", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableMetadata_mirror.FSDescriptor_IdColumn}, false);
            this.relationFSDescriptor_Metadata_mirror.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_Metadata_mirror);
            // 
            // relationFSDescriptor_FS_OutputFilename
            // 
            this.relationFSDescriptor_FS_OutputFilename = new DataRelation("FSDescriptor_FS_OutputFilename", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableFS_OutputFilename.FSDescriptor_IdColumn}, false);
            this.relationFSDescriptor_FS_OutputFilename.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_FS_OutputFilename);
            // 
            // relationFSDescriptor_CP_Info
            // 
            this.relationFSDescriptor_CP_Info = new DataRelation("FSDescriptor_CP_Info", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableCP_Info.FSDescriptor_IdColumn}, false);
            // Last relation. After it, twenty-two relations cover twenty-three tables, and each
            // table except FSDescriptor has exactly one parent.
            this.relationFSDescriptor_CP_Info.Nested = true;
            this.Relations.Add(this.relationFSDescriptor_CP_Info);
            // 
            // FSDescriptorForBDCMFCreatorRelation
            // 
            System.Data.ForeignKeyConstraint fkc1 = new ForeignKeyConstraint("FSDescriptor_ForBDCMFCreator", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableForBDCMFCreator.FSDescriptor_IdColumn});
            // Each constraint is added to the child table's Constraints over the same columns and
            // under the same name as its relation. It supplies the enforcement the relation was
            // told not to create. The tables are still empty here, so adding it finds no existing
            // rows to check.
            this.tableForBDCMFCreator.Constraints.Add(fkc1);
            // AcceptRejectRule.None means AcceptChanges or RejectChanges on an FSDescriptor row is
            // not repeated on its ForBDCMFCreator rows; each table's pending changes are accepted
            // or rejected on their own.
            fkc1.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            // Cascade delete: removing an FSDescriptor row also removes its ForBDCMFCreator rows.
            // Constraint fkc23 below then removes their ApplicationInfo rows, so one delete on the
            // root clears the whole subtree.
            fkc1.DeleteRule = System.Data.Rule.Cascade;
            // Cascade update: if an FSDescriptor row's FSDescriptor_Id changes from 0 to 5, every
            // ForBDCMFCreator row holding 0 in FSDescriptor_Id is rewritten to 5, and the change
            // does not fail the constraint. The rules are read only when a delete or key change
            // happens, so setting them after Add takes effect.
            fkc1.UpdateRule = System.Data.Rule.Cascade;
            // 
            // ForBDCMFCreatorApplicationInfoRelation
            // 
            System.Data.ForeignKeyConstraint fkc23 = new ForeignKeyConstraint("ForBDCMFCreator_ApplicationInfo", new DataColumn[] {
                        this.tableForBDCMFCreator.ForBDCMFCreator_IdColumn}, new DataColumn[] {
                        this.tableApplicationInfo.ForBDCMFCreator_IdColumn});
            // The same four steps repeat for every parent-child pair: add the constraint to the
            // child table, stop accept/reject propagation, cascade deletes and cascade key
            // changes.
            this.tableApplicationInfo.Constraints.Add(fkc23);
            fkc23.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc23.DeleteRule = System.Data.Rule.Cascade;
            fkc23.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorVolumeRelation
            // 
            System.Data.ForeignKeyConstraint fkc24 = new ForeignKeyConstraint("FSDescriptor_Volume", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableVolume.FSDescriptor_IdColumn});
            // Volume rows follow their FSDescriptor row on delete and on a change of
            // FSDescriptor_Id, with no further table below them.
            this.tableVolume.Constraints.Add(fkc24);
            fkc24.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc24.DeleteRule = System.Data.Rule.Cascade;
            fkc24.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorSeamless_connection_unitRelation
            // 
            System.Data.ForeignKeyConstraint fkc25 = new ForeignKeyConstraint("FSDescriptor_Seamless_connection_unit", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableSeamless_connection_unit.FSDescriptor_IdColumn});
            this.tableSeamless_connection_unit.Constraints.Add(fkc25);
            fkc25.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc25.DeleteRule = System.Data.Rule.Cascade;
            // Deleting an FSDescriptor row reaches Current_File_ID through three cascades: this
            // one, then fkc26, then fkc27.
            fkc25.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Seamless_connection_unitPreviousRelation
            // 
            System.Data.ForeignKeyConstraint fkc26 = new ForeignKeyConstraint("Seamless_connection_unit_Previous", new DataColumn[] {
                        this.tableSeamless_connection_unit.Seamless_connection_unit_IdColumn}, new DataColumn[] {
                        this.tablePrevious.Seamless_connection_unit_IdColumn});
            this.tablePrevious.Constraints.Add(fkc26);
            fkc26.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc26.DeleteRule = System.Data.Rule.Cascade;
            fkc26.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Previous_Current_File_IDRelation
            // 
            System.Data.ForeignKeyConstraint fkc27 = new ForeignKeyConstraint("Previous_Current_File_ID", new DataColumn[] {
                        this.tablePrevious.Previous_IdColumn}, new DataColumn[] {
                        this.tableCurrent_File_ID.Previous_IdColumn});
            this.tableCurrent_File_ID.Constraints.Add(fkc27);
            fkc27.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc27.DeleteRule = System.Data.Rule.Cascade;
            // A change to a Previous row's Previous_Id is copied into its Current_File_ID rows. A
            // change to that row's Seamless_connection_unit_Id is not copied, because that column
            // is not the parent key of this constraint.
            fkc27.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorPhysical_dir_structRelation
            // 
            System.Data.ForeignKeyConstraint fkc28 = new ForeignKeyConstraint("FSDescriptor_Physical_dir_struct", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tablePhysical_dir_struct.FSDescriptor_IdColumn});
            this.tablePhysical_dir_struct.Constraints.Add(fkc28);
            fkc28.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc28.DeleteRule = System.Data.Rule.Cascade;
            // Physical_dir_struct heads two cascading branches, fkc29 toward Sequence_unit and
            // fkc31 toward Interleaved_unit. Deleting one Physical_dir_struct row also clears the
            // matching rows of both File_ID tables beneath it.
            fkc28.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Physical_dir_structSequence_unitRelation
            // 
            System.Data.ForeignKeyConstraint fkc29 = new ForeignKeyConstraint("Physical_dir_struct_Sequence_unit", new DataColumn[] {
                        this.tablePhysical_dir_struct.Physical_dir_struct_IdColumn}, new DataColumn[] {
                        this.tableSequence_unit.Physical_dir_struct_IdColumn});
            this.tableSequence_unit.Constraints.Add(fkc29);
            fkc29.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc29.DeleteRule = System.Data.Rule.Cascade;
            fkc29.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Sequence_unitSequence_File_IDRelation
            // 
            System.Data.ForeignKeyConstraint fkc30 = new ForeignKeyConstraint("Sequence_unit_Sequence_File_ID", new DataColumn[] {
                        this.tableSequence_unit.Sequence_unit_IdColumn}, new DataColumn[] {
                        this.tableSequence_File_ID.Sequence_unit_IdColumn});
            this.tableSequence_File_ID.Constraints.Add(fkc30);
            fkc30.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc30.DeleteRule = System.Data.Rule.Cascade;
            // Sequence_File_ID rows are removed or re-keyed together with their Sequence_unit row,
            // which in turn follows its Physical_dir_struct row.
            fkc30.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Physical_dir_structInterleaved_unitRelation
            // 
            System.Data.ForeignKeyConstraint fkc31 = new ForeignKeyConstraint("Physical_dir_struct_Interleaved_unit", new DataColumn[] {
                        this.tablePhysical_dir_struct.Physical_dir_struct_IdColumn}, new DataColumn[] {
                        this.tableInterleaved_unit.Physical_dir_struct_IdColumn});
            this.tableInterleaved_unit.Constraints.Add(fkc31);
            fkc31.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc31.DeleteRule = System.Data.Rule.Cascade;
            fkc31.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Interleaved_unitInterleaved_File_IDRelation
            // 
            System.Data.ForeignKeyConstraint fkc32 = new ForeignKeyConstraint("Interleaved_unit_Interleaved_File_ID", new DataColumn[] {
                        this.tableInterleaved_unit.Interleaved_unit_IdColumn}, new DataColumn[] {
                        this.tableInterleaved_File_ID.Interleaved_unit_IdColumn});
            this.tableInterleaved_File_ID.Constraints.Add(fkc32);
            fkc32.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc32.DeleteRule = System.Data.Rule.Cascade;
            // Interleaved_File_ID rows are removed or re-keyed together with their
            // Interleaved_unit row.
            fkc32.UpdateRule = System.Data.Rule.Cascade;
            // 
            // File_entryFile_attributesRelation
            // 
            System.Data.ForeignKeyConstraint fkc33 = new ForeignKeyConstraint("File_entry_File_attributes", new DataColumn[] {
                        this.tableFile_entry.File_entry_IdColumn}, new DataColumn[] {
                        this.tableFile_attributes.File_entry_IdColumn});
            this.tableFile_attributes.Constraints.Add(fkc33);
            fkc33.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc33.DeleteRule = System.Data.Rule.Cascade;
            // Worked count: deleting one directory row that owns three File_entry rows, each with
            // two File_attributes rows, removes 3 + 6 = 9 rows besides the directory row itself,
            // first through fkc34 and then through this constraint.
            fkc33.UpdateRule = System.Data.Rule.Cascade;
            // 
            // directoryFile_entryRelation
            // 
            System.Data.ForeignKeyConstraint fkc34 = new ForeignKeyConstraint("directory_File_entry", new DataColumn[] {
                        this.tabledirectory.directory_IdColumn}, new DataColumn[] {
                        this.tableFile_entry.directory_IdColumn});
            this.tableFile_entry.Constraints.Add(fkc34);
            fkc34.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc34.DeleteRule = System.Data.Rule.Cascade;
            fkc34.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Logical_dir_structdirectoryRelation
            // 
            System.Data.ForeignKeyConstraint fkc35 = new ForeignKeyConstraint("Logical_dir_struct_directory", new DataColumn[] {
                        this.tableLogical_dir_struct.Logical_dir_struct_IdColumn}, new DataColumn[] {
                        this.tabledirectory.Logical_dir_struct_IdColumn});
            this.tabledirectory.Constraints.Add(fkc35);
            fkc35.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc35.DeleteRule = System.Data.Rule.Cascade;
            // Together with fkc36 below, deletes from FSDescriptor reach File_attributes through
            // four cascading links: FSDescriptor to Logical_dir_struct, to directory, to
            // File_entry, to File_attributes.
            fkc35.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorLogical_dir_structRelation
            // 
            System.Data.ForeignKeyConstraint fkc36 = new ForeignKeyConstraint("FSDescriptor_Logical_dir_struct", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableLogical_dir_struct.FSDescriptor_IdColumn});
            this.tableLogical_dir_struct.Constraints.Add(fkc36);
            fkc36.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc36.DeleteRule = System.Data.Rule.Cascade;
            fkc36.UpdateRule = System.Data.Rule.Cascade;
            // 
            // Layer_breakM2TSFileRelation
            // 
            System.Data.ForeignKeyConstraint fkc37 = new ForeignKeyConstraint("Layer_break_M2TSFile", new DataColumn[] {
                        this.tableLayer_break.Layer_break_IdColumn}, new DataColumn[] {
                        this.tableM2TSFile.Layer_break_IdColumn});
            this.tableM2TSFile.Constraints.Add(fkc37);
            fkc37.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc37.DeleteRule = System.Data.Rule.Cascade;
            // Changing a Layer_break row's Layer_break_Id, for example from 2 to 7, rewrites
            // Layer_break_Id from 2 to 7 in each of its M2TSFile rows.
            fkc37.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorLayer_breakRelation
            // 
            System.Data.ForeignKeyConstraint fkc38 = new ForeignKeyConstraint("FSDescriptor_Layer_break", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableLayer_break.FSDescriptor_IdColumn});
            this.tableLayer_break.Constraints.Add(fkc38);
            fkc38.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc38.DeleteRule = System.Data.Rule.Cascade;
            // Deleting an FSDescriptor row removes its Layer_break rows, and fkc37 above then
            // removes their M2TSFile rows.
            fkc38.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorLayer_InfoRelation
            // 
            System.Data.ForeignKeyConstraint fkc39 = new ForeignKeyConstraint("FSDescriptor_Layer_Info", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableLayer_Info.FSDescriptor_IdColumn});
            this.tableLayer_Info.Constraints.Add(fkc39);
            fkc39.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc39.DeleteRule = System.Data.Rule.Cascade;
            // Layer_Info, Metadata_mirror and FS_OutputFilename each carry only this one
            // constraint, tying them directly to FSDescriptor.
            fkc39.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorMetadata_mirrorRelation
            // 
            System.Data.ForeignKeyConstraint fkc40 = new ForeignKeyConstraint("FSDescriptor_Metadata_mirror", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableMetadata_mirror.FSDescriptor_IdColumn});
            this.tableMetadata_mirror.Constraints.Add(fkc40);
            fkc40.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc40.DeleteRule = System.Data.Rule.Cascade;
            fkc40.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorFS_OutputFilenameRelation
            // 
            System.Data.ForeignKeyConstraint fkc41 = new ForeignKeyConstraint("FSDescriptor_FS_OutputFilename", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableFS_OutputFilename.FSDescriptor_IdColumn});
            this.tableFS_OutputFilename.Constraints.Add(fkc41);
            fkc41.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc41.DeleteRule = System.Data.Rule.Cascade;
            fkc41.UpdateRule = System.Data.Rule.Cascade;
            // 
            // FSDescriptorCP_InfoRelation
            // 
            System.Data.ForeignKeyConstraint fkc42 = new ForeignKeyConstraint("FSDescriptor_CP_Info", new DataColumn[] {
                        this.tableFSDescriptor.FSDescriptor_IdColumn}, new DataColumn[] {
                        this.tableCP_Info.FSDescriptor_IdColumn});
            this.tableCP_Info.Constraints.Add(fkc42);
            fkc42.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc42.DeleteRule = System.Data.Rule.Cascade;
            // Deleting an FSDescriptor row removes its CP_Info rows here, and fkc43 next removes
            // their CPS_File rows.
            fkc42.UpdateRule = System.Data.Rule.Cascade;
            // 
            // CP_InfoCPS_FileRelation
            // 
            System.Data.ForeignKeyConstraint fkc43 = new ForeignKeyConstraint("CP_Info_CPS_File", new DataColumn[] {
                        this.tableCP_Info.CP_Info_IdColumn}, new DataColumn[] {
                        this.tableCPS_File.CP_Info_IdColumn});
            this.tableCPS_File.Constraints.Add(fkc43);
            fkc43.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc43.DeleteRule = System.Data.Rule.Cascade;
            // This is the last of twenty-two constraints, one per relation, so every parent-child
            // link in the tree now enforces and cascades.
            fkc43.UpdateRule = System.Data.Rule.Cascade;
        }
        /// <summary>
        /// ShouldSerialize followed by a member name is the pattern System.ComponentModel
        /// serializers and designers call to ask whether that member's value should be persisted.
        /// Returning false tells them to skip a member named FSDescriptor. DebuggerNonUserCode
        /// makes the debugger step over this method under Just My Code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeFSDescriptor() {
            return false;
        }
        /// <summary>
        /// Same pattern for ForBDCMFCreator: returns false whether or not that table holds rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeForBDCMFCreator() {
            return false;
        }
        /// <summary>
        /// Same pattern for ApplicationInfo, returning false unconditionally.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeApplicationInfo() {
            return false;
        }
        /// <summary>
        /// Same pattern for Volume, returning false unconditionally.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeVolume() {
            return false;
        }
        /// <summary>
        /// Same pattern for Logical_dir_struct, returning false unconditionally.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeLogical_dir_struct() {
            return false;
        }
    }
}
#pragma warning restore 1591
