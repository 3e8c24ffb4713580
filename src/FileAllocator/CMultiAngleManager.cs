/*
 * Places the extents of multi-angle files one after another in a single LBN range on one layer.
 * Files are registered with AddFile. CalcExtent then reads each file's extent list from extent.ifo
 * in its intermediate folder, interleaves the extents across files round by round, and records
 * each placement on the file through AddExtent. m_nLBN holds the starting LBN, and after a
 * successful CalcExtent it holds the LBN just past the last placed sector, which GetLastLBN
 * returns. SetError must be called before CalcExtent or GetLastError, because both failure
 * reporting and GetLastError use that object without a null check.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

namespace FileAllocator
{
	// マルチアングルファイル情報クラス
	public class CMultiAngleFileInfo
	{
		public CAllocationFile m_pFile;
		/// <summary>
		/// Extents in the order they appear in extent.ifo, filled by ReadExtentInfo.
		/// </summary>
		public ArrayList m_pExtentList;
		public uint m_uiRecRate;

		public CMultiAngleFileInfo(CAllocationFile pFile)
		{
			m_pFile = pFile;
			m_pExtentList = new ArrayList();
		}
	}

	// マルチアングルエクステント情報クラス
	public class CMultiAngleExtent
	{
		/// <summary>
		/// Both values come decoded from one 8-byte record. CalcExtent uses only m_nSize,
		/// multiplied by 192, as the length to place.
		/// </summary>
		public uint m_nStart;
		public uint m_nSize;

		public CMultiAngleExtent()
		{
		}
	}

	// マルチアングル領域管理クラス
	public class CMultiAngleManager : MuxCommon.CMuxBase
	{
		/// <summary>
		/// CalcExtent moves this to the LBN after the last placed sector, so its starting value is
		/// lost.
		/// </summary>
		public uint m_nLBN;	// マルチアングル領域のSTART LBN
		public byte m_nLayer;	// 配置対象のレイヤー

		public ArrayList m_pFileList;	// ファイルリスト

		public CAllocator m_pAlloc;			// 親のアロケータ
		public CVolumeManager m_pVolume;	// ボリュームマネージャ

		// エラー詳細情報
		private CErrorDetail m_pError;	// エラー詳細情報

		// コンストラクタ
		public CMultiAngleManager(uint nLBN, byte nLayer, MuxCommon.ErrorDelegate pED, MuxCommon.WarningDelegate pWD) : base(pED, pWD)
		{
			m_nLBN = nLBN;	// マルチアングル領域のSTART LBN
			m_nLayer = nLayer;	// 配置対象のレイヤー

			m_pFileList = new ArrayList();
		}

		// エラー情報を設定する
		public void SetError(CErrorDetail pError)
		{
			m_pError = pError;
		}

		// 最終エラー情報を取得する
		public String GetLastError()
		{
			return m_pError.GetLastErrorDescription();
		}

		// 配置クラスへの参照を設定する
		public void SetAllocator(CAllocator pAlloc)
		{
			m_pAlloc = pAlloc;
		}

		// ボリュームとの紐付け情報を設定する
		public void SetVolumeManager(CVolumeManager pVolume)
		{
			m_pVolume = pVolume;
		}

		// ファイルを設定する
		public void AddFile(CAllocationFile pFile)
		{
			CMultiAngleFileInfo pFileInfo = null;

			pFileInfo = new CMultiAngleFileInfo(pFile);
			m_pFileList.Add(pFileInfo);
		}

		// ファイルを取得する
		public CMultiAngleFileInfo GetFile(int nIdx)
		{
			CMultiAngleFileInfo pFileInfo;
			// An index at or past the end gives null instead of throwing, and GetExtent and
			// CalcExtent rely on that.
			if (m_pFileList.Count <= nIdx) {
				pFileInfo = null;
			} else {
				pFileInfo = m_pFileList[nIdx] as CMultiAngleFileInfo;
			}
			return pFileInfo;
		}

		// ファイル内のエクステントを取得する
		public CMultiAngleExtent GetExtent(int nFile, int nIdx)
		{
			CMultiAngleFileInfo pFileInfo = null;
			CMultiAngleExtent pExt;

			pFileInfo = GetFile(nFile);
			if (pFileInfo == null) {
				pExt = null;
			} else if (nIdx >= pFileInfo.m_pExtentList.Count) {
				pExt = null;
			} else {
				pExt = pFileInfo.m_pExtentList[nIdx] as CMultiAngleExtent;
			}

			return pExt;
		}

		// ファイルの格納数を取得する
		public int GetFileCount()
		{
			return m_pFileList.Count;
		}

		// エクステントリストを再算出する
		[return: MarshalAs(UnmanagedType.U1)]
		public bool CalcExtent()
		{
			int i;
			long nSize;
			uint nLBN;
			uint nEXTNumOfSector;
			int j;
			CMultiAngleFileInfo pFileInfo = null;
			CMultiAngleExtent pExt = null;
			bool bResult = false;

			pFileInfo = null;

			// IFOファイルからエクステント情報を取得
			int nFiles = GetFileCount();
			// Every file must yield at least one extent. The first file that yields none returns
			// false before any extent is placed.
			for (i = 0; i < nFiles; i++) {
				if (ReadExtentInfo(GetFile(i)) == 0) {
					return bResult;
				}
			}

			// エクステント順にsetupする
			nLBN = m_nLBN;
			int nMaxExt = GetMaxExtentCount();
			// Extents are placed round-robin, extent j of each file in turn, so with two files the
			// order is A0, B0, A1, B1. The number of rounds is the largest extent count among the
			// files.
			for (j = 0; j < nMaxExt; j++) {
				for (i = 0; i < nFiles; i++) {
					pExt = GetExtent(i, j);
					pFileInfo = GetFile(i);
					if (pExt == null || pFileInfo == null) {
						break;
					}
					nSize = pExt.m_nSize * 192L;
					// Lengths above 1073676288 are cut into chunks of that size, each taking
					// exactly 524256 sectors. The rest is a final chunk rounded up to whole
					// 2048-byte sectors. For example, m_nSize 10 gives 1920, which takes one
					// sector, so the next chunk starts one LBN later.
					while (nSize > 0) {
						uint nExtSize;
						if (1073676288L < nSize)
						{
							nEXTNumOfSector = 1073676288;
						}
						else
						{
							nEXTNumOfSector = (uint)nSize;
						}
						nExtSize = nEXTNumOfSector;
						nEXTNumOfSector = nExtSize / 2048u;
						if ((nExtSize % 2048u) != 0)
						{
							nEXTNumOfSector++;
						}
						pFileInfo.m_pFile.AddExtent(m_nLayer, nLBN, nExtSize, nEXTNumOfSector);
						nLBN += nEXTNumOfSector;
						nSize -= (long)nExtSize;
					}
				}
			}
			// This is stored only when every file was read, so on failure GetLastLBN still returns
			// the start LBN.
			m_nLBN = nLBN;
			bResult = true;

			return bResult;
		}

		// エクステントリスト後端のLBNを取得する
		public uint GetLastLBN()
		{
			return m_nLBN;
		}

		public byte GetLayerNo()
		{
			return m_nLayer;
		}

		/// <summary>
		/// Returns the number of extents read, or 0 after recording the error through m_pError and
		/// SetErrorInfo.
		/// </summary>
		private int ReadExtentInfo(CMultiAngleFileInfo pFile)
		{
			CMultiAngleExtent pExt = null;
			long nLength;
			BinaryReader pReader;
			FileStream pStrm;
			String strPath;
			String strErr = null;
			int nRet;

			strPath = null;
			pStrm = null;
			pReader = null;
			pExt = null;
			strErr = null;

			if (pFile.m_pFile.ImfFolder == null) {
				strErr = "TS_Intermediatefile_dir is not specified.";
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strErr);
				SetErrorInfo(MuxCommon.MuxStatusCode.ERROR_ALLOCATE, m_pError.GetErrorList());
				nRet = 0;
			} else {

				try {
					strPath = String.Format("{0}/{1}", pFile.m_pFile.ImfFolder, "extent.ifo");
					pStrm = new FileStream(strPath, FileMode.Open, FileAccess.Read);
					pReader = new BinaryReader(pStrm);
					nLength = pStrm.Length;

					// The first 10 bytes are skipped, and the rest is read as 8-byte records of
					// start then size.
					pReader.ReadBytes(10);
					nLength = nLength - 10;
					while (nLength > 0) {
						pExt = new CMultiAngleExtent();
						pExt.m_nStart = pReader.ReadUInt32();
						pExt.m_nSize = pReader.ReadUInt32();
						// ビッグエンディアンをリトルエンディアンに
						pExt.m_nStart = ((pExt.m_nStart & 0xff000000) >> 24) |
										((pExt.m_nStart & 0x00ff0000) >> 8) |
										((pExt.m_nStart & 0x0000ff00) << 8) |
										((pExt.m_nStart & 0x000000ff) << 24);
						// BinaryReader reads little-endian, so the bytes are reversed. Stored
						// bytes 00 00 01 00 read as 0x00010000 and become 256.
						pExt.m_nSize = ((pExt.m_nSize & 0xff000000) >> 24) |
										((pExt.m_nSize & 0x00ff0000) >> 8) |
										((pExt.m_nSize & 0x0000ff00) << 8) |
										((pExt.m_nSize & 0x000000ff) << 24);

						pFile.m_pExtentList.Add(pExt);
						nLength -= 8;
					}

					pReader.Close();
					pStrm.Close();

					// IFO ファイル内のエクステント情報がなければ、エラー
					if (pFile.m_pExtentList.Count <= 0) {
						strErr = String.Format("Not found extent information in {0}", strPath);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, strErr);
						SetErrorInfo(MuxCommon.MuxStatusCode.ERROR_ALLOCATE, m_pError.GetErrorList());
					}
					// An empty file still returns 0, which CalcExtent treats as failure, after the
					// error above is recorded.
					nRet = pFile.m_pExtentList.Count;
				} catch (Exception ex) {
					if (pStrm != null) {
						pStrm.Close();
					}
					m_pError.SetExceptionError(ex.Message);
					SetErrorInfo(MuxCommon.MuxStatusCode.ERROR_ALLOCATE, m_pError.GetErrorList());
					nRet = 0;
				}
			}

			return nRet;
		}

		/// <summary>
		/// Gives the longest extent list among the registered files, or 0 when there are none.
		/// CalcExtent uses it as its number of rounds.
		/// </summary>
		private int GetMaxExtentCount()
		{
			int n, nret;
			CMultiAngleFileInfo pInfo = null;
			int nFile = m_pFileList.Count;
			nret = 0;

			for (n = 0; n < nFile; n++) {
				pInfo = m_pFileList[n] as CMultiAngleFileInfo;
				if (nret < pInfo.m_pExtentList.Count) {
					nret = pInfo.m_pExtentList.Count;
				}
			}

			return nret;
		}
	}
}
