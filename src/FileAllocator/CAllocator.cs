/*
 * Assigns logical block numbers (LBNs) to the files of a disc image and writes out the resulting
 * layout. Callers first add directories and files to the shared CVolumeManager. They then group
 * file IDs into physical allocation groups, and Allocate lays those groups out in list order.
 * Allocate runs AllocateAD with one LBN cursor passed through the normal, panorama and interleave
 * allocators, which reserve the metadata mirror and apply the layer break as the cursor passes the
 * chosen files. It then runs the size and seamless checks, and if any grouped file has more than
 * 112 extents it clears every extent and allocates again through AllocateAED. SetError and
 * SetAllocateThread must come before Allocate, because its error paths and progress reporting use
 * those objects without null checks. SetDriveType should come before SetLayerBreak, which copies
 * the drive type at that moment, and the Create methods read the finished extents and layer
 * lengths to write their output files.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Reflection;

using MuxCommon;
using DM_Hash;

namespace FileAllocator
{
    /********************************************************************* 
                Class Name  : CAllocator
                Denomination: File System Component Allocator Class
                Function    : An allocator class. Allocate LBN for files and .
    **********************************************************************/
    public partial class CAllocator : CMuxBase
    {
        /// <summary>
        /// Values match the byte that AddPhysicalFileGroup stores as AllocationType, and AllocateAD
        /// dispatches on them, with TYPE_NORMAL and TYPE_BROWSABLE sharing AllocateNormal. A group
        /// carrying any other byte matches no branch there and receives no extents.
        /// </summary>
        public enum AllocType
        {
            TYPE_NORMAL     = 1,
            TYPE_PANORAMA   = 3,
            TYPE_INTERLEAVE = 4,
            TYPE_BROWSABLE  = 5,
        }

        private bool           m_bBackUpFileAdjustDone = false;
    
        /*  layer break object  */
        private bool           m_bLayerBreakDone = false;           // True if layer break is done
    
        /*  CVolumeManager object   */
        private CVolumeManager m_pVolume = new CVolumeManager();    // Volume manager object
    
        /* error detail object  */
        private CErrorDetail   m_pError = null;                     // error detail object
    
        /* CLayerBreak object   */
        private CLayerBreak    m_pLayerBreak = null;                // Layer break object
    
        /* CPhysicalInfo object */
        private ArrayList      m_pPhysicalGroup = new ArrayList();  // Phisical structure information object

        /* seamless connection unit information    */
        private CSeamlessConUnit m_pScUnit                      = null;                 // seamless connection unit information
        /// <summary>
        /// Layer capacity limit in ECC blocks. GetSpecMaxLayerSize turns it into sectors, and zero
        /// or a negative value switches the layer size check off.
        /// </summary>
        private int          m_nMaxLayerEcc                     = 0;                    // Maximum size of each layer in ECC blocks

        /* metadata not-mirrored area specification*/
        private bool         m_bMirrorSpec                      = false;                 // true if such area is specified
        /// <summary>
        /// While IsMirrorSpec is set, the mirror area is reserved just before the first file with
        /// this ID that allocation reaches. The ID is checked on every file of a normal or
        /// browsable group, but only on the first file of other groups.
        /// </summary>
        private int          m_nMirrorBeforeID                  = 0;                     // ID of the file before which the metadata mirror is placed
        /// <summary>
        /// Layer number on which the mirror area landed. The allocators write it when they place
        /// the mirror, and the end of AllocateAD copies it to the volume manager, where it also
        /// decides which layer's file area loses the mirror space.
        /// </summary>
        private byte         m_nMirrorLayerNo                   = 0;                     // metadata mirrored area's layer No on PIC/UCD
        /// <summary>
        /// Start LBN of the reserved mirror area, with zero meaning not placed yet. AllocateNormal,
        /// AllocateMultiAngle and AllocateMultiStory place the mirror only while this is zero, and
        /// AllocateAED resets it before its second pass. When a mirror position is specified,
        /// CreateUdfXml puts the mirror extent 32 blocks past this value.
        /// </summary>
        private int          m_nMirrorLBN                       = 0;                     // metadata mirrored area's LBN on PIC/UCD

        /// <summary>
        /// Creation date for the UDF XML Common_data row. The CommonDate setter also raises
        /// m_bCommonDateValid, and CreateUdfXml writes the row only while that flag is true.
        /// </summary>
        private DateTime     m_dCommonDate;
        private bool         m_bCommonDateValid                 = false;

        // ドライブタイプ
        private MuxDriveType m_driveType;
        /// <summary>
        /// Progress sink called by AllocateNormal for every file and handed to the CP table and UCD
        /// writers. It is used without a null check, so SetAllocateThread must run before Allocate.
        /// </summary>
        private CAllocateThread m_pAllocThread;
        /// <summary>
        /// Kept so that helper objects created later (layer break, multi-story and multi-angle
        /// managers, CP table and UCD writers) report through the same error and warning channels
        /// as this instance.
        /// </summary>
        private ErrorDelegate   m_pED;
        private WarningDelegate m_pWD;
        
        /*  CCPInfo object   */
        private CCPInfo      m_cpInfo    = null;                 // CP info object

        /// <summary>
        /// Constructor
        /// </summary>
        public CAllocator(ErrorDelegate pED, WarningDelegate pWD) : base(pED, pWD)
        {
            // m_pError stays null until SetError is called. The error paths below dereference it
            // without a null check, so SetError must come before any validating or allocating
            // call.
            m_pError = null;
            m_pED = pED;
            m_pWD = pWD;
        }
        public void SetError(  CErrorDetail pError  )
        {
            // Also forwarded to the volume manager so its failures land in the same error list.
            // Helper objects created later receive m_pError when they are built, not through this
            // call.
            m_pError = pError;
            if( m_pVolume != null )
            {
                m_pVolume.SetError( pError );
            }
        }
        public void SetAllocateThread( CAllocateThread pAllocThread )
        {
            m_pAllocThread = pAllocThread;
        }
        /// <summary>
        /// LBN allocation execution method
        /// </summary>
        public bool Allocate()
        {
            // Nothing can be placed without at least one group from AddPhysicalFileGroup. This
            // case returns false without recording an error.
            if (m_pPhysicalGroup.Count == 0)
            {
                return false;
            }

            // Only a zero result is acted on here, reported as a metadata length failure before
            // any LBN is assigned.
            uint nMetaLen = m_pVolume.CalcMetaDataSectors();

            if (nMetaLen == 0)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_METADATA_LENGTH_CALCULATION_FAIL, this);
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }

            // LBN allocation
            if( AllocateAD() == false )
            {
                return false;
            }
            
            // Extent counts are known only after the first pass, so the need for AED is decided
            // here. AllocateAED clears every extent and repeats AllocateAD using the metadata size
            // from CalcMetaDataSectorsAED.
            if( IsRequiredAED() )
            {
                if( AllocateAED() == false )
                {
                    return false;
                }
            }

            // The table is written only after the final allocation pass, so it reflects the
            // extents that remain. Without CP info this step succeeds without writing anything.
            if( WriteContentHashTable() == false )
            {
                return false;
            }
            
            if( UpdateContentCertFile() == false )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Append a static directory
        /// </summary>
        public CAllocationDirectory AddLogicalDirectory(uint nParentDirId, uint nDirId,
                        string pFilename)
        {
            CAllocationDirectory pDir;
            // Delegates to the volume manager, which owns the logical tree, and returns whatever
            // AddDirectory gives back.
            pDir = m_pVolume.AddDirectory(nParentDirId, nDirId, pFilename);
            return pDir;
        }
        /// <summary>
        /// Append a static file
        /// </summary>
        public CAllocationFile AddLogicalFile(uint nDirId, uint nFileId, 
                        string pFilename, string pFilePath, string pImfFolder)
        {
            string pExt = null;
            pExt = System.IO.Path.GetExtension( pFilePath );
            CAllocationFile pFile;
            // The file enters the logical tree only. It gets no LBN until it is also listed in a
            // group passed to AddPhysicalFileGroup.
            pFile = m_pVolume.AddFile(nDirId, nFileId, pFilename, pFilePath, pImfFolder);
            return pFile;
        }
        /// <summary>
        /// Append a group for allocation
        /// </summary>
        public Boolean AddPhysicalFileGroup(byte byAllocationType, int nCount, int[] nFileId)
        {
            CPhysicalAllocationInfo pGroup = null;
            CAllocationFile pFile = null;
            string pMsg = null;

            // Only the first nCount entries of nFileId are read, so the array must hold at least
            // that many. A count of zero or less fails without recording an error.
            if (nCount <= 0)
            {
                return false;
            }

            pGroup = new CPhysicalAllocationInfo(byAllocationType);
            if (pGroup == null)
            {
                return false;
            }

            for (int nNo = 0; nNo < nCount; nNo++)
            {
                
                // IDs are looked up in the volume manager's logical tree, so AddLogicalFile must
                // already have been called for each one. The group type is stamped on the file
                // itself because CheckSeamlessCond later reads it per file.
                pFile = m_pVolume.SearchFile((uint)nFileId[nNo]);
                if( pFile != null )
                {
                    pFile.GroupType = byAllocationType;
                    pGroup.AddFile( pFile );
                }
                else
                {
                    // The first unknown ID aborts the call and the group is not added. Files
                    // examined before it keep the GroupType already written to them.
                    pMsg = string.Format("Undefined FileID({0}) in <Logical_dir_struct>.", nFileId[nNo]);
                    m_pError.SetErrorList( CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pMsg );
                    SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                    return false;
                }

            }
            // Groups are kept in call order. This is the order AllocateAD lays them out on disc
            // and the order GetPhysicalFileList flattens them in.
            m_pPhysicalGroup.Add(pGroup);
            return true;
        }
        /// <summary>
        /// 出力するUDF.xmlファイルに記述するVolume情報を設定する
        /// </summary>
        public Boolean SetVolumeInfo(string pVolumeId, string pVolumeSetId, string AppId,
            string ImpId, string ImpUse, string pLogicalId, string pFileSetId)
        {
            string pMsg = null;

            // Every identifier must be non-empty. Each check records a parse error naming the XML
            // element and returns at once, so only the first problem is reported.
            if (pVolumeId == null || pVolumeId.Length == 0)
            {
                // Error(リーダバッファにファイルID情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Length of <Volume_ID> is invalid.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }
            if (pVolumeSetId == null || pVolumeSetId.Length == 0)
            {
                // Error(リーダバッファにファイルセットID情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Length of <Volume_Set_ID> is invalid.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }
            if (AppId == null || AppId.Length == 0)
            {
                // Error(リーダバッファにアプリケーションID情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Length of <Application_ID> is invalid.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }
            // Indexing the first character is safe here because the length check above has already
            // rejected an empty string.
            if (AppId[0] != '*')
            {
                // Error(リーダバッファのアプリケーションID情報の先頭にUDFリザーブド情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "The first character of <Application_ID> is not '*'.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }

            if (ImpId == null || ImpId.Length == 0)
            {
                // Error(リーダバッファにインプリメーションID情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Length of <Implementation_ID> is invalid.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }
            if (ImpId[0] != '*')
            {
                // Error(リーダバッファのインプリメーションID情報の先頭にUDFリザーブド情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "The first character of <Implementation_ID> is not '*'.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }
            if (ImpUse == null || ImpUse.Length == 0)
            {
                // Error(リーダバッファにインプリメーションユース情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Length of <Implementation_Use> is invalid.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }
            if (pLogicalId == null || pLogicalId.Length == 0)
            {
                // Error(リーダバッファに論理ID情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Length of <Logical_Volume_ID> is invalid.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }
            if (pFileSetId == null || pFileSetId.Length == 0)
            {
                // Error(リーダバッファにファイルセットID情報が格納されていない)
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Length of <File_Set_ID> is invalid.");
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
            }

            //match for of volume_id_set for core3.1
            if( pVolumeSetId.Length < 16) 
            {
                pMsg = "The length of <Volume_Set_ID> is necessary for 16 or more.";
                // A Volume_Set_ID shorter than 16 characters is only a warning. A zero result from
                // DoWarning lets the short value be stored, and any other result counts as a
                // cancel and aborts the call.
                if(DoWarning(MuxStatusCode.W_VSI_LEN_INSUF , pMsg ) != 0)
                {
                    //Cancelled by the user.
                    m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_ABORTED , this, pMsg );
                    SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                    return false;
                }
            }
            // Values are stored only after every check has passed, so a rejected call leaves the
            // volume manager's previous identifiers untouched. CreateUdfXml later copies them into
            // the identifier row.
            m_pVolume.VolumeID = pVolumeId;
            m_pVolume.VolumeSetID = pVolumeSetId;
            m_pVolume.ApplicationID = AppId;
            m_pVolume.ImplementationID = ImpId;
            m_pVolume.ImplementationUse = ImpUse;
            m_pVolume.LogicalVolumeID = pLogicalId;
            m_pVolume.FileSetID = pFileSetId;

            return true;
        }

        /// <summary>
        /// UDF.xmlファイルを作成する
        /// </summary>
        public Boolean CreateUdfXml(string pOutputFile, string pImage, string pDigest, 
                    string pImage0, string pDigest0, string pImage1, string pDigest1)
        {

            // Builds the typed udf_image data set row by row and saves it with a single WriteXml
            // call at the end. Any failure before that point leaves no output file written by this
            // method.
            udf_image xmlDataSet                     = null;
            udf_image.identifierRow pVol             = null;
            udf_image.logical_dir_structRow pLogStr  = null;
            udf_image.physical_dir_structRow pPhyStr = null;
            udf_image.metadataRow pMeta              = null;
            udf_image.metadata_mirrorRow pMetaMir    = null;
            uint nMirrorLBN;

            Assembly  exeAsm = null;
            string    schemaPath = null;

            try
            {
                // Create UDF.xml object
                exeAsm     = System.Reflection.Assembly.GetExecutingAssembly();
                // The schema is loaded from udf_image.xsd in the executing assembly's directory. A
                // missing file or folder surfaces as one of the two IO exceptions caught below,
                // and both map to E_FS_DIRECTORY_NOT_EXISTS.
                schemaPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(exeAsm.Location), "udf_image.xsd");

                xmlDataSet = new udf_image();
                xmlDataSet.ReadXmlSchema( schemaPath );

                // Set LayerBreakPoint
                uint nLayerBreakPoint = 0;
                // The break point is written only when allocation actually reached the layer
                // break. Otherwise the row carries 0, even when a break object exists but was
                // never reached.
                if (m_bLayerBreakDone == true)
                {
                    nLayerBreakPoint = m_pLayerBreak.LayerBreakPoint;
                }

                xmlDataSet.layer_break_point.Addlayer_break_pointRow(nLayerBreakPoint);
                // Set Logical Volumespace Length.
                xmlDataSet.volume.AddvolumeRow(m_pVolume.GetVolumeSpaceLength());
                xmlDataSet.partition.AddpartitionRow(0x00000001);

                // Volume Information
                pVol                    = (udf_image.identifierRow)xmlDataSet.identifier.NewRow();

                pVol.volume_id          = m_pVolume.VolumeID;
                pVol.volume_set_id      = m_pVolume.VolumeSetID;
                pVol.application_id     = m_pVolume.ApplicationID;
                pVol.implementation_id  = m_pVolume.ImplementationID;
                pVol.implementation_use = m_pVolume.ImplementationUse;
                pVol.logical_volume_id  = m_pVolume.LogicalVolumeID;
                pVol.file_set_id        = m_pVolume.FileSetID;
                // The recording date is optional in the row. When the volume manager reports it
                // invalid, the column is set to null rather than left at a default DateTime.
                if( m_pVolume.IsRecordingDateValid )
                {
                    DateTime dt = m_pVolume.RecordingDate;
                    pVol.Recording_date_time = dt;
                }
                else
                {
                    pVol.SetRecording_date_timeNull();
                }
                xmlDataSet.identifier.Rows.Add(pVol);


                // Metadata_file information
                pLogStr = xmlDataSet.logical_dir_struct.Addlogical_dir_structRow();
                // Both struct writers start from the same logical root. The logical one emits
                // directory and entry rows, and the physical one emits a file row with extents for
                // every file below the root.
                WriteLogicalStructToUdfXml(xmlDataSet, pLogStr, m_pVolume.GetLogicalRootDirectory());

                pPhyStr = xmlDataSet.physical_dir_struct.Addphysical_dir_structRow();
                WritePhysicalStructToUdfXml(xmlDataSet, pPhyStr, m_pVolume.GetLogicalRootDirectory());
                
                // The metadata extent is written with 32 as its first value and the volume
                // manager's metadata file size as its length.
                pMeta = xmlDataSet.metadata.AddmetadataRow(0);
                xmlDataSet.metadata_extent.Addmetadata_extentRow(32,
                    m_pVolume.MetadataFile, pMeta);

                // The mirror start follows from where allocation reserved the mirror area. With a
                // specified position, the allocators recorded m_nMirrorLBN and then skipped 32
                // blocks plus the mirror, so the extent starts 32 past it: 1000 gives 1032. With
                // only a layer break, the mirror sits just before the break point;
                // CalcLayerBreakLBN at 5000 with a 100-block mirror sets the point to 5132, giving
                // 5032. Otherwise the mirror ends at the end of the logical volume space.
                if (m_bMirrorSpec == true)
                {
                    nMirrorLBN = (uint)m_nMirrorLBN + 32;
                }
                else if (m_bLayerBreakDone == true)
                {
                    nMirrorLBN = m_pLayerBreak.LayerBreakPoint - m_pVolume.MetadataMirrorFile;
                }
                else
                {
                    nMirrorLBN = m_pVolume.GetLogicalVolumeSpaceLength() - m_pVolume.MetadataMirrorFile;
                }
                pMetaMir = xmlDataSet.metadata_mirror.Addmetadata_mirrorRow(nMirrorLBN - 1);
                xmlDataSet.metadata_mirror_extent.Addmetadata_mirror_extentRow(nMirrorLBN,
                    m_pVolume.MetadataMirrorFile, pMetaMir);

                // Output file information
                xmlDataSet.output.AddoutputRow("",
                                            "",
                                            "",
                                            "", 
                                            "",
                                            "");

                // The output row is added with empty strings and then filled through index 0.
                // Index 0 is this row because the data set was created empty in this call.
                xmlDataSet.output[0].Filename_Image         = pImage;
                xmlDataSet.output[0].Filename_Image_digest  = pDigest;
                xmlDataSet.output[0].Filename_Image0        = pImage0;
                xmlDataSet.output[0].Filename_Image0_digest = pDigest0;
                xmlDataSet.output[0].Filename_Image1        = pImage1;
                xmlDataSet.output[0].Filename_Image1_digest = pDigest1;

                xmlDataSet.alloc_log.Addalloc_logRow(m_pVolume.GetLogicalVolumeSpaceLength(),
                     m_pVolume.MetadataMirrorFile, 0);

                // set global creating date.
                if (IsCommonDateValid == true)
                {
                    // Common_data gets a row only when CommonDate has been set and not cleared
                    // through IsCommonDateValid; otherwise the table stays empty.
                    DateTime dt = CommonDate;
                    xmlDataSet.Common_data.AddCommon_dataRow(dt);
                }

                // UID mapping data is the last table filled before the data set is serialized to
                // pOutputFile.
                WriteUIDMappingDataToUdfXml(xmlDataSet);

                // Output UDF.xml file.
                xmlDataSet.WriteXml(pOutputFile);
            }
            catch (System.IO.DirectoryNotFoundException vEx)
            {
                // The two IO exceptions that mean a missing path share E_FS_DIRECTORY_NOT_EXISTS.
                // They must stay ahead of the general catch, which maps everything else to
                // E_FS_WRITE_UDF_XML_FAILED.
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, vEx.Message);
                SetErrorInfo(  MuxStatusCode.E_FS_DIRECTORY_NOT_EXISTS,   m_pError.GetErrorList()  );
                return false;
            }
            catch (System.IO.FileNotFoundException vEx)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, vEx.Message);
                SetErrorInfo(  MuxStatusCode.E_FS_DIRECTORY_NOT_EXISTS,   m_pError.GetErrorList()  );
                return false;
            }
            catch (Exception vEx)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, vEx.Message);
                SetErrorInfo(  MuxStatusCode.E_FS_WRITE_UDF_XML_FAILED,   m_pError.GetErrorList()  );
                return false;
            }

            return true;
        }
        // ピクチャファイルを作成する。
        public Boolean   CreatePicFile(string pOutputFile)
        {
            Boolean bRtn = true;
            CPicFile  pFile   = null;

            pFile = new CPicFile();

	        // Write out to File System component file.
            pFile.SetError( m_pError );
            // The size handed to the writer is 14 per layer plus 1 (12 per layer, then 1, then 2
            // more per layer), so one layer gives 15 and two layers give 29.
            uint nFileSize = (uint)(m_pVolume.NumOfLayers*12+1);
            nFileSize += (uint)(m_pVolume.NumOfLayers*2);
            pFile.SetFileSize( nFileSize );
            pFile.SetDriveType( m_driveType );
            // Each later step runs only while every earlier step has succeeded, so the first
            // failure skips the rest, Close included.
            bRtn = pFile.Open(pOutputFile);

            if( bRtn )
            {
                bRtn = pFile.WriteNumOfLayer( m_pVolume.NumOfLayers );
            }

            if( bRtn )
            {
                // Layer 0 is written for every disc. Layer 1 follows only when AllocateAD set two
                // layers, which it does exactly when a layer break object exists.
                bRtn = pFile.WritePicInfo( 0, 0,
                    m_pVolume.GetLayerFAU(0),
                    m_pVolume.GetLayerLAU(0) );
            }

            if( bRtn&& m_pVolume.NumOfLayers == 2 )
            {
                bRtn = pFile.WritePicInfo( 1, 0,
                    m_pVolume.GetLayerFAU(1),
                    m_pVolume.GetLayerLAU(1) );
            }

		    if(bRtn)
            {
				bRtn = pFile.Close();
            }
                    
		    if(!bRtn)
		    {
                // Any failure, whether in opening, writing or closing, is reported with the same
                // E_FS_DIRECTORY_NOT_EXISTS code plus the output path, together with the shared
                // error object's list.
                SetErrorInfo(  MuxStatusCode.E_FS_DIRECTORY_NOT_EXISTS,  m_pError.GetErrorList(), -1f, pOutputFile );
		    }
		    return bRtn;
        }

        public Boolean   CreateFileAddrMapFile(string pOutputFile)
        {
	        Boolean bRtn = true;
            CFileAddrMap pFileAddr = null;

            pFileAddr       = new CFileAddrMap();

	        // Write out to file address file.
            pFileAddr.SetError( m_pError );
            // The writer is sized up front from CalcFileAddrMapFileSize, before the file count,
            // headers and units are written.
            pFileAddr.SetFileSize( CalcFileAddrMapFileSize() );

	        bRtn = pFileAddr.Open( pOutputFile );

            if( bRtn )
            {
                // The count covers all files of the volume manager. WriteFileAddress then walks
                // the logical tree from the root, writing one header per file followed by its
                // extents.
                bRtn = pFileAddr.WriteNumOfFile( (int)m_pVolume.GetNumOfAllFiles() );
            }

	        if(bRtn)
	        {
		        bRtn = WriteFileAddress( pFileAddr, m_pVolume.GetLogicalRootDirectory() );
	        }

            if(bRtn)
	        {
		        bRtn = pFileAddr.Close();
	        }
		    if(!bRtn)
		    {
                // As in CreatePicFile, every failure is reported under E_FS_DIRECTORY_NOT_EXISTS
                // with the output path.
                SetErrorInfo(  MuxStatusCode.E_FS_DIRECTORY_NOT_EXISTS,  m_pError.GetErrorList(), -1f, pOutputFile );
		    }
		    return bRtn;
        }
        
        public uint CalcFileAddrMapFileSize()
        {
        	// The total starts at 2 and is passed by reference, so Module.GetAllFileLength can add
        	// to it while walking the tree from the logical root.
        	uint nLength = 2;

        	Module.GetAllFileLength(ref nLength, m_pVolume, m_pVolume.GetLogicalRootDirectory());

        	return nLength;
        }

        public Boolean CreateCPTableFile()
        {
            CCPTableFile pCpTbl = null;
            // Without CP info there is no table to write, and that counts as success.
            if( m_cpInfo == null )
            {
                return true;
            }

	        // One writer is configured once and reused for both layers. Properties set for layer 0
	        // and not reassigned later, such as the hash table, file list and CP settings, carry
	        // over to layer 1.
	        pCpTbl = new CCPTableFile(m_pED, m_pWD);
	        pCpTbl.SetError( m_pError );
            pCpTbl.DriveType = m_driveType;
            pCpTbl.AllocateThread = m_pAllocThread;

            // With a layer break, the first table goes to CpTblPath0 together with the break file,
            // break mode and break point. Without one, the single-layer path CpTblPath is used and
            // the break fields are zeroed.
            if( m_pLayerBreak != null )
            {
                pCpTbl.SetPath( m_cpInfo.CpTblPath0 );
                pCpTbl.LayerBreakFileID = m_pLayerBreak.LayerBreak_FileId;
                pCpTbl.LayerBreakIsPTS = m_pLayerBreak.LayerOver;
                pCpTbl.LayerBreakLBN = m_pLayerBreak.LayerBreakPoint;
            }
            else
            {
                pCpTbl.SetPath( m_cpInfo.CpTblPath );
                pCpTbl.LayerBreakFileID = 0;
                pCpTbl.LayerBreakIsPTS = false;
                pCpTbl.LayerBreakLBN = 0;
            }

            pCpTbl.CHT = m_cpInfo.ContentHashTable;
            pCpTbl.Files = GetPhysicalFileList();
            pCpTbl.Version = m_cpInfo.Version;
            pCpTbl.BCAFlag = m_cpInfo.BCAFlag;
            pCpTbl.CpMode = m_cpInfo.CpMode;
            pCpTbl.UniqueID = m_cpInfo.UniqueID;
            pCpTbl.RegionCode = m_cpInfo.RegionCode;

            // Layer 0 covers GetLayerLength(0) sectors starting at offset 0, so these lengths must
            // come from a finished AllocateAD.
            pCpTbl.SectorCount = m_pVolume.GetLayerLength(0);
            pCpTbl.OffsetLSN = 0;
            pCpTbl.LayerFAU = m_pVolume.GetLayerFAU(0);
            pCpTbl.LayerNo = 0;
            // The layer count follows the presence of the layer break object. This matches
            // AllocateAD, which sets two layers in exactly that case.
            pCpTbl.LayerCount = ( m_pLayerBreak == null ) ? (byte)1 : (byte)2;
            pCpTbl.LayerSize = m_cpInfo.LayerSize;
            if( pCpTbl.CreateFile() == false )
            {
                return false;
            }

            // For layer 1, only the path, layer number, sector count, offset and FAU change. The
            // offset is layer 0's length, so a 10000-sector layer 0 puts layer 1 at offset 10000.
            if( m_pLayerBreak != null )
            {
                pCpTbl.SetPath( m_cpInfo.CpTblPath1 );

                pCpTbl.LayerNo = 1;
                pCpTbl.SectorCount = m_pVolume.GetLayerLength(1);
                pCpTbl.OffsetLSN =  m_pVolume.GetLayerLength(0);
                pCpTbl.LayerFAU = m_pVolume.GetLayerFAU(1);
                if( pCpTbl.CreateFile() == false )
                {
                    return false;
                }
            }
            // The writer is stored back into the CP info only after every table was created, so a
            // failure leaves CPTableFile as it was.
            m_cpInfo.CPTableFile = pCpTbl;
            return true;
        }
        public Boolean CreateUCDFile(string ucdPath, string ucdPath_0, string ucdPath_1)
        {
            CUCDFile pUcd = null;
            // Without CP info, the UCD is skipped when its paths are empty: with a layer break, if
            // either per-layer path is empty; without one, if the single path is empty. With CP
            // info present, creation is always attempted.
            if( m_cpInfo == null )
            {
                if( m_pLayerBreak != null )
                {
                    if( ucdPath_0.Length == 0 || ucdPath_1.Length == 0 )
                    {
                        return true;    // それぞれの CP-Table が無く、UCDも作成しない場合
                    }
                }
                else if( ucdPath.Length == 0 )
                {
                    return true;
                }
            }
	        // Configured like the CP table writer: one object is reused for both layers, and layer
	        // 1 starts at layer 0's length.
	        pUcd = new CUCDFile(m_pED, m_pWD);
	        pUcd.SetError( m_pError );
            pUcd.AllocateThread = m_pAllocThread;

            if( m_pLayerBreak != null )
            {
                pUcd.SetPath( ucdPath_0 );
                pUcd.LayerBreakFileID = m_pLayerBreak.LayerBreak_FileId;
                pUcd.LayerBreakIsPTS = m_pLayerBreak.LayerOver;
                pUcd.LayerBreakLBN = m_pLayerBreak.LayerBreakPoint;
            }
            else
            {
                pUcd.SetPath( ucdPath );
                pUcd.LayerBreakFileID = 0;
                pUcd.LayerBreakIsPTS = false;
                pUcd.LayerBreakLBN = 0;
            }

            pUcd.SectorCount = m_pVolume.GetLayerLength(0);
            // The file list comes from the groups in layout order, as for the CP table.
            pUcd.Files = GetPhysicalFileList();
            pUcd.LayerNo = 0;
            pUcd.OffsetLSN = 0;
            if( pUcd.CreateFile() == false )
            {
                return false;
            }

            if( m_pLayerBreak != null )
            {
                pUcd.SetPath( ucdPath_1 );

                pUcd.LayerNo = 1;
                pUcd.SectorCount = m_pVolume.GetLayerLength(1);
                pUcd.OffsetLSN = m_pVolume.GetLayerLength(0);
                if( pUcd.CreateFile() == false )
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 共通作成日時ライターに設定
        /// </summary>
        public void SetRecordingDate( DateTime dt )
        {
            // Stored on the volume manager. CreateUdfXml writes the recording date from there when
            // the volume manager marks it valid.
            m_pVolume.RecordingDate = dt ;
        }
        public void SetSeamlessConUnit(CSeamlessConUnit pScUnit)
        {
            // The unit drives CheckSeamlessCond and is passed to every multi-story manager.
            // Leaving it null skips the seamless check entirely.
            m_pScUnit = pScUnit;
        }
        /// <summary>
        /// レイヤーブレーク情報を設定する（PTS指定ならファイルを両レイヤーに分割する）
        /// </summary>
        public Boolean SetLayerBreak(Boolean isBreak, Boolean isPts, uint fileId, uint stcId, uint pts, uint permissionScope)
        {
            // A call with isBreak false leaves any break object set earlier in place rather than
            // clearing it.
            if( isBreak == false )
            {
                return true;
            }
            if( isPts )
            {
                // In PTS mode the break object receives the file found in the logical tree, plus
                // the STC and PTS values and the permission range, so the file must already have
                // been added.
                m_pLayerBreak = new CLayerBreak( m_pVolume.SearchFile(fileId), fileId, stcId, pts, m_pED, m_pWD );
                m_pLayerBreak.SetRange( permissionScope );
            }
            else
            {
                // Without PTS, only the file ID is recorded. Allocation then reads LayerOver from
                // this object: when set, AllocateNormal hands the file to the object to split
                // across layers; when clear, CalcLayerBreakLBN places the break before the file.
                m_pLayerBreak = new CLayerBreak( m_pED, m_pWD );
                m_pLayerBreak.LayerBreak_FileId = fileId;
            }
            // The drive type is copied now, so SetDriveType has to be called before this method
            // for the break object to see the right type.
            m_pLayerBreak.SetVolumeManager( m_pVolume );
            m_pLayerBreak.SetDriveType( m_driveType );
            m_pLayerBreak.SetError( m_pError );
            return true;
        }
        /// <summary>
        /// インターリーブ処理を実行する
        /// </summary>
        public Boolean Interleave()
        {
            CPhysicalAllocationInfo pGrp = null;
            Boolean bErr = true;

            // Only interleave groups are reprocessed, in list order, and the first failing group
            // stops the loop; with no such group the result stays true. AllocateAD runs this after
            // the layer size checks, once every group already has extents.
            for(int nParentGroupNo=0; nParentGroupNo < m_pPhysicalGroup.Count; nParentGroupNo++)
            {
               pGrp = m_pPhysicalGroup[nParentGroupNo] as CPhysicalAllocationInfo;
               if(pGrp.AllocationType == (byte)AllocType.TYPE_INTERLEAVE)
               {
                    bErr = InterleaveGroup( pGrp );
                    if( !bErr ) break;
                }
            }
	        return bErr;
        }

        /// <summary>
        /// インターリーブ配置処理を実行する
        /// </summary>
        public Boolean InterleaveGroup(CPhysicalAllocationInfo pGrp) 
        {
            CMultiStoryManager pStory = null;
            int nNo;
            CExtent pExt = null;
            CAllocationFile pFile = null;


            // create multi story manager
            pStory = new CMultiStoryManager(m_pED, m_pWD);
            // This manager is built without a start position and is seeded below from the first
            // file's first extent, so AllocateMultiStory must already have placed the group.
            pStory.SetError( m_pError );
            pStory.SetSeamlessConUnit( m_pScUnit );
            pStory.SetAllocator( this );
            pStory.SetVolumeManager( m_pVolume );
            pStory.SetDriveType( m_driveType );

            for(nNo=0; nNo < pGrp.NumOfFiles; nNo++) 
            {
                pFile = pGrp.GetFile(nNo);
                if( nNo == 0 )
                {
                    pExt = pFile.GetExtent(0);
                    pStory.m_nLBN   = pExt.LBN;
                    pStory.m_nLayer = pExt.Layer;
                }
                pStory.AddFile( pFile );
            }
            // CalcExtent works out the group's extents from the seeded LBN and layer, and its
            // result becomes the group's result.
            return pStory.CalcExtent();
        }
        /// <summary>
        /// layer break位置から各レイヤの最大容量を超えていないかをチェックする
        /// </summary>
        public Boolean CheckLayerSize()
        {
            uint nSpecMaxLayerSize = GetSpecMaxLayerSize();

            // A zero limit, which comes from MaxLayerEcc being zero or less, means no capacity
            // check.
            if( nSpecMaxLayerSize == 0 )
            {
                return true;
            }
            uint nLength0 = m_pVolume.GetLayerLength(0);
            // Only layer 0 is compared with the limit. When reached through AllocateAD, any layout
            // with layer 1 longer than layer 0 has already been rejected, so layer 1 cannot exceed
            // the limit either. Layer 1's length, or 0 without a break, is only reported.
            if( nLength0 > nSpecMaxLayerSize )
            {
                uint nLength1 = (m_pLayerBreak!=null)?m_pVolume.GetLayerLength(1):0;
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_LAYER_SIZE_ERR, this);
                ThrowMuxErr( MuxStatusCode.E_FS_LAYER_SIZE_ERR, nLength0.ToString(), nLength1.ToString(), nSpecMaxLayerSize.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// ブラウザブルスライドショーグループが最大ジャンプ距離内に収まっているかをチェックする
        /// </summary>
        public Boolean CheckBsSize()
        {
            CPhysicalAllocationInfo pGrp = null;
            CAllocationFile pFile = null;
            string pErrMsg = null;
            // The span limit is 640000 blocks, divided by 5 to 128000 for BD9.
            uint nMax = ( m_driveType == MuxDriveType.BD9 ) ? (uint)(640000/5) : 640000;

            for(int nGrp=0; nGrp < m_pPhysicalGroup.Count; nGrp++ )
            {
                pGrp = m_pPhysicalGroup[nGrp] as CPhysicalAllocationInfo;
                if( pGrp.AllocationType != (byte)AllocType.TYPE_BROWSABLE )
                {
                    continue;
                }
                // nTop starts at the largest uint and nEnd at 0, so the first file with extents
                // sets both; files without extents are ignored. nEnd is one past the highest last
                // LBN.
                uint nTop = uint.MaxValue, nEnd = 0;
                for(int i=0; i < pGrp.NumOfFiles; i++ )
                {
                    pFile = pGrp.GetFile(i);
                    if( pFile.NumOfExtents > 0 )
                    {
                        nTop = Math.Min( nTop, pFile.GetTopLBN() );
                        nEnd = Math.Max( nEnd, pFile.GetLastLBN() + 1 );
                    }
                }
                // nEnd > nTop excludes a group where no file had extents. Example: a top of 1000
                // and a last LBN of 129999 give nEnd 130000 and a span of 129000, rejected for BD9
                // and accepted otherwise.
                if( nEnd > nTop && nEnd - nTop >= nMax )
                {
                    pErrMsg = string.Format("The Browsable Slide Show group is too large. size={0} blocks, maximum={1} blocks.", nEnd - nTop, nMax);
                    m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, pErrMsg);
                    SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Sequence_unit のファイル間のシームレス接続条件（ジャンプ距離、最小エクステントサイズ）をチェックする
        /// </summary>
        public Boolean CheckSeamlessCond()
        {
            CAllocationFile pPrev = null;
            CAllocationFile pCur = null;
            CSeamlessExtentSize pCalc = null;
            string pErrMsg = null;

            // Without a seamless unit there is nothing to check.
            if( m_pScUnit == null )
            {
                return true;
            }
            for(int i=0; i < m_pScUnit.GetPrevIDCount(); i++ )
            {
                // Each previous file is paired with every current file listed for it. Files are
                // searched among grouped files only, and a pair with an unknown ID is skipped.
                pPrev = FindFile( m_pScUnit.GetPrevID(i) );
                for(int j=0; j < m_pScUnit.GetCurIDCount(i); j++ )
                {
                    pCur = FindFile( m_pScUnit.GetCurID(i, j) );
                    if( pPrev == null || pCur == null
                        || pPrev.GroupType == (byte)AllocType.TYPE_INTERLEAVE
                        || pCur.GroupType == (byte)AllocType.TYPE_INTERLEAVE )
                    {
                        continue;   // インターリーブグループはCMultiStoryManagerでチェック済み
                    }
                    // The distance is computed in long arithmetic so a backward jump does not wrap
                    // as uint: a last LBN of 50000 and a top LBN of 20000 give 30000.
                    uint nJump = (uint)Math.Abs( (long)pCur.GetTopLBN() - (long)pPrev.GetLastLBN() );
                    bool bLayer = m_pScUnit.IsLayerOver( pPrev.FileId, pCur.FileId );
                    // A jump that crosses layers has the smaller limit, 40000 blocks against
                    // 640000. Both shrink by a factor of 5 for BD9, to 8000 and 128000.
                    uint nMax = bLayer ? 40000u : 640000u;
                    if( m_driveType == MuxDriveType.BD9 )
                    {
                        nMax /= 5;
                    }
                    if( nJump >= nMax )
                    {
                        pErrMsg = string.Format("{0} to {1}", pPrev.FileName, pCur.FileName);
                        m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_SEAMLESS_JUMP_DISTANCE, this, pErrMsg);
                        SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                        return false;
                    }
                    // The minimum extent size depends on the previous file's RecRate, the jump,
                    // the layer crossing and the drive type. A result of zero or less means the
                    // calculation itself failed, and its m_errorStr is reported. Otherwise the
                    // previous file's last extent must be at least that many bytes, and the
                    // message shows both values in 2048-byte blocks.
                    pCalc = new CSeamlessExtentSize( pPrev.RecRate, nJump, bLayer, m_driveType );
                    long nMin = pCalc.CalcMinSize();
                    long nSize = pPrev.GetLastExtentSize( true );
                    if( nMin <= 0 || nSize < nMin )
                    {
                        pErrMsg = ( nMin <= 0 ) ? pCalc.m_errorStr : string.Format("Extent size is too small to meet the requirement of Seamless-Connection. Extent size={0} block, Minimum extent size={1} block, File={2}", nSize / 2048, nMin / 2048, pPrev.FileName);
                        m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, pErrMsg);
                        SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 各レイヤーの最大値を取得する
        /// </summary>
        public uint GetSpecMaxLayerSize()
        {
            if( m_nMaxLayerEcc <= 0 )
            {
                return 0;
            }
            int ecc = m_nMaxLayerEcc;
            // DRIVE_R counts 16 sectors per ECC block and every other drive type counts 32, so
            // 12000 ECC blocks give 384000 sectors on a non-DRIVE_R drive.
            int nSecPerEcc = ( m_driveType == MuxDriveType.DRIVE_R ) ? 16 : 32;
            uint nSpecMaxSectors = (uint)(ecc * nSecPerEcc);

            return nSpecMaxSectors;
        }
        /// <summary>
        /// コンテントハッシュテーブルを書き込む
        /// </summary>
        public Boolean WriteContentHashTable()
        {
            if (CpInfo != null)
            {
                return CpInfo.ContentHashTable.WriteFile();
            }
            return true;
        }
        /// <summary>
        /// 追加されている各グループからファイルを検索する
        /// </summary>
        public CAllocationFile FindFile( uint nID )
        {
            int i;
            CAllocationFile pFile = null;
            CPhysicalAllocationInfo pGroup = null;
            // Searches only files placed in physical groups, in group order, and returns the first
            // match. Unlike m_pVolume.SearchFile, it returns null for a file that is in the
            // logical tree but in no group.
            for(int j=0; j < m_pPhysicalGroup.Count; j++ )
            {
                pGroup = m_pPhysicalGroup[j] as CPhysicalAllocationInfo;
                for(i=0; i < pGroup.NumOfFiles; i++ )
                {
                    pFile = pGroup.GetFile(i);
                    if( pFile.FileId == nID )
                    {
                        return pFile;
                    }
                }
            }
            return null;
        }            
        /// <summary>
        /// 追加されているグループの物理ファイル一覧を取得する
        /// </summary>
        public ArrayList GetPhysicalFileList()
        {
            int i;
            CPhysicalAllocationInfo pGroup = null;
            CAllocationFile pFile = null;
        
            // Null is returned only if the group list itself was replaced by null through
            // PhysicalGroupList.
            if( m_pPhysicalGroup == null )
            {
                return null;
            }

            // The flat list is built fresh in group order, then file order within each group.
            // IsLayerOver and GetLayerNoFromFileID depend on this being the layout order.
            ArrayList pRtn = new ArrayList();

            for(int j=0; j < m_pPhysicalGroup.Count; j++ )
            {
                pGroup = m_pPhysicalGroup[j] as CPhysicalAllocationInfo;
                for(i=0; i < pGroup.NumOfFiles; i++ )
                {
                    pRtn.Add( pGroup.GetFile(i) );
                }
            }
            return pRtn;
        }
        /// <summary>
        /// 指定された区間がレイヤーを跨いでいるかを判定
        /// </summary>
        public Boolean IsLayerOver(uint nFromID, uint nToID)
        {
            CAllocationFile pFromToFile=null;
            Boolean bRtn = false, bHit = false;
            if( m_pLayerBreak == null )
            {
                return false;   // レイヤー分断指定なし
            }

            // Order comes from the flattened group list, so before and after mean layout order,
            // not file ID order.
            ArrayList pList = GetPhysicalFileList();

            // 起点終点が逆なら入れ替えてチェック
            if( Module.IsFileIDCompare( nFromID, nToID, pList ) )
            {
                Module.SwapNumbers( ref nFromID, ref nToID );
            }

            // The scan starts counting at nFromID and stops at nToID. Reaching the break file
            // after the start counts as a crossing at once when the break lies before that file;
            // when the file itself is split, it counts only if the range goes past it. With order
            // A, B, C and break file B, A to C crosses in both modes, while A to B crosses only
            // when B is not split. A range starting at the break file itself never counts it.
            for(int i=0; i < pList.Count; i++ )
            {
                pFromToFile = pList[i] as CAllocationFile;
                if( pFromToFile.FileId == nFromID )
                {
                    bHit = true;
                }
                else if( bHit && m_pLayerBreak.LayerBreak_FileId == pFromToFile.FileId )
                {
                    if( m_pLayerBreak.LayerOver == false )
                    {
                        return true;
                    }
                    else if( m_pLayerBreak.LayerBreak_FileId != nToID )
                    {
                        bRtn = true;
                    }
                }
                    
                if( pFromToFile.FileId == nToID )
                {
                    break;
                }
            }
            return bRtn;
        }
        /// <summary>
        /// パノラマアングル情報の内部インターリーブ配置チェック
        /// </summary>
        public Boolean IsInterleavedOK(CPhysicalAllocationInfo pGrp)
        {
            int i;
            CAllocationFile pFile = null;
            string pErrMsg = null;
            
            // Every file of a panorama or interleave group must have the .m2ts extension, compared
            // case-insensitively, and the first other extension fails the whole group.
            for(i=0; i < pGrp.NumOfFiles; i++ )
            {
                pFile = pGrp.GetFile(i);
                if( string.Compare(pFile.FileExt, ".m2ts", true) != 0 ) 
                {
                    pErrMsg = string.Format("Things except m2ts were specified for the interleave group. {0}", pFile.FilePath);
                    m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
                    SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                    return false;
                }
                // The break file may sit in such a group only as its first file, and only with the
                // break placed before that file. A split file anywhere in the group, or a break
                // file in any later position, is rejected.
                if( m_pLayerBreak != null   
                    && pFile.FileId == m_pLayerBreak.LayerBreak_FileId)
                {
                    if( m_pLayerBreak.LayerOver || 
                        ( !m_pLayerBreak.LayerOver && i > 0) )
                    {
                        pErrMsg = string.Format("The file in Interleaved Group cannot specify LayerBreak. {0}", pFile.FilePath);
                        m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
                        SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// ブラウザブルスライドショーグループのレイヤーブレーク指定チェック
        /// </summary>
        public Boolean IsBsOK(CPhysicalAllocationInfo pGrp)
        {
        	int i;
            CAllocationFile pFile;
            string pErrMsg = null;

            // Applies the same layer break rule as IsInterleavedOK to browsable slide show groups,
            // without the extension check. AllocateAD calls this before placing each such group.
            if(m_pLayerBreak != null)
            {
				for(i=0; i < pGrp.NumOfFiles; i++ )
				{
					pFile = pGrp.GetFile(i);
					if( pFile.FileId == m_pLayerBreak.LayerBreak_FileId )
					{
						if( m_pLayerBreak.LayerOver || 
						    ( !m_pLayerBreak.LayerOver && i > 0) )
						{
							pErrMsg = string.Format("The file in Browsable Slide Show group cannot specify LayerBreak. {0}", pFile.FilePath);
							m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
							SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
							return false;
						}
					}
				}
			}
            return true;
        }
        /// <summary>
        /// Mirror before ファイルがInterleaved Group によっていないか チェック
        /// </summary>
        public Boolean IsMirrorBeforeOK(uint nFileID)
        {
        	int nGrp;
            CPhysicalAllocationInfo pGrp = null;
            int i;
            string pErrMsg = null;
            CAllocationFile pFile = null;
            
            // The mirror may precede any file of a normal group, but only the first file of other
            // groups. Browsable groups get their own message, and panorama and interleave groups
            // share the interleave one. An ID found in no group is reported as an invalid
            // mirror_before_File_ID.
            for( nGrp = 0; nGrp < m_pPhysicalGroup.Count; nGrp++ )
            {
                pGrp = m_pPhysicalGroup[nGrp] as CPhysicalAllocationInfo;
                for( i=0; i < pGrp.NumOfFiles; i++ )
                {
                    pFile = pGrp.GetFile(i);
                    if( pFile.FileId == nFileID ) 
                    {
                        if( pGrp.AllocationType == (byte)AllocType.TYPE_NORMAL )
                        {
                            return true;
                        }
                        else if( i == 0 )
                        {
                            return true;
                        }
                        else
                        {
                            if( pGrp.AllocationType == (byte)AllocType.TYPE_BROWSABLE )
                            {
                                pErrMsg = "Metadata Mirror cannot be allocated in the Browsable Slide Show group.";
                            }
                            else
                            {
                                pErrMsg = "Metadata Mirror cannot be allocated in the Interleave group.";
                            }
                            m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
                            SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                            return false;
                        }
                    }
                }
            }
            m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "mirror_before_File_ID is invalid.");
            SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
            return false;
        }
        /// <summary>
        /// 指定したファイルIDがどちらのレイヤーかを取得する
        /// </summary>
        public byte GetLayerNoFromFileID(uint nFileID)
        {
            if( m_pLayerBreak == null )
            {
                return 0; // レイヤー分断なし
            }

            if( m_pLayerBreak.LayerOver && m_pLayerBreak.LayerBreak_FileId == nFileID)
            {
                return 0;   // レイヤーオーバーで分断点が nFileID のファイルの場合
            }

            byte byLayerNoRet = 0;

            ArrayList pList = GetPhysicalFileList();
            CAllocationFile pFile = null;
            // Files are scanned in layout order up to the requested one, switching to layer 1 once
            // the break file is reached. With order A, B, C and break file B placed before its
            // start, A gives 0 while B and C give 1. An ID in no group runs the whole list, so it
            // gives 1 whenever the break file is grouped.
            for(int i=0; i < pList.Count; i++ )
            {
                pFile = pList[i] as CAllocationFile;
                if( m_pLayerBreak.LayerBreak_FileId == pFile.FileId )
                {
                    byLayerNoRet = 1;
                }
                if( nFileID == pFile.FileId )
                {
                    break;
                }
            }

            return byLayerNoRet;
        }

        public Boolean SetCPSFileInfo(uint fileID, ushort cpsUnitNo, byte skbNo, byte segNo, byte valNo, Boolean isPlain)
        {
            return m_pVolume.SetCPSFileInfo(fileID, cpsUnitNo, skbNo, segNo, valNo, isPlain);
        }

        public CPhysicalAllocationInfo GetPhysicalGroup(uint nFileID)
        {
            CPhysicalAllocationInfo pGroup = null;
            CPhysicalAllocationInfo pGroupTgt = null;
            int i;
            // The inner break leaves i below NumOfFiles only on a match, which tells the outer
            // loop to stop. The first group holding the ID is returned, or null if no group holds
            // it.
            for(int j=0; j < m_pPhysicalGroup.Count; j++ )
            {
                pGroup = m_pPhysicalGroup[j] as CPhysicalAllocationInfo;
                for(i=0; i < pGroup.NumOfFiles; i++ )
                {
                    if(pGroup.GetFile(i).FileId == nFileID)
                    {
                        break;
                    }

                }
                if(i < pGroup.NumOfFiles)
                {
                    pGroupTgt = pGroup;
                    break;
                }
            }
            return pGroupTgt;
        }
        public void SetDriveType( MuxDriveType type )
        {
            // Stored here for helpers created later, which copy the value when they are built, and
            // forwarded to the volume manager at once.
            m_driveType = type;
            m_pVolume.SetDriveType( type );
        }
        public CVolumeManager VolumeManager
        {
            get
            {
                return m_pVolume;
            }
        }
        public CLayerBreak LayerBreak
        {
            get
            {
                return m_pLayerBreak;
            }
            set
            {
                m_pLayerBreak = value;
            }

        }
        /// <summary>
        /// Set by the allocation code when the break is reached and read by AllocateAD and
        /// CreateUdfXml. AllocateAED clears it before repeating allocation.
        /// </summary>
        public Boolean LayerBreakDone
        {
            get
            {
                return m_bLayerBreakDone;
            }
            set
            {
                m_bLayerBreakDone = value;
            }
        }
        public int MaxLayerEcc
        {
            get
            {
                return m_nMaxLayerEcc;
            }
            set
            {
                m_nMaxLayerEcc = value;
            }
        }
        public int MirrorBeforeID
        {
            get
            {
                return m_nMirrorBeforeID;
            }
            set
            {
                m_nMirrorBeforeID = value;
            }
        }
        public byte MirrorLayerNo
        {
            get
            {
                return m_nMirrorLayerNo;
            }
            set
            {
                m_nMirrorLayerNo = value;
            }
        }
        /// <summary>
        /// When true, the mirror goes before the file named by MirrorBeforeID, and CreateUdfXml
        /// derives the mirror extent from the recorded start. When false, the mirror is placed at
        /// the layer break or at the end of the volume.
        /// </summary>
        public Boolean IsMirrorSpec
        {
            get
            {
                return m_bMirrorSpec;
            }
            set
            {
                m_bMirrorSpec = value;
            }
        }
        /// <summary>
        /// Setting the date also marks it valid. IsCommonDateValid can clear the flag again without
        /// touching the stored date.
        /// </summary>
        public DateTime CommonDate
        {
            get
            {
                return m_dCommonDate;
            }
            set
            {
                m_dCommonDate = value;
                m_bCommonDateValid = true;
            }
        }
        public Boolean IsCommonDateValid
        {
            get
            {
                return m_bCommonDateValid;
            }
            set
            {
                m_bCommonDateValid = value;
            }
        }
        /// <summary>
        /// Exposes the live list rather than a copy, so groups added or removed through it change
        /// what Allocate lays out.
        /// </summary>
        public ArrayList PhysicalGroupList
        {
            get
            {
                return m_pPhysicalGroup;
            }
            set
            {
                m_pPhysicalGroup = value;
            }
        }
        /// <summary>
        /// A null CP info makes WriteContentHashTable and CreateCPTableFile succeed without output,
        /// and lets CreateUCDFile skip when its paths are empty.
        /// </summary>
        public CCPInfo CpInfo
        {
            get
            {
                return m_cpInfo;
            }
            set
            {
                m_cpInfo = value;
            }
        }
        /// <summary>
        /// LBN確保処理を実行する
        /// </summary>
        private Boolean AllocateAD()
        {
            CPhysicalAllocationInfo pGrp = null;
            uint nStartLBN;
            uint nLength0;
            uint nLength1;
            byte byLayerNo = 0;

            m_pVolume.CalcUIDMappingDataSectors();

            // Get first LBN.
            nStartLBN = m_pVolume.GetFileStartLBN();

            // Allocation LBN of file.
            Boolean bRtn = true;
            // nStartLBN is one cursor shared by all groups. Each allocator receives it by
            // reference along with the current layer and leaves both just past what it placed, so
            // groups land back to back in list order.
            for(int nGroupNo=0; nGroupNo < m_pPhysicalGroup.Count; nGroupNo++)
            {
                pGrp = m_pPhysicalGroup[nGroupNo] as CPhysicalAllocationInfo;

                if (pGrp.AllocationType == (byte)AllocType.TYPE_NORMAL ||
                    pGrp.AllocationType == (byte)AllocType.TYPE_BROWSABLE)
                {
                    // Browsable groups are checked for a disallowed layer break before they are
                    // placed, then allocated exactly like normal groups.
                    if (pGrp.AllocationType == (byte)AllocType.TYPE_BROWSABLE)
                    {
                        if (IsBsOK(pGrp) == false)
                        {
                            return false;
                        }
                    }
                    
                    // normal アロケート
                    bRtn = AllocateNormal(pGrp, ref nStartLBN, ref byLayerNo);
                }
                else if (pGrp.AllocationType == (byte)AllocType.TYPE_PANORAMA)
                {
                    bRtn = AllocateMultiAngle(pGrp, ref nStartLBN, ref byLayerNo);
                }
                else if (pGrp.AllocationType == (byte)AllocType.TYPE_INTERLEAVE)
                {
                    bRtn = AllocateMultiStory( pGrp, ref nStartLBN, ref byLayerNo );
                }
                if (bRtn == false)
                {
                    // エラー情報が未設定の場合のみ設定する
                    if (m_pError.GetLastError() == 0)
                    {
                        // A helper that already recorded a specific error keeps it; the generic
                        // allocation failure is added only when nothing was recorded.
                        m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this);
                        SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                    }
                    return false;
                }
            }


            // The mirror layer found during allocation is handed to the volume manager before the
            // layer lengths are derived.
            m_pVolume.MirrorLayerNo = m_nMirrorLayerNo;
            if( m_pLayerBreak != null )
            {
                m_pVolume.NumOfLayers = 2;
                // A break object with no break done means no group placement reached the break
                // file, and that is reported as an error.
                if( m_bLayerBreakDone == false )
                {
	    	        // layer break not found error.
                    m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_LAYER_BREAK_FAIL, this);
                    SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                    return false;
                }
                // Each layer's file area is the span its files cover, minus the reserved mirror on
                // the layer that holds it, rounded with AdjustEccBlock. Take a file start of 300,
                // a mirror of 100, a break point of 5132 and a cursor of 9000. A layer 0 mirror
                // gives 5132 - 432 = 4700 and 9000 - 5132 = 3868. A layer 1 mirror gives 5132 -
                // 300 = 4832 and 9000 - 5264 = 3736, all before rounding.
                if(MirrorLayerNo == 0)
                {
                    m_pVolume.Files0 = m_pLayerBreak.LayerBreakPoint - (m_pVolume.GetFileStartLBN() + 32 + m_pVolume.MetadataMirrorFile) ;
                    m_pVolume.Files0 = m_pVolume.AdjustEccBlock( m_pVolume.Files0,false ) ;
                    m_pVolume.Files1 = nStartLBN - m_pLayerBreak.LayerBreakPoint;
                    m_pVolume.Files1 = m_pVolume.AdjustEccBlock( m_pVolume.Files1,false ) ;
                }
                else
                {
                    m_pVolume.Files0 = m_pLayerBreak.LayerBreakPoint - m_pVolume.GetFileStartLBN();
                    m_pVolume.Files0 = m_pVolume.AdjustEccBlock( m_pVolume.Files0,false ) ;
                    m_pVolume.Files1 = nStartLBN - (m_pLayerBreak.LayerBreakPoint + 32 + m_pVolume.MetadataMirrorFile) ;
                    m_pVolume.Files1 = m_pVolume.AdjustEccBlock( m_pVolume.Files1,false ) ;
               }
                nLength0 = m_pVolume.GetLayerLength(0);
                nLength1 = m_pVolume.GetLayerLength(1);
                // Layer 1 may not be longer than layer 0. The reported limit is the spec maximum,
                // or layer 0's own length when no limit is set.
                if(nLength0 < nLength1)
                {
                    uint max = GetSpecMaxLayerSize();
                    if( max == 0 )
                    {
                        max = nLength0;
                    }
                    m_pError.SetErrorList( CErrorDetail.FileAllocatorErrorCode.STS_LAYER_SIZE_ERR, this);
                    ThrowMuxErr( MuxStatusCode.E_FS_LAYER1_SIZE_ERR, nLength0.ToString(), nLength1.ToString(), max.ToString());
                    return false;
                }
            }
            else
            {
                // 1層メディア
                m_pVolume.NumOfLayers = 1;
                // A single layer's file area is the cursor minus the file start, minus another 32
                // plus the mirror size only when a mirror was placed. With a start of 300, a
                // cursor of 9000 and a placed 100-block mirror, that is 8568 before rounding.
                m_pVolume.Files0 = m_pVolume.AdjustEccBlock( nStartLBN - (m_pVolume.GetFileStartLBN() + ((m_nMirrorLBN != 0) ? 32 + m_pVolume.MetadataMirrorFile : 0)),false ) ;
            }
            
            // layer_size specification check
            if( CheckBsSize() == false )
            {
                return false;
            }
            
            // Layer capacity is checked only after the layer lengths above are set, and before
            // Interleave and the seamless check run.
            if( CheckLayerSize() == false )
            {
                return false;
            }
           
	        // Perform interleave processing.
	        if(Interleave() == false)
            {
                return false;
            }

            // check seamless connection cond.
            if(CheckSeamlessCond() == false)
            {
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// AED 作成要否チェック
        /// </summary>
        private Boolean IsRequiredAED()
        {
        	int i;
            // Runs over the grouped files after the first pass; a single file with more than 112
            // extents is enough.
            ArrayList pList = GetPhysicalFileList();
			CAllocationFile pFile = null;
            
            for(i=0; i < pList.Count; i++ )
            {
                pFile = pList[i] as CAllocationFile;
				if( pFile.NumOfExtents > 112 )
				{
					// 1つでも112を超えていれば作る必用有
					return true;
				}
            }
        	// 112以下
			return false;
        }

        /// <summary>
        /// AED 作成処理
        /// </summary>
        private Boolean AllocateAED()
        {
            int i;
            ArrayList pList = GetPhysicalFileList();
			CAllocationFile pFile = null;
			
			// The AED metadata size is computed first, and a zero result aborts before any extent
			// is cleared.
			uint nMetaLen = m_pVolume.CalcMetaDataSectorsAED();
			if( nMetaLen == 0)
			{
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_METADATA_LENGTH_CALCULATION_FAIL, this);
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
                return false;
			}
            
            // 既に全ファイルで計算されてしまっているのでExtentを削除する
		    for(i=0; i < pList.Count; i++ )
		    {
		        // Every grouped file loses its extents so AllocateAD can lay them out again from
		        // the start cursor.
		        pFile = pList[i] as CAllocationFile;
                pFile.RemoveAllExtent();
            }
            // The break and mirror state is reset because the break placement, the PTS split and
            // the mirror checks act only while it is clear. Without this reset, the second pass
            // would not place the mirror again.
            m_bLayerBreakDone       = false;
            m_bBackUpFileAdjustDone = false;
            m_nMirrorLBN            = 0;
			

			return AllocateAD();
        }
        /// <summary>
        /// ノーマルアロケート処理を行う（順次記録、BS）
        /// </summary>
        private Boolean AllocateNormal( CPhysicalAllocationInfo pGrp, ref uint nLBN, ref byte byLayer )
        {
            int iNo;
            CAllocationFile pFile = null;
            long left;
            uint len, part;

            for(iNo=0; iNo < pGrp.NumOfFiles; iNo++)
            {
                pFile = pGrp.GetFile(iNo);
                // A break placed before this file moves the cursor, may reserve the mirror, and
                // switches to layer 1 before the file is laid out.
                CalcLayerBreakLBN( (int)pFile.FileId, ref nLBN, ref byLayer );

                // The mirror is reserved before the first file matching MirrorBeforeID while none
                // has been placed. With the aligned cursor at 4000 and a 100-block mirror,
                // m_nMirrorLBN becomes 4000 and the cursor moves to 4132.
                if( m_bMirrorSpec == true 
                    && m_nMirrorLBN == 0
                    && pFile.FileId == m_nMirrorBeforeID )
                {
                    // ファイルの先頭のECCブロックから32にする
                    nLBN = m_pVolume.AdjustEccBlock(nLBN, false);
                    m_nMirrorLBN = (int)nLBN;
                    m_nMirrorLayerNo = byLayer;
                    nLBN += 32;
                    nLBN += m_pVolume.MetadataMirrorFile;
                }

                // Each file then starts at an LBN aligned by AdjustEccBlock.
                nLBN = m_pVolume.AdjustEccBlock(nLBN, true);

                if( m_pLayerBreak != null
                    && m_pLayerBreak.LayerOver
                    && m_pLayerBreak.LayerBreak_FileId == pFile.FileId )
                {
                    // PTS指定のレイヤーブレーク: ファイルを両レイヤーに分割する
                    m_pLayerBreak.MirrorSpec = m_bMirrorSpec;
                    // A file split by a PTS break is laid out entirely by the break object,
                    // starting at the aligned cursor. Placement then continues from the object's
                    // last LBN on layer 1.
                    m_pLayerBreak.SetStartLBN( nLBN );
                    if( !m_pLayerBreak.DoPtsBreak() )
                    {
                        return false;
                    }
                    nLBN = m_pLayerBreak.GetLastLBN();
                    byLayer = 1;
                    m_bLayerBreakDone = true;
                }
                else
                {
                    // Other files are cut into extents of at most 0x3FFF0000 bytes, placed back to
                    // back, each taking its length in 2048-byte sectors rounded up. A
                    // 2147483648-byte file gives two extents of 524256 sectors, then one of 131072
                    // bytes taking 64 sectors. A zero-byte file gets no extent.
                    left = pFile.FileSize;
                    while (left > 0)
                    {
                        len = ( 0x3FFF0000 < left ) ? 0x3FFF0000 : (uint)left;
                        part = len / 2048;
                        if ((len % 2048) != 0)
                        {
                            part++;
                        }
                        pFile.AddExtent(byLayer, nLBN, len, part);
                        nLBN += part;
                        left -= len;
                    }
                }
                // Progress is reported after each file with its 1-based index in the group, so
                // m_pAllocThread must be set.
                m_pAllocThread.ProgressNoticeFile( byLayer, (uint)(iNo + 1), pGrp.NumOfFiles, pFile.FilePath );
            }
            return true;
        }
        /// <summary>
        /// シームレス接続アロケート処理を行う
        /// </summary>
        private Boolean AllocateSeamlessConnection( CPhysicalAllocationInfo pGrp, ref uint nLBN, ref byte byLayer )
        {
        	Boolean bRtn = true;
            return bRtn;
        }
        /// <summary>
        /// マルチアングルアロケート処理を行う
        /// </summary>
        private Boolean AllocateMultiAngle( CPhysicalAllocationInfo pGrp, ref uint nLBN, ref byte byLayer )
        {
        	int iNo;
            CMultiAngleManager pAng = null;
            CAllocationFile pFile = null;

            // Only the group's first file is tested for a break before it and for the mirror
            // position, since the manager places the whole group from one start.
            pFile = pGrp.GetFile(0);
            CalcLayerBreakLBN( (int)pFile.FileId, ref nLBN, ref byLayer );

            if( m_bMirrorSpec == true 
                && m_nMirrorLBN == 0
                && pFile.FileId == m_nMirrorBeforeID )
            {
                // ファイルの先頭のECCブロックから32にする
                nLBN = m_pVolume.AdjustEccBlock(nLBN, false);
                m_nMirrorLBN = (int)nLBN;
                m_nMirrorLayerNo = byLayer;
                nLBN += 32;
                nLBN += m_pVolume.MetadataMirrorFile;
            }

            nLBN = m_pVolume.AdjustEccBlock(nLBN, true);


            // create multi angle manager
            pAng = new CMultiAngleManager( nLBN, byLayer, m_pED, m_pWD);
            // The manager starts at the aligned cursor and layer, and computes extents for all the
            // files added below.
            pAng.SetError( m_pError );
            pAng.SetAllocator( this );
            pAng.SetVolumeManager( m_pVolume );


            // check file Ext.
            if( IsInterleavedOK(pGrp) == false )
            {
                return false;
            }

            for(iNo=0; iNo < pGrp.NumOfFiles; iNo++) 
            {
                pAng.AddFile(pGrp.GetFile(iNo));
            }
	        if( !pAng.CalcExtent() )
            {
                return false;
            }

            // The cursor and layer come back from the manager, so the next group continues right
            // after this one.
            nLBN    = pAng.GetLastLBN();
            byLayer = pAng.GetLayerNo();
        	return true;
        }
        /// <summary>
        /// interleave アロケート処理を行う
        /// </summary>
        private Boolean AllocateMultiStory( CPhysicalAllocationInfo pGrp, ref uint nLBN, ref byte byLayer )
        {
        	int iNo;
            CMultiStoryManager pStory = null;
            CAllocationFile pFile = null;

            // As in AllocateMultiAngle, only the first file decides a preceding break and the
            // mirror reservation.
            pFile = pGrp.GetFile(0);
            CalcLayerBreakLBN( (int)pFile.FileId, ref nLBN, ref byLayer );

            if( m_bMirrorSpec == true 
                && m_nMirrorLBN == 0
                && pFile.FileId == m_nMirrorBeforeID )
            {
                // ファイルの先頭のECCブロックから32にする
                nLBN = m_pVolume.AdjustEccBlock(nLBN, false);
                m_nMirrorLBN = (int)nLBN;
                m_nMirrorLayerNo = byLayer;
                nLBN += 32;
                nLBN += m_pVolume.MetadataMirrorFile;
            }

            nLBN = m_pVolume.AdjustEccBlock(nLBN, true);

            // create multi story manager
            pStory = new CMultiStoryManager( nLBN, byLayer, m_pED, m_pWD);
            // Unlike InterleaveGroup, this manager gets its start position directly and places the
            // files with AllocateNormal. InterleaveGroup later reworks the same group with
            // CalcExtent, starting from the first extent made here.
            pStory.SetError( m_pError );
            pStory.SetSeamlessConUnit( m_pScUnit );
            pStory.SetAllocator( this );
            pStory.SetVolumeManager( m_pVolume );
            pStory.SetDriveType( m_driveType );

            // check file Ext.
            if( IsInterleavedOK(pGrp) == false )
            {
                return false;
            }

            for(iNo=0; iNo < pGrp.NumOfFiles; iNo++) 
            {
                pStory.AddFile(pGrp.GetFile(iNo));
            }
	        if( !pStory.AllocateNormal() )
            {
                return false;
            }

            nLBN    = pStory.GetLastLBN();
            byLayer = pStory.GetLayerNo();
        	return true;
        }

        /// <summary>
        /// ファイルのアドレスの位置を出力する
        /// </summary>
        private Boolean WriteFileAddress(CFileAddrMap pFileAddr, 
                    CAllocationDirectory pParent)
        {
            CAllocationFile pFile   = null;
            int nLoop, nLoopEx;
            CAllocationDirectory pChildDir = null;
            string pFilePath = null;
            CExtent pExt=null;

            // Walks the tree depth-first in child order: each file is written as it is met, and a
            // subdirectory is fully written before its later siblings.
            for (nLoop = 0; nLoop < pParent.NumOfFilesAndDirectories; nLoop++)
            {
                pFile = pParent.GetDirectoryOrFile(nLoop) as CAllocationFile;
                if (pFile != null)
                {
	                // ファイルの場合
                    pFilePath = m_pVolume.GetLogicalFilePath( pFile );
	                // The header carries the logical path's length in characters, the path and the
	                // extent count, and each extent follows as one unit.
	                if( pFileAddr.WriteFileHeader( 
                            pFilePath.Length, 
                            pFilePath, 
                            (int)(pFile.NumOfExtents) ) == false)
                    {
                        return false;
                    }

                    for (nLoopEx = 0; nLoopEx < pFile.NumOfExtents; nLoopEx++)
                    {
                        pExt = pFile.GetExtent(nLoopEx);

                        // Units are in LSN with an inclusive end, so an extent at LSN 1000 with 64
                        // sectors is written as 1000 to 1063.
                        uint nLSN      = m_pVolume.ConvertLBNToLSN(pExt.LBN);
                        uint nEndLSN   = nLSN + (pExt.ExtentSector - 1);

                        if (pFileAddr.WriteUnit(nLSN, nEndLSN) == false)
                        {
                            return false;
                        }
                    }                
                }
                else
                {
	                // ディレクトリの場合
                    pChildDir= pParent.GetDirectoryOrFile(nLoop) as CAllocationDirectory;
                    if(pChildDir != null)
                    {
                        if( this.WriteFileAddress(pFileAddr, pChildDir) == false )
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// UDF.xmlファイルに論理ストラクトを出力する
        /// </summary>
        private void WriteLogicalStructToUdfXml(udf_image pUdf, 
                                               udf_image.logical_dir_structRow pLogStruct, 
                                               CAllocationDirectory pParent)
        {
            int nLoop;
            CBaseFile pChild = null;
            CAllocationDirectory pChildDir = null;
            udf_image.directoryRow pDirRow = null;
            udf_image.file_entryRow pRow = null;

            // Each call adds one directory row keyed by the directory's FileId, then one entry per
            // direct child, flagged as a directory when its FileType is FILE_CHAR_DIRECTORY. Only
            // then does it recurse, so a directory's entries are listed before those of its
            // subdirectories.
            pDirRow = pUdf.directory.AdddirectoryRow(pParent.FileId, pLogStruct);
            for (nLoop = 0; nLoop < pParent.NumOfFilesAndDirectories; nLoop++)
            {
                pChild = pParent.GetDirectoryOrFile(nLoop);
                pRow = pUdf.file_entry.Addfile_entryRow(pChild.FileId, pChild.FileName,
                            pChild.FileType == (byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY, false,
                            pChild.CreationDate, pChild.ModificationDate, pChild.AccessDate, pDirRow);
                // Dates that the child does not mark valid are set to null in the row instead of
                // being written.
                if (!pChild.IsCreationDateValid)     pRow.SetCreation_date_timeNull();
                if (!pChild.IsModificationDateValid) pRow.SetModification_date_timeNull();
                if (!pChild.IsAccessDateValid)       pRow.SetAccess_date_timeNull();
                // An attributes row is added only for children with a nonzero attribute mask.
                if (pChild.AttrMask != 0)
                {
                    pUdf.File_attributes.AddFile_attributesRow(pChild.AttrMask, pChild.AttrFlags, pRow);
                }
            }
            for (nLoop = 0; nLoop < pParent.NumOfFilesAndDirectories; nLoop++)
            {
                // ディレクトリの場合
                pChildDir = pParent.GetDirectoryOrFile(nLoop) as CAllocationDirectory;
                if (pChildDir != null)
                {
                    this.WriteLogicalStructToUdfXml(pUdf, pLogStruct, pChildDir);
                }
            }
        }

        /// <summary>
        /// UDF.xmlファイルに物理ストラクトを出力する
        /// </summary>
        private void WritePhysicalStructToUdfXml(udf_image pUdf, 
                                                udf_image.physical_dir_structRow pExtentStruct, 
                                                CAllocationDirectory pParent)
        {
            CAllocationFile pFile   = null;
            int nLoop, nLoopEx;
            CAllocationDirectory pChildDir = null;
            udf_image.fileRow pRow = null;
            CExtent pExt = null;

            for (nLoop = 0; nLoop < pParent.NumOfFilesAndDirectories; nLoop++)
            {
                // Only files produce rows. Directories are recursed into with the same physical
                // struct row, so every file ends up under one parent row.
                pFile = pParent.GetDirectoryOrFile(nLoop) as CAllocationFile;
                if (pFile != null)
                {
                    // ファイルの場合

                    pRow = pUdf.file.AddfileRow(
                                            pFile.FileId,
                                            pFile.FilePath,
                                            pExtentStruct);
                    // A file with no extents, such as a zero-byte file from AllocateNormal, still
                    // gets one extent row of 0 and 0, so every file row has an extent.
                    if( pFile.NumOfExtents == 0 )
                    {
                        pUdf.file_extent.Addfile_extentRow(0, 0, pRow);
                    }
                    else
                    {
                        for (nLoopEx = 0; nLoopEx < pFile.NumOfExtents; nLoopEx++)
                        {
                            pExt = pFile.GetExtent(nLoopEx);

                            pUdf.file_extent.Addfile_extentRow(pExt.LBN,
                                                               pExt.ExtentLength,
                                                               pRow);
                        }
                    }
                }
                else
                {
                    // ディレクトリの場合
                    pChildDir= pParent.GetDirectoryOrFile(nLoop) as CAllocationDirectory;
                    if(pChildDir != null){
                        this.WritePhysicalStructToUdfXml(pUdf, pExtentStruct, pChildDir);
                    }
                }
            }

        }

        /// <summary>
        /// UDF.xmlファイルにUIDマッピングデータ情報を出力する
        /// </summary>
        private void WriteUIDMappingDataToUdfXml( udf_image pUdf )
        {
            udf_image.UID_mapping_dataRow pRow = null;

            uint nStartLBN;
            uint nLength;

            // Get UID mapping data information
            nStartLBN = m_pVolume.GetUIDMappingDataStartLBN();
            // The extent pairs the volume manager's UID mapping start LBN with its length in
            // bytes, as one row under a single UID_mapping_data row.
            nLength   = m_pVolume.GetUIDMappingDataBytes();
                        
            pRow = pUdf.UID_mapping_data.AddUID_mapping_dataRow();
            pUdf.UID_mapping_data_extent.AddUID_mapping_data_extentRow( nStartLBN, nLength, pRow );
        }


        /// <summary>
        /// 指定されたファイルがレイヤーブレーク指定されたファイルかをチェックし引数のLBNを調整する
        /// </summary>
        private Boolean CalcLayerBreakLBN( int nFileID, ref uint nLBN, ref byte byLayer )
        {
            // Acts only for a break placed before the file, not for a split file. The cursor is
            // aligned and the break is marked done.
            if( m_pLayerBreak != null
                && m_pLayerBreak.LayerBreak_FileId == nFileID
                && m_pLayerBreak.LayerOver == false )
            {
                nLBN = m_pVolume.AdjustEccBlock(nLBN, false);
                m_bLayerBreakDone = true;
                // With a mirror position specified, the break point is the aligned cursor itself
                // and later files go to layer 1. The mirror is reserved here, at the start of
                // layer 1, only when the break file is also the MirrorBeforeID file. Setting
                // m_nMirrorLBN here stops the caller's own mirror check from reserving it again.
                if( m_bMirrorSpec == true )
                {
                    // ミラー指定ありの場合
                    byLayer = 1;
                    m_pLayerBreak.LayerBreakPoint = nLBN;
                    if( m_nMirrorBeforeID != nFileID )
                    {
                        return true;    // ミラー適用しない
                    }

                    // miror適用
                    m_nMirrorLBN = (int)nLBN;
                    m_nMirrorLayerNo = byLayer;
                    nLBN += 32;
                    nLBN += m_pVolume.MetadataMirrorFile;
                }
                else
                {
                    // ミラー指定なしなら分断点ブロックから32セクタ空けミラー適用
                    m_nMirrorLBN = (int)nLBN;
                    m_nMirrorLayerNo = byLayer;
                    nLBN += 32;
                    nLBN += m_pVolume.MetadataMirrorFile;
 
                    byLayer = 1;
                    m_pLayerBreak.LayerBreakPoint = nLBN;
                }
                return true;
            }

            return false;
        }

        private int DoWarning( MuxStatusCode code, string pMsg )
        {
            string[] args = null;
            // All six argument slots are filled with empty strings first. Slot 0 gets a fixed
            // component label, slot 1 the class name, slot 2 the method that called DoWarning
            // (stack frame 1) and slot 5 the message, while slots 3 and 4 stay empty.
            args = new string[6];
            string pProc = "";
            for(int i=0; i < args.Length; i++ )
            {
                args[i] = "";
            }
            StackTrace oTrace = new StackTrace();
            if(oTrace.FrameCount >= 2)
            {
                pProc = oTrace.GetFrame(1).GetMethod().Name;
            }
            
            args[0] = "FS Component";
            args[1] = this.GetType().Name  ;
            args[2] = pProc;
            args[5] = pMsg;
            // The result of InternalWarning is returned as is, and SetVolumeInfo treats any
            // nonzero value as a cancel.
            int iRtn = InternalWarning( code, args );
            args = null;
            return iRtn;
        }

        private Boolean CopyFile( string src, string dst )
        {
            string pParent = null;
            pParent = System.IO.Path.GetDirectoryName( dst );
            // The destination's parent folder is created when missing, and the copy then
            // overwrites an existing destination. Any exception is recorded and turned into false.
            if( !System.IO.Directory.Exists( pParent ) && !CreateFolder( pParent ) )
            {
                return false;
            }
            try
            {
                System.IO.File.Copy( src, dst, true );
                return true;
            }
            catch( Exception e )
            {
                m_pError.SetErrorList( CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message );
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
            }
            return false;
        }
        private Boolean CreateFolder( string folder )
        {
            // An existing folder counts as success and is left untouched.
            if( System.IO.Directory.Exists( folder ) )
            {
                return true;
            }
            try
            {
                System.IO.Directory.CreateDirectory( folder );
                return true;
            }
            catch( Exception e )
            {
                m_pError.SetErrorList( CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message );
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
            }
            return false;
        }
        private Boolean DeleteFolder( string folder )
        {
            // A missing folder counts as success. Otherwise the folder is removed with all its
            // contents, and failures are recorded rather than thrown.
            if( !System.IO.Directory.Exists( folder ) )
            {
                return true;
            }
            try
            {
                System.IO.Directory.Delete( folder, true );
                return true;
            }
            catch( Exception e )
            {
                m_pError.SetErrorList( CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message );
                SetErrorInfo(  MuxStatusCode.E_COMMON_CODE_ERR,   m_pError.GetErrorList()  );
            }
            return false;
        }
    }
}
