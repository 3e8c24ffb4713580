/*
 * Lays out a group of files on one layer so that the seamless connections between them meet
 * jump-distance and minimum-extent-size limits. AllocateNormal first places each file contiguously
 * from a starting LBN and splits large files into extents. CalcExtent copies those extents into
 * per-file working lists and keeps that layout if every check passes. Otherwise it interleaves all
 * files into 2, 3, ... parts until the checks pass, then writes the winning layout back to the
 * files. The error object, seamless-connection unit and allocator are needed by CalcExtent, and
 * the volume manager by AllocateNormal; each comes in through a setter and must be set first.
 */
using System;
using System.Collections;
using MuxCommon;

namespace FileAllocator
{
	/// <summary>
	/// Interleaved file layout
	/// </summary>
	class CMultiStoryManager:CMuxBase
	{
		/// <summary>
		/// Next LBN to allocate from. It starts as the address passed in, and AllocateNormal moves
		/// it past the last sector it placed. DoInterleave reads it as the start of the interleaved
		/// block but leaves it unchanged.
		/// </summary>
		public uint m_nLBN;
		/// <summary>
		/// Layer number stamped on every extent that AllocateNormal creates and on each file entry.
		/// </summary>
		public byte m_nLayer;
		/// <summary>
		/// Holds CMultiStoryFileInfo entries in insertion order. That order fixes both the
		/// contiguous order and the round-robin order of interleaved extents.
		/// </summary>
		public ArrayList m_pFileList;
		public CAllocator m_pAlloc;
		public CVolumeManager m_pVolume;
		public CSeamlessConUnit m_pScUnit;
		/// <summary>
		/// Defaults to BD50 in both constructors. BD9 selects the smaller jump limits and the BD9
		/// extent-size calculation.
		/// </summary>
		public MuxDriveType m_driveType;
		/// <summary>
		/// Collects error entries from the checks. It has no default, so SetError must be called
		/// before CalcExtent or GetLastError.
		/// </summary>
		private CErrorDetail m_pError;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nLBN">LBN</param>
		/// <param name="nLayer">Layer#</param>
		/// <param name="pED">Error information releasing function</param>
		/// <param name="pWD">Warning information releasing function</param>
		public CMultiStoryManager(uint nLBN, byte nLayer, ErrorDelegate pED, WarningDelegate pWD):base(pED, pWD)
		{
			m_nLBN = nLBN;
			m_nLayer = nLayer;
			m_pFileList = new ArrayList();
			m_driveType = MuxDriveType.BD50;
		}
		/// <summary>
		/// Leaves m_nLBN and m_nLayer at zero.
		/// </summary>
		public CMultiStoryManager(ErrorDelegate pED, WarningDelegate pWD):base(pED, pWD)
		{
			m_pFileList = new ArrayList();
			m_driveType = MuxDriveType.BD50;
		}
		public void SetError(CErrorDetail pError)
		{
			m_pError = pError;
		}
		/// <summary>
		/// Error Description Acquisition
		/// </summary>
		/// <returns>Error Description</returns>
		public string GetLastError()
		{
			return m_pError.GetLastErrorDescription();
		}
		/// <summary>
		/// Setter
		/// </summary>
		/// <param name="pScUnit"></param>
		public void SetSeamlessConUnit(CSeamlessConUnit pScUnit)
		{
			m_pScUnit = pScUnit;
		}

		/// <summary>
		/// Setter
		/// </summary>
		/// <param name="pAlloc"></param>
		public void SetAllocator(CAllocator pAlloc)
		{
			m_pAlloc = pAlloc;
		}

		/// <summary>
		/// Setter
		/// </summary>
		/// <param name="pVolume"></param>
		public void SetVolumeManager(CVolumeManager pVolume)
		{
			m_pVolume = pVolume;
		}
		/// <summary>
		/// Setter
		/// </summary>
		/// <param name="type"></param>
		public void SetDriveType(MuxDriveType type)
		{
			m_driveType = type;
		}

