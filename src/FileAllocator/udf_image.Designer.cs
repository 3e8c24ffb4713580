namespace FileAllocator {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class udf_image : global::System.Data.DataSet {
        private volumeDataTable tablevolume;

        private layer_break_pointDataTable tablelayer_break_point;

        private partitionDataTable tablepartition;

        private identifierDataTable tableidentifier;

        private logical_dir_structDataTable tablelogical_dir_struct;

        private directoryDataTable tabledirectory;

        private file_entryDataTable tablefile_entry;

        private File_attributesDataTable tableFile_attributes;

        private physical_dir_structDataTable tablephysical_dir_struct;

        private fileDataTable tablefile;

        private file_extentDataTable tablefile_extent;

        private unallocated_space_bitmapDataTable tableunallocated_space_bitmap;

        private metadataDataTable tablemetadata;

        private metadata_extentDataTable tablemetadata_extent;

        private metadata_mirrorDataTable tablemetadata_mirror;

        private metadata_mirror_extentDataTable tablemetadata_mirror_extent;

        private named_streamsDataTable tablenamed_streams;

        private named_streamDataTable tablenamed_stream;

        private compressed_fileDataTable tablecompressed_file;

        private outputDataTable tableoutput;

        private alloc_logDataTable tablealloc_log;

        private Common_dataDataTable tableCommon_data;

        private UID_mapping_dataDataTable tableUID_mapping_data;

        private UID_mapping_data_extentDataTable tableUID_mapping_data_extent;

        private global::System.Data.DataRelation relationfile_entry_File_attributes;

        private global::System.Data.DataRelation relationdirectory_file_entry;

        private global::System.Data.DataRelation relationlogical_dir_struct_directory;

        private global::System.Data.DataRelation relationfile_file_extent;

        private global::System.Data.DataRelation relationphysical_dir_struct_file;

        private global::System.Data.DataRelation relationmetadata_metadata_extent;

        private global::System.Data.DataRelation relationmetadata_mirror_metadata_mirror_extent;

        private global::System.Data.DataRelation relationnamed_streams_named_stream;

        private global::System.Data.DataRelation relationUID_mapping_data_UID_mapping_data_extent;

        protected udf_image(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
                if ((ds.Tables["volume"] != null)) {
                    base.Tables.Add(new volumeDataTable(ds.Tables["volume"]));
                }
                if ((ds.Tables["layer_break_point"] != null)) {
                    base.Tables.Add(new layer_break_pointDataTable(ds.Tables["layer_break_point"]));
                }
                if ((ds.Tables["partition"] != null)) {
                    base.Tables.Add(new partitionDataTable(ds.Tables["partition"]));
                }
                if ((ds.Tables["identifier"] != null)) {
                    base.Tables.Add(new identifierDataTable(ds.Tables["identifier"]));
                }
                if ((ds.Tables["logical_dir_struct"] != null)) {
                    base.Tables.Add(new logical_dir_structDataTable(ds.Tables["logical_dir_struct"]));
                }
                if ((ds.Tables["directory"] != null)) {
                    base.Tables.Add(new directoryDataTable(ds.Tables["directory"]));
                }
                if ((ds.Tables["file_entry"] != null)) {
                    base.Tables.Add(new file_entryDataTable(ds.Tables["file_entry"]));
                }
                if ((ds.Tables["File_attributes"] != null)) {
                    base.Tables.Add(new File_attributesDataTable(ds.Tables["File_attributes"]));
                }
                if ((ds.Tables["physical_dir_struct"] != null)) {
                    base.Tables.Add(new physical_dir_structDataTable(ds.Tables["physical_dir_struct"]));
                }
                if ((ds.Tables["file"] != null)) {
                    base.Tables.Add(new fileDataTable(ds.Tables["file"]));
                }
                if ((ds.Tables["file_extent"] != null)) {
                    base.Tables.Add(new file_extentDataTable(ds.Tables["file_extent"]));
                }
                if ((ds.Tables["unallocated_space_bitmap"] != null)) {
                    base.Tables.Add(new unallocated_space_bitmapDataTable(ds.Tables["unallocated_space_bitmap"]));
                }
                if ((ds.Tables["metadata"] != null)) {
                    base.Tables.Add(new metadataDataTable(ds.Tables["metadata"]));
                }
                if ((ds.Tables["metadata_extent"] != null)) {
                    base.Tables.Add(new metadata_extentDataTable(ds.Tables["metadata_extent"]));
                }
                if ((ds.Tables["metadata_mirror"] != null)) {
                    base.Tables.Add(new metadata_mirrorDataTable(ds.Tables["metadata_mirror"]));
                }
                if ((ds.Tables["metadata_mirror_extent"] != null)) {
                    base.Tables.Add(new metadata_mirror_extentDataTable(ds.Tables["metadata_mirror_extent"]));
                }
                if ((ds.Tables["named_streams"] != null)) {
                    base.Tables.Add(new named_streamsDataTable(ds.Tables["named_streams"]));
                }
                if ((ds.Tables["named_stream"] != null)) {
                    base.Tables.Add(new named_streamDataTable(ds.Tables["named_stream"]));
                }
                if ((ds.Tables["compressed_file"] != null)) {
                    base.Tables.Add(new compressed_fileDataTable(ds.Tables["compressed_file"]));
                }
                if ((ds.Tables["output"] != null)) {
                    base.Tables.Add(new outputDataTable(ds.Tables["output"]));
                }
                if ((ds.Tables["alloc_log"] != null)) {
                    base.Tables.Add(new alloc_logDataTable(ds.Tables["alloc_log"]));
                }
                if ((ds.Tables["Common_data"] != null)) {
                    base.Tables.Add(new Common_dataDataTable(ds.Tables["Common_data"]));
                }
                if ((ds.Tables["UID_mapping_data"] != null)) {
                    base.Tables.Add(new UID_mapping_dataDataTable(ds.Tables["UID_mapping_data"]));
                }
                if ((ds.Tables["UID_mapping_data_extent"] != null)) {
                    base.Tables.Add(new UID_mapping_data_extentDataTable(ds.Tables["UID_mapping_data_extent"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.InitClass();
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        public udf_image() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public volumeDataTable volume {
            get {
                return this.tablevolume;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public layer_break_pointDataTable layer_break_point {
            get {
                return this.tablelayer_break_point;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public partitionDataTable partition {
            get {
                return this.tablepartition;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public identifierDataTable identifier {
            get {
                return this.tableidentifier;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public logical_dir_structDataTable logical_dir_struct {
            get {
                return this.tablelogical_dir_struct;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public directoryDataTable directory {
            get {
                return this.tabledirectory;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public file_entryDataTable file_entry {
            get {
                return this.tablefile_entry;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public File_attributesDataTable File_attributes {
            get {
                return this.tableFile_attributes;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public physical_dir_structDataTable physical_dir_struct {
            get {
                return this.tablephysical_dir_struct;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public fileDataTable file {
            get {
                return this.tablefile;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public file_extentDataTable file_extent {
            get {
                return this.tablefile_extent;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public unallocated_space_bitmapDataTable unallocated_space_bitmap {
            get {
                return this.tableunallocated_space_bitmap;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public metadataDataTable metadata {
            get {
                return this.tablemetadata;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public metadata_extentDataTable metadata_extent {
            get {
                return this.tablemetadata_extent;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public metadata_mirrorDataTable metadata_mirror {
            get {
                return this.tablemetadata_mirror;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public metadata_mirror_extentDataTable metadata_mirror_extent {
            get {
                return this.tablemetadata_mirror_extent;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public named_streamsDataTable named_streams {
            get {
                return this.tablenamed_streams;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public named_streamDataTable named_stream {
            get {
                return this.tablenamed_stream;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public compressed_fileDataTable compressed_file {
            get {
                return this.tablecompressed_file;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public outputDataTable output {
            get {
                return this.tableoutput;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public alloc_logDataTable alloc_log {
            get {
                return this.tablealloc_log;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Common_dataDataTable Common_data {
            get {
                return this.tableCommon_data;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UID_mapping_dataDataTable UID_mapping_data {
            get {
                return this.tableUID_mapping_data;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UID_mapping_data_extentDataTable UID_mapping_data_extent {
            get {
                return this.tableUID_mapping_data_extent;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            udf_image cln = ((udf_image)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["volume"] != null)) {
                base.Tables.Add(new volumeDataTable(ds.Tables["volume"]));
            }
            if ((ds.Tables["layer_break_point"] != null)) {
                base.Tables.Add(new layer_break_pointDataTable(ds.Tables["layer_break_point"]));
            }
            if ((ds.Tables["partition"] != null)) {
                base.Tables.Add(new partitionDataTable(ds.Tables["partition"]));
            }
            if ((ds.Tables["identifier"] != null)) {
                base.Tables.Add(new identifierDataTable(ds.Tables["identifier"]));
            }
            if ((ds.Tables["logical_dir_struct"] != null)) {
                base.Tables.Add(new logical_dir_structDataTable(ds.Tables["logical_dir_struct"]));
            }
            if ((ds.Tables["directory"] != null)) {
                base.Tables.Add(new directoryDataTable(ds.Tables["directory"]));
            }
            if ((ds.Tables["file_entry"] != null)) {
                base.Tables.Add(new file_entryDataTable(ds.Tables["file_entry"]));
            }
            if ((ds.Tables["File_attributes"] != null)) {
                base.Tables.Add(new File_attributesDataTable(ds.Tables["File_attributes"]));
            }
            if ((ds.Tables["physical_dir_struct"] != null)) {
                base.Tables.Add(new physical_dir_structDataTable(ds.Tables["physical_dir_struct"]));
            }
            if ((ds.Tables["file"] != null)) {
                base.Tables.Add(new fileDataTable(ds.Tables["file"]));
            }
            if ((ds.Tables["file_extent"] != null)) {
                base.Tables.Add(new file_extentDataTable(ds.Tables["file_extent"]));
            }
            if ((ds.Tables["unallocated_space_bitmap"] != null)) {
                base.Tables.Add(new unallocated_space_bitmapDataTable(ds.Tables["unallocated_space_bitmap"]));
            }
            if ((ds.Tables["metadata"] != null)) {
                base.Tables.Add(new metadataDataTable(ds.Tables["metadata"]));
            }
            if ((ds.Tables["metadata_extent"] != null)) {
                base.Tables.Add(new metadata_extentDataTable(ds.Tables["metadata_extent"]));
            }
            if ((ds.Tables["metadata_mirror"] != null)) {
                base.Tables.Add(new metadata_mirrorDataTable(ds.Tables["metadata_mirror"]));
            }
            if ((ds.Tables["metadata_mirror_extent"] != null)) {
                base.Tables.Add(new metadata_mirror_extentDataTable(ds.Tables["metadata_mirror_extent"]));
            }
            if ((ds.Tables["named_streams"] != null)) {
                base.Tables.Add(new named_streamsDataTable(ds.Tables["named_streams"]));
            }
            if ((ds.Tables["named_stream"] != null)) {
                base.Tables.Add(new named_streamDataTable(ds.Tables["named_stream"]));
            }
            if ((ds.Tables["compressed_file"] != null)) {
                base.Tables.Add(new compressed_fileDataTable(ds.Tables["compressed_file"]));
            }
            if ((ds.Tables["output"] != null)) {
                base.Tables.Add(new outputDataTable(ds.Tables["output"]));
            }
            if ((ds.Tables["alloc_log"] != null)) {
                base.Tables.Add(new alloc_logDataTable(ds.Tables["alloc_log"]));
            }
            if ((ds.Tables["Common_data"] != null)) {
                base.Tables.Add(new Common_dataDataTable(ds.Tables["Common_data"]));
            }
            if ((ds.Tables["UID_mapping_data"] != null)) {
                base.Tables.Add(new UID_mapping_dataDataTable(ds.Tables["UID_mapping_data"]));
            }
            if ((ds.Tables["UID_mapping_data_extent"] != null)) {
                base.Tables.Add(new UID_mapping_data_extentDataTable(ds.Tables["UID_mapping_data_extent"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }
        
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0L;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        internal void InitVars() {
            this.tablevolume = ((volumeDataTable)(base.Tables["volume"]));
            if ((this.tablevolume != null)) {
                this.tablevolume.InitVars();
            }
            this.tablelayer_break_point = ((layer_break_pointDataTable)(base.Tables["layer_break_point"]));
            if ((this.tablelayer_break_point != null)) {
                this.tablelayer_break_point.InitVars();
            }
            this.tablepartition = ((partitionDataTable)(base.Tables["partition"]));
            if ((this.tablepartition != null)) {
                this.tablepartition.InitVars();
            }
            this.tableidentifier = ((identifierDataTable)(base.Tables["identifier"]));
            if ((this.tableidentifier != null)) {
                this.tableidentifier.InitVars();
            }
            this.tablelogical_dir_struct = ((logical_dir_structDataTable)(base.Tables["logical_dir_struct"]));
            if ((this.tablelogical_dir_struct != null)) {
                this.tablelogical_dir_struct.InitVars();
            }
            this.tabledirectory = ((directoryDataTable)(base.Tables["directory"]));
            if ((this.tabledirectory != null)) {
                this.tabledirectory.InitVars();
            }
            this.tablefile_entry = ((file_entryDataTable)(base.Tables["file_entry"]));
            if ((this.tablefile_entry != null)) {
                this.tablefile_entry.InitVars();
            }
            this.tableFile_attributes = ((File_attributesDataTable)(base.Tables["File_attributes"]));
            if ((this.tableFile_attributes != null)) {
                this.tableFile_attributes.InitVars();
            }
            this.tablephysical_dir_struct = ((physical_dir_structDataTable)(base.Tables["physical_dir_struct"]));
            if ((this.tablephysical_dir_struct != null)) {
                this.tablephysical_dir_struct.InitVars();
            }
            this.tablefile = ((fileDataTable)(base.Tables["file"]));
            if ((this.tablefile != null)) {
                this.tablefile.InitVars();
            }
            this.tablefile_extent = ((file_extentDataTable)(base.Tables["file_extent"]));
            if ((this.tablefile_extent != null)) {
                this.tablefile_extent.InitVars();
            }
            this.tableunallocated_space_bitmap = ((unallocated_space_bitmapDataTable)(base.Tables["unallocated_space_bitmap"]));
            if ((this.tableunallocated_space_bitmap != null)) {
                this.tableunallocated_space_bitmap.InitVars();
            }
            this.tablemetadata = ((metadataDataTable)(base.Tables["metadata"]));
            if ((this.tablemetadata != null)) {
                this.tablemetadata.InitVars();
            }
            this.tablemetadata_extent = ((metadata_extentDataTable)(base.Tables["metadata_extent"]));
            if ((this.tablemetadata_extent != null)) {
                this.tablemetadata_extent.InitVars();
            }
            this.tablemetadata_mirror = ((metadata_mirrorDataTable)(base.Tables["metadata_mirror"]));
            if ((this.tablemetadata_mirror != null)) {
                this.tablemetadata_mirror.InitVars();
            }
            this.tablemetadata_mirror_extent = ((metadata_mirror_extentDataTable)(base.Tables["metadata_mirror_extent"]));
            if ((this.tablemetadata_mirror_extent != null)) {
                this.tablemetadata_mirror_extent.InitVars();
            }
            this.tablenamed_streams = ((named_streamsDataTable)(base.Tables["named_streams"]));
            if ((this.tablenamed_streams != null)) {
                this.tablenamed_streams.InitVars();
            }
            this.tablenamed_stream = ((named_streamDataTable)(base.Tables["named_stream"]));
            if ((this.tablenamed_stream != null)) {
                this.tablenamed_stream.InitVars();
            }
            this.tablecompressed_file = ((compressed_fileDataTable)(base.Tables["compressed_file"]));
            if ((this.tablecompressed_file != null)) {
                this.tablecompressed_file.InitVars();
            }
            this.tableoutput = ((outputDataTable)(base.Tables["output"]));
            if ((this.tableoutput != null)) {
                this.tableoutput.InitVars();
            }
            this.tablealloc_log = ((alloc_logDataTable)(base.Tables["alloc_log"]));
            if ((this.tablealloc_log != null)) {
                this.tablealloc_log.InitVars();
            }
            this.tableCommon_data = ((Common_dataDataTable)(base.Tables["Common_data"]));
            if ((this.tableCommon_data != null)) {
                this.tableCommon_data.InitVars();
            }
            this.tableUID_mapping_data = ((UID_mapping_dataDataTable)(base.Tables["UID_mapping_data"]));
            if ((this.tableUID_mapping_data != null)) {
                this.tableUID_mapping_data.InitVars();
            }
            this.tableUID_mapping_data_extent = ((UID_mapping_data_extentDataTable)(base.Tables["UID_mapping_data_extent"]));
            if ((this.tableUID_mapping_data_extent != null)) {
                this.tableUID_mapping_data_extent.InitVars();
            }
            this.relationfile_entry_File_attributes = this.Relations["file_entry_File_attributes"];
            this.relationdirectory_file_entry = this.Relations["directory_file_entry"];
            this.relationlogical_dir_struct_directory = this.Relations["logical_dir_struct_directory"];
            this.relationfile_file_extent = this.Relations["file_file_extent"];
            this.relationphysical_dir_struct_file = this.Relations["physical_dir_struct_file"];
            this.relationmetadata_metadata_extent = this.Relations["metadata_metadata_extent"];
            this.relationmetadata_mirror_metadata_mirror_extent = this.Relations["metadata_mirror_metadata_mirror_extent"];
            this.relationnamed_streams_named_stream = this.Relations["named_streams_named_stream"];
            this.relationUID_mapping_data_UID_mapping_data_extent = this.Relations["UID_mapping_data_UID_mapping_data_extent"];
        }

        private void InitClass() {
            this.DataSetName = "udf_image";
            this.Prefix = "";
            this.Namespace = "";
            this.EnforceConstraints = true;
            this.tablevolume = new volumeDataTable();
            base.Tables.Add(this.tablevolume);
            this.tablelayer_break_point = new layer_break_pointDataTable();
            base.Tables.Add(this.tablelayer_break_point);
            this.tablepartition = new partitionDataTable();
            base.Tables.Add(this.tablepartition);
            this.tableidentifier = new identifierDataTable();
            base.Tables.Add(this.tableidentifier);
            this.tablelogical_dir_struct = new logical_dir_structDataTable();
            base.Tables.Add(this.tablelogical_dir_struct);
            this.tabledirectory = new directoryDataTable();
            base.Tables.Add(this.tabledirectory);
            this.tablefile_entry = new file_entryDataTable();
            base.Tables.Add(this.tablefile_entry);
            this.tableFile_attributes = new File_attributesDataTable();
            base.Tables.Add(this.tableFile_attributes);
            this.tablephysical_dir_struct = new physical_dir_structDataTable();
            base.Tables.Add(this.tablephysical_dir_struct);
            this.tablefile = new fileDataTable();
            base.Tables.Add(this.tablefile);
            this.tablefile_extent = new file_extentDataTable();
            base.Tables.Add(this.tablefile_extent);
            this.tableunallocated_space_bitmap = new unallocated_space_bitmapDataTable();
            base.Tables.Add(this.tableunallocated_space_bitmap);
            this.tablemetadata = new metadataDataTable();
            base.Tables.Add(this.tablemetadata);
            this.tablemetadata_extent = new metadata_extentDataTable();
            base.Tables.Add(this.tablemetadata_extent);
            this.tablemetadata_mirror = new metadata_mirrorDataTable();
            base.Tables.Add(this.tablemetadata_mirror);
            this.tablemetadata_mirror_extent = new metadata_mirror_extentDataTable();
            base.Tables.Add(this.tablemetadata_mirror_extent);
            this.tablenamed_streams = new named_streamsDataTable();
            base.Tables.Add(this.tablenamed_streams);
            this.tablenamed_stream = new named_streamDataTable();
            base.Tables.Add(this.tablenamed_stream);
            this.tablecompressed_file = new compressed_fileDataTable();
            base.Tables.Add(this.tablecompressed_file);
            this.tableoutput = new outputDataTable();
            base.Tables.Add(this.tableoutput);
            this.tablealloc_log = new alloc_logDataTable();
            base.Tables.Add(this.tablealloc_log);
            this.tableCommon_data = new Common_dataDataTable();
            base.Tables.Add(this.tableCommon_data);
            this.tableUID_mapping_data = new UID_mapping_dataDataTable();
            base.Tables.Add(this.tableUID_mapping_data);
            this.tableUID_mapping_data_extent = new UID_mapping_data_extentDataTable();
            base.Tables.Add(this.tableUID_mapping_data_extent);
            this.relationfile_entry_File_attributes = new global::System.Data.DataRelation("file_entry_File_attributes", this.tablefile_entry.file_entry_IdColumn, this.tableFile_attributes.file_entry_IdColumn, false);
            this.relationfile_entry_File_attributes.Nested = true;
            this.Relations.Add(this.relationfile_entry_File_attributes);
            this.relationdirectory_file_entry = new global::System.Data.DataRelation("directory_file_entry", this.tabledirectory.directory_IdColumn, this.tablefile_entry.directory_IdColumn, false);
            this.relationdirectory_file_entry.Nested = true;
            this.Relations.Add(this.relationdirectory_file_entry);
            this.relationlogical_dir_struct_directory = new global::System.Data.DataRelation("logical_dir_struct_directory", this.tablelogical_dir_struct.logical_dir_struct_IdColumn, this.tabledirectory.logical_dir_struct_IdColumn, false);
            this.relationlogical_dir_struct_directory.Nested = true;
            this.Relations.Add(this.relationlogical_dir_struct_directory);
            this.relationfile_file_extent = new global::System.Data.DataRelation("file_file_extent", this.tablefile.file_Id_0Column, this.tablefile_extent.file_Id_0Column, false);
            this.relationfile_file_extent.Nested = true;
            this.Relations.Add(this.relationfile_file_extent);
            this.relationphysical_dir_struct_file = new global::System.Data.DataRelation("physical_dir_struct_file", this.tablephysical_dir_struct.physical_dir_struct_IdColumn, this.tablefile.physical_dir_struct_IdColumn, false);
            this.relationphysical_dir_struct_file.Nested = true;
            this.Relations.Add(this.relationphysical_dir_struct_file);
            this.relationmetadata_metadata_extent = new global::System.Data.DataRelation("metadata_metadata_extent", this.tablemetadata.metadata_IdColumn, this.tablemetadata_extent.metadata_IdColumn, false);
            this.relationmetadata_metadata_extent.Nested = true;
            this.Relations.Add(this.relationmetadata_metadata_extent);
            this.relationmetadata_mirror_metadata_mirror_extent = new global::System.Data.DataRelation("metadata_mirror_metadata_mirror_extent", this.tablemetadata_mirror.metadata_mirror_IdColumn, this.tablemetadata_mirror_extent.metadata_mirror_IdColumn, false);
            this.relationmetadata_mirror_metadata_mirror_extent.Nested = true;
            this.Relations.Add(this.relationmetadata_mirror_metadata_mirror_extent);
            this.relationnamed_streams_named_stream = new global::System.Data.DataRelation("named_streams_named_stream", this.tablenamed_streams.named_streams_IdColumn, this.tablenamed_stream.named_streams_IdColumn, false);
            this.relationnamed_streams_named_stream.Nested = true;
            this.Relations.Add(this.relationnamed_streams_named_stream);
            this.relationUID_mapping_data_UID_mapping_data_extent = new global::System.Data.DataRelation("UID_mapping_data_UID_mapping_data_extent", this.tableUID_mapping_data.UID_mapping_data_IdColumn, this.tableUID_mapping_data_extent.UID_mapping_data_IdColumn, false);
            this.relationUID_mapping_data_UID_mapping_data_extent.Nested = true;
            this.Relations.Add(this.relationUID_mapping_data_UID_mapping_data_extent);
        }

        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
    }
}
