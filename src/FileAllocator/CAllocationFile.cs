/*
 * Tracks where one file sits on the disc as an ordered list of extents, plus a running count and
 * running totals of length and sectors. AddExtent and RemoveAllExtent update the list, the count
 * and both totals together. For .m2ts files, Init checks that an m2ts.ifo exists in the given
 * folder, then reads the recording rate from it and caches it. The LBN and extent-size helpers all
 * read extents through GetExtent. GetExtent is bounded by the extent counter, so each helper
 * returns 0 when there are no extents.
 */
using System;
using MuxCommon;
using System.Runtime.InteropServices;
using System.Collections;

namespace FileAllocator
{
	public partial class CAllocationFile : CBaseFile
	{
		private CErrorDetail m_pError;
		/// <summary>
		/// Number of extents added so far; GetExtent checks indices against this counter, not
		/// against the list's own count.
		/// </summary>
		private uint		m_nNumOfExtents;
		/// <summary>
		/// Running sum of the sector counts passed to AddExtent; extents of 3 and 1 sectors give 4.
		/// </summary>
		private uint		m_nExtentSector;
		/// <summary>
		/// Running sum of the lengths passed to AddExtent, kept alongside the sector total.
		/// </summary>
		private uint		m_nExtentLength;
		private byte		m_byLayer;
		private bool		m_bInterleaved;
		private bool		m_bLayerBreak;
		private bool		m_bBackUpFile;
		private bool		m_bAACSFile;
		private System.Collections.ArrayList m_pExtents;
		private CBaseFile m_pParentDir;

		private string m_pImfFolder;
		/// <summary>
		/// Recording rate cached by ReadRecordingRate; 0 means it has not been read yet or the last
		/// read failed.
		/// </summary>
		private uint m_nRecRate;


		private byte m_groupType;
		private UInt16 m_cpsUnitNo;

		private byte m_cpsSkbNo;
		private byte m_cpsSegNo;
		private byte m_cpsValNo;
		private bool m_isPlain;


		public CAllocationFile(uint nFileId, long n64FileSize, string pFileName,
								string pFilePath, string pFileExt, 
								CBaseFile pParentDir, string pImfFolder ) : base((byte)FILE_CHARACTERISTICS.FILE_CHAR_FILE, nFileId, n64FileSize, pFileName, pFilePath, pFileExt)
		{
			m_nNumOfExtents = 0;
			m_nExtentSector = 0;
			m_nExtentLength = 0;
			m_byLayer = 0;
			m_bInterleaved = false;
			m_bLayerBreak = false;
			m_bBackUpFile = false;
			m_bAACSFile = false;

			m_pParentDir = pParentDir;
			m_pExtents = new System.Collections.ArrayList();

			m_pImfFolder = pImfFolder;
			m_groupType = 0;
			m_cpsUnitNo = 0;
			m_cpsSkbNo = 0;
			m_cpsSegNo = 0;
			m_cpsValNo = 0;
			m_isPlain = true;
		}



		public uint NumOfExtents
		{
			get{return m_nNumOfExtents;}
			set {m_nNumOfExtents = value;}
		}

		public uint ExtentLength
		{
			get{ return m_nExtentLength;}
			set{ m_nExtentLength = value;}
		}

		public uint ExtentSector
		{
			get{ return m_nExtentSector;}
			set{ m_nExtentSector = value;}
		}

		public byte Layer
		{
			get{return m_byLayer;}
			set{m_byLayer = value;}
		}

