/*
 * Writes one 18-byte record per sector for SectorCount sectors, starting at OffsetLSN. A sector
 * gets a record whose first byte is 0x80 when it falls inside an extent of an ".m2ts" file with a
 * CpsUnitNo above zero; every other sector gets an all-zero record. Before calling CreateFile, the
 * caller sets Files, LayerNo, the layer-break properties and AllocateThread. CreateFile then opens
 * the output, builds m_exts from the files on this layer, writes every sector and closes. m_exts
 * is filled by CreateExtentList, searched for each sector by GetSectorExtentItem, and cleared in
 * Close.
 */
using System;
using System.IO;
using MuxCommon;
using System.Collections;
using System.Runtime.InteropServices;

namespace FileAllocator
{
	public class CUCDFile : CBinFile
	{
		private CAllocateThread		m_pAllocThread;

		private byte	m_layerNo		= 0;
		private uint	m_sectorCount	= 0;
		private uint	m_offsetLSN		= 0;
		private uint	m_layerBreakFileID		= 0;
		private bool	m_layerBreakIsPTS		= false;
		private uint	m_layerBreakLBN			= 0;
		private ArrayList m_files		= null;

		private ArrayList m_exts		= new ArrayList();

		public CUCDFile(ErrorDelegate pED, WarningDelegate pWD) : base(pED, pWD)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CreateFile()
		{
			// AllocateThread must be set before this call, because the thread object is
			// dereferenced here, before the file is even opened.
			m_pAllocThread.ProgressNoticeFile(0, 0, 0, null); //bug7489
			// Open File
			if(OpenWrite(FileMode.OpenOrCreate, true) == false)
			{
				// Close is not called on this path.
				return false;
			}
			// Create Valid Extent List
			CreateExtentList();

			// Write Blocks
			// ブロックを順次書き込む
			bool bRet = WriteBlocks();

			// 初期化処理
			Close();

			// Close runs whether or not WriteBlocks succeeded, so the return value comes only from
			// WriteBlocks.
			return bRet;
		}
		
		public override void Close()
		{
			m_exts.Clear();
			if(m_hash != null)
			{
				// The hash is reset to its init mode only when an error has been recorded.
				if(m_pError.GetLastError() != (uint)CErrorDetail.FileAllocatorErrorCode.STS_NONE)
				{
					m_hash.ResetInitMode();
				}
			}
			base.Close ();
		}

		public byte LayerNo
		{
			get
			{
				return m_layerNo;
			}
			set
			{
				m_layerNo = value;
			}
		}

		public uint SectorCount 
		{
			get
			{
				return m_sectorCount;
			}
			set
			{
				m_sectorCount = value;
			}
		}

		public uint OffsetLSN
		{
			get
			{
				return m_offsetLSN;
			}
			set
			{
				m_offsetLSN = value;
			}
		}

		public uint LayerBreakFileID
		{
			set
			{
				m_layerBreakFileID = value;
			}
		}
		public bool LayerBreakIsPTS
		{
			[return: MarshalAs(UnmanagedType.U1)] get
			{
				return m_layerBreakIsPTS;
			}
			[param: MarshalAs(UnmanagedType.U1)] set
			{
				m_layerBreakIsPTS = value;
			}
		}
		public uint LayerBreakLBN
		{
			get
			{
				return m_layerBreakLBN;
			}
			set
			{
				m_layerBreakLBN = value;
			}
		}

		public ArrayList Files
		{
			get
			{
				return m_files;
			}
			set
			{
				m_files = value;
			}
		}
		public CAllocateThread AllocateThread
		{
			set
			{
				m_pAllocThread = value;
			}
		}