		/// <summary>
		/// Add files
		/// </summary>
		/// <param name="pFile">File</param>
		/// <returns>True: Success in the storing</returns>
		public bool AddFile(CAllocationFile pFile)
		{
			// Entries are not checked for duplicates, so adding the same file twice makes
			// AllocateNormal give it extents twice.
			m_pFileList.Add(new CMultiStoryFileInfo(pFile, m_nLayer));
			return true;
		}
		/// <summary>
		/// Allocation that aligns the file size to an integral multiple of 1ECC-Block Size
		/// </summary>
		/// <returns>True: Success in the storing</returns>
		public bool AllocateNormal()
		{
			uint nLBN;
			long left;
			uint part, len;
			int fw;
			CMultiStoryFileInfo info = null;
			int count = m_pFileList.Count;

			nLBN = m_nLBN;
			for (fw=0; fw<count; fw++)
			{
				info = GetFile(fw);
				if (info == null)
				{
					continue;
				}
				// Each file's first extent starts where the volume manager aligns nLBN to an ECC
				// block. A zero-size file adds no extent but still moves nLBN to that boundary.
				nLBN = m_pVolume.AdjustEccBlock(nLBN, true);
				left = info.m_pFile.FileSize;
				// Files are cut into extents of at most 0x3FFF0000 bytes. Example: a
				// 0x40000000-byte file gives one extent of 0x3FFF0000 bytes (524256 sectors) and,
				// right after it, one of 0x10000 bytes (32 sectors).
				while (left > 0)
				{
					if (0x3FFF0000 < left)
					{
						len = 0x3FFF0000;
					}
					else
					{
						len = (uint)left;
					}
					// The sector count rounds up to whole 2048-byte sectors. A 3000-byte extent
					// takes 2 sectors while its recorded length stays 3000.
					part = len / 2048;
					if ((len % 2048) != 0)
					{
						part++;
					}

					info.m_pFile.AddExtent(m_nLayer, nLBN, len, part);
					nLBN += part;
					left -= len;
				}
			}
			// Saved so that GetLastLBN reports the first address after the last placed sector.
			m_nLBN = nLBN;
			return true;
		}

		/// <summary>
		/// Calculation of Extent Size
		/// </summary>
		/// <returns>True: Success in the storing</returns>
		public bool CalcExtent()
		{
			bool ret = false;
			bool result;
			// Working copies are taken first so that the trials below change only m_pExtList. The
			// files keep their extents unless StoreExtent runs.
			CopyExtent();
			
			// If the contiguous layout already meets the jump limits, only the minimum extent
			// sizes are checked. In that case nothing is written back and the error list is not
			// cleared.
			if (CheckJumpDistance())
			{
				result = CheckMinExtentSize();
			}
			else
			{
				int part;
				// Tries 2, 3, ... parts per file. An rc of 1 means some file could not be split
				// into that many parts, so the next count is tried. An rc of -1 stops the search.
				// An rc of 0 passed the size checks, and the jump check then decides. Only a -1
				// result or a passing jump check ends the loop.
				for (part=2; ; part++)
				{
					int rc = DoInterleave(part);
					if (rc == 1)
					{
						continue;
					}
					else if (rc == -1)
					{
						ret = false;
						break;
					}
					else
					{
						ret = CheckJumpDistance();
						if (ret)
						{
							break;
						}
					}
				}

				if (ret)
				{
					// The successful layout replaces each file's extents, and earlier error
					// entries are cleared.
					StoreExtent();
					m_pError.Clear();
				}
				else
				{
					// The collected entries are reported together as one allocation failure.
					SetErrorInfo(MuxStatusCode.STS_ALLOCATE_FAIL, m_pError.GetErrorList());
				}
				result = ret;
			}
			return result;
		}
		/// <summary>
		/// Acquisition of the LBN of the end of the file
		/// </summary>
		/// <returns>Last LBN</returns>
		public uint GetLastLBN()
		{
			return m_nLBN;
		}
		/// <summary>
		/// Layer number Acquisition
		/// </summary>
		/// <returns>Layer No.</returns>
		public byte GetLayerNo()
		{
			return m_nLayer;
		}

		/// <summary>
		/// Returns null for an index past the end instead of throwing.
		/// </summary>
		private CMultiStoryFileInfo GetFile(int nIdx)
		{
			CMultiStoryFileInfo pInfo;
			if (nIdx >= this.GetFileCount())
			{
				pInfo = null;
			}
			else
			{
				pInfo = m_pFileList[nIdx] as CMultiStoryFileInfo;
			}

			return pInfo;
		}
		private int GetFileCount()
		{
			return m_pFileList.Count;
		}

