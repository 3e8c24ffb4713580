/*
 * Defines the typed rows nested in the udf_image DataSet, an event-argument class for each row
 * type, and handler delegates that take those arguments. Each row's constructor casts its owning
 * table to the typed table once and keeps it, and the row's properties read or write cells through
 * that table's column objects. Parent and child navigation looks up relations by name in the
 * table's relation collections, which gives chains such as logical_dir_struct to directory to
 * file_entry and physical_dir_struct to file to file_extent. Each event-argument class pairs a row
 * with the DataRowAction applied to it, and neither value can change after construction.
 */
namespace FileAllocator {
    using System;
    using System.Data;

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class udf_image : global::System.Data.DataSet {
        /// <summary>
        /// Handler signatures for the typed row events. Each delegate pairs a sender with one typed
        /// argument class, so a subscriber reads the concrete row type from Row without casting a
        /// base DataRow.
        /// </summary>
        public delegate void partitionRowChangeEventHandler(object sender, partitionRowChangeEvent e);
        public delegate void metadata_extentRowChangeEventHandler(object sender, metadata_extentRowChangeEvent e);
        public delegate void logical_dir_structRowChangeEventHandler(object sender, logical_dir_structRowChangeEvent e);
        public delegate void named_streamRowChangeEventHandler(object sender, named_streamRowChangeEvent e);
        public delegate void Common_dataRowChangeEventHandler(object sender, Common_dataRowChangeEvent e);
        public delegate void layer_break_pointRowChangeEventHandler(object sender, layer_break_pointRowChangeEvent e);
        public delegate void outputRowChangeEventHandler(object sender, outputRowChangeEvent e);
        public delegate void metadata_mirror_extentRowChangeEventHandler(object sender, metadata_mirror_extentRowChangeEvent e);
        public delegate void directoryRowChangeEventHandler(object sender, directoryRowChangeEvent e);
        public delegate void unallocated_space_bitmapRowChangeEventHandler(object sender, unallocated_space_bitmapRowChangeEvent e);
        public delegate void volumeRowChangeEventHandler(object sender, volumeRowChangeEvent e);
        public delegate void file_entryRowChangeEventHandler(object sender, file_entryRowChangeEvent e);
        public delegate void fileRowChangeEventHandler(object sender, fileRowChangeEvent e);
        public delegate void UID_mapping_dataRowChangeEventHandler(object sender, UID_mapping_dataRowChangeEvent e);
        public delegate void File_attributesRowChangeEventHandler(object sender, File_attributesRowChangeEvent e);
        public delegate void UID_mapping_data_extentRowChangeEventHandler(object sender, UID_mapping_data_extentRowChangeEvent e);
        public delegate void physical_dir_structRowChangeEventHandler(object sender, physical_dir_structRowChangeEvent e);
        public delegate void metadataRowChangeEventHandler(object sender, metadataRowChangeEvent e);
        public delegate void alloc_logRowChangeEventHandler(object sender, alloc_logRowChangeEvent e);
        public delegate void file_extentRowChangeEventHandler(object sender, file_extentRowChangeEvent e);
        public delegate void compressed_fileRowChangeEventHandler(object sender, compressed_fileRowChangeEvent e);
        public delegate void metadata_mirrorRowChangeEventHandler(object sender, metadata_mirrorRowChangeEvent e);
        public delegate void identifierRowChangeEventHandler(object sender, identifierRowChangeEvent e);
        public delegate void named_streamsRowChangeEventHandler(object sender, named_streamsRowChangeEvent e);
        public partial class logical_dir_structRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast to its typed class once. Later lookups use it to reach column
            /// objects without recasting; it is the same object that Table returns.
            /// </summary>
            private logical_dir_structDataTable tablelogical_dir_struct;
            
            /// <summary>
            /// The constructor is internal, and DataRowBuilder instances come only from DataTable,
            /// so new rows come through the table's own row creation. The cast throws
            /// InvalidCastException if the row does not belong to a logical_dir_structDataTable.
            /// </summary>
            internal logical_dir_structRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablelogical_dir_struct = ((logical_dir_structDataTable)(this.Table));
            }
            
