using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

using MuxCommon;

namespace FileAllocator
{
    //************************************
    // CContentCertFile            Content Certificate Files(.DIR) class
    //************************************
    public class CContentCertFile : CBinFile
    {
        //................
        // member variables
        //  ContentHashTable
        CContentHashTable           m_contentHashTable;
        //  Unit_Key_RO.inf(CPS Unit)
        CUKInfFile                  m_UKInf;
        //  Generated List.
        ArrayList                   m_files;
        //  This(.DIR) file
        CAllocationFile             m_allocFile;
        //
        //  file layer No. Layer0:0 Layer1:1
        Byte                        m_layerNo;
        //  file total layer. 1 or 2
        Byte                        m_totalLayerNum;

        //  Total NUmber of HU
        UInt32                      m_TotalNumOfHU;
        //  Number of HU in the Layer0
        UInt32                      m_NumOfHU_0;
        //  Number of HU in the Layer1
        UInt32                      m_NumOfHU_1;
        //  Number of ClipXXXXX.MPG/Clip.SMPG files in the Layer0
        UInt32                      m_NumOfClipFiles_0;
        //  Number of ClipXXXXX.MPG/Clip.SMPG files in the Layer1
        UInt32                      m_NumOfClipFiles_1;
        //
        //  number of CPS Units
        UInt16                      m_CPSUnitCount;
        //
        //  8bit Variable : Certificate_Type(0x10fixed)
        Byte                        m_Certificate_Type;
        //  8bit Variable : reserved(0)
        Byte                        m_reserved01;
        //  16bit Variable : Applicant_ID
        UInt16                      m_Applicant_ID;
        //  32bit Variable : Content_Sequence_Number
        UInt32                      m_Content_Sequence_Number;
        //  16bit Variable : Minimum_CRL_Version
        UInt16                      m_Minimum_CRL_Version;
        //  16bit Variable : reserved(0)
        UInt16                      m_reserved02;
        //  delegates for the Unit_Key_RO.inf reader
        ErrorDelegate               m_pED;
        WarningDelegate             m_pWD;

        //................
        // constructor
        public CContentCertFile(ErrorDelegate pED, WarningDelegate pWD) : base(pED, pWD){ m_pED = pED; m_pWD = pWD; }

        //................
        // method
        //  SetPath() Overrides method.
        public override void SetPath(string path)
        {
            base.SetPath(path);
        }

        //  Update Content Certificate File.
        //	return : if File could update, it return "true", else it return "false";
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Update()
        {
            //-------------
            // 
            bool			bStatus = false;
            // ContentHashTable, Files and AllocFile must be set before Update, because they are
            // used here without null checks.
            string			strMsg = null;
            System.IO.FileInfo	fInfo = null;
            Boolean                     fileExist;
            System.IO.FileAttributes    atr        = 0;

            // check file exist
            fileExist  = File.Exists(m_path);
            if(fileExist){
                // Attributes are captured before the rewrite and reapplied at the end, but only
                // when the file already existed and every write succeeded.
                atr          = File.GetAttributes(m_path);
            }

            // get file info
            fInfo      = new System.IO.FileInfo(m_path);
            //
            // if src File is nothing, return status False.
            if ((fileExist == false)||(0 == fInfo.Length)) {
                // A missing file also lands here. The || stops before fInfo.Length, which throws
                // FileNotFoundException for a file that does not exist.
                strMsg = string.Format(CultureInfo.InvariantCulture, "File is not found, or File length is 0. {0}", m_path);
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strMsg);
                base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, strMsg);
                return false;
            }
            //
            // Get Layer Number
            GetLayerNo();
            // Check Layer Number
            if (false == CheckLayerNo()) {
                // GetLayerNo has to run first. CheckLayerNo accepts layer 0 always and layer 1
                // only when LayerBreakLBN is nonzero.
                return false;
            }
            //  variable initialize
            if (false == GetHeaderData()) {
                return false;
            }
            // ReadHeaderData runs before OpenWrite so that Applicant_ID, Content_Sequence_Number,
            // Minimum_CRL_Version and the second reserved field already in the file are written
            // back unchanged. The other header fields are recomputed.
            if (false == ReadHeaderData()) {
                return false;
            }

            // Open File
            if (false == this.OpenWrite(FileMode.OpenOrCreate, false)) {
                return false;
            }