		/// <summary>
		/// Jump distance check
		/// (A check by each CMultiStoryFileInfo..)
		/// </summary>
		/// <returns>true; OK / false; NG</returns>
		private bool CheckJumpDistance()
		{
			int i;
			CMultiStoryFileInfo pInfo = null;
			// Checks each file in list order. First come its own extent gaps, then jumps arriving
			// from its predecessors, then jumps leaving to its successors. The first failure stops
			// the scan after adding one error entry.
			for (i=0; i<m_pFileList.Count; i++)
			{
				pInfo = GetFile(i);

				if (!CheckJumpDistanceMine(pInfo))
				{
					return false;
				}
				if (!CheckJumpDistanceFrom(pInfo))
				{
					return false;
				}
				if (!CheckJumpDistanceTo(pInfo))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Jump distance check (internal distance)
		/// </summary>
		/// <param name="pInfo">Target file</param>
		/// <returns>Check result</returns>
		private bool CheckJumpDistanceMine(CMultiStoryFileInfo pInfo)
		{
			int fw, last;
			CExtent crr = null;
			CExtent pre = null;
			uint jump;
			string str = null;

			last = pInfo.m_pExtList.Count;
			int jump_distance;
			// Sets the largest gap in sectors allowed between consecutive extents of one file:
			// 128000 for BD9, 640000 otherwise. A gap equal to the limit already fails.
			if(m_driveType == MuxDriveType.BD9)
			{
				jump_distance = 128000;
			}
			else
			{
				jump_distance = 640000;
			}
			uint max = (uint)jump_distance;

			for (fw=0; fw<last; fw++)
			{
				crr = null;
				pre = pInfo.m_pExtList[fw] as CExtent;
				if (fw < last-1)
				{
					crr = pInfo.m_pExtList[fw+1] as CExtent;
				}
				if (crr != null)
				{
					// The gap counts the sectors between the end of one extent and the start of
					// the next. An extent at LBN 1000 with 500 sectors followed by one at 2000
					// gives 500. A next extent that starts before the previous one ends wraps
					// around as uint and fails.
					jump = crr.LBN - (pre.LBN + pre.ExtentSector);
					if (jump >= max)
					{
						str = string.Format("{0}", pInfo.m_pFile.FileName);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_SEAMLESS_JUMP_DISTANCE, this, str);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Jump distance check (Distance from reference to access-preparation file)
		/// </summary>
		/// <param name="pInfo">Target file</param>
		/// <returns>Check result</returns>
		private bool CheckJumpDistanceFrom(CMultiStoryFileInfo pInfo)
		{
			int fw;
			ArrayList fromIDs = null;
			CAllocationFile pAccess = null;
			string str = null;

			if (pInfo == null)
			{
				return true;
			}
			// GetFromIDs lists the files that connect into this one. A null list means there is
			// nothing to check, and IDs the allocator cannot find are skipped.
			fromIDs = m_pScUnit.GetFromIDs(pInfo.m_pFile.FileId);
			if (fromIDs == null)
			{
				return true;
			}
			// The jump runs from each predecessor's last LBN, taken from the allocator's file
			// object, to this entry's top LBN.
			uint crrLBN = pInfo.GetTopLBN();
			for (fw=0; fw<fromIDs.Count; fw++)
			{
				pAccess = m_pAlloc.FindFile(Convert.ToUInt32(fromIDs[fw]));
				if (pAccess == null)
				{
					continue;
				}
				uint prevLBN = pAccess.GetLastLBN();
				// The distance is the absolute difference in either direction. With crrLBN 100 and
				// prevLBN 300, the uint difference wraps, casts to int -200 and gives 200.
				uint jump = (uint)Math.Abs((int)(crrLBN - prevLBN));
				// Connections that IsLayerOver flags are limited to 40000 (8000 for BD9). All
				// others are limited to 640000 (128000 for BD9).
				if (m_pScUnit.IsLayerOver(Convert.ToUInt32(fromIDs[fw]), pInfo.m_pFile.FileId))
				{
					uint max = (m_driveType == MuxDriveType.BD9) ? (uint)(40000/5) : 40000;
					if (jump >= max)
					{
						str = string.Format("{0} to {1}", 
										pAccess.FileName,
										pInfo.m_pFile.FileName);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_SEAMLESS_JUMP_DISTANCE, this, str);
						return false;
					}
				}
				else
				{
					int jump_dist;
					if(m_driveType == MuxDriveType.BD9)
					{
						jump_dist = 640000/5;
					}
					else
					{
						jump_dist = 640000;
					}
					uint max = (uint)jump_dist;
					if (jump >= max)
					{
						str = string.Format("{0} to {1}", 
										pAccess.FileName,
										pInfo.m_pFile.FileName);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_SEAMLESS_JUMP_DISTANCE, this, str);
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Jump distance check (Distance from access-preparation ~ reference file)
		/// </summary>
		/// <param name="pInfo">Target file</param>
		/// <returns>Check result</returns>
		private bool CheckJumpDistanceTo(CMultiStoryFileInfo pInfo)
		{
			int fw;
			ArrayList toIDs = null;
			CAllocationFile pAccess = null;
			string str = null;

			if (pInfo == null)
			{
				return true;
			}
			toIDs = m_pScUnit.GetToIDs(pInfo.m_pFile.FileId);
			if (toIDs == null)
			{
				return true;
			}
			// Mirrors CheckJumpDistanceFrom: it measures from this entry's last LBN to the top LBN
			// of each file GetToIDs returns. The limits are the same, and IsLayerOver takes this
			// file as the source.
			uint crrLBN = pInfo.GetLastLBN();
			for (fw=0; fw<toIDs.Count; fw++)
			{
				pAccess = m_pAlloc.FindFile(Convert.ToUInt32(toIDs[fw]));
				if (pAccess == null)
				{
					continue;
				}

				uint nextLBN = pAccess.GetTopLBN();
				uint jump = (uint)Math.Abs((int)(nextLBN - crrLBN));
				if (m_pScUnit.IsLayerOver(pInfo.m_pFile.FileId, Convert.ToUInt32(toIDs[fw])))
				{
					uint max = (m_driveType == MuxDriveType.BD9) ? (uint)(40000/5) : 40000;
					if (jump >= max)
					{
						str = string.Format("{0} to {1}", 
										pInfo.m_pFile.FileName,
										pAccess.FileName);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_SEAMLESS_JUMP_DISTANCE, this, str);
						return false;
					}
				}
				else
				{
					int jump_dist;
					if(m_driveType == MuxDriveType.BD9)
					{
						jump_dist = 640000/5;
					}
					else
					{
						jump_dist = 640000;
					}
					uint max = (uint)jump_dist;
					if (jump >= max)
					{
						str = string.Format("{0} to {1}", 
										pInfo.m_pFile.FileName,
										pAccess.FileName);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_SEAMLESS_JUMP_DISTANCE, this, str);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Check Minimum file size.
		/// </summary>
		/// <returns>Check result</returns>
		private bool CheckMinExtentSize()
		{
			bool chk;
			int i;
			CMultiStoryFileInfo pInfo = null;
			// For each file, incoming connections are checked before the file's own extents, and
			// the first failure ends the scan.
			for (i=0; i<m_pFileList.Count; i++)
			{
				pInfo = GetFile(i);
				
				/// To the file.
				chk = CheckMinExtentSizePrev(pInfo);
				if (!chk)
				{
					return false;
				}

				/// The file itself.
				chk = CheckMinExtentSizeCur(pInfo);
				if (!chk)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Check Minimum file size.
		/// (Referred to an extent that is present from the file)
		/// </summary>
		/// <param name="pInfo">Target file</param>
		/// <returns>Error Code</returns>
		private bool CheckMinExtentSizePrev(CMultiStoryFileInfo pInfo)
		{
			CAllocationFile pAccess = null;
			int fw;
			ArrayList fromIDs = null;
			long result;
			CSeamlessExtentSize pCalc = null;
			string err = null;

			// For each predecessor, the minimum size comes from the predecessor's recording rate,
			// the jump to this file's start and the layer flag. The predecessor's last extent must
			// be at least that large.
			fromIDs = m_pScUnit.GetFromIDs(pInfo.m_pFile.FileId);
			if (fromIDs == null)
			{
				return true;
			}
			uint crrLBN = pInfo.GetTopLBN();

			for (fw=0; fw<fromIDs.Count; fw++)
			{
				pAccess = m_pAlloc.FindFile(Convert.ToUInt32(fromIDs[fw]));
				if (pAccess == null)
				{
					continue;
				}

				uint prevLBN = pAccess.GetLastLBN();
				uint jump = (uint)Math.Abs((int)(crrLBN - prevLBN));

				bool chkLayer = m_pScUnit.IsLayerOver(Convert.ToUInt32(fromIDs[fw]), pInfo.m_pFile.FileId);
				pCalc = new CSeamlessExtentSize(pAccess.RecRate, jump, chkLayer, m_driveType);
				result =pCalc.CalcMinSize();
				// CalcMinSize returns -1 on failure and leaves its reason in m_errorStr, which
				// becomes the error entry.
				if (result <= 0)
				{
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, pCalc.m_errorStr);
					return false;
				}
				int size = (int)pAccess.NumOfExtents;
				if (size <= 0)
				{
					err = "Memory allocation error.";
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, err);
					return false;
				}
				// Sizes in the message are whole 2048-byte blocks, truncated, so a 1,000,000-byte
				// extent reads as 488 blocks.
				long limit = pAccess.GetLastExtentSize(true);
				if (limit < result)
				{
					uint prevBlk = (uint)(limit / 2048);
					uint minBlk = (uint)(result / 2048);
					err = string.Format("Extent size is too small to meet the requirement of Seamless-Connection. Extent size={0} block, Minimum extent size={1} block, File={2}", prevBlk.ToString(), minBlk.ToString(), pAccess.FileName);
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, err);
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Check Minimum file size.
		/// (Referred to an extent of the file itself)
		/// </summary>
		/// <param name="pInfo">Target file</param>
		/// <returns>Error Code</returns>
		private bool CheckMinExtentSizeCur(CMultiStoryFileInfo pInfo)
		{
			int fw;
			ArrayList toIDs = null;
			CAllocationFile pAccess = null;
			long result;
			CSeamlessExtentSize pCalc = null;
			string err = null;

			// Outgoing connections use this file's own recording rate. The last extent size comes
			// from pInfo.m_pFile, not from the working list m_pExtList.
			toIDs = m_pScUnit.GetToIDs(pInfo.m_pFile.FileId);
			if (toIDs != null)
			{
				uint crrLBN = pInfo.GetLastLBN();
				for (fw=0; fw<toIDs.Count; fw++)
				{
					pAccess = m_pAlloc.FindFile(Convert.ToUInt32(toIDs[fw]));
					if (pAccess == null)
					{
						continue;
					}

					uint nextLBN = pAccess.GetTopLBN();
					uint jump = (uint)Math.Abs((int)(nextLBN - crrLBN));
					bool chkLayer = m_pScUnit.IsLayerOver(pInfo.m_pFile.FileId, Convert.ToUInt32(toIDs[fw]));
					pCalc = new CSeamlessExtentSize(pInfo.m_pFile.RecRate, jump, chkLayer, m_driveType);
					result = pCalc.CalcMinSize();
					if (result <= 0)
					{
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, pCalc.m_errorStr);
						return false;
					}

					int size = pInfo.m_pExtList.Count;
					if (size <= 0)
					{
						err = "Failed in the acquisition of TS_Recording_rate.";
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, err);
						return false;
					}
					long lastSize = pInfo.m_pFile.GetLastExtentSize(true);
					if (lastSize < result)
					{
						uint prevBlk = (uint)(lastSize / 2048);
						uint minBlk = (uint)(result / 2048);
						err = string.Format("Extent size is too small to meet the requirement of Seamless-Connection. Extent size={0} block, Minimum extent size={1} block, File={2}", prevBlk.ToString(), minBlk.ToString(), pInfo.m_pFile.FileName);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, err);
						return false;
					}
				}
			}

			// Every extent except the last must also cover the jump to the next extent of the same
			// file. That jump is measured start to start with no layer crossing, so extents at LBN
			// 0 and 4000 give a jump of 4000.
			for (fw=0; fw<pInfo.m_pExtList.Count-1; fw++)
			{
				CExtent pExtCrr = pInfo.m_pExtList[fw] as CExtent;
				CExtent pExtNext = pInfo.m_pExtList[fw+1] as CExtent;
				uint crr = pExtCrr.LBN;
				uint next = pExtNext.LBN;
				uint jump = (uint)Math.Abs((int)(next - crr));

				pCalc = new CSeamlessExtentSize(pInfo.m_pFile.RecRate, jump, false, m_driveType);
				result = pCalc.CalcMinSize();

				// ExtentLength is in bytes, the same unit as the minimum.
				if (pExtCrr.ExtentLength < result)
				{
					uint prevBlk = pExtCrr.ExtentLength / 2048;
					uint minBlk = (uint)(result / 2048);
					err = string.Format("Extent size is too small to meet the requirement of Seamless-Connection. Extent size={0} block, Minimum extent size={1} block, File={2}", prevBlk.ToString(), minBlk.ToString(), pInfo.m_pFile.FileName);
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, err);
					return false;
				}
			}
			return true;
		}



		/// <summary>
		/// Returns 1 when a file cannot be split into nPart extents. Returns -1 on a size mismatch
		/// or a failed minimum-size check, and 0 on success.
		/// </summary>
		private int DoInterleave(int nPart)
		{
			CMultiStoryFileInfo pInfo = null;
			int part;
			int fw;
			uint addrCrr;
			long sizeTotal;
			CExtent pExt = null;

			string err = null;

			for (fw=0; fw<m_pFileList.Count; fw++)
			{
				pInfo = GetFile(fw);
				// CalcExtent(nPart) rebuilds the file's working extents, whose byte lengths must
				// then add up exactly to the file size.
				if (!pInfo.CalcExtent(nPart))
				{
					return 1;
				}
				/// Check.
				sizeTotal = 0;
				for (part=0; part<pInfo.m_pExtList.Count; part++)
				{
					pExt = pInfo.m_pExtList[part] as CExtent;
					sizeTotal += pExt.ExtentLength;
				}
				if (sizeTotal != pInfo.m_pFile.FileSize)
				{
					err = string.Format("Extent size is too small to meet the requirement of Seamless-Connection. File={0}", pInfo.m_pFile.FileName);
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, this, err);
					return -1;
				}
			}
			// Extents are placed round-robin from m_nLBN, with no ECC alignment: part 0 of every
			// file in list order, then part 1, and so on. Each working list needs at least nPart
			// entries. Example: m_nLBN 1000, nPart 2, file A with 300-sector parts and file B with
			// 200-sector parts puts A0 at 1000, B0 at 1300, A1 at 1500 and B1 at 1800.
			addrCrr = this.m_nLBN;
			for (part=0; part<nPart; part++)
			{
				int fn;
				for (fn=0; fn<m_pFileList.Count; fn++)
				{
					pInfo = GetFile(fn);
					pExt = pInfo.m_pExtList[part] as CExtent;
					pExt.LBN = addrCrr;
					addrCrr += pExt.ExtentSector;
				}
			}
			// Minimum sizes are checked on this placement. A failure here ends the whole search in
			// CalcExtent instead of trying more parts.
			if (!CheckMinExtentSize())
			{
				return -1;
			}
			return 0;	/// Success
		}

		/// <summary>
		/// Copy Extents of File
		/// </summary>
		private void CopyExtent()
		{
			int fw, en;
			CMultiStoryFileInfo pInfo = null;
			CExtent pSrc = null;
			CExtent pDst = null;
			int nExt;

			// Appends new CExtent objects with the same layer, LBN, length and sectors. Changing
			// working LBNs later therefore leaves the file's own extents untouched.
			int cnt = GetFileCount();
			for (fw=0; fw<cnt; fw++)
			{
				pInfo = GetFile(fw);
				nExt = (int)pInfo.m_pFile.NumOfExtents;

				for (en=0; en<nExt; en++)
				{
					pSrc = pInfo.m_pFile.GetExtent(en);
					pDst = new CExtent(pSrc.Layer, pSrc.LBN, pSrc.ExtentLength, pSrc.ExtentSector);
					pInfo.m_pExtList.Add(pDst);
				}
			}
		}

		/// <summary>
		/// Store Extent to the file
		/// </summary>
		/// <param name="pInfo">File information</param>
		private void StoreExtent(CMultiStoryFileInfo pInfo)
		{
			int en;
			CExtent pExt = null;
			CAllocationFile pFile = null;

			pFile = pInfo.m_pFile;

			int cnt = pInfo.m_pExtList.Count;
			// Existing extents are dropped first, so the file ends up with exactly the working
			// list, in part order.
			pFile.RemoveAllExtent();

			for (en=0; en<cnt; en++)
			{
				pExt = pInfo.m_pExtList[en] as CExtent;
				pFile.AddExtent(pExt.Layer, pExt.LBN, pExt.ExtentLength, pExt.ExtentSector);
			}
		}
		private void StoreExtent()
		{
			int fw;
			CMultiStoryFileInfo pInfo = null;

			int cnt = GetFileCount();
			for (fw=0; fw<cnt; fw++)
			{
				pInfo = GetFile(fw);
				StoreExtent(pInfo);
			}
		}

	}
}