            /// <summary>
            /// Collects this row's children through the relation named
            /// logical_dir_struct_directory, giving an empty array when there are none. The array
            /// cast works only when GetChildRows returns an array whose runtime type is
            /// directoryRow[]; any other array type throws InvalidCastException.
            /// </summary>
            public directoryRow[] GetdirectoryRows() {
                return ((directoryRow[])(this.GetChildRows(this.Table.ChildRelations["logical_dir_struct_directory"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a logical_dir_struct row. The constructor fixes the row and the
        /// action, and both are exposed read-only, so every handler sees the same pair.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class logical_dir_structRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row that the event concerns. It is the live row object, so reading it in a
            /// handler sees the table's current values.
            /// </summary>
            private logical_dir_structRow eventRow;

            /// <summary>
            /// The action recorded for this event. It is set once and never reassigned.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// The constructor stores both arguments exactly as given, with no null check. A null
            /// row is returned as null by Row.
            /// </summary>
            public logical_dir_structRowChangeEvent(logical_dir_structRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the stored row reference, not a snapshot, so later edits to the row show
            /// through it.
            /// </summary>
            public logical_dir_structRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the DataRowAction flag (Add, Change, Delete, Commit, Rollback and the rest)
            /// exactly as the creator supplied it.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this class's short accessors instead of
        /// into them, here and on the other row and event classes that carry it.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class directoryRow : global::System.Data.DataRow {

            /// <summary>
            /// The typed directory table, cached by the constructor so file_id can reach
            /// file_idColumn directly.
            /// </summary>
            private directoryDataTable tabledirectory;

            /// <summary>
            /// Casts Table to directoryDataTable. Building this row for any other table throws
            /// InvalidCastException before the row can be used.
            /// </summary>
            internal directoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledirectory = ((directoryDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter boxes the uint and writes it through the
            /// DataRow indexer, which raises the table's column-change events and can throw if the
            /// value breaks a constraint on file_id.
            /// </summary>
            public uint file_id {
                set {
                    this[this.tabledirectory.file_idColumn] = value;
                }
            }
            
            /// <summary>
            /// Links the row to its parent through the relation named logical_dir_struct_directory,
            /// in both directions.
            /// </summary>
            public logical_dir_structRow logical_dir_structRow {
                get {
                    // Returns null when no parent row matches this row's key columns.
                    return ((logical_dir_structRow)(this.GetParentRow(this.Table.ParentRelations["logical_dir_struct_directory"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's related columns.
                    // A null value sets those columns to DBNull, which detaches the row.
                    this.SetParentRow(value, this.Table.ParentRelations["logical_dir_struct_directory"]);
                }
            }
            
            /// <summary>
            /// Returns the file_entry rows under this directory through the relation named
            /// directory_file_entry. The array is empty when none match and must be a
            /// file_entryRow[] at run time for the cast to hold.
            /// </summary>
            public file_entryRow[] Getfile_entryRows() {
                return ((file_entryRow[])(this.GetChildRows(this.Table.ChildRelations["directory_file_entry"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a directory row. They only carry the row and the action; nothing in
        /// this class raises or handles the event.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class directoryRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The directory row in question. Its parent link and file_id can be read through it
            /// while the handler runs.
            /// </summary>
            private directoryRow eventRow;

            /// <summary>
            /// The DataRowAction recorded with the row. It can combine flags, so test it with
            /// bitwise checks rather than equality when more than one may be set.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Both fields are assigned once here, and no other member writes them.
            /// </summary>
            public directoryRowChangeEvent(directoryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Hands back the stored directoryRow unchanged.
            /// </summary>
            public directoryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Hands back the stored action unchanged.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a file_entry row, with the same immutable row and action pair as the
        /// other typed event classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class file_entryRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Reference to the affected file_entry row, typed so handlers avoid a cast from
            /// DataRow.
            /// </summary>
            private file_entryRow eventRow;

            /// <summary>
            /// The action paired with that row.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// A row of any state, including a deleted or detached one, can be passed here; the
            /// constructor does not inspect it.
            /// </summary>
            public file_entryRowChangeEvent(file_entryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the file_entry row given to the constructor.
            /// </summary>
            public file_entryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action given to the constructor.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a File_attributes row. The class holds no logic beyond storing and
        /// returning its two values.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class File_attributesRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Affected File_attributes row.
            /// </summary>
            private File_attributesRow eventRow;

            /// <summary>
            /// Action performed on that row.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the pair. Passing a row from another table is impossible because the
            /// parameter type is File_attributesRow.
            /// </summary>
            public File_attributesRowChangeEvent(File_attributesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Read-only access to the stored File_attributes row.
            /// </summary>
            public File_attributesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Read-only access to the stored action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the physical_dir_struct table. Its only member reaches the file rows listed
        /// beneath it.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class physical_dir_structRow : global::System.Data.DataRow {

            /// <summary>
            /// Cached typed table. No column of this row is read or written here, so it matters
            /// only for members of other parts of this partial type.
            /// </summary>
            private physical_dir_structDataTable tablephysical_dir_struct;

            /// <summary>
            /// Casts the owning table once. A mismatched table fails here with
            /// InvalidCastException.
            /// </summary>
            internal physical_dir_structRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablephysical_dir_struct = ((physical_dir_structDataTable)(this.Table));
            }
            
            /// <summary>
            /// Follows the relation named physical_dir_struct_file to the file rows under this
            /// directory entry. The array is empty when it has no files and must be a fileRow[] at
            /// run time.
            /// </summary>
            public fileRow[] GetfileRows() {
                return ((fileRow[])(this.GetChildRows(this.Table.ChildRelations["physical_dir_struct_file"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a physical_dir_struct row, fixed at construction.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class physical_dir_structRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The physical_dir_struct row the event is about.
            /// </summary>
            private physical_dir_structRow eventRow;

            /// <summary>
            /// Action applied to it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// No validation happens; a null row or an Action of Nothing is stored as is.
            /// </summary>
            public physical_dir_structRowChangeEvent(physical_dir_structRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the stored row.
            /// </summary>
            public physical_dir_structRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the stored action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the file table. It sits between a physical_dir_struct parent and its file_extent
        /// children, and carries an id and a path.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class fileRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed file table, used for file_idColumn and file_pathColumn.
            /// </summary>
            private fileDataTable tablefile;

            /// <summary>
            /// The cast ties this row to a fileDataTable for its whole life.
            /// </summary>
            internal fileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablefile = ((fileDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter boxes the uint into file_id through the
            /// indexer, which raises column-change events and enforces any constraints on that
            /// column.
            /// </summary>
            public uint file_id {
                set {
                    this[this.tablefile.file_idColumn] = value;
                }
            }
            
            /// <summary>
            /// String cell accessed by column object rather than by name, so renaming the column
            /// does not break this lookup.
            /// </summary>
            public string file_path {
                get {
                    // A DBNull cell makes this cast throw InvalidCastException. Check IsNull on
                    // file_pathColumn first when the path may be empty, and note that reading a
                    // deleted row throws DeletedRowInaccessibleException.
                    return ((string)(this[this.tablefile.file_pathColumn]));
                }
                set {
                    // Stores the string as given; setting it again replaces the previous path.
                    this[this.tablefile.file_pathColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates to the owning physical_dir_struct row through the relation named
            /// physical_dir_struct_file.
            /// </summary>
            public physical_dir_structRow physical_dir_structRow {
                get {
                    // The getter yields null when the row has no matching parent, so check for
                    // null before using the result.
                    return ((physical_dir_structRow)(this.GetParentRow(this.Table.ParentRelations["physical_dir_struct_file"])));
                }
                set {
                    // Copies the given parent's key values into this row so that the relation
                    // links them. Passing null clears the link.
                    this.SetParentRow(value, this.Table.ParentRelations["physical_dir_struct_file"]);
                }
            }
            
            /// <summary>
            /// Lists the extents of this file through the relation named file_file_extent. The
            /// array can be empty and must be a file_extentRow[] at run time.
            /// </summary>
            public file_extentRow[] Getfile_extentRows() {
                return ((file_extentRow[])(this.GetChildRows(this.Table.ChildRelations["file_file_extent"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a file row, holding the row and the DataRowAction.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class fileRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The file row concerned; reading file_path through it follows the DBNull rule of that
            /// getter.
            /// </summary>
            private fileRow eventRow;

            /// <summary>
            /// The recorded action.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Assigns both values once.
            /// </summary>
            public fileRowChangeEvent(fileRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the file row.
            /// </summary>
            public fileRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the file_extent table. It records an LBN and an extent_length and hangs under a
        /// file row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class file_extentRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed file_extent table, the source of LBNColumn and extent_lengthColumn.
            /// </summary>
            private file_extentDataTable tablefile_extent;

            /// <summary>
            /// Binds the cached table by cast; a wrong table type throws InvalidCastException.
            /// </summary>
            internal file_extentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablefile_extent = ((file_extentDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter writes the uint to the LBN cell and can throw
            /// if a constraint on that column rejects it.
            /// </summary>
            public uint LBN {
                set {
                    this[this.tablefile_extent.LBNColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores extent_length independently of LBN;
            /// this class never checks the two values against each other.
            /// </summary>
            public uint extent_length {
                set {
                    this[this.tablefile_extent.extent_lengthColumn] = value;
                }
            }
            
            /// <summary>
            /// The parent file row, reached through the relation named file_file_extent.
            /// </summary>
            public fileRow fileRow {
                get {
                    // Null when the extent is not linked to any file.
                    return ((fileRow)(this.GetParentRow(this.Table.ParentRelations["file_file_extent"])));
                }
                set {
                    // Copies the file row's key values into this extent. Null unlinks it by
                    // setting those columns to DBNull.
                    this.SetParentRow(value, this.Table.ParentRelations["file_file_extent"]);
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a file_extent row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class file_extentRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The extent row involved.
            /// </summary>
            private file_extentRow eventRow;

            /// <summary>
            /// What was done to it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores the row and action without checking either.
            /// </summary>
            public file_extentRowChangeEvent(file_extentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Gives back the extent row.
            /// </summary>
            public file_extentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Gives back the action flag.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the unallocated_space_bitmap table. It exposes a single write-only LBN value.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class unallocated_space_bitmapRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table reference, kept for LBNColumn.
            /// </summary>
            private unallocated_space_bitmapDataTable tableunallocated_space_bitmap;

            /// <summary>
            /// The cast fixes which column objects this row uses.
            /// </summary>
            internal unallocated_space_bitmapRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableunallocated_space_bitmap = ((unallocated_space_bitmapDataTable)(this.Table));
            }
            
            /// <summary>
            /// Writes the uint into the LBN cell. Assigning again overwrites it, and column-change
            /// events fire on each assignment.
            /// </summary>
            public uint LBN {
                set {
                    this[this.tableunallocated_space_bitmap.LBNColumn] = value;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for an unallocated_space_bitmap row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class unallocated_space_bitmapRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The bitmap row the event refers to.
            /// </summary>
            private unallocated_space_bitmapRow eventRow;

            /// <summary>
            /// Action applied to that row.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Both values are stored exactly as passed.
            /// </summary>
            public unallocated_space_bitmapRowChangeEvent(unallocated_space_bitmapRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public unallocated_space_bitmapRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the metadata table. It holds a file_entry_LBN value and owns metadata_extent
        /// children.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadataRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed metadata table, used to reach file_entry_LBNColumn.
            /// </summary>
            private metadataDataTable tablemetadata;

            /// <summary>
            /// One cast at construction; every later column access goes through the cached field.
            /// </summary>
            internal metadataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemetadata = ((metadataDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores the uint in file_entry_LBN through the
            /// indexer, which raises column-change events.
            /// </summary>
            public uint file_entry_LBN {
                set {
                    this[this.tablemetadata.file_entry_LBNColumn] = value;
                }
            }
            
            /// <summary>
            /// Gets the metadata_extent rows under this row through the relation named
            /// metadata_metadata_extent. The array is empty when none exist and must be a
            /// metadata_extentRow[] at run time.
            /// </summary>
            public metadata_extentRow[] Getmetadata_extentRows() {
                return ((metadata_extentRow[])(this.GetChildRows(this.Table.ChildRelations["metadata_metadata_extent"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a metadata row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadataRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The metadata row involved.
            /// </summary>
            private metadataRow eventRow;

            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// The constructor only assigns; it has no side effects.
            /// </summary>
            public metadataRowChangeEvent(metadataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the metadata row.
            /// </summary>
            public metadataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the metadata_extent table, with the same LBN and extent_length pair as
        /// file_extent but a metadata parent.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadata_extentRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed metadata_extent table.
            /// </summary>
            private metadata_extentDataTable tablemetadata_extent;

            /// <summary>
            /// The cast to metadata_extentDataTable throws if the row was built for another table.
            /// </summary>
            internal metadata_extentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemetadata_extent = ((metadata_extentDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter writes LBN for this extent.
            /// </summary>
            public uint LBN {
                set {
                    this[this.tablemetadata_extent.LBNColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter writes extent_length; nothing here relates it
            /// to LBN.
            /// </summary>
            public uint extent_length {
                set {
                    this[this.tablemetadata_extent.extent_lengthColumn] = value;
                }
            }
            
            /// <summary>
            /// Links to the metadata parent through the relation named metadata_metadata_extent.
            /// </summary>
            public metadataRow metadataRow {
                get {
                    // Returns null for an extent with no matching metadata row.
                    return ((metadataRow)(this.GetParentRow(this.Table.ParentRelations["metadata_metadata_extent"])));
                }
                set {
                    // Takes the metadata row's key values into this extent; null removes the link.
                    this.SetParentRow(value, this.Table.ParentRelations["metadata_metadata_extent"]);
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a metadata_extent row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadata_extentRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The metadata_extent row involved.
            /// </summary>
            private metadata_extentRow eventRow;

            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values.
            /// </summary>
            public metadata_extentRowChangeEvent(metadata_extentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the stored row.
            /// </summary>
            public metadata_extentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the stored action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the metadata_mirror table. Its members match metadataRow but work on the mirror
        /// tables and on the relation named metadata_mirror_metadata_mirror_extent.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadata_mirrorRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed metadata_mirror table.
            /// </summary>
            private metadata_mirrorDataTable tablemetadata_mirror;

            /// <summary>
            /// Casts the owning table; the row cannot work with any other table type.
            /// </summary>
            internal metadata_mirrorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemetadata_mirror = ((metadata_mirrorDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter writes file_entry_LBN on the mirror row,
            /// separately from the cell of the same name in the metadata table.
            /// </summary>
            public uint file_entry_LBN {
                set {
                    this[this.tablemetadata_mirror.file_entry_LBNColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the mirror's extent rows, an empty array when none exist. The array must be
            /// a metadata_mirror_extentRow[] at run time.
            /// </summary>
            public metadata_mirror_extentRow[] Getmetadata_mirror_extentRows() {
                return ((metadata_mirror_extentRow[])(this.GetChildRows(this.Table.ChildRelations["metadata_mirror_metadata_mirror_extent"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a metadata_mirror row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadata_mirrorRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The mirror row involved.
            /// </summary>
            private metadata_mirrorRow eventRow;

            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Assigns row and action.
            /// </summary>
            public metadata_mirrorRowChangeEvent(metadata_mirrorRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the mirror row.
            /// </summary>
            public metadata_mirrorRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Extent row under a metadata_mirror row, holding LBN and extent_length.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadata_mirror_extentRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed metadata_mirror_extent table.
            /// </summary>
            private metadata_mirror_extentDataTable tablemetadata_mirror_extent;

            /// <summary>
            /// The cast at construction binds the row to its typed table.
            /// </summary>
            internal metadata_mirror_extentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemetadata_mirror_extent = ((metadata_mirror_extentDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores LBN for this mirror extent.
            /// </summary>
            public uint LBN {
                set {
                    this[this.tablemetadata_mirror_extent.LBNColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores extent_length for this mirror extent.
            /// </summary>
            public uint extent_length {
                set {
                    this[this.tablemetadata_mirror_extent.extent_lengthColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent access through the relation named metadata_mirror_metadata_mirror_extent.
            /// </summary>
            public metadata_mirrorRow metadata_mirrorRow {
                get {
                    // Null when this extent has no mirror parent.
                    return ((metadata_mirrorRow)(this.GetParentRow(this.Table.ParentRelations["metadata_mirror_metadata_mirror_extent"])));
                }
                set {
                    // Copies the mirror row's key values here; null clears them to DBNull.
                    this.SetParentRow(value, this.Table.ParentRelations["metadata_mirror_metadata_mirror_extent"]);
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a metadata_mirror_extent row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class metadata_mirror_extentRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The extent row involved.
            /// </summary>
            private metadata_mirror_extentRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the two arguments.
            /// </summary>
            public metadata_mirror_extentRowChangeEvent(metadata_mirror_extentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public metadata_mirror_extentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the named_streams table, acting only as a parent that groups named_stream rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class named_streamsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed named_streams table.
            /// </summary>
            private named_streamsDataTable tablenamed_streams;
            
            /// <summary>
            /// Casts Table once; a mismatch throws InvalidCastException.
            /// </summary>
            internal named_streamsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablenamed_streams = ((named_streamsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Collects the named_stream children through the relation named
            /// named_streams_named_stream. The array is empty when the group has none and must be a
            /// named_streamRow[] at run time.
            /// </summary>
            public named_streamRow[] Getnamed_streamRows() {
                return ((named_streamRow[])(this.GetChildRows(this.Table.ChildRelations["named_streams_named_stream"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a named_streams row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class named_streamsRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The group row involved.
            /// </summary>
            private named_streamsRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values without checks.
            /// </summary>
            public named_streamsRowChangeEvent(named_streamsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the group row.
            /// </summary>
            public named_streamsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the named_stream table. It combines a file id, a name, a path and an LBN with
        /// extent_length in one row, under a named_streams parent.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class named_streamRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed named_stream table, giving access to its five data columns.
            /// </summary>
            private named_streamDataTable tablenamed_stream;
            
            /// <summary>
            /// The cast at construction fixes the table type.
            /// </summary>
            internal named_streamRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablenamed_stream = ((named_streamDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores file_id for this stream.
            /// </summary>
            public uint file_id {
                set {
                    this[this.tablenamed_stream.file_idColumn] = value;
                }
            }
            
            /// <summary>
            /// Readable and writable string cell. Reading it throws InvalidCastException when the
            /// cell holds DBNull.
            /// </summary>
            public string file_name {
                get {
                    // A direct cast with no null handling, so an unset name fails here rather than
                    // returning null.
                    return ((string)(this[this.tablenamed_stream.file_nameColumn]));
                }
                set {
                    this[this.tablenamed_stream.file_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// Readable and writable path, separate from file_name; each must be set on its own.
            /// </summary>
            public string file_path {
                get {
                    // Throws InvalidCastException on DBNull, like file_name.
                    return ((string)(this[this.tablenamed_stream.file_pathColumn]));
                }
                set {
                    this[this.tablenamed_stream.file_pathColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores LBN for this stream's data.
            /// </summary>
            public uint LBN {
                set {
                    this[this.tablenamed_stream.LBNColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores extent_length, which this class does
            /// not check against LBN.
            /// </summary>
            public uint extent_length {
                set {
                    this[this.tablenamed_stream.extent_lengthColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent navigation through the relation named named_streams_named_stream.
            /// </summary>
            public named_streamsRow named_streamsRow {
                get {
                    // Null when the stream is not under any group.
                    return ((named_streamsRow)(this.GetParentRow(this.Table.ParentRelations["named_streams_named_stream"])));
                }
                set {
                    // Copies the group's key values into this row; null detaches it.
                    this.SetParentRow(value, this.Table.ParentRelations["named_streams_named_stream"]);
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a named_stream row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class named_streamRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The stream row involved.
            /// </summary>
            private named_streamRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Assigns row and action once.
            /// </summary>
            public named_streamRowChangeEvent(named_streamRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the stream row.
            /// </summary>
            public named_streamRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the compressed_file table, with two uint values and a readable name. It has no
        /// parent or child navigation.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class compressed_fileRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed compressed_file table.
            /// </summary>
            private compressed_fileDataTable tablecompressed_file;
            
            /// <summary>
            /// Casts the owning table; InvalidCastException if it is not a
            /// compressed_fileDataTable.
            /// </summary>
            internal compressed_fileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablecompressed_file = ((compressed_fileDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter writes the uint to LSNss.
            /// </summary>
            public uint LSNss {
                set {
                    this[this.tablecompressed_file.LSNssColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter writes the uint to LSNse; this class never
            /// compares it with LSNss.
            /// </summary>
            public uint LSNse {
                set {
                    this[this.tablecompressed_file.LSNseColumn] = value;
                }
            }
            
            /// <summary>
            /// The only readable member of this row.
            /// </summary>
            public string original_file_name {
                get {
                    // Throws InvalidCastException if the name cell is DBNull.
                    return ((string)(this[this.tablecompressed_file.original_file_nameColumn]));
                }
                set {
                    // Stores the given name, replacing any earlier value.
                    this[this.tablecompressed_file.original_file_nameColumn] = value;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a compressed_file row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class compressed_fileRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The compressed_file row involved.
            /// </summary>
            private compressed_fileRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values.
            /// </summary>
            public compressed_fileRowChangeEvent(compressed_fileRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public compressed_fileRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for an output row. outputRow is declared further down the file, which C#
        /// allows for nested types.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class outputRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The output row involved.
            /// </summary>
            private outputRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Assigns both fields.
            /// </summary>
            public outputRowChangeEvent(outputRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the output row.
            /// </summary>
            public outputRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the alloc_log table, holding three write-only uint lengths.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class alloc_logRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed alloc_log table.
            /// </summary>
            private alloc_logDataTable tablealloc_log;
            
            /// <summary>
            /// Casts the owning table once.
            /// </summary>
            internal alloc_logRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablealloc_log = ((alloc_logDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores logical_volume_length.
            /// </summary>
            public uint logical_volume_length {
                set {
                    this[this.tablealloc_log.logical_volume_lengthColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores metadata_file_length; the three
            /// lengths are set independently and never compared here.
            /// </summary>
            public uint metadata_file_length {
                set {
                    this[this.tablealloc_log.metadata_file_lengthColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores unallocated_space_bitmap_length.
            /// </summary>
            public uint unallocated_space_bitmap_length {
                set {
                    this[this.tablealloc_log.unallocated_space_bitmap_lengthColumn] = value;
                }
            }
        }
        
        /// <summary>
        /// Event arguments for an alloc_log row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class alloc_logRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The alloc_log row involved.
            /// </summary>
            private alloc_logRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores row and action.
            /// </summary>
            public alloc_logRowChangeEvent(alloc_logRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public alloc_logRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the Common_data table. Its one date column can be set, tested for null or
        /// cleared.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class Common_dataRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed Common_data table, used by all three members for Common_date_timeColumn.
            /// </summary>
            private Common_dataDataTable tableCommon_data;
            
            /// <summary>
            /// Casts Table to Common_dataDataTable at construction.
            /// </summary>
            internal Common_dataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCommon_data = ((Common_dataDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. Assigning any DateTime, even DateTime.MinValue, stores a
            /// real value, so IsCommon_date_timeNull then returns false.
            /// </summary>
            public System.DateTime Common_date_time {
                set {
                    this[this.tableCommon_data.Common_date_timeColumn] = value;
                }
            }
            
            /// <summary>
            /// True while the cell holds DBNull. For example, it is false after Common_date_time is
            /// set and true again after SetCommon_date_timeNull.
            /// </summary>
            public bool IsCommon_date_timeNull() {
                return this.IsNull(this.tableCommon_data.Common_date_timeColumn);
            }
            
            /// <summary>
            /// Writes DBNull into the cell, which is the only way in this class to make the date
            /// absent again.
            /// </summary>
            public void SetCommon_date_timeNull() {
                this[this.tableCommon_data.Common_date_timeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Event arguments for a Common_data row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class Common_dataRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The Common_data row involved.
            /// </summary>
            private Common_dataRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the two arguments.
            /// </summary>
            public Common_dataRowChangeEvent(Common_dataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public Common_dataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the UID_mapping_data table, serving as parent of its extent rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class UID_mapping_dataRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed UID_mapping_data table.
            /// </summary>
            private UID_mapping_dataDataTable tableUID_mapping_data;
            
            /// <summary>
            /// Casts the owning table; a mismatch throws InvalidCastException.
            /// </summary>
            internal UID_mapping_dataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUID_mapping_data = ((UID_mapping_dataDataTable)(this.Table));
            }
            
            /// <summary>
            /// Returns the extents through the relation named
            /// UID_mapping_data_UID_mapping_data_extent. The array is empty when none exist and
            /// must be a UID_mapping_data_extentRow[] at run time.
            /// </summary>
            public UID_mapping_data_extentRow[] GetUID_mapping_data_extentRows() {
                return ((UID_mapping_data_extentRow[])(this.GetChildRows(this.Table.ChildRelations["UID_mapping_data_UID_mapping_data_extent"])));
            }
        }
        
        /// <summary>
        /// Event arguments for a UID_mapping_data row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class UID_mapping_dataRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row involved.
            /// </summary>
            private UID_mapping_dataRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Assigns both fields.
            /// </summary>
            public UID_mapping_dataRowChangeEvent(UID_mapping_dataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public UID_mapping_dataRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Extent row under UID_mapping_data, with write-only LBN and extent_length.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class UID_mapping_data_extentRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed UID_mapping_data_extent table.
            /// </summary>
            private UID_mapping_data_extentDataTable tableUID_mapping_data_extent;
            
            /// <summary>
            /// The cast binds the row to its typed table.
            /// </summary>
            internal UID_mapping_data_extentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUID_mapping_data_extent = ((UID_mapping_data_extentDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores LBN.
            /// </summary>
            public uint LBN {
                set {
                    this[this.tableUID_mapping_data_extent.LBNColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores extent_length.
            /// </summary>
            public uint extent_length {
                set {
                    this[this.tableUID_mapping_data_extent.extent_lengthColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent access through the relation named UID_mapping_data_UID_mapping_data_extent.
            /// </summary>
            public UID_mapping_dataRow UID_mapping_dataRow {
                get {
                    // Null when no parent matches this extent's key values.
                    return ((UID_mapping_dataRow)(this.GetParentRow(this.Table.ParentRelations["UID_mapping_data_UID_mapping_data_extent"])));
                }
                set {
                    // Copies the parent's key values here; null sets them to DBNull and unlinks
                    // the extent.
                    this.SetParentRow(value, this.Table.ParentRelations["UID_mapping_data_UID_mapping_data_extent"]);
                }
            }
        }
        
        /// <summary>
        /// Event arguments for a UID_mapping_data_extent row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class UID_mapping_data_extentRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The extent row involved.
            /// </summary>
            private UID_mapping_data_extentRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores row and action.
            /// </summary>
            public UID_mapping_data_extentRowChangeEvent(UID_mapping_data_extentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public UID_mapping_data_extentRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Row of the volume table, exposing a single sectors value.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class volumeRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed volume table.
            /// </summary>
            private volumeDataTable tablevolume;

            /// <summary>
            /// Casts the owning table once.
            /// </summary>
            internal volumeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablevolume = ((volumeDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter boxes the uint into sectors through the
            /// indexer, which raises column-change events.
            /// </summary>
            public uint sectors {
                set {
                    this[this.tablevolume.sectorsColumn] = value;
                }
            }
        }

        /// <summary>
        /// Event arguments for a volume row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class volumeRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The volume row involved.
            /// </summary>
            private volumeRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Assigns both values.
            /// </summary>
            public volumeRowChangeEvent(volumeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public volumeRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Row of the layer_break_point table, holding one LBN.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class layer_break_pointRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed layer_break_point table.
            /// </summary>
            private layer_break_pointDataTable tablelayer_break_point;

            /// <summary>
            /// Casts Table once at construction.
            /// </summary>
            internal layer_break_pointRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablelayer_break_point = ((layer_break_pointDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores the uint in LBN; each assignment
            /// overwrites the last.
            /// </summary>
            public uint LBN {
                set {
                    this[this.tablelayer_break_point.LBNColumn] = value;
                }
            }
        }

        /// <summary>
        /// Event arguments for a layer_break_point row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class layer_break_pointRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row involved.
            /// </summary>
            private layer_break_pointRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores row and action.
            /// </summary>
            public layer_break_pointRowChangeEvent(layer_break_pointRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public layer_break_pointRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Row of the partition table, holding an access_type value.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class partitionRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed partition table.
            /// </summary>
            private partitionDataTable tablepartition;

            /// <summary>
            /// Casts the owning table; InvalidCastException on mismatch.
            /// </summary>
            internal partitionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablepartition = ((partitionDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores the uint as given, and this class
            /// accepts any value in its range.
            /// </summary>
            public uint access_type {
                set {
                    this[this.tablepartition.access_typeColumn] = value;
                }
            }
        }

        /// <summary>
        /// Event arguments for a partition row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class partitionRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The partition row involved.
            /// </summary>
            private partitionRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Assigns both fields.
            /// </summary>
            public partitionRowChangeEvent(partitionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public partitionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Row of the identifier table: seven write-only string cells and one DateTime cell that
        /// can be cleared.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class identifierRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed identifier table, the source of all eight columns used below.
            /// </summary>
            private identifierDataTable tableidentifier;

            /// <summary>
            /// Casts the owning table once.
            /// </summary>
            internal identifierRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableidentifier = ((identifierDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores volume_id; no length or character
            /// check happens here.
            /// </summary>
            public string volume_id {
                set {
                    this[this.tableidentifier.volume_idColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores volume_set_id.
            /// </summary>
            public string volume_set_id {
                set {
                    this[this.tableidentifier.volume_set_idColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores application_id.
            /// </summary>
            public string application_id {
                set {
                    this[this.tableidentifier.application_idColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores implementation_id.
            /// </summary>
            public string implementation_id {
                set {
                    this[this.tableidentifier.implementation_idColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores implementation_use.
            /// </summary>
            public string implementation_use {
                set {
                    this[this.tableidentifier.implementation_useColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores logical_volume_id, separately from
            /// volume_id.
            /// </summary>
            public string logical_volume_id {
                set {
                    this[this.tableidentifier.logical_volume_idColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores file_set_id.
            /// </summary>
            public string file_set_id {
                set {
                    this[this.tableidentifier.file_set_idColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. Any DateTime assigned, including DateTime.MinValue, is
            /// stored as a value rather than as null.
            /// </summary>
            public global::System.DateTime Recording_date_time {
                set {
                    this[this.tableidentifier.Recording_date_timeColumn] = value;
                }
            }
            
            /// <summary>
            /// Writes DBNull into Recording_date_time, the only way in this class to mark the date
            /// as absent.
            /// </summary>
            public void SetRecording_date_timeNull() {
                this[this.tableidentifier.Recording_date_timeColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event arguments for an identifier row.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class identifierRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The identifier row involved.
            /// </summary>
            private identifierRow eventRow;
            
            /// <summary>
            /// The action on it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores row and action.
            /// </summary>
            public identifierRowChangeEvent(identifierRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row.
            /// </summary>
            public identifierRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Row of the output table: three write-only file-name cells, each with its own _digest
        /// cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class outputRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed output table, used for all six columns.
            /// </summary>
            private outputDataTable tableoutput;

            /// <summary>
            /// Casts the owning table once.
            /// </summary>
            internal outputRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableoutput = ((outputDataTable)(this.Table));
            }
            
            /// <summary>
            /// The property has no getter. The setter stores Filename_Image; its digest goes in a
            /// separate cell that must be set on its own.
            /// </summary>
            public string Filename_Image {
                set {
                    this[this.tableoutput.Filename_ImageColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores Filename_Image_digest, with no link
            /// enforced to Filename_Image.
            /// </summary>
            public string Filename_Image_digest {
                set {
                    this[this.tableoutput.Filename_Image_digestColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores Filename_Image0.
            /// </summary>
            public string Filename_Image0 {
                set {
                    this[this.tableoutput.Filename_Image0Column] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores the digest paired with
            /// Filename_Image0.
            /// </summary>
            public string Filename_Image0_digest {
                set {
                    this[this.tableoutput.Filename_Image0_digestColumn] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores Filename_Image1.
            /// </summary>
            public string Filename_Image1 {
                set {
                    this[this.tableoutput.Filename_Image1Column] = value;
                }
            }
            
            /// <summary>
            /// The property has no getter. The setter stores the digest paired with
            /// Filename_Image1.
            /// </summary>
            public string Filename_Image1_digest {
                set {
                    this[this.tableoutput.Filename_Image1_digestColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