            // The file was opened with FileMode.OpenOrCreate, which does not truncate an existing
            // file. ResetFileSize later takes the size from disk.
            UInt32      nHU;
            UInt16      nClip;
            UInt16      nSize;
            //
            // Layer No.0
            if (0 == m_layerNo) 
            {
                // Layer 0 takes the Layer0 counts and any other value takes the Layer1 counts.
                // CheckLayerNo has already limited m_layerNo to 0 or 1.
                nHU   =       m_NumOfHU_0;
                // The count is narrowed to the 16-bit Number_Of_Clip_Files field, so a count above
                // 65535 wraps. WriteContentHashTableDigest still loops over the full 32-bit count.
                nClip = (UInt16)m_NumOfClipFiles_0;
            }
            // Layer No.1
            else 
            {
                nHU   =       m_NumOfHU_1;
                nClip = (UInt16)m_NumOfClipFiles_1;
            }
            // Frame_Hash_Table_Offset is counted from byte 26, where this field ends. It covers
            // 20+20+2 bytes for Manifest_Hash, BD_J_Root_Cert_Hash and Number_Of_CPS_Unit, plus 20
            // per CCI hash. With 3 CPS units: 3*20+42 = 102. The UInt16 cast wraps from 3275 units
            // upward.
            nSize = (UInt16)((m_CPSUnitCount * 20) + 42);

            //
            // Write Data

            // 8bit Variable : Certificate_Type(0x10fixed)
            bStatus = Write(m_Certificate_Type);

            // 8bit Variable : reserved(0)
            if (bStatus) {
                // Each write runs only if every earlier one succeeded, so the first failure skips
                // the rest; the file is still closed below.
                bStatus = Write(m_reserved01);
            }

            // 32bit Variable : Total_Number_Of_HU
            if (bStatus) {
                bStatus = Write(m_TotalNumOfHU);
            }

            // 8bit Variable : Total_Layer_Number
            if (bStatus) {
                bStatus = Write(m_totalLayerNum);
            }

            // 8bit Variable : Layer_Number
            if (bStatus) {
                bStatus = Write(m_layerNo);
            }

            // 32bit Variable : Numbfer_Of_HU
            if (bStatus) {
                bStatus = Write(nHU);
            }

            // 16bit Variable : Number_Of_Clip_Files
            if (bStatus) {
                bStatus = Write(nClip);
            }

            // 16bit Variable : Applicant_ID
            if (bStatus) {
                bStatus = Write(m_Applicant_ID);
            }

            // 32bit Variable : Content_Sequence_Number
            if (bStatus) {
                bStatus = Write(m_Content_Sequence_Number);
            }

            // 16bit Variable : Minimum_CRL_Version
            if (bStatus) {
                bStatus = Write(m_Minimum_CRL_Version);
            }

            // 16bit Variable : reserved(0)
            if (bStatus) {
                bStatus = Write(m_reserved02);
            }

            // 16bit Variable : Frame_Hash_Table_Offset
            if (bStatus) {
                bStatus = Write(nSize);
            }

            // 20byte Variable : Manifest_Hash
            if (bStatus) {
                // If mcmf.xml or app.discroot.crt is absent, 20 zero bytes are written instead of
                // a hash; this is not an error.
                bStatus = WriteManifestHash();
            }

            // 20byte Variable : BD_J_Root_Cert_Hash
            if (bStatus) {
                bStatus = WriteBDJRootCertHash();
            }

            // 16bit Variable : Number_Of CPS_Unit
            if (bStatus) {
                bStatus = Write(m_CPSUnitCount);
            }

            // 20byte Variable : CPS_Unit_Cci_Hash[0] - CPS_Unit_Cci_Hash[n]
            if (bStatus) {
                // One 20-byte SHA-1 is written per .cci file found. The offset above and
                // ResizeFile both assume this count equals m_CPSUnitCount.
                bStatus = WriteCciHash();
            }

            // 8byte Variable : Content_Hash_Table_Digest[0] - Content_Hash_Table_Digest[]
            if (bStatus) {
                bStatus = WriteContentHashTableDigest();
            }

            // 40byte Variable : Signature_Block_Data[0] - Signature_Block_Data[39]
            if (bStatus) {
                bStatus = WriteSignatureData();
            }

