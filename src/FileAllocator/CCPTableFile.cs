/*
 * Builds and writes the table file for one layer. It writes a 64-byte general block, then a
 * 192-byte location block, then one 16-byte encryption entry for each sector of the layer's
 * user-data range. CreateFile runs the whole sequence. Before calling it, set Files, the layer
 * fields, CHT and AllocateThread, because the block builders read them. The location block records
 * where each protection file and its backup copy start on disc, found by name in AACS directories
 * within Files. Extent items collected from the files are searched sector by sector to set each
 * entry's flags.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using MuxCommon;
using DM_Hash;

namespace FileAllocator
{
    /// <summary>
    /// CCPTableFile の概要の説明です。
    /// </summary>
    public partial class CCPTableFile : CBinFile
    {
        /// <summary>
        /// The content hash table is used only to get the hash value offset for the current layer.
        /// </summary>
        private CContentHashTable m_cht;
        /// <summary>
        /// Parsed unit key file, created on first use and then reused. It stays null while the file
        /// is missing or unreadable, so every later call tries again.
        /// </summary>
        private CUKInfFile m_UKInf;
        /// <summary>
        /// Current layer. It selects the CHT and certificate file names, how files are split
        /// between layers, and the LBN to PSN rule.
        /// </summary>
        private byte m_layerNo;
        private byte m_layerCount;
        private uint m_layerSize;
        private string m_version;
        private byte m_BCAFlag;
        private byte m_cpMode;
        private string m_uniqueID;
        private byte m_regionCode;
        /// <summary>
        /// Number of encryption entries WriteEncBlock writes. Entry i describes the sector at LSN
        /// m_offsetLSN + i.
        /// </summary>
        private uint m_sectorCount;
        private uint m_offsetLSN;
        /// <summary>
        /// Start of the user-data and UCD ranges in the location block. LBN2PSN also uses it as the
        /// layer 1 PSN base.
        /// </summary>
        private uint m_layerFAU;
        private MuxDriveType m_driveType;
        private CAllocateThread m_pAllocThread;
        /// <summary>
        /// ID of the file where layer 0 ends. Files listed before it in m_files go to layer 0; this
        /// file and the ones after it go to layer 1.
        /// </summary>
        private uint m_layerBreakFileID;
        /// <summary>
        /// When true, the break file is split between the layers at m_layerBreakLBN instead of
        /// going wholly to layer 1.
        /// </summary>
        private bool m_layerBreakIsPTS;
        private uint m_layerBreakLBN;
        /// <summary>
        /// Highest LSN covered by a .m2ts extent item in m_exts, or 0 when there is none.
        /// SetLastSectorOfLayer sets it.
        /// </summary>
        private uint m_lastLSNOfLayer;
        /// <summary>
        /// All files and directories in allocation order. The layer split and every name lookup
        /// walk this list by index, so its order decides which layer a file falls in.
        /// </summary>
        private System.Collections.ArrayList m_files;
        private System.Collections.ArrayList m_exts;
        /// <summary>
        /// Rebuilt on every CreateFile. WriteHeader and CheckSKBInfFile read these blocks
        /// afterwards.
        /// </summary>
        private CCPGeneral m_general;
        private CCPLocation m_location;
        private ErrorDelegate m_pED;
        private WarningDelegate m_pWD;

        /// <summary>
        /// Keeps its own copy of both delegates so that the unit key and segment key readers it
        /// creates later report through the same handlers. m_files stays null until Files is set.
        /// </summary>
        public CCPTableFile(ErrorDelegate pED, WarningDelegate pWD) : base(pED, pWD)
        {
            m_pED = pED;
            m_pWD = pWD;
            m_exts = new ArrayList();
        }

        /// <summary>
        /// Order matters: the location block must exist before the SKB check reads Num_of_SKB. The
        /// extent list must be built before SetLastSectorOfLayer and WriteEncBlock search it.
        /// Returns false for a missing SKB file, an open failure, a header write failure or an
        /// encryption block failure. Only the last two reach Close, because the first two return
        /// before the file is open or the close step is reached.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] 
        public virtual bool CreateFile()
        {
            // 解析状況をクリア
            m_pAllocThread.ProgressNoticeFile(0, 0, 0, null);
		
            // GeneralBlock作成
            CreateGeneralBlock();

            // LocationBlock作成
            CreateLocationBlock();

            // SKBファイル存在チェック
            if(m_location.Num_of_SKB > 0 && CheckSKBInfFile() == false)
            {
                return false;
            }

            // 作成オープン
            if(OpenWrite(System.IO.FileMode.OpenOrCreate, true) == false)
            {
                return false;
            }

            // WriteHeader writes both the general and location blocks. The extent list is built
            // only if that write succeeds.
            bool bRet = WriteHeader();
            if(bRet)
            {
                // ExtentItem作成
                CreateExtentList();

                // レイヤ境界の最終LSN算出
                SetLastSectorOfLayer();

                // Encryption Block書き込み
                bRet = WriteEncBlock();
            }

            // クローズ
            Close();

            return bRet;
        }

        /// <summary>
        /// Drops the extent items and, when the shared error object reports an error, resets the
        /// hash object's init mode before the base class closes the file.
        /// </summary>
        public override void Close()
        {
            m_exts.Clear();
            if(m_hash != null && m_pError.GetLastError() != 0)
            {
                m_hash.ResetInitMode();
            }
            base.Close();
        }

        // プロパティ
        public CContentHashTable CHT
        {
            get { return m_cht; }
            set { m_cht = value; }
        }
        public byte LayerNo
        {
            get { return m_layerNo; }
            set { m_layerNo = value; }
        }
        public byte LayerCount
        {
            get { return m_layerCount; }
            set { m_layerCount = value; }
        }
        public uint LayerSize
        {
            get { return m_layerSize; }
            set { m_layerSize = value; }
        }
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
        public byte BCAFlag
        {
            get { return m_BCAFlag; }
            set { m_BCAFlag = value; }
        }
        public byte CpMode
        {
            get { return m_cpMode; }
            set { m_cpMode = value; }
        }
        public uint LayerBreakFileID
        {
            get { return m_layerBreakFileID; }
            set { m_layerBreakFileID = value; }
        }
        public string UniqueID
        {
            get { return m_uniqueID; }
            set { m_uniqueID = value; }
        }
        public byte RegionCode
        {
            get { return m_regionCode; }
            set { m_regionCode = value; }
        }
        public uint SectorCount
        {
            get { return m_sectorCount; }
            set { m_sectorCount = value; }
        }
        public uint OffsetLSN
        {
            get { return m_offsetLSN; }
            set { m_offsetLSN = value; }
        }
        public uint LayerFAU
        {
            get { return m_layerFAU; }
            set { m_layerFAU = value; }
        }
        public bool LayerBreakIsPTS
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_layerBreakIsPTS; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_layerBreakIsPTS = value; }
        }
        public uint LayerBreakLBN
        {
            get { return m_layerBreakLBN; }
            set { m_layerBreakLBN = value; }
        }
        public ArrayList Files
        {
            get { return m_files; }
            set { m_files = value; }
        }
        public ArrayList Extents
        {
            get { return m_exts; }
            set { m_exts = value; }
        }
        public MuxDriveType DriveType
        {
            get { return m_driveType; }
            set { m_driveType = value; }
        }
        /// <summary>
        /// Write-only. It must be set before CreateFile, which reports progress and checks for
        /// abort through it.
        /// </summary>
        public CAllocateThread AllocateThread
        {
            set { m_pAllocThread = value; }
        }

        // プライベートメソッド
        // GeneralBlock作成
        private void CreateGeneralBlock()
        {
            // Copies the current settings into a new general block. The size fields are 192 for
            // the location block and 16 for the encryption header and entries, the same sizes as
            // the buffers WriteHeader and WriteEncEntry build.
            CCPGeneral general = null;

            general = new CCPGeneral();
			
            general.CPTBL_Version = m_version;
            general.Layer_Type = GetLayerType();
            general.Current_Layer = m_layerNo;
            general.Disc_Capacity = GetDiscCapacity();
            general.BCA_Flag = m_BCAFlag;
            general.CP_mode = m_cpMode;
            general.Unique_ID = m_uniqueID;
            general.Region_Code = m_regionCode;
            general.Size_of_Location_Block = 192;
            general.Size_of_Encryption_Block_Header = 16;
            general.Size_of_Encryption_Block_Entry = 16;

            m_general = general;
        }

        // LocationBlock作成
        private void CreateLocationBlock()
        {
            // Each location is the physical sector of the named file's first extent, or 0 when the
            // file is not found. The BAK_ entries look in backup AACS directories. The user-data
            // and UCD ranges both start at m_layerFAU and span m_sectorCount sectors.
            CCPLocation location = null;

            location = new CCPLocation();

            location.UD_START_Location = m_layerFAU;
            location.UD_Sector_Length = m_sectorCount;
            location.UCD_START_Location = location.UD_START_Location;
            location.UCD_Sector_Length = location.UD_Sector_Length;
            location.CHT_Location = GetCHTLocation(false);
            location.BAK_CHT_Location = GetCHTLocation(true);
            location.CHT_Offset = GetCHTHashValueOffset();
            location.Content_Cert_Location = GetContentCertLocation(false);
            location.BAK_Content_Cert_Location = GetContentCertLocation(true);
            location.Content_Cert_Offset = GetContentCertOffset();
            location.CRL_Location = GetCRLLocation(false);
					
            location.BAK_CRL_Location = GetCRLLocation(true);
            location.CRL_Reserved_Length = GetCRLReservedLength();
            location.UK_Inf_Location = GetUKInfLocation(false);
            location.BAK_UK_Inf_Location = GetUKInfLocation(true);
            location.UK_Inf_Offset = GetUKInfOffset();
            // The unit key file was already loaded and cached by GetUKInfOffset just above.
            // GetContentCertOffset reuses that cache too.
            location.Num_of_UK = GetNumOfUK();
            location.MKB_RO_Location = GetMKB_ROLocation(false);
            location.BAK_MKB_RO_Location = GetMKB_ROLocation(true);
            location.MKB_RO_Reserved_Length = GetMKB_ROReservedLength();
            location.MKB_RW_Location = GetMKB_RWLocation(false);
            location.BAK_MKB_RW_Location = GetMKB_RWLocation(true);
            location.MKB_RW_Reserved_Length = GetMKB_RWReservedLength();
            location.SKF_Location = GetSegmentKeyLocation(false);
            location.BAK_SKF_Location = GetSegmentKeyLocation(true);
            // Num_of_SKB is read from the segment key file, and CreateFile then requires SKB1 up
            // to SKBn.inf to exist. All six SKB slots are filled anyway, with 0 for absent files.
            location.Num_of_SKB = GetSKBNum();
            location.SKB1_Location = GetSKBLocation(false, 1);
            location.BAK_SKB1_Location = GetSKBLocation(true, 1);
            location.SKB1_Reserved_Length = GetSKBReserveLength(1);
            location.SKB2_Location = GetSKBLocation(false, 2);
            location.BAK_SKB2_Location = GetSKBLocation(true, 2);
            location.SKB2_Reserved_Length = GetSKBReserveLength(2);
            location.SKB3_Location = GetSKBLocation(false, 3);
            location.BAK_SKB3_Location = GetSKBLocation(true, 3);
            location.SKB3_Reserved_Length = GetSKBReserveLength(3);
            location.SKB4_Location = GetSKBLocation(false, 4);
            location.BAK_SKB4_Location = GetSKBLocation(true, 4);
            location.SKB4_Reserved_Length = GetSKBReserveLength(4);
            location.SKB5_Location = GetSKBLocation(false, 5);
            location.BAK_SKB5_Location = GetSKBLocation(true, 5);
            location.SKB5_Reserved_Length = GetSKBReserveLength(5);
            location.SKB6_Location = GetSKBLocation(false, 6);
            location.BAK_SKB6_Location = GetSKBLocation(true, 6);
            location.SKB6_Reserved_Length = GetSKBReserveLength(6);

            m_location = location;
        }

        // ExtentItem作成 
        private void CreateExtentList()
        {
            // Splits files between layers by their position in m_files relative to the file with
            // ID m_layerBreakFileID, skipping directories. For files A, B, C with the break at B,
            // layer 0 gets A, plus B's part below the break LBN when m_layerBreakIsPTS is set.
            // Layer 1 gets B and C.
            CBaseFile pFile = null;

            m_exts.Clear();

            if (m_layerNo == 0)
            {
                for(int j = 0; j < m_files.Count; j++)
                {
                    pFile = m_files[j] as CBaseFile;
                    if(pFile.FileType == (int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
                        continue;

                    // If no file has the break ID, layer 0 takes every file and layer 1 takes
                    // none.
                    if(m_layerBreakFileID == pFile.FileId)
                    {
                        if(m_layerBreakIsPTS)
                        {
                            // PTSパディング
                            CreateExtentItems(pFile as CAllocationFile);
                        }

                        // 以降のファイルが次のレイヤ
                        break;
                    }

                    // 1ファイル分のエクステント作成
                    CreateExtentItems(pFile as CAllocationFile);
                }
            }
            else
            {
                // Once the break file is reached, that file and every later one are included. For
                // a PTS break, CreateExtentItems trims the break file to its extents from the
                // break LBN onward.
                bool breakFlag = false;
                for(int k = 0; k < m_files.Count; k++)
                {
                    pFile = m_files[k] as CBaseFile;
                    if(pFile.FileType == (int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
                        continue;

                    if(m_layerBreakFileID == pFile.FileId)
                        breakFlag = true;
                    if(!breakFlag)
                        continue;

                    // 1ファイル分のエクステント作成
                    CreateExtentItems(pFile as CAllocationFile);
                }
            }
        }

        // ファイルの各エクステントアイテム作成
        private void CreateExtentItems(CAllocationFile file)
        {
            // For a split break file, both layers cut at the first extent whose LBN reaches
            // m_layerBreakLBN. Layer 0 takes the extents before that one, and layer 1 takes that
            // extent and all after it. isLastEx is true only for the file's final extent, so layer
            // 0 marks it only if none of the file's extents reach the break.
            CExtent pExt = null;
            int extCount;
            bool isLastEx = false;
		
            extCount = (int)file.NumOfExtents;

            if(m_layerBreakIsPTS && m_layerBreakFileID == file.FileId)
            {
                if(m_layerNo == 0)
                {
                    for(int j = 0; j < extCount; j++)
                    {
                        pExt = file.GetExtent(j);
                        if(pExt.LBN >= m_layerBreakLBN)
                            break;
				
                        isLastEx = (j == (extCount - 1));
                        m_exts.Add(CreateExtentItem(file, pExt, isLastEx));
                    }
                }
                else
                {
                    bool bBreak = false;
                    for(int i = 0; i < extCount; i++)
                    {
                        pExt = file.GetExtent(i);
                        if(pExt.LBN >= m_layerBreakLBN)
                            bBreak = true;
                        if(!bBreak)
                            continue;

                        isLastEx = (i == (extCount - 1));
                        m_exts.Add(CreateExtentItem(file, pExt, isLastEx));
                    }
                }
            }
            else
            {
                for(int i = 0; i < extCount; i++)
                {
                    pExt = file.GetExtent(i);
                    isLastEx = (i == (extCount - 1));
                    m_exts.Add(CreateExtentItem(file, pExt, isLastEx));
                }
            }
        }

        /// <summary>
        /// Stores the extent start as an LSN (LBN + 288) along with its sector count, so every
        /// later lookup in m_exts works in LSN.
        /// </summary>
        private CCPExtentItem CreateExtentItem(CAllocationFile file, CExtent ex, [MarshalAs(UnmanagedType.U1)] bool isLastEx)
        {
            CCPExtentItem extent = null;

            extent = new CCPExtentItem();
            extent.file = file;
            extent.LSN = LBN2LSN(ex.LBN);
            extent.BlockCount = ex.ExtentSector;
            extent.isLastEx = isLastEx;

            return extent;
        }

        /// <summary>
        /// A layer count of 0 or 1 counts as single-layer. BD gives 0x10 or 0x11, and any other
        /// drive type gives 0x00 or 0x01.
        /// </summary>
        private byte GetLayerType()
        {
            byte nType = 0;

            if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD)
            {
                nType = (byte)(m_layerCount <= 1 ? 0x10 : 0x11);
            }
            else
            {
                nType = (byte)(m_layerCount <= 1 ? 0x00 : 0x01);
            }

            return nType;
        }

        /// <summary>
        /// Picks a code by the first threshold the layer size does not exceed. For example, 370000
        /// is above 355603 but not above 381856, so it gives 0x02. A BD drive type, a size of 0 or
        /// a size above 412294 all give 0.
        /// </summary>
        private byte GetDiscCapacity()
        {
            byte nCapacity = 0x0;

            if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD)
            {
                nCapacity = 0x0;			// Drive disk
            }
            else if(m_layerSize == 0)
            {
                nCapacity = 0x00;			// unknown
            }
            else if(m_layerSize <= 355603)
            {
                nCapacity = 0x01;			// 23.3 GB
            }
            else if(m_layerSize <= 381856)
            {
                nCapacity = 0x02;			// 25 GB
            }
            else if(m_layerSize <= 412294)
            {
                nCapacity = 0x03;			// 27 GB
            }
            // 上記以外はunknown
			
            return nCapacity;
        }

        private uint GetCHTHashValueOffset()
        {
            // m_cht must be set before CreateFile, or this call fails.
            uint nOffset = m_cht.GetHashValueOffset(m_layerNo);

            return nOffset;
        }
		
        /// <summary>
        /// Returns 0 when Unit_Key_RO.inf is not in a primary AACS directory or cannot be read.
        /// </summary>
        private uint GetNumOfUK()
        {
            int nNum;

            if(CreateUKInfFileObject() == false)
            {
                return 0;
            }
			
            // セキュリティユニット数
            nNum = m_UKInf.GetCPSUnitCount();
			
            return (uint)nNum;
        }

        // Unit_Key_RO.inf読み込み
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CreateUKInfFileObject()
        {
            // Only a successfully read object is cached, so a missing or unreadable file is looked
            // up and read again on each call.
            CAllocationFile file = null;
            CUKInfFile pUKInf = null;

            if(m_UKInf != null)
            {
                return true;
            }

            file = FindFile("Unit_Key_RO.inf", false);
            if(file == null)
            {
                return false;
            }

            pUKInf = new CUKInfFile(m_pED, m_pWD);
            pUKInf.SetError(m_pError);
            pUKInf.SetPath(file.FilePath);
            if(pUKInf.ReadInfo() == false)
            {
                return false;
            }

            m_UKInf = pUKInf;
            return true;
        }

        private uint GetUKInfOffset()
        {
            if(CreateUKInfFileObject() == false)
            {
                return 0;
            }

            return m_UKInf.GetUKOffset();
        }

        // 各AACSファイルの先頭PSN
        private uint GetCHTLocation([MarshalAs(UnmanagedType.U1)] bool back)
        {
            // The layer number is appended after "ContentHash00", so layer 1 looks for
            // ContentHash001.tbl.
            return GetFilePSN(FindFile(String.Format("ContentHash00{0}.tbl", m_layerNo), back));
        }

        private uint GetContentCertLocation([MarshalAs(UnmanagedType.U1)] bool back)
        {
            return GetFilePSN(FindFile(String.Format("Content00{0}.cer", m_layerNo), back));
        }

        private uint GetCRLLocation([MarshalAs(UnmanagedType.U1)] bool back)
        {
            return GetFilePSN(FindFile("ContentRevocation.lst", back));
        }

        private uint GetUKInfLocation([MarshalAs(UnmanagedType.U1)] bool back)
        {
            return GetFilePSN(FindFile("Unit_Key_RO.inf", back));
        }

        private uint GetMKB_ROLocation([MarshalAs(UnmanagedType.U1)] bool back)
        {
            return GetFilePSN(FindFile("MKB_RO.inf", back));
        }

        private uint GetMKB_RWLocation([MarshalAs(UnmanagedType.U1)] bool back)
        {
            return GetFilePSN(FindFile("MKB_RW.inf", back));
        }

        private uint GetSegmentKeyLocation([MarshalAs(UnmanagedType.U1)] bool back)
        {
            return GetFilePSN(FindFile("Segment_Key.inf", back));
        }

        private uint GetSKBLocation([MarshalAs(UnmanagedType.U1)] bool back, int no)
        {
            // The number is part of the name, so no 3 looks for SKB3.inf.
            return GetFilePSN(FindFile(String.Format("SKB{0}.inf", no), back));
        }

        // 予約長（割り当てセクタ数）
        private uint GetReservedLength(CAllocationFile pFile)
        {
            // The reserved length is the file's ExtentSector, or 0 when the file was not found.
            // Callers always pass the primary copy.
            return (pFile != null) ? pFile.ExtentSector : 0;
        }

        private uint GetCRLReservedLength()
        {
            return GetReservedLength(FindFile("ContentRevocation.lst", false));
        }

        private uint GetMKB_ROReservedLength()
        {
            return GetReservedLength(FindFile("MKB_RO.inf", false));
        }

        private uint GetMKB_RWReservedLength()
        {
            return GetReservedLength(FindFile("MKB_RW.inf", false));
        }

        private uint GetSKBReserveLength(int no)
        {
            return GetReservedLength(FindFile(String.Format("SKB{0}.inf", no), false));
        }

        // SKB数（Segment Keyファイルの先頭）
        private uint GetSKBNum()
        {
            // Reads the segment key file again on every call, unlike the cached unit key file.
            // Returns 0 if the file is missing or unreadable, which also makes CreateFile skip the
            // SKB check.
            CAllocationFile file = FindFile("Segment_Key.inf", false);
            CSegmentKeyFile pSKF = null;

            if(file == null)
            {
                return 0;
            }

            pSKF = new CSegmentKeyFile(m_pED, m_pWD);
            pSKF.SetError(m_pError);
            pSKF.SetPath(file.FilePath);
            if(pSKF.ReadInfo() == false)
            {
                return 0;
            }

            return pSKF.NumOfSKB;
        }

        // SKBファイル存在チェック
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckSKBInfFile()
        {
            string name;

            // Checks SKB1.inf through SKBn.inf, where n is Num_of_SKB, in primary AACS directories
            // only. The first missing file is recorded as an allocation failure naming that file,
            // and CreateFile stops before the output is opened.
            for(int i = 1; i <= m_location.Num_of_SKB; i++)
            {
                name = String.Format("SKB{0}.inf", i);
                if(FindFile(name, false) == null)
                {
                    m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, String.Format("{0} is not found.", name));
                    SetErrorInfo(MuxStatusCode.STS_ALLOCATE_FAIL, m_pError.GetErrorList(), -1f, m_path);
                    return false;
                }
            }

            return true;
        }

        // レイヤ最終クリップセクタのLSN
        private void SetLastSectorOfLayer()
        {
            CCPExtentItem pExt = null;

            // An extent's last sector is LSN + BlockCount - 1, so an item at LSN 1000 with 32
            // sectors ends at 1031. Only .m2ts files count, with the extension compared
            // case-insensitively.
            m_lastLSNOfLayer = 0;
            for(int i = 0; i < m_exts.Count; i++)
            {
                pExt = m_exts[i] as CCPExtentItem;
                if(String.Compare(pExt.file.FileExt, ".m2ts", true) == 0 && pExt.LSN + pExt.BlockCount - 1 > m_lastLSNOfLayer)
                {
                    m_lastLSNOfLayer = pExt.LSN + pExt.BlockCount - 1;
                }
            }
        }

        private uint GetContentCertOffset()
        {
            uint nOffset = 0;
            uint nSecUnitNum = GetNumOfUK();

            // The offset grows by 0x14 for each unit key. With 3 units it is 3 * 0x14 + 0x44 =
            // 0x80.
            nOffset = nSecUnitNum * 0x14 + 0x44;

            return nOffset;
        }

        /// <summary>
        /// Returns the first entry in m_files that is a file, whose name matches
        /// case-insensitively, and whose parent is an AACS directory with the requested backup
        /// flag. Directories and same-named files elsewhere are skipped. Returns null if nothing
        /// matches.
        /// </summary>
        private CAllocationFile FindFile(string name, [MarshalAs(UnmanagedType.U1)] bool back)
        {
            int i;
            CBaseFile f = null;
            CAllocationDirectory d;
            CAllocationFile file = null;

            d = null;
            for(i = 0; i < m_files.Count; i++)
            {
                f = m_files[i] as CBaseFile;

                if(f.FileType != (int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_FILE)
                       continue;
                if(String.Compare(f.FileName, name, true) != 0)
                       continue;

                file = f as CAllocationFile;
                d = file.ParentDir as CAllocationDirectory;
                if(!d.AACSDirectory)
                    continue;
                // Primary and backup copies share the same name, so this flag is what tells them
                // apart.
                if(d.BackUpDirectory != back)
                    continue;

                return file;
            }

            return null;
        }

        /// <summary>
        /// Uses only the file's first extent. A missing file, a file with no first extent, or an
        /// LBN outside the current layer all give 0.
        /// </summary>
        private uint GetFilePSN(CAllocationFile pFile)
        {
            CExtent pExt = null;
            uint nPSN = 0;

            if(pFile != null)
            {
                pExt = pFile.GetExtent(0);
                if(pExt != null)
                {
                    nPSN = LBN2PSN(pExt.LBN);
                }
            }

            return nPSN;
        }

        // LBNからPSNに変換
        private uint LBN2PSN(uint nLBN)
        {
            // On a single-layer disc, or on layer 0 below the break, PSN = data zone size + 0x120
            // + LBN. For BD with LBN 100 this is 196608 + 288 + 100 = 196996. On layer 1, from the
            // break LBN onward, PSN = LSN - m_offsetLSN + m_layerFAU. Any other case gives 0,
            // including layer numbers above 1.
            uint nPSN;
			
            if(m_layerCount > 1)
            {
                if(m_layerNo == 0)
                {
                    if(nLBN < m_layerBreakLBN)
                    {
                        nPSN = GetDataZoneSize() + 0x120 + nLBN;
                    }
                    else
                    {
                        nPSN = 0;
                    }
                }
                else if(m_layerNo == 1)
                {
                    if(nLBN >= m_layerBreakLBN)
                    {
                        nPSN = LBN2LSN(nLBN) - m_offsetLSN + m_layerFAU;
                    }
                    else
                    {
                        nPSN = 0;
                    }
                }
                else
                {
                    nPSN = 0;
                }
            }
            else
            {
                nPSN = GetDataZoneSize() + 0x120 + nLBN;
            }

            return nPSN;
        }

        // LBNからLSNに変換
        private uint LBN2LSN(uint nLBN)
        {
            // Fixed shift of 288 sectors, so LBN 0 is LSN 288.
            return (nLBN + 288);
        }

        // データ領域サイズ取得
        private uint GetDataZoneSize()
        {
            int nSize;

            // Used only by LBN2PSN as the base before the 0x120 shift.
            if(m_driveType != MuxDriveType.MUX_DRIVE_TYPE_BD)
            {
                nSize = 0x100000;
            }
            else
            {
                nSize = 0x30000;
            }

            return (uint)nSize;
        }

        // ヘッダ書き込み
        [return: MarshalAs(UnmanagedType.U1)] 
        private bool WriteHeader()
        {
            // Writes the 64-byte general block, then the 192-byte location block, and returns
            // false as soon as either write fails. Bytes not set explicitly stay zero.
            byte[] buf = null;
            int i;
            byte[] uid = null;

            buf = new byte[0x40];
            buf.Initialize();

            uid = new byte[16];
            uid.Initialize();

            //********** GeneralBlock **********//
            // CPTBL_Version
            CopyString(buf, 0, m_general.CPTBL_Version, m_general.CPTBL_Version.Length);
			
            // Layer Type
            buf[4] = m_general.Layer_Type;
			
            // Current Layer
            buf[5] = m_general.Current_Layer;
			
            // Disc Capacity
            buf[6] = 0x00;
			
            // BCA Flag
            buf[7] = m_general.BCA_Flag;
			
            // CP mode
            buf[8] = m_general.CP_mode;
			
            // Unique ID
            Module.StringSequenceToBytes(m_uniqueID, uid, m_uniqueID.Length);
            // The 16 unique-ID bytes go to offsets 9 through 24, just before Region Code at 25.
            for(i = 0; i < uid.Length; i++)
            {
                buf[i + 9] = uid[i];
            }

            // Region Code
            buf[25] = GetRegionCode();
			
            // Size of Location Block
            Copy32(buf, 56, m_general.Size_of_Location_Block);
			
            // Size of Encryption Block Entry
            Copy32(buf, 60, m_general.Size_of_Encryption_Block_Entry);
			
            // Genral Block書き込み
            if(Write(buf) == false)
            {
                return false;
            }

            //********** LocationBlock **********//
            buf = new byte[0xC0];
            buf.Initialize();

            // Location fields are 32-bit values at 4-byte steps from offset 0 to 172, in the same
            // order CreateLocationBlock fills them. Bytes 176 to 191 stay zero.
            Copy32(buf, 0, m_location.UD_START_Location);
            Copy32(buf, 4, m_location.UD_Sector_Length);
            Copy32(buf, 8, m_location.UCD_START_Location);
            Copy32(buf, 12, m_location.UCD_Sector_Length);
            Copy32(buf, 16, m_location.CHT_Location);
            Copy32(buf, 20, m_location.BAK_CHT_Location);
            Copy32(buf, 24, m_location.CHT_Offset);
            Copy32(buf, 28, m_location.Content_Cert_Location);
            Copy32(buf, 32, m_location.BAK_Content_Cert_Location);
            Copy32(buf, 36, m_location.Content_Cert_Offset);
            Copy32(buf, 40, m_location.CRL_Location);
            Copy32(buf, 44, m_location.BAK_CRL_Location);
            Copy32(buf, 48, m_location.CRL_Reserved_Length);
            Copy32(buf, 52, m_location.UK_Inf_Location);
            Copy32(buf, 56, m_location.BAK_UK_Inf_Location);
            Copy32(buf, 60, m_location.UK_Inf_Offset);
            Copy32(buf, 64, m_location.Num_of_UK);
            Copy32(buf, 68, m_location.MKB_RO_Location);
            Copy32(buf, 72, m_location.BAK_MKB_RO_Location);
            Copy32(buf, 76, m_location.MKB_RO_Reserved_Length);
            Copy32(buf, 80, m_location.MKB_RW_Location);
            Copy32(buf, 84, m_location.BAK_MKB_RW_Location);
            Copy32(buf, 88, m_location.MKB_RW_Reserved_Length);
            Copy32(buf, 92, m_location.SKF_Location);
            Copy32(buf, 96, m_location.BAK_SKF_Location);
            Copy32(buf, 100, m_location.Num_of_SKB);
            Copy32(buf, 104, m_location.SKB1_Location);
            Copy32(buf, 108, m_location.BAK_SKB1_Location);
            Copy32(buf, 112, m_location.SKB1_Reserved_Length);
            Copy32(buf, 116, m_location.SKB2_Location);
            Copy32(buf, 120, m_location.BAK_SKB2_Location);
            Copy32(buf, 124, m_location.SKB2_Reserved_Length);
            Copy32(buf, 128, m_location.SKB3_Location);
            Copy32(buf, 132, m_location.BAK_SKB3_Location);
            Copy32(buf, 136, m_location.SKB3_Reserved_Length);
            Copy32(buf, 140, m_location.SKB4_Location);
            Copy32(buf, 144, m_location.BAK_SKB4_Location);
            Copy32(buf, 148, m_location.SKB4_Reserved_Length);
            Copy32(buf, 152, m_location.SKB5_Location);
            Copy32(buf, 156, m_location.BAK_SKB5_Location);
            Copy32(buf, 160, m_location.SKB5_Reserved_Length);
            Copy32(buf, 164, m_location.SKB6_Location);
            Copy32(buf, 168, m_location.BAK_SKB6_Location);
            Copy32(buf, 172, m_location.SKB6_Reserved_Length);

            return Write(buf);
        }

        // Encryption Block書き込み
        [return: MarshalAs(UnmanagedType.U1)] 
        private bool WriteEncBlock()
        {
            // Writes one 16-byte entry for each sector from m_offsetLSN to m_offsetLSN +
            // m_sectorCount - 1, and stops at the first write failure. Each sector does a linear
            // search of m_exts, so the cost grows with sectors times extents. With m_sectorCount 0
            // nothing is written and the result is true.
            uint i;
            bool bResult = true;
            CCPEncryption pEnc = null;

            bResult = true;
            for(i = 0; i < m_sectorCount; i++)
            {
                // EecryptionEntry作成
                pEnc = CreateEncEntry(i + m_offsetLSN);
                if(pEnc != null)
                {
                    // 書き込み
                    bResult = WriteEncEntry(pEnc);
                }
                else
                {
                    // NullEncryptionEntry書き込み
                    bResult = WriteNullEncEntry();
                }
                if(!bResult)
                {
                    break;
                }
                // 解析状況
                m_pAllocThread.ProgressNoticeFile(0, i, m_sectorCount, m_path);
                // An abort records an aborted error and returns false right away, even if the
                // entry just written succeeded.
                if(m_pAllocThread.IsAborted())
                {
                    m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_ABORTED, this);
                    SetErrorInfo(MuxStatusCode.AST_FILEALLOCATOR_ABORTED, m_pError.GetErrorList(), -1f, m_pError.GetErrorPath());
                    return false;
                }
            }

            return bResult;
        }

        // EecryptionEntry作成
        private CCPEncryption CreateEncEntry(uint LSN)
        {
            CCPEncryption encrypt;
            CCPExtentItem pExt = null;

            encrypt = null;
			
            // LSNが所属するExtentItemを探索
            pExt = GetSectorExtentItem(LSN);
            // WriteEncBlock writes an all-zero entry for a sector that belongs to no extent item.
            if(pExt == null)
            {
                // LSNの所属するExtentがない
                return null;
            }

            // CCPEncryption作成
            encrypt = new CCPEncryption();

            // 追加認証用ファイルではないならEncryptionFlag = 1
            if(pExt.file.IsPlain == false)
            {
                // Flag 1 marks non-plain files. Plain .m2ts files are set to 2 further down.
                encrypt.Encryption_Flag = 1;
            }

            // セキュリティユニットにファイルがある場合。ただしclpi、mpls、contCertは除く。
            if((pExt.file.CpsUnitNo > 0) && (pExt.file.AACSFile == false))
            {
                // Only files with a nonzero CPS unit number that are not AACS files get a data
                // type.
                uint offset;
                uint nMod;

                // The data type cycles through 1, 2, 3 by the sector's offset from the extent
                // start and restarts at each extent. Offsets 0, 1, 2, 3 give 1, 2, 3, 1.
                offset = LSN - pExt.LSN;
                nMod = offset % 3;
                if(nMod == 0)
                {
                    encrypt.Data_Type = 1;
                }
                else if(nMod == 1)
                {
                    encrypt.Data_Type = 2;
                }
                else if(nMod == 2)
                {
                    encrypt.Data_Type = 3;
                }
            }

            // CPS,SK,Seg,Val番号
            encrypt.CPS_Unit_No	= pExt.file.CpsUnitNo;
            encrypt.SK_Range	= pExt.file.CpsSkbNo;
            encrypt.Segment_No	= pExt.file.CpsSegNo;
            encrypt.Variation_No	= pExt.file.CpsValNo;

            // ストリームファイル
            if(String.Compare(pExt.file.FileExt, ".m2ts", true) == 0)
            {
                // The clip number comes from the first five characters of the file name, so a name
                // shorter than 10 characters gives 0.
                encrypt.Clip_AV_File_No = CCPInfo.ClipName2No(pExt.file.FileName);
                // エクステントの最終セクタ
                if(LSN == pExt.LSN + pExt.BlockCount - 1)
                {
                    // ただしPTSパディング部分は除く
                    if((m_layerBreakIsPTS) && (m_layerNo == 0) &&
                        (m_layerBreakFileID == pExt.file.FileId))
                    {
                        // PTSパディング
                    }
                    else
                    {
                        // On an extent's last sector, both last-sector flags copy isLastEx, so
                        // only the file's final extent sets them. The PTS-split break file on
                        // layer 0 is skipped here.
                        encrypt.Last_Sector_of_Clip = pExt.isLastEx;
                        encrypt.Last_Sector_of_Layer= pExt.isLastEx;
                    }
                }

                // レイヤ境界の場合
                if(m_lastLSNOfLayer > 0 && (m_lastLSNOfLayer == LSN))
                {
                    // The sector equal to m_lastLSNOfLayer is marked as the layer end even when it
                    // is not the end of a clip. A value of 0 means there is no .m2ts extent, and
                    // nothing is marked.
                    encrypt.Last_Sector_of_Layer = true;
                }
                // A plain stream file overrides the earlier flag with 2.
                if(pExt.file.IsPlain)
                {
                    // Unencrypted Data
                    encrypt.Encryption_Flag = 2;
                }
            }
            else
            {
                // For non-stream files, a CPS unit usage file gets CPS unit number 0 in its entry.
                encrypt.Usage_File_Flag = Module.IsCPSUnitUsageFile(pExt.file);
                if(encrypt.Usage_File_Flag)
                {
                    encrypt.CPS_Unit_No = 0;
                }
            }

            // Root証明書フラグ
            encrypt.Root_Cert_Flag = false;

            return encrypt;
        }

        // LSNが所属するExtentItemを取得
        private CCPExtentItem GetSectorExtentItem(uint LSN)
        {
            // Linear search with a half-open range: an item at LSN 1000 with 32 sectors covers
            // 1000 to 1031. If ranges overlap, the first match in list order wins.
            CCPExtentItem pExt = null;

            pExt = null;
            for(int i = 0; i < m_exts.Count; i++)
            {
                pExt = m_exts[i] as CCPExtentItem;
                if(LSN >= pExt.LSN && LSN < (pExt.LSN + pExt.BlockCount))
                {
                    return pExt;
                }
            }
            return null;
        }

        // EncryptionBlock1エントリ分書き込み
        [return: MarshalAs(UnmanagedType.U1)]
        private bool WriteEncEntry(CCPEncryption enc)
        {
            // Layout: flag at 0, data type at 1, CPS unit number as 16 bits at 2, SK range,
            // segment and variation at 4 to 6. The low 24 bits of the clip number go high byte
            // first at 7 to 9, so clip 123 gives 00 00 7B. Last-sector bits go in byte 10 (clip
            // 0x02, layer 0x01), and bytes 11 to 15 stay zero.
            byte[] buf = null;

            buf = new byte[16];
            buf.Initialize();

            // Encryption Flag
            buf[0] = enc.Encryption_Flag;
            // Data Type
            buf[1] = enc.Data_Type;
            // CPS Unit No
            Copy16(buf, 2, enc.CPS_Unit_No);
            // SK Range
            buf[4] = enc.SK_Range;
            // Segment No
            buf[5] = enc.Segment_No;
            // Variation NO
            buf[6] = enc.Variation_No;
            // Clip AV File No
            buf[7] = (byte)((enc.Clip_AV_File_No & 0xFF0000) >> 16);
            buf[8] = (byte)((enc.Clip_AV_File_No & 0x00FF00) >> 8);
            buf[9] = (byte)(enc.Clip_AV_File_No & 0x0000FF);
            // Last Sector of Clip
            if(enc.Last_Sector_of_Clip)
            {
                buf[10] |= 0x02;
            }
            // Last Sector of Layer
            if(enc.Last_Sector_of_Layer)
            {
                buf[10] |= 0x01;
            }
            // Root Cert Flag
            // for future use
            return Write(buf);
        }

        // NullEncryptionEntry1エントリ分書き込み
        [return: MarshalAs(UnmanagedType.U1)] 
        private bool WriteNullEncEntry()
        {
            byte[] buf = null;

            // 16バイトすべて0クリア
            buf = new byte[16];
            buf.Initialize();

            return Write(buf);
        }

        // Region Code 取得
        private byte GetRegionCode()
        {
            // Comes from the general block, which CreateGeneralBlock fills from m_regionCode.
            return m_general.Region_Code;
        }

    }
}