		// Extent管理情報作成
		private void CreateExtentList ()
		{
			CBaseFile	file = null;
			//bug8133 ミンチatオンリーでないときのUCD層間オーバーフロー対応
			bool        bIsAfterBreak = false; //bug8321.



			// まずクリアしておく
			m_exts.Clear();

			// Directories are skipped. Layer 0 takes files in list order up to the break file, and
			// includes that file only when the break is PTS. Layer 1 takes the break file and
			// every file after it. If no file matches the break ID, layer 0 takes all files and
			// layer 1 takes none.
			if(m_layerNo == 0)
			{ //bug8321. MemberList順に回す。両層generationするとき、
			  //Allocation rule上MemberListの並び順に処理するのが原則・期待されているので。
				for(int i = 0; i < m_files.Count; i++)
				{
					file = (CBaseFile)m_files[i];
					if(file.FileType == (int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)	continue;
					if(m_layerBreakFileID == file.FileId)
					{
						if(m_layerBreakIsPTS)
							CreateExtentItems((CAllocationFile)file);
						break;
					}
					else
					{
						CreateExtentItems((CAllocationFile)file);
					}
				}
			}
			else
			{ //bug8321. MemberList順に回す。両層generationするとき、
			  //Allocation rule上MemberListの並び順に処理するのが原則・期待されているので。
				for(int i = 0; i < m_files.Count; i++)
				{
					file = (CBaseFile)m_files[i];
					if(file.FileType == (int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)	continue;
					if(m_layerBreakFileID == file.FileId)
					{
						bIsAfterBreak = true;
					}
					if(bIsAfterBreak)
					{
						CreateExtentItems((CAllocationFile)file);
					}
				}
			}
		}

		private CCPExtentItem CreateExtentItem (CAllocationFile file, CExtent ex)
		{
			CCPExtentItem	item = null;
			item = new CCPExtentItem();
			item.file		= file;
			// The extent's LBN is shifted to an LSN, so an extent at LBN 100 becomes an item at
			// LSN 388.
			item.LSN		= LBN2LSN(ex.LBN);
			item.BlockCount = ex.ExtentSector;
			return item;
		}

		#region STACTIC使用

		[return: MarshalAs(UnmanagedType.U1)]
		private bool WriteBlocks()
		{
			uint	i;
			bool	bRet		= true;
			bool	bValid		= false;

			byte[]	valid		= new byte[18];		valid.Initialize();
			byte[]	pad			= new byte[18];		pad.Initialize();
	
			CCPExtentItem pItem		= null;

            // Only valid has this first byte set; pad stays all zero.
            valid[0] = 0x80;
			for(i = 0; i < m_sectorCount; i++)
			{
				// コントローラ層0で、M2TS-encryptを気にする必要のない箇所は、encrypt処理外。Bug7654.
				bValid = false;
				// Sector i is looked up at LSN i + OffsetLSN, so with OffsetLSN 1000, i = 5 is
				// matched against LSN 1005. The extension test ignores case.
				pItem = GetSectorExtentItem(i+m_offsetLSN);
				if (pItem != null && pItem.file.CpsUnitNo >0 && String.Compare(pItem.file.FileExt, ".m2ts", true)==0 )
					bValid = true;

				bRet = Write(bValid ? valid : pad);
				// Writing stops at the first failed write, and false is returned.
				if(bRet == false)		break;

				m_pAllocThread.ProgressNoticeFile(0, i, m_sectorCount, m_path); //bug7489
				// Abort is checked after each sector is written; it records the abort error and
				// returns false.
				if(m_pAllocThread.IsAborted())
				{
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_ABORTED, this);
					base.SetErrorInfo(MuxStatusCode.STS_ALLOCATE_ABORTED, m_pError.GetErrorList(), -1f, m_pError.GetErrorPath());
					bRet	= false;
					break;
				}
			}

			return bRet;
		}
		#endregion

		#region プライベートメソッド
		// IDがLayerBreakFileIDの区切りの前までの処理
		private void CreateExtentItems(CAllocationFile file)
		{
			CExtent		extBase = null;
			int	i;
			int	numOfExtents = (int)file.NumOfExtents;
			if(m_layerBreakIsPTS && m_layerBreakFileID == file.FileId)
			{
				if (m_layerNo == 0)
				{
					for(i = 0; i < numOfExtents; i++)
					{
						extBase = file.GetExtent(i);
						// On layer 0, the first extent at or beyond the break LBN ends the loop,
						// so no later extents are added even if they lie lower.
						if(extBase.LBN >= m_layerBreakLBN)
							break;
						m_exts.Add(CreateExtentItem(file, extBase));
					}
				}
				else
				{
					//bug8321 L1SideがL0Side前半にoverflowはみ出し当該FileのExtent分もAllocationにいれるため、
					//すべてのExtentをいれるのでなく、layerbreak以降のExtentのみAllocationにいれるよう変更
					bool bIsAfterLayerBreak = false;
					for(i = 0; i < numOfExtents; i++)
					{
						extBase = file.GetExtent(i);
						// Once one extent reaches the break LBN, every later extent of the file is
						// added, even one whose LBN lies lower.
						if(extBase.LBN >= m_layerBreakLBN)
							bIsAfterLayerBreak = true;
						if (bIsAfterLayerBreak)
							m_exts.Add(CreateExtentItem(file, extBase));
					}
				}
			}
			else
			{
				for(i = 0; i < numOfExtents; i++ )
				{
					extBase = file.GetExtent(i);
					m_exts.Add(CreateExtentItem(file, extBase));
				}
			}
		}

		private CCPExtentItem GetSectorExtentItem(uint LSN)
		{
			CCPExtentItem   item = null;
			item = null;

			for(int i = 0; i < m_exts.Count; i++)
			{
				item = (CCPExtentItem)m_exts[i];

				
				// The range is half-open, and the first match in list order wins. An item at LSN
				// 388 with BlockCount 10 covers LSNs 388 to 397.
				if ((LSN >= item.LSN) && (LSN < (item.LSN + item.BlockCount)))
				{
					return item;
				}
			}

			return null;
		}

		private uint LBN2LSN(uint nLBN)
		{
			return (nLBN + 288u);
		}
		#endregion
	}
}