            //  Close File
            Close();
            //  Set Attribute.
            if (bStatus && fileExist) {
                File.SetAttributes(m_path, atr);
            }

            //  Change File size Value(Alloc File List).
            if (bStatus) {
                // This runs after Close so the length read from disk includes everything written.
                bStatus = ResetFileSize();
            }

            return bStatus;
        }

        //  Resize Content Certificate File.
        //	return : if File could resize, it return "true", else it return "false";
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ResizeFile(UInt32 layerBreakFileID)
        {
            //-------------
            // 
            bool			bStatus = true;
            string			strMsg = null;
            System.IO.FileInfo	fInfo = null;

            // check file exist
            if (false == File.Exists(m_path))
            {
                strMsg  = string.Format(CultureInfo.InvariantCulture, "File is not found. {0}", m_path);
                bStatus = false;
            }

            // get file info
            fInfo      = new System.IO.FileInfo(m_path);
            // The bStatus test skips fInfo.Length for a missing file, where it would throw
            // FileNotFoundException.
            if (bStatus && 0 == fInfo.Length)
            {
                strMsg  = string.Format(CultureInfo.InvariantCulture, "File length is 0. {0}", m_path);
                bStatus = false;
            }

            // if src File is nothing, return status False.
            if(false == bStatus){
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strMsg);
                base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, strMsg);
                return false;
            }
            //
            // Get Layer Number
            GetLayerNo();
            //  variable initialize
            if (false == CreateUKInfFileObject())
            {
                return false;
            }
            

            // Get extent of file length.
            Int32       cpsNum;
            Int32       clipNum;
            Int32       resizeFileLength;
            // Uses the layer number parsed from the file name. For a name shorter than 14
            // characters, m_layerNo keeps its previous value.
            clipNum = Module.GetM2TSFileNum(m_files, layerBreakFileID, m_layerNo);
            cpsNum = m_UKInf.GetCPSUnitCount();

            // get resize file length.
            resizeFileLength = 0;
            // calculate
            resizeFileLength = cpsNum * 20 + (68) + clipNum * 8 + 40;
            //
            // File resize length > File Length
            Int32 resizeSize;

            // Target size is the 68-byte header up to Number_Of_CPS_Unit, plus 20 per CPS unit,
            // plus 8 per clip, plus the 40-byte signature. With 2 units and 10 clips: 40+68+80+40
            // = 228. A 100-byte file gets 128 bytes appended.
            resizeSize = (Int32)(resizeFileLength - fInfo.Length);
            // The file only grows. A file already at or above the target is left as is, and its
            // allocation size stays unchanged.
            if (resizeSize > 0)
            {
                // A new byte array is already zero, so the padding is all zeros.
                byte[]      pbytes = new byte[resizeSize];
                pbytes.Initialize();
                // Open File
                bStatus = this.OpenWrite(FileMode.Append, false);
                // Write File
                if (bStatus)
                {
                    bStatus = base.Write(pbytes);
                }
                // Close File
                this.Close();
                //
                // Alloc File List reset file length.
                if (bStatus)
                {
                    // The allocation size becomes the computed target rather than a value read
                    // back from disk.
                    m_allocFile.FileSize = resizeFileLength;
                }
            }

            return bStatus;
        }

        //  ContentHashTable Property
        public CContentHashTable ContentHashTable{
            get
            {
                return this.m_contentHashTable;
            }
            set
            {
                this.m_contentHashTable = value;
            }
        }

        //  Files Property
        public ArrayList Files{
            set
            {
                m_files = value;
            }
        }

        //  AllocFile Property
        public CAllocationFile AllocFile{
            set
            {
                this.m_allocFile = value;
            }
        }
        //
        //......................................................
        //  private method.
        //  Get Layer Number. CONTENT000.C0x.DIR or CONTENT000.C000.DIR
        private void GetLayerNo()
        {
            // The layer number comes from characters 7-9 of the name, e.g. "CONTENT001.cer" gives
            // 1. Convert.ToByte throws FormatException for non-digits and OverflowException above
            // 255.
            string      strName;
            string      strNo;

            //  get File Name
            strName = Path.GetFileName(m_path);

            //  file name check
            if (strName.Length < 14){
                // Names shorter than 14 characters, the length of "CONTENT000.cer", leave
                // m_layerNo unchanged (0 on a new object).
                return;
            }
            //  get Layer No
            strNo = strName.Substring(7, 3);

            //  Convert Layer Number
            m_layerNo = Convert.ToByte(strNo);
        }

        //  variable Get.
        [return: MarshalAs(UnmanagedType.U1)]
        private bool GetHeaderData()
        {
            //
            // get variable
            m_TotalNumOfHU     = m_contentHashTable.TotalNumOfHU;
            // Counts for both layers are kept; Update and WriteContentHashTableDigest choose
            // between them by m_layerNo.
            m_NumOfHU_0        = m_contentHashTable.NumOfHU_0;
            m_NumOfHU_1        = m_contentHashTable.NumOfHU_1;
            m_NumOfClipFiles_0 = m_contentHashTable.NumOfClipFiles_0;
            m_NumOfClipFiles_1 = m_contentHashTable.NumOfClipFiles_1;
            //
            //  get Total HU Layer Number
            if (m_contentHashTable.LayerBreakLBN == 0)
            {
                // A LayerBreakLBN of 0 means a single layer.
                m_totalLayerNum = 1;
            }
            else
            {
                m_totalLayerNum = 2;
            }
            //
            //  make unit_key_file object.
            if (false == CreateUKInfFileObject())
            {
                // The Unit_Key_RO.inf reader must exist before the CPS unit check and count below.
                return false;
            }
            //  Check CPS Number and CPS data control number in Unit_Key_RO.inf
            if (false == CheckCPSUnitNoAndCci())
            {
                return false;
            }
            //  Get CPS Unit Count.
            m_CPSUnitCount = m_UKInf.GetCPSUnitCount();
            //
            return true;
        }

        //  variable Read.
        //  This method is "CONTENT*.DIR" file Only.
        //  return : if File could read, it return "true", else it return "false";
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ReadHeaderData()
        {
            //-------------
            // variable
            //
            //  
            bool            status;
            // Only fields the existing file is long enough to hold are read; the rest keep their
            // current values, which are zero on a new object. The length thresholds follow the
            // layout Update writes: Applicant_ID at byte 14, Content_Sequence_Number at 16,
            // Minimum_CRL_Version at 20 and the reserved field at 22.
            Int64           fLength;
            Byte[]          pbytes = null;

            //  Open File
            if (false == OpenRead())
            {
                return false;
            }
            //
            //
            //  flag Set.
            status  = true;
            
            //
            //  get File Length
            fLength = m_fs.Length;
            //
            //
            if (1 <= fLength){
                //
                //  8bit Variable : Certificate_Type -------index 0
                pbytes = ReadBytes(1);
                if (null == pbytes)
                {
                    status = false;
                }
                if (status)
                {
                    m_Certificate_Type = pbytes[0];
                }
            }
            //
            //
            if (2 <= fLength){
                //
                //  8bit Variable : reserved(0) ------------index 1
                pbytes = ReadBytes(1);
                if (null == pbytes)
                {
                    status = false;
                }
                if (status)
                {
                    m_reserved01 = pbytes[0];
                }
            }
            //
            //
            if (16 <= fLength){
                //
                //
                if(status){
                    // Index 2 ~ 13 32bit Variable : Total_Number_Of_HU
                    // Index 14    8bit Variable : Total_Layer_Numbe
                    // Index 15    8bit Variable : Layer_Number
                    // Index 16 ~ 19 32bit Variable : Numbfer_Of_HU
                    // Index 20 ~ 21 16bit Variable : Number_Of_Clip_Files
                    status = Seek(14);
                }
                //
                //
                if(status)
                {
                    //  16bit Variable : Applicant_ID ---index 22 ~ Index 23 
                    status = Read16(ref m_Applicant_ID);
                }
            }
            //
            //
            if (20 <= fLength && status){
                //
                //  32bit Variable : Content_Sequence_Number  -------index 24 ~ 27
                status = Read32(ref m_Content_Sequence_Number);
            }
            //
            //
            if (22 <= fLength && status){
                //
                //  16bit Variable : Minimum_CRL_Version : index 28 ~ Index 29 
                status = Read16(ref m_Minimum_CRL_Version);
            }
            //
            //  
            if (24 <= fLength && status){
                //
                //  16bit Variable : reserved : index 30 ~ Index 31 
                status = Read16(ref m_reserved02);
            }

            // Reached on every path after a successful open, including read failures.
            Close();

            return status;
        }

        //  find File AACS
        private CAllocationFile FindFileAACS(String name, [MarshalAs(UnmanagedType.U1)]bool back)
        {
            // Returns the first file entry whose name matches case-insensitively and whose parent
            // directory is flagged AACS with the given backup flag, or null if there is none. The
            // ParentDir cast throws InvalidCastException for any other directory type.
            int		        i;
            CBaseFile		file = null;
            CAllocationDirectory  parDir = null;

            for (i=0; i < m_files.Count; i++)
            {
                file = (CBaseFile)m_files[i];
                //
                //  Compare File & Directory Name
                //  FILE & DIRECTORY SAME NAME
                if (((int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_FILE == file.FileType)
                &&  (0                                      == String.Compare(file.FileName, name, true))
                ){
                    CAllocationFile  fileAllocate = (CAllocationFile)file;
                    parDir        = (CAllocationDirectory)fileAllocate.ParentDir;
                    //
                    //  Check Parent Directory
                    //  FILE ALLOCATOR DIRECTORY : AACS
                    if (parDir.AACSDirectory
                    &&  parDir.BackUpDirectory == back
                    ){
                        return fileAllocate;
                    }
                }
            }
            return null;
        }
        //
        //  find File Certificate
        private CAllocationFile FindFileCert(String name, [MarshalAs(UnmanagedType.U1)]Boolean back)
        {
            // Same search as FindFileAACS, except the parent directory must be flagged as the
            // certificate directory.
            int		        i;
            CBaseFile		file = null;
            CAllocationDirectory  parDir= null;

            for (i=0; i < m_files.Count; i++)
            {
                file = (CBaseFile)m_files[i];
                //
                //  Compare File & Directory Name
                //  FILE & DIRECTORY SAME NAME
                if (((int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_FILE == file.FileType)
                &&  (0                                      == String.Compare(file.FileName, name, true))
                ){
                    CAllocationFile  fileAllocate = (CAllocationFile)file;
                    parDir        = (CAllocationDirectory)fileAllocate.ParentDir;
                    //
                    //  Check Parent Directory
                    //  FILE ALLOCATOR DIRECTORY : CERTIFICATE
                    if (parDir.CertDirectory
                    &&  parDir.BackUpDirectory == back
                    ){
                        return fileAllocate;
                    }
                }
            }
            return null;
        }

        //  Write CCI Hashtable
        [return: MarshalAs(UnmanagedType.U1)]
        private bool WriteCciHash()
        {
            //------------------
            //  variable
            Int32                       i;
            //  File List(CPS Unit ~ Extended CCI Table)
            System.Collections.ArrayList    files=null;
            //  20byte pbyte[] for write.
            byte[]                      pbytes=null;
            CAllocationFile             allocFile = null;

            //  Make Cci File List.
            files       = MakeCciFileList();
            if (null == files)
            {
                // Update requires at least one non-backup .cci file, even when
                // CheckCPSUnitNoAndCci found no file in a CPS unit.
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, "There is no CCI File.");
                base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, "There is no CCI File.");
                return false;
            }

            //  Array Instance
            pbytes=new byte[20];
            pbytes.Initialize();
            //
            //  files aount
            for(i=0; i < files.Count; i++)
            {
                // The buffer is reused for every file, and CreateFileHash overwrites all 20 bytes
                // each time.
                allocFile = (CAllocationFile)files[i];
                //
                //  Create File Hash.
                if (false == CreateFileHash(allocFile.FilePath, pbytes))
                {
                    return false;
                }
                //  Write File(Hash Table)
                if (false == Write(pbytes))
                {
                    return false;
                }
            }

            return true;
        }

        //  Write Content Hash Table Digest
        [return: MarshalAs(UnmanagedType.U1)]
        private bool WriteContentHashTableDigest()
        {
            // Writes 8 zero bytes per clip file of this layer as placeholders, e.g. 10 clips give
            // 80 bytes. Zero clips write nothing.
            UInt32          i;
            //  64bit pbyte[] for write.
            byte[]          pbytes=null;
            //
            //  Instance
            pbytes=new byte[8];
            pbytes.Initialize();

            //
            //  get file count, m2ts + cpi.
            UInt32  nClip;
            if (0 == m_layerNo)
            {
                nClip = m_NumOfClipFiles_0;
            }
            else
            {
                nClip = m_NumOfClipFiles_1;
            }

            //  Write File
            for(i=0; i < nClip; i++)
            {
                if (false == Write(pbytes))
                {
                    return false;
                }
            }

            return true;
        }

        //  Write Signature Data
        [return: MarshalAs(UnmanagedType.U1)]
        private bool WriteSignatureData()
        {
            //  40byte pbyte[] for write.
            byte[]      pbytes=null;
            // Signature_Block_Data is reserved as 40 zero bytes.
            pbytes=new byte[40];
            pbytes.Initialize();

            //  Write File
            bool bStatus = Write(pbytes);

            return bStatus;
        }

        //  Check Layer Number(Content001.cer needs two layers).
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckLayerNo()
        {
            // There is 1 layer without a layer break and 2 with one. Valid layer numbers run from
            // 0 to that count minus 1.
            Byte        layerNum = (Byte)((m_contentHashTable.LayerBreakLBN == 0) ? 1 : 2);
            String      strMsg;

            if (m_layerNo < layerNum)
            {
                return true;
            }
            strMsg = string.Format(CultureInfo.InvariantCulture, "Layer number of the Content Certificate is invalid. {0}", m_path);
            m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strMsg);
            base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, strMsg);
            return false;
        }

        //  make Unit_Key_RO.inf object and read it.
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CreateUKInfFileObject()
        {
            CAllocationFile     allocFile = null;
            String              strMsg;

            // The reader is cached, so later calls from GetHeaderData or ResizeFile reuse it.
            if (null != m_UKInf)
            {
                return true;
            }
            // Only the copy in the non-backup AACS directory is read.
            allocFile = FindFileAACS("Unit_Key_RO.inf", false);
            if (null == allocFile)
            {
                strMsg = "Unit_Key_RO.inf is not found.";
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strMsg);
                base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, strMsg);
                return false;
            }
            m_UKInf = new CUKInfFile(m_pED, m_pWD);
            m_UKInf.SetError(m_pError);
            m_UKInf.SetPath(allocFile.FilePath);
            if (false == m_UKInf.ReadInfo())
            {
                // The object is dropped on a read failure, so a later call searches and reads
                // again instead of using a half-read object.
                m_UKInf = null;
                return false;
            }
            return true;
        }

        //  Check CPS Unit numbers of the files and CPSUnitxxxxx.cci against Unit_Key_RO.inf.
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckCPSUnitNoAndCci()
        {
            UInt16              cpsNum = m_UKInf.GetCPSUnitCount();
            UInt16              maxNo = 0;
            String              strMsg = null;
            CAllocationFile     allocFile = null;
            int                 i;

            // The highest CpsUnitNo among non-AACS files must equal the unit count in
            // Unit_Key_RO.inf. Only that maximum is compared, not each number below it.
            for (i = 0; i < m_files.Count; i++)
            {
                allocFile = m_files[i] as CAllocationFile;
                if (null != allocFile && !allocFile.AACSFile && maxNo < allocFile.CpsUnitNo)
                {
                    maxNo = allocFile.CpsUnitNo;
                }
            }
            //  no file in a CPS Unit(CP_Mode 128): nothing to check
            if (0 == maxNo)
            {
                return true;
            }
            if (cpsNum != maxNo)
            {
                strMsg = string.Format(CultureInfo.InvariantCulture, "The number of CPS Units({0}) differs from Unit_Key_RO.inf({1}).", maxNo, cpsNum);
            }
            // Units are numbered from 1. With 3 units, CPSUnit00001.cci through CPSUnit00003.cci
            // must exist in the non-backup AACS directory. The loop stops at the first problem.
            for (i = 1; null == strMsg && i <= cpsNum; i++)
            {
                if (null == FindFileAACS(string.Format(CultureInfo.InvariantCulture, "CPSUnit{0:D5}.cci", i), false))
                {
                    strMsg = string.Format(CultureInfo.InvariantCulture, "CPSUnit{0:D5}.cci is not found.", i);
                }
            }
            if (null != strMsg)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strMsg);
                base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, strMsg);
                return false;
            }
            return true;
        }

        //  Make CPSUnitxxxxx.cci File List ordered by file name.
        private ArrayList MakeCciFileList()
        {
            ArrayList           names = new ArrayList();
            ArrayList           files = new ArrayList();
            CAllocationFile     allocFile = null;
            int                 i;

            // Collects non-backup AACS files with a .cci extension, compared case-insensitively.
            for (i = 0; i < m_files.Count; i++)
            {
                allocFile = m_files[i] as CAllocationFile;
                if (null != allocFile && allocFile.AACSFile && !allocFile.BackUpFile
                &&  0 == String.Compare(allocFile.FileExt, ".cci", true)
                ){
                    names.Add(allocFile.FileName);
                }
            }
            if (0 == names.Count)
            {
                return null;
            }
            // Five-digit zero padding makes name order match unit order, so CPSUnit00002.cci comes
            // before CPSUnit00010.cci and the hashes are written by unit.
            names.Sort(new COutFileNameCompareClass());
            for (i = 0; i < names.Count; i++)
            {
                // Each name is looked up again in non-backup AACS directories; for duplicate names
                // the first match is returned each time.
                files.Add(FindFileAACS((String)names[i], false));
            }
            return files;
        }

        //  Create SHA-1 hash(20byte) of the file.
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CreateFileHash(String path, byte[] hash)
        {
            byte[]      digest = null;

            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // A SHA-1 digest is always 20 bytes, the amount copied below, so the caller's
                    // buffer must hold at least 20.
                    digest = System.Security.Cryptography.SHA1.Create().ComputeHash(fs);
                }
            }
            catch (Exception e)
            {
                // Any open or read error, such as a missing, locked or denied file, is reported
                // and turned into false.
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, e.Message, path);
                return false;
            }
            Array.Copy(digest, hash, 20);
            return true;
        }

        //  Write the hash of the file, or 20byte 0 if there is no file.
        [return: MarshalAs(UnmanagedType.U1)]
        private bool WriteFileHash(CAllocationFile allocFile)
        {
            byte[]      pbytes = new byte[20];

            // A null file means the file is absent, and its 20 bytes stay zero.
            if (null != allocFile && false == CreateFileHash(allocFile.FilePath, pbytes))
            {
                return false;
            }
            return Write(pbytes);
        }

        //  Write Manifest_Hash(AACS/mcmf.xml)
        [return: MarshalAs(UnmanagedType.U1)]
        private bool WriteManifestHash()
        {
            return WriteFileHash(FindFileAACS("mcmf.xml", false));
        }

        //  Write BD_J_Root_Cert_Hash(CERTIFICATE/app.discroot.crt)
        [return: MarshalAs(UnmanagedType.U1)]
        private bool WriteBDJRootCertHash()
        {
            return WriteFileHash(FindFileCert("app.discroot.crt", false));
        }

        //  reset alloc file size
        //  Resize Content Certificate File.
        //  return : if File could resize, it return "true", else it return "false";
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ResetFileSize()
        {
            //-------------
            // 
            //  
            CAllocationFile     allocFile = null;
            CExtent             ext;
            String              strMsg = null;

            // When the disk size differs, the entry is rebuilt as a single extent at the first
            // extent's layer and LBN with the new size, which assumes the file stays contiguous.
            // The size is narrowed to UInt32.
            ext = null;
            strMsg = null;

            // 
            allocFile  = m_allocFile;
            //
            // get file info
            System.IO.FileInfo   fInfo = new System.IO.FileInfo(allocFile.FilePath);
            //
            //  File Length is Equal, Skip 
            if(allocFile.FileSize == fInfo.Length)
            {
                // The size is unchanged, so the extent list is kept as it is.
                return true;
            }

            //
            //  File Length is Difference, reset allocate file iList info.
            //
            //  set File Size
            allocFile.FileSize  = fInfo.Length;
            //
            //  get first extent list
            ext = allocFile.GetExtent(0);
            //
            //  Extent is nothing.
            if(null == ext)
            {
                // With no first extent there is nothing to anchor the file, and this is reported
                // with the zero-length message.
                strMsg = string.Format(CultureInfo.InvariantCulture, "File length is 0. {0}", allocFile.FilePath);
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strMsg);
                base.ThrowMuxErr(MuxStatusCode.ERR_CRITICAL, strMsg);
                return false;
            }

            //
            //  remove all extent
            allocFile.RemoveAllExtent();
            //
            //  set extent
            allocFile.AddExtent(ext.Layer, ext.LBN, (UInt32)allocFile.FileSize, 1);

            return true;
        }
    }
}
