/*
 * Chooses a layer break inside one clip file from a presentation time and splits the file's
 * allocation into a Layer0 part and a Layer1 part. DoPtsBreak collects the CPI file names for the
 * STC id, maps the PTS to a packet number through their entry records, snaps it to a 96-sector
 * boundary, optionally checks the snapped time against m_nRange, and turns it into a sector count.
 * CreateExtent then adds extents to m_pFile from m_nLBN onward and records the break point, and
 * CheckMinSize tests the Layer0 size against a seamless minimum. SetError, SetVolumeManager,
 * SetStartLBN and SetDriveType must be called first, and GetLastLBN reads the advanced m_nLBN
 * afterwards.
 */
using System;
using System.Collections;
using MuxCommon;

namespace FileAllocator {
	public class CLayerBreak : CMuxBase {
		private bool m_bLayerOver;
		private uint m_nLayerBreakPoint;
		private uint m_nLayerBreak_FileId;
		private uint m_nLayerBreak_StcId;
		private uint m_nLayerBreak_Pts;
		private CAllocationFile m_pFile;
		private CVolumeManager m_pVolume;
		private uint m_nRange;
		private uint m_nLBN;
		private uint m_nWidth;
		private long m_nLastExtSize;
		private bool m_bMirrorSpec;
		private ArrayList m_pCpiList;
		private MuxDriveType m_driveType;
		private CErrorDetail m_pError;

		public CLayerBreak(CAllocationFile pFile, uint nLayerBreak_FileId, uint nLayerBreak_StcId,
						   uint nLayerBreak_Pts
						  ,ErrorDelegate pED
						  ,WarningDelegate pWD) : base(pED,pWD) {
			// LayerOver starts true only when both the STC id and the PTS are nonzero; otherwise
			// it keeps the default false.
			if (nLayerBreak_StcId != 0 && nLayerBreak_Pts != 0)
				m_bLayerOver = true;
			m_pFile = pFile;
			m_nLayerBreak_FileId = nLayerBreak_FileId;
			m_nLayerBreak_StcId = nLayerBreak_StcId;
			m_nLayerBreak_Pts = nLayerBreak_Pts;
			m_bMirrorSpec = false;
			m_driveType = MuxDriveType.UNKNOWN;
		}

		public CLayerBreak(ErrorDelegate pED
						  ,WarningDelegate pWD) : base(pED,pWD) {
			// Zeroes only the break settings. The file, volume, range and drive fields keep their
			// defaults.
			m_bLayerOver = false;
			m_nLayerBreakPoint = 0;
			m_nLayerBreak_FileId = 0;
			m_nLayerBreak_StcId = 0;
			m_nLayerBreak_Pts = 0;
		}

		//SPX
		public uint LayerBreakPoint {
			get { return m_nLayerBreakPoint; }
			set { m_nLayerBreakPoint = value; }
		}

		//OPT
		// LayerBreak処理有無
		public bool LayerOver {
			get { return m_bLayerOver; }
			set { m_bLayerOver = value; }
		}

		// 先読みファイルID
		public uint LayerBreak_FileId {
			get { return m_nLayerBreak_FileId; }
			set { m_nLayerBreak_FileId = value; }
		}

		// STCファイルID
		public uint LayerBreak_StcId {
			get { return m_nLayerBreak_StcId; }
			set { m_nLayerBreak_StcId = value; }
		}

		// TC-ENTRY-POINT
		public uint LayerBreak_Pts {
			get { return m_nLayerBreak_Pts; }
			set { m_nLayerBreak_Pts = value; }
		}

		// 拡張ミラー指定有無
		public bool MirrorSpec {
			get { return m_bMirrorSpec; }
			set { m_bMirrorSpec = value; }
		}

		// VolumeManagerインスタンス
		public void SetVolumeManager(CVolumeManager pVol) {
			m_pVolume = pVol;
		}

		// LayerBreak点探索range
		public void SetRange(uint nRange) {
			m_nRange = nRange;
		}

		// ドライブ種別
		public void SetDriveType(MuxDriveType type)
		{
			m_driveType = type;
		}

		// FileLayout開始論理セクタ番号
		public void SetStartLBN(uint nLBN) {
			m_nLBN = nLBN;
		}

		// LayerBreak計算後, 最終セクタ番号取得
		public uint GetLastLBN() {
			return m_nLBN;
		}

		// エラー生成用の型
		public void SetError(CErrorDetail pError) {
			m_pError = pError;
		}

		// エラー文字列取得
		public string GetLastError() {
			return m_pError.GetLastErrorDescription();
		}

