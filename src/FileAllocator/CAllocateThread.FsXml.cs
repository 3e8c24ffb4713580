/*
 * Loads the FS descriptor XML into a typed NewDataSet held in m_pFsDescriptor and moves its
 * contents into m_pAllocator. CheckFsXml must succeed before any other method here, since they
 * read row 0 of Logical_dir_struct, Physical_dir_struct or CP_Info. SetLogicalDirStruct builds the
 * logical tree breadth first, the Check methods validate file IDs and CPS unit numbers, and
 * SortGroupID orders the physical units. SetCPInfo creates the CP info that CreateContentHashFile
 * later wires to the allocator before resizing the content certificates through
 * UpdateContentCertFile. Every failure is recorded with m_pError.SetErrorList and then
 * SetErrorInfo before false or null is returned.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using MuxCommon;

namespace FileAllocator
{
	/// <summary>
	/// ファイル割り当て処理スレッド（FS記述子の読み込みとAACS/IMF関連の処理）
	/// </summary>
	public partial class CAllocateThread
	{
		//------------------------------------------------------------------
		//FS記述子のXMLファイルを読み込む
		//
		//  ファイルが存在し、NewDataSetとして読み込めて、必須の要素
		//  (Volume, Logical_dir_struct, Physical_dir_struct, FS_OutputFilename)
		//  がある事を確認する。
		//
		// 返り値
		//		true	: 成功
		//		false	: 失敗
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CheckFsXml()
		{
			// Stays null while every step succeeds; the parse and element checks only set it, and
			// one block at the end reports whatever message was set first.
			string						pErrMsg = null;

			// A missing file is reported with its own detail code, STS_INVALID_FS_DESCRIPTOR_XML,
			// while parse and content failures below use STS_FS_XML_ANALYZE_FAIL; both report the
			// same status code.
			if (!File.Exists(m_pFSDescriptorXml)) {
				pErrMsg = String.Format("FS descriptor not found. {0}", m_pFSDescriptorXml);
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_INVALID_FS_DESCRIPTOR_XML, this, pErrMsg);
				SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList(), -1f, m_pFSDescriptorXml );
				return false;
			}

			try
			{
				// A fresh dataset is created on each call so rows from an earlier read are not
				// merged in; any ReadXml exception becomes the reported message instead of
				// propagating.
				m_pFsDescriptor = new NewDataSet();
				m_pFsDescriptor.ReadXml(m_pFSDescriptorXml);
			}
			catch (Exception e)
			{
				pErrMsg = e.Message;
			}

			// Only checked when the read succeeded; the first missing table in the order Volume,
			// Logical_dir_struct, Physical_dir_struct, FS_OutputFilename is reported. Only
			// presence is tested, which later code relies on when it reads row 0 of these tables.
			if (pErrMsg == null) {
				if (m_pFsDescriptor.Volume.Count == 0) {
					pErrMsg = "Not found <Volume>.";
				} else if (m_pFsDescriptor.Logical_dir_struct.Count == 0) {
					pErrMsg = "Not found <Logical_dir_struct>.";
				} else if (m_pFsDescriptor.Physical_dir_struct.Count == 0) {
					pErrMsg = "Not found <Physical_dir_struct>.";
				} else if (m_pFsDescriptor.FS_OutputFilename.Count == 0) {
					pErrMsg = "Not found <FS_OutputFilename>.";
				}
			}

			if (pErrMsg != null) {
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
				SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList(), -1f, m_pFSDescriptorXml );
				return false;
			}
			return true;
		}


		//------------------------------------------------------------------
		//FS記述子からアロケータに情報を設定する
		//
		//  データの依存する順に各設定処理を呼び出す。
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool GetInfoFromFsXml()
		{
			// The setters run in a fixed order and the chain stops at the first one returning
			// false, so later steps can use what earlier ones stored in the allocator.
			if (!SetVolumeInfo()) {
				return false;
			}
			if (!SetLogicalDirStruct()) {
				return false;
			}
			if (!SetPhysicalDirStruct()) {
				return false;
			}
			if (!SetLayerBreak()) {
				return false;
			}
			if (!SetSeamlessConUnit()) {
				return false;
			}
			if (!SetMetadataMirrorPos()) {
				return false;
			}
			if (!SetCPSFileInfo()) {
				return false;
			}
			// These two return nothing and run only after every checked step has succeeded, so on
			// this path CpInfo is only set for a descriptor that passed.
			SetCommonDataTime();
			SetCPInfo();
			return true;
		}


		//------------------------------------------------------------------
		//論理ディレクトリ構造を設定する
		//
		//  ルート(File_ID 0)から順に、各ディレクトリのエントリを
		//  アロケータにディレクトリまたはファイルとして登録する。
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool SetLogicalDirStruct()
		{
			NewDataSet.directoryRow[]		pDirRows = null;
			NewDataSet.File_entryRow[]		pEntryRows = null;
			NewDataSet.File_attributesRow[]	pAttrRows = null;
			// Serves as a growing work queue: index i walks it while newly found subdirectories
			// are appended, so every parent is handled before its children and the walk ends when
			// no new directories appear.
			ArrayList						pDirs = new ArrayList();	//登録済みディレクトリ（親が先）
			CAllocationDirectory			pParent = null;
			CAllocationDirectory			pDir = null;
			CAllocationFile					pFile = null;
			string							pErrMsg = null;
			int								i, j, k;

			pDirRows = m_pFsDescriptor.Logical_dir_struct[0].GetdirectoryRows();
			pDirs.Add(m_pAllocator.VolumeManager.GetLogicalRootDirectory());

			// Example: the directory row whose File_ID equals the root's FileId lists BDMV
			// (is_dir) and a file, so BDMV becomes pDirs[1] and the next pass looks for the
			// directory row whose File_ID equals BDMV's FileId. Directory rows never reached from
			// the root are ignored, and the pErrMsg test stops all three loops once an error is
			// set.
			for( i = 0; i < pDirs.Count && pErrMsg == null; i++ ){
				pParent = pDirs[i] as CAllocationDirectory;
				for( j = 0; j < pDirRows.Length && pErrMsg == null; j++ ){
					// Each parent scans all directory rows, so if several rows share one File_ID,
					// the entries of all of them are registered under that parent.
					if (pDirRows[j].File_ID != pParent.FileId) {
						continue;
					}
					pEntryRows = pDirRows[j].GetFile_entryRows();
					for( k = 0; k < pEntryRows.Length && pErrMsg == null; k++ ){
						// is_dir is read only after the null test because its getter throws
						// StrongTypingException on DBNull; an entry without is_dir is treated as a
						// file.
						if (!pEntryRows[k].Isis_dirNull() && pEntryRows[k].is_dir) {
							pDir = m_pAllocator.AddLogicalDirectory(pParent.FileId, pEntryRows[k].File_ID, pEntryRows[k].File_name);
							if (pDir == null) {
								pErrMsg = String.Format("Directory cannot be registered. File_ID={0}", pEntryRows[k].File_ID);
								// break leaves only the entry loop; the pErrMsg test in the loop
								// conditions ends the outer two.
								break;
							}
							// Classification reads the parent's flags; a subdirectory parent
							// already has them because it was classified when it was registered
							// earlier in the walk.
							SetDirectoryKind(pDir, pParent);
							pDirs.Add(pDir);
							continue;
						}

						try
						{
							// Inside the try, so a missing Sourcepath, whose getter throws
							// StrongTypingException, is reported like any other registration
							// failure; a missing IMF_folder is passed as null.
							pFile = m_pAllocator.AddLogicalFile(pParent.FileId, pEntryRows[k].File_ID, pEntryRows[k].File_name,
										pEntryRows[k].Sourcepath, pEntryRows[k].IsIMF_folderNull() ? null : pEntryRows[k].IMF_folder);
						}
						catch (Exception e)
						{
							pErrMsg = String.Format("File cannot be registered. File_ID={0} {1}", pEntryRows[k].File_ID, e.Message);
							break;
						}

						// Each time stamp is copied only when present; otherwise the file keeps
						// whatever value the allocator gave it.
						if (!pEntryRows[k].IsCreation_date_timeNull()) {
							pFile.CreationDate = pEntryRows[k].Creation_date_time;
						}
						if (!pEntryRows[k].IsModification_date_timeNull()) {
							pFile.ModificationDate = pEntryRows[k].Modification_date_time;
						}
						if (!pEntryRows[k].IsAccess_date_timeNull()) {
							pFile.AccessDate = pEntryRows[k].Access_date_time;
						}
						// Only the first attribute row is used; its Mask and element text go to
						// AttrMask and AttrFlags unchanged.
						pAttrRows = pEntryRows[k].GetFile_attributesRows();
						if (pAttrRows.Length > 0) {
							pFile.AttrMask = pAttrRows[0].Mask;
							pFile.AttrFlags = pAttrRows[0].File_attributes_text;
						}
					}
				}
			}

			if (pErrMsg != null) {
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
				SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
				return false;
			}
			return true;
		}


		//------------------------------------------------------------------
		//ディレクトリの種別（AACS、バックアップ、証明書）を名前から設定する
		//  AACS, AACS/DUPLICATE, BDMV/BACKUP, CERTIFICATE, CERTIFICATE/BACKUP
		//------------------------------------------------------------------
		private void SetDirectoryKind(CAllocationDirectory pDir, CAllocationDirectory pParent)
		{
			// Names are compared case-insensitively, and AACS and CERTIFICATE match at any depth.
			// DUPLICATE counts only under an AACS directory and becomes an AACS backup. BACKUP is
			// always a backup and inherits CertDirectory from its parent, so CERTIFICATE/BACKUP is
			// a certificate backup while BDMV/BACKUP is not. Any other name leaves all flags
			// unchanged.
			if (string.Compare(pDir.FileName, "AACS", true) == 0) {
				pDir.AACSDirectory = true;
			} else if (string.Compare(pDir.FileName, "CERTIFICATE", true) == 0) {
				pDir.CertDirectory = true;
			} else if (string.Compare(pDir.FileName, "DUPLICATE", true) == 0 && pParent.AACSDirectory) {
				pDir.AACSDirectory = true;
				pDir.BackUpDirectory = true;
			} else if (string.Compare(pDir.FileName, "BACKUP", true) == 0) {
				pDir.CertDirectory = pParent.CertDirectory;
				pDir.BackUpDirectory = true;
			}
		}


		//------------------------------------------------------------------
		//物理ディレクトリ構造のファイルIDをチェックする
		//
		//  論理ディレクトリ構造に無いファイルID、2度指定されたファイルIDはNG
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CheckPhysicalFileID()
		{
			// Holds boxed uint IDs in document order: those of the sequence units first, then
			// those of the interleaved units.
			ArrayList						pIDs = new ArrayList();
			string							pErrMsg = null;
			int								i;

			foreach (NewDataSet.Sequence_unitRow pSeq in m_pFsDescriptor.Physical_dir_struct[0].GetSequence_unitRows()) {
				foreach (NewDataSet.Sequence_File_IDRow pRow in pSeq.GetSequence_File_IDRows()) {
					pIDs.Add(pRow.Sequence_File_ID_text);
				}
			}
			foreach (NewDataSet.Interleaved_unitRow pInv in m_pFsDescriptor.Physical_dir_struct[0].GetInterleaved_unitRows()) {
				foreach (NewDataSet.Interleaved_File_IDRow pRow in pInv.GetInterleaved_File_IDRows()) {
					pIDs.Add(pRow.Interleaved_File_ID_text);
				}
			}

			// For each ID the undefined test runs before the duplicate test, and only the first
			// problem found is reported.
			for( i = 0; i < pIDs.Count; i++ ){
				if (IdToPath((uint)pIDs[i]) == null) {
					pErrMsg = String.Format("Undefined FileID({0}) in <Logical_dir_struct>.", pIDs[i]);
					break;
				}
				// IndexOf returns the first equal element, so a smaller index means an earlier
				// copy. For IDs 5, 7, 5 the check fails at i = 2, where IndexOf gives 0. The scan
				// is quadratic in the number of IDs.
				if (pIDs.IndexOf(pIDs[i]) != i) {
					pErrMsg = String.Format("FileID({0}) is specified twice in <Physical_dir_struct>.", pIDs[i]);
					break;
				}
			}

			if (pErrMsg != null) {
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
				SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
				return false;
			}
			return true;
		}


		//------------------------------------------------------------------
		//グループを配置順に並べる
		//
		//  Group_IDの指定があればその順、無ければ順次記録ユニット、
		//  配置記録ユニットの記述順。
		//
		// 返り値
		//		ソート済みのCGroupSortItemのリスト（Group_ID重複時は null）
		//------------------------------------------------------------------
		private ArrayList SortGroupID()
		{
			ArrayList						pList = new ArrayList();
			CGroupSortItem					pItem = null;
			int								i;

			foreach (NewDataSet.Sequence_unitRow pSeq in m_pFsDescriptor.Physical_dir_struct[0].GetSequence_unitRows()) {
				// Kind 0 marks a sequence unit and 1 an interleaved unit. A missing Group_ID
				// becomes the unit's position in the combined list, so two sequence units and one
				// interleaved unit without IDs get 0, 1 and 2. An explicit Group_ID equal to such
				// a position collides and is reported below.
				pList.Add(new CGroupSortItem(0, pSeq, pSeq.IsGroup_IDNull() ? pList.Count : pSeq.Group_ID));
			}
			foreach (NewDataSet.Interleaved_unitRow pInv in m_pFsDescriptor.Physical_dir_struct[0].GetInterleaved_unitRows()) {
				pList.Add(new CGroupSortItem(1, pInv, pInv.IsGroup_IDNull() ? pList.Count : pInv.Group_ID));
			}

			// m_desc is a static field of the comparer, so it is set right before each sort.
			CGroupIDCompareClass.m_desc = false;
			pList.Sort(new CGroupIDCompareClass());

			// Duplicates are detected only between neighbours in the sorted list; the first equal
			// pair found aborts with null.
			for( i = 1; i < pList.Count; i++ ){
				pItem = pList[i] as CGroupSortItem;
				if (pItem.m_nGroup == (pList[i - 1] as CGroupSortItem).m_nGroup) {
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, String.Format("Group_ID overlaps. ID={0}", pItem.m_nGroup));
					SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
					return null;
				}
			}
			return pList;
		}


		//------------------------------------------------------------------
		//CPSユニット番号をチェックする
		//
		//  CPS_Fileで使うCPSユニット番号は1から連続している事
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CheckCPSUnitNo()
		{
			ArrayList						pNos = new ArrayList();
			int								i;

			// Contains compares boxed values, so each distinct unit number is kept once.
			foreach (NewDataSet.CPS_FileRow pRow in m_pFsDescriptor.CP_Info[0].GetCPS_FileRows()) {
				if (!pNos.Contains(pRow.CPS_Unit_No)) {
					pNos.Add(pRow.CPS_Unit_No);
				}
			}
			pNos.Sort();

			// After sorting, position i must hold i + 1. Units 1, 2, 2, 3 reduce to 1, 2, 3 and
			// pass, while 1, 3 fails at i = 1 and reports No=3. A descriptor with no CPS_File rows
			// passes. The ushort cast unboxes the values added above.
			for( i = 0; i < pNos.Count; i++ ){
				if ((ushort)pNos[i] != i + 1) {
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, String.Format("CPS_Unit_No is not continuous from 1. No={0}", pNos[i]));
					SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
					return false;
				}
			}
			return true;
		}


		//------------------------------------------------------------------
		//CP情報を設定する
		//		FS記述子にCP_Infoの指定があればアロケータにCP情報を設定する
		//------------------------------------------------------------------
		private void SetCPInfo()
		{
			NewDataSet.CP_InfoRow			row = null;
			CCPInfo							pInfo = null;

			// Without a CP_Info row the allocator's CpInfo is left as it was;
			// CreateContentHashFile returns early when it is null.
			if (m_pFsDescriptor.CP_Info.Count <= 0) {
				return;
			}
			row = m_pFsDescriptor.CP_Info[0];

			pInfo = new CCPInfo();
			pInfo.CpTblPath = row.CP_Table;
			pInfo.CpTblPath0 = row.CP_Table_0;
			pInfo.CpTblPath1 = row.CP_Table_1;
			pInfo.Version = row.Version;
			// The three optional columns default to 0 when absent; the other columns are read
			// without a null test.
			pInfo.BCAFlag = row.IsBCA_FlagNull() ? (byte)0 : row.BCA_Flag;
			pInfo.CpMode = row.CP_Mode;
			pInfo.UniqueID = row.Unique_ID;
			pInfo.RegionCode = row.IsRegion_CodeNull() ? (byte)0 : row.Region_Code;
			pInfo.LayerSize = row.IsLayer_SizeNull() ? 0 : row.Layer_Size;
			// The table starts empty and is wired to the allocator later, in
			// CreateContentHashFile.
			pInfo.ContentHashTable = new CContentHashTable();
			m_pAllocator.CpInfo = pInfo;
		}


		//------------------------------------------------------------------
		//コンテンツハッシュテーブルファイルの作成処理
		//
		//  CP情報があれば、割り当て前にコンテンツハッシュテーブル
		//  (AACS/ContentHash000.tbl, 001.tbl とDUPLICATEのコピー)を
		//  割り当てるサイズの空ファイルとして作成する。
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CreateContentHashFile()
		{
			CContentHashTable				pCht = null;
			CLayerBreak						pLayerBreak = null;

			// No CP info means no hash tables are needed, which counts as success.
			if (m_pAllocator.CpInfo == null) {
				return true;
			}

			pCht = m_pAllocator.CpInfo.ContentHashTable;
			// The table gets the error sink, the allocator and the logical root before any file
			// lookup or creation.
			pCht.SetError(m_pError);
			pCht.SetAllocator(m_pAllocator);
			pCht.SetRootFolder(m_pAllocator.VolumeManager.GetLogicalRootDirectory());
			pLayerBreak = m_pAllocator.LayerBreak;
			// The layer-break file is passed on only when a layer break exists.
			if (pLayerBreak != null) {
				pCht.SetLayerBreakFile(pLayerBreak.LayerBreak_FileId, pLayerBreak.LayerOver);
			}
			// FindAACSFile yields 0 for a name it does not find, so a missing table file leaves
			// its ID at 0.
			pCht.FileID_0 = FindAACSFile("ContentHash000.tbl", false);
			pCht.FileID_0_back = FindAACSFile("ContentHash000.tbl", true);
			pCht.FileID_1 = FindAACSFile("ContentHash001.tbl", false);
			pCht.FileID_1_back = FindAACSFile("ContentHash001.tbl", true);

			try
			{
				// The && stops after a failed CreateEmptyFiles, so certificates are resized only
				// once the empty hash files exist. Only MuxApplicationException is turned into a
				// false result.
				return pCht.CreateEmptyFiles() && m_pAllocator.UpdateContentCertFile(true);
			}
			catch (MuxApplicationException exApp)
			{
				SetErrorInfo(exApp);
				return false;
			}
		}


		//------------------------------------------------------------------
		//AACSディレクトリ（bBack: DUPLICATE）にある指定名のファイルのIDを返す（無ければ0）
		//------------------------------------------------------------------
		private uint FindAACSFile(string pName, bool bBack)
		{
			// Returns the first AACS file in physical list order whose name matches
			// case-insensitively and whose BackUpFile equals bBack exactly, which tells the
			// primary copy and the DUPLICATE copy apart.
			foreach (CAllocationFile pFile in m_pAllocator.GetPhysicalFileList()) {
				if (pFile.AACSFile && pFile.BackUpFile == bBack && string.Compare(pFile.FileName, pName, true) == 0) {
					return pFile.FileId;
				}
			}
			return 0;
		}


		//------------------------------------------------------------------
		//BDP用IMFのコピー処理
		//
		//  FS記述子にIMFのコピー先の指定は無いので、何もせず成功とする。
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CopyBdpImf()
		{
			return true;
		}
	}
}