		public bool Interleaved
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bInterleaved;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bInterleaved = value;}
		}

		public bool LayerBreak
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bLayerBreak;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bLayerBreak = value;}
		}

		public bool BackUpFile
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bBackUpFile;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bBackUpFile = value;}
		}

		public bool AACSFile
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bAACSFile;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bAACSFile = value;}
		}

		public CBaseFile ParentDir
		{
			get{return m_pParentDir;}
		}

		public string ImfFolder
		{
			get{return m_pImfFolder;}
		}

		public uint RecRate
		{
			get{return m_nRecRate;}
		}

		public byte GroupType
		{
			get{ return m_groupType;}
			set{ m_groupType = value;}
		}
		public UInt16 CpsUnitNo
		{
			get{ return m_cpsUnitNo;}
			set{ m_cpsUnitNo = value;}
		}
		public byte CpsSkbNo
		{
			get{ return m_cpsSkbNo;}
			set{ m_cpsSkbNo = value;}
		}
		public byte CpsSegNo
		{
			get{ return m_cpsSegNo;}
			set{ m_cpsSegNo = value;}
		}
		public byte CpsValNo
		{
			get{ return m_cpsValNo;}
			set{ m_cpsValNo = value;}
		}
		public bool IsPlain
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_isPlain;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_isPlain = value;}
		}

		public void SetError(CErrorDetail pError)
		{
			m_pError = pError;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Init()
		{
			// The extension match ignores case, so .M2TS also needs the info file. Every other
			// extension returns true with no check.
			if( string.Compare(FileExt, ".m2ts", true) == 0 )
			{
				if( SearchImfFolder() == false)
				{
					// Clearing the folder on failure makes any later SearchImfFolder call return
					// false at once.
					m_pImfFolder = null;
					return false;
				}
				else
					ReadRecordingRate();
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SearchImfFolder()
		{
			if( m_pImfFolder == null || m_pImfFolder.Length == 0 )
				return false;
			// Only existence is checked here; ReadRecordingRate reads the contents later.
			return System.IO.File.Exists(String.Format("{0}/m2ts.ifo", m_pImfFolder));
		}

		[return: MarshalAs( UnmanagedType.U1 )]
		public bool AddExtent(byte byLayer, uint nLBN, uint nExtentLength, uint nExtentSector)
		{
			CExtent pExt = null;

			pExt = new CExtent(byLayer, nLBN, nExtentLength, nExtentSector);
			if (pExt == null)
				return false;

			m_pExtents.Add(pExt);
			// The counter and both totals move with every added extent, and RemoveAllExtent resets
			// all of them together.
			m_nNumOfExtents++;
			m_nExtentLength += nExtentLength;
			m_nExtentSector += nExtentSector;
			return true;
		}

		public CExtent GetExtent(int nIdx)
		{
			// Casting to uint turns a negative index into a very large value, so this one
			// comparison rejects both negative and too-large indices with null.
			if((uint)nIdx < m_nNumOfExtents)
				return m_pExtents[nIdx] as CExtent;
			return null;
		}

		public void RemoveAllExtent()
		{
			m_pExtents.Clear();
			m_nNumOfExtents = 0;
			m_nExtentLength = 0;
			m_nExtentSector = 0;
		}

		public uint ReadRecordingRate()
		{
			CIMF_m2ts imf_m2ts = null;
			IMFData_M2TSInfo stInfo = default(IMFData_M2TSInfo);

			// The rate is cached after the first successful read. A failed read stores nothing, so
			// the next call tries the file again.
			if (m_nRecRate > 0)
				return m_nRecRate;
			imf_m2ts = new CIMF_m2ts(ImfFolder);
			stInfo = new IMFData_M2TSInfo();
			if( imf_m2ts.ReadData(ref stInfo) == false )
				return 0;
			m_nRecRate = stInfo.uiTSRecRate;
			return m_nRecRate;
		}

		public long GetLastExtentSize( [MarshalAs(UnmanagedType.U1)] bool continuous)
		{

			CExtent pExtent = null;
			long size = 0;
			CExtent pLBNChkExtent = null;
			pExtent = null;
			pLBNChkExtent = null;
			if(!continuous) 
			{

				// In non-continuous mode only the last extent's length is returned.
				if(m_nNumOfExtents > 0)
					pExtent = GetExtent((int)(m_nNumOfExtents-1));
				if(pExtent != null)
					size = pExtent.ExtentLength;
				
			}else{
				// Walks backward from the last extent, adding lengths while each earlier extent
				// ends exactly where the next one starts. E.g. extents at LBN 100 (10 sectors),
				// 110 (5) and 115 (2) are all summed; if the first sat at LBN 50, the walk would
				// stop before it. Layer is not compared. With no extents the start index is -1, so
				// the result is 0.
				for(int i=(int)(m_nNumOfExtents-1); i>=0; i--)
				{
					pExtent = GetExtent(i);
					if(pLBNChkExtent != null)
					{
						if(pExtent.LBN+pExtent.ExtentSector != pLBNChkExtent.LBN)
							break;
					}
					pLBNChkExtent = pExtent;
					size += pExtent.ExtentLength;
					
				}

			}
			
			return size;
		}
		public uint GetTopLBN()
		{
			CExtent pExtent = null;
			// Start LBN of the first extent. An empty list gives 0, the same value as an extent
			// starting at LBN 0.
			pExtent = GetExtent(0);
			if(pExtent != null)
				return pExtent.LBN;
			else
				return 0;
		}

		public uint GetLastLBN()
		{
			CExtent pExtent = null;

			// Returns the inclusive last sector: LBN 200 with 8 sectors gives 207. With no extents
			// the index wraps to -1, GetExtent rejects it, and 0 is returned.
			pExtent = GetExtent((int)(m_nNumOfExtents-1));
			if(pExtent != null)
				return pExtent.LBN+pExtent.ExtentSector-1;
			else
				return 0;
		}
		
	}
}