		// PTS指定によるLayerBreak処理
		public bool DoPtsBreak() {
			bool flg = false;
			// Check Hash record size
			if (m_pFile.FileSize < 196608L) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					this,
					"Size of the Clip file is smaller than the Hash size."
				);

				SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

				// error
				flg = false;
			} else {
				uint nLayerBreakSPN;
				long nLayerOverFirstOffset;
				uint nBreakLBN, nRangeMax, nBreakPts, nRangeMin;
				// CPIリストの取得有無
				int nCpiList = GetCpiList();
				if (nCpiList <= 0) {
					m_pError.SetErrorList(
						CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
						this,
						"PTS LayerBreak: Cannot get CPI list."
					);

					SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

					// error
					flg = false;
				} else {
					//
					// PTS -> SPN
					//
					nLayerBreakSPN = PtsToSpn(m_nLayerBreak_Pts);
					// Zero doubles as the failure value, so a break at packet 0 is never accepted.
					if (nLayerBreakSPN == 0) {
						// error
						flg = false;
					} else {
						bool bInRange = true;

						// Specified range check
						if (m_nRange > 0) {
							nBreakPts = SpnToPts(nLayerBreakSPN);
							nRangeMin = 0;

							// The window is m_nRange wide and centred on the requested PTS, with
							// the lower edge clamped at 0 to avoid unsigned wrap. PTS 1000 with
							// range 4000 gives 0..3000.
							if (m_nLayerBreak_Pts > m_nRange / 2) {
								nRangeMin = m_nLayerBreak_Pts - m_nRange / 2;
							}

							nRangeMax = m_nLayerBreak_Pts + m_nRange / 2;

							if (nBreakPts < nRangeMin || nBreakPts > nRangeMax) {
								m_pError.SetErrorList(
									CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
									this,
									"PTS LayerBreak: Effective range over."
								);

								SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

								// error
								flg = false;
								bInRange = false;
							}
						}

						if (bInRange) {
							//
							// SPN -> byte offset (= Total length in the file)
							//
							nLayerOverFirstOffset = nLayerBreakSPN * 192L;

							if (nLayerOverFirstOffset > m_pFile.FileSize) {
								m_pError.SetErrorList(
									CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
									this,
									"PTS LayerBreak: PTS position exceeded it to the length of the file. "
								);

								SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

								// error
								flg = false;
							} else {
								//
								// byte -> lbn
								//
								nBreakLBN = (uint)(nLayerOverFirstOffset / 2048);

								if (nLayerOverFirstOffset % 2048 != 0) {
									nBreakLBN = nBreakLBN + 1;
								}

								//
								// Allocate blocks (Layer0's size is over 192KB)
								//
								if (!CreateExtent(nBreakLBN)) {
									// error
									flg = false;
								} else {
									//
									// Minimum size check
									//
									flg = CheckMinSize();
								}
							}
						}
					}
				}
			}
			return flg;
		}

		/// <summary>
		/// Asks each CPI file for the packet before the PTS and keeps the one whose next entry
		/// point lies closest after it. When distances are equal the earlier file wins, because the
		/// comparison is strict. nNext starts at UInt32.MaxValue so the first hit always qualifies.
		/// </summary>
		private uint PtsToSpn(uint nPTS) {
			uint nSPN;
			uint nPrev, nNext;
			string sCpi = null;
			nSPN = 0;
			nNext = UInt32.MaxValue;

			for (int i = 0; i < m_pCpiList.Count; i++) {
				sCpi = m_pCpiList[i] as string;
				uint nTmp = 0;
				uint nWk = GetSpn(sCpi, nPTS, ref nTmp);

				if (nWk > 0 && nNext > nTmp) {
					nSPN = nWk;
					nNext = nTmp;
				}
			}

			if (nSPN == 0) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					this,
					"PTS LayerBreak: PTS->SPN conversion error."
				);

				SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

				return 0;
			}

			// Adjust SPN
			nNext = AdjustPacket(nSPN);
			nPrev = AdjustPacketPrev(nSPN);

			if (nSPN - nPrev < nNext - nSPN) {
				nSPN = nPrev;
			} else {
				nSPN = nNext;
			}

			return nSPN;
		}

		/// <summary>
		/// Returns the largest PTS any CPI file reports for the packet. A 0 from all of them is
		/// treated as a conversion failure.
		/// </summary>
		private uint SpnToPts(uint nSPN) {
			int nCount;
			uint nPrevPTS, nPTS;
			string sCpi = null;

			nPrevPTS = 0;

			for (nCount = 0; nCount < m_pCpiList.Count; nCount++) {
				sCpi = m_pCpiList[nCount] as string;

				nPTS = GetPts(sCpi, nSPN);

				if (nPTS > nPrevPTS) {
					nPrevPTS = nPTS;
				}
			}

			if (nPrevPTS == 0) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					this,
					"PTS LayerBreak: SPN->PTS conversion error."
				);

				SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

				return 0;
			}

			return nPrevPTS;
		}

		// CPIファイル一覧を取得する
		private int GetCpiList() {
			IMFData_CPIList pInfo = null;
			CIMF_cpilist pCpi = null;
			pInfo = null;

			m_pCpiList = new ArrayList();
			if (m_pFile.ImfFolder == null) {
				return 0;
			}

			pCpi = new CIMF_cpilist(m_pFile.ImfFolder, (byte)m_nLayerBreak_StcId);

			pInfo = null;

			while (pCpi.ReadLine(ref pInfo) == true) {
				m_pCpiList.Add(pInfo.pCPIFileName);
			}

			return m_pCpiList.Count;
		}

		// PTS -> SPN conversion.
		//	return zero if Specified pcs dose not exist.
		private uint GetSpn(string pCpiName, uint nPTS, ref uint nDiff) {
			CIMF_cpi pCpi = null;

			uint nPrevSpn, nCurrPts, nPrevOffset;
			IMFData_CPI sRec;

			sRec = new IMFData_CPI();

			if (m_pFile.ImfFolder == null) {
				return 0;
			}

			pCpi = new CIMF_cpi(m_pFile.ImfFolder, (byte)m_nLayerBreak_StcId);

			if (!pCpi.Open((byte)m_nLayerBreak_StcId, pCpiName)) {
				return 0;
			}

			nPrevOffset = 0;

			nCurrPts = 0;
			nPrevSpn = 0;

			while (pCpi.ReadRecord(ref sRec)) {
				// The stored PTS is shifted down one bit and masked to 31 bits before comparing.
				nCurrPts = (uint)((sRec.uiPTS >> 1) & 0x7fffffff);

				if (nPTS <= nCurrPts) {
					nPrevOffset = nPrevSpn;
					nDiff = nCurrPts - nPTS;
					break;
				}

				nPrevSpn = sRec.uiEndSPN;
			}

			pCpi.Close();

			return nPrevOffset;
		}

		// SPN -> PTS conversion.
		private uint GetPts(string pCpiName, uint nSPN) {
			CIMF_cpi pCpi = null;

			uint nPrevPTS, nCurrPTS;

			IMFData_CPI sRec;

			sRec = new IMFData_CPI();

			if (m_pFile.ImfFolder == null) {
				return 0;
			}

			pCpi = new CIMF_cpi(m_pFile.ImfFolder, (byte)m_nLayerBreak_StcId);

			if (!pCpi.Open((byte)m_nLayerBreak_StcId, pCpiName)) {
				return 0;
			}

			nCurrPTS = 0;
			nPrevPTS = nCurrPTS;

			while (pCpi.ReadRecord(ref sRec)) {
				if (nSPN <= sRec.uiStartSPN) {
					nCurrPTS = nPrevPTS;
					break;
				}

				nPrevPTS = (uint)((sRec.uiPTS >> 1) & 0x7fffffff);
			}

			pCpi.Close();

			return nCurrPTS;
		}

		private bool CreateExtent(uint nBreakLBN) {
			long[] pLen = null;

			//== 越境チェック ==
			pLen = new long[] { nBreakLBN * 2048L, m_pFile.FileSize - nBreakLBN * 2048L };

			// Layer0's Clip size minimum indicator
			if (pLen[0] < 196608L) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					this,
					"PTS LayerBreak: Clip size allocated in Layer0 is smaller than the HASH size."
				);

				SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

				return false;
			}

			// Layer1 must hold at least 6144 bytes, that is, three 2048-byte sectors.
			long nBytes = 6144L;
			// Layer1's Clip size minimum indicator
			if (pLen[1] < nBytes) {
				string sMsg = String.Format(
					"PTS LayerBreak: Clip size allocated in Layer1 is smaller than {0} bytes.",
					nBytes.ToString()
				);
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					this,
					sMsg
				);

				SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

				return false;
			}

			//== LBN計算 ==
			for (int i = 0; i < pLen.Length; i++) {
				uint nExtBytes, lbn;
				long nRemain = pLen[i];

				while (nRemain > 0) {
					int nExtSize;

					// Each layer is cut into chunks of at most 1073676288 bytes, which is 524256
					// whole sectors, so only a layer's last chunk can end mid-sector. Each chunk's
					// sector count is rounded up and m_nLBN moves past it.
					if (1073676288L < nRemain) {	// over
						nExtSize = 1073676288;
					} else {
						nExtSize = (int)nRemain;
					}

					nExtBytes = (uint)nExtSize;
					lbn = nExtBytes / 2048;

					if (nExtBytes % 2048 != 0) {
						lbn = lbn + 1;
					}

					//== エクステント要求 ==
					if (!m_pFile.AddExtent((byte)i, m_nLBN, nExtBytes, lbn)) {
						m_pError.SetErrorList(
							CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
							this,
							"PTS LayerBreak: Extent calculation error."
						);

						SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

						return false;
					}

					nRemain = nRemain - nExtBytes;
					m_nLBN = m_nLBN + lbn;
				}

				//== Layer情報要求 ==
				if (i == 0) {
					uint nSavePos;
					uint nMove;

					nSavePos = m_nLBN;
					m_nLBN = m_nLBN + 2;
					m_nLBN = m_pVolume.AdjustEccBlock(m_nLBN, false);
					if (!m_bMirrorSpec) {
						m_nLBN = m_nLBN + 32;
						m_nLBN = m_nLBN + m_pVolume.MetadataMirrorFile;
					}
					m_nLayerBreakPoint = m_nLBN;
					nMove = m_nLBN;

					// Keep Extent size of Upper side
					m_nLastExtSize = pLen[0];
					// m_nWidth is the gap in sectors between Layer0's end and Layer1's start.
					// CheckMinSize feeds it to the seamless size calculation.
					m_nWidth = nMove - nSavePos;

					uint jumpSize;
					// Gaps of 40000 sectors or more fail, or 8000 or more for an OHR drive.
					if (m_driveType != MuxDriveType.OHR)
						jumpSize = 40000;
					else
						jumpSize = 8000;

					// Jump distance check
					if (m_nWidth >= jumpSize)
					{
						m_pError.SetErrorList(
						CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
						this,
						"PTS LayerBreak: Jump distance is too large.");

						SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL,
						m_pError.GetErrorList());

						return false;
					}

				}
			}

			return true;
		}

		/// <summary>
		/// Builds the seamless minimum from the clip's recording rate and the jump width. A result
		/// of 0 or less is a calculation failure, reported with its own error text.
		/// </summary>
		private bool CheckMinSize() {
			long nMinimumSize;

			CSeamlessExtentSize pSES = null;
			pSES = new CSeamlessExtentSize(m_pFile.RecRate, m_nWidth, true, m_driveType);

			nMinimumSize = pSES.CalcMinSize();
			if (nMinimumSize <= 0) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					this,
					pSES.m_errorStr
				);

				SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

				return false;
			}

			if (m_nLastExtSize < nMinimumSize) {
				uint nResize;
				uint nSize;
				string sMsg;
				// Sizes are shown in whole sectors, truncated by the division.
				nResize = (uint)(m_nLastExtSize / 2048);
				nSize = (uint)(nMinimumSize / 2048);

				sMsg = String.Format(
					"PTS LayerBreak: Previous extent size is too small. size={0} blocks, Minimum size={1} blocks.",
					nResize.ToString(),
					nSize.ToString());

				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					this,
					sMsg
				);

				SetErrorInfo(MuxStatusCode.ERR_OPERATIONAL, m_pError.GetErrorList());

				return false;
			}

			return true;
		}

		/// <summary>
		/// Rounds the packet's byte position up to a sector, then up to a multiple of 96 sectors,
		/// and converts back. Since 96 sectors equal 1024 packets exactly, the result is a multiple
		/// of 1024.
		/// </summary>
		private uint AdjustPacket(uint nSPN) {
			// SPN --> bytes -->> LBN

			uint nLBN;
			ulong nFinalSize;

			nFinalSize = ((ulong)nSPN * 192);
			nLBN = (uint)(nFinalSize / 2048);

			if ((nFinalSize % 2048) != 0) {
				nLBN += 1;
			}

			nLBN = (((nLBN + 95) / 96) * 96);

			// LBN --> bytes --> SPN
			nFinalSize = ((ulong)nLBN * 2048);
			nSPN = (uint)(nFinalSize / 192);

			return nSPN;
		}

		/// <summary>
		/// Does the same conversion but first steps back 96 sectors, giving the 96-sector boundary
		/// just below AdjustPacket's result. SPN 10000 yields 9216.
		/// </summary>
		private uint AdjustPacketPrev(uint nSPN) {
			uint nLBN;
			long nFinalSize;

			nFinalSize = (nSPN * 192L);
			nLBN = (uint)(nFinalSize / 2048);


			if ((nFinalSize % 2048) != 0) {
				nLBN += 1;
			}

			nLBN = nLBN - 96;
			nLBN = (((nLBN + 95) / 96) * 96);

			nFinalSize = (nLBN * 2048L);
			nSPN = (uint)(nFinalSize / 192);

			return nSPN;
		}

	}
}
