/*
 * Reads management files under one base directory: m2ts.ifo, SSQ{n}/sequence.ifo,
 * SSQ{n}/CPI/cpi.list and the CPI files it names. CIMFBase opens binary files with a BinaryReader
 * placed past their first 10 bytes, opens the list as text, and holds a fixed-size record buffer.
 * Binary subclasses fill m_recBuff and unpack big-endian bit fields with get_bit, walking down
 * from the record's top bit. CIMF_m2ts caches its one read, CIMF_sequence reopens on every call,
 * CIMF_cpilist keeps its reader open between lines, and CIMF_cpi must be opened through its
 * two-argument Open before sequential buffered reads.
 */
using System.IO;
using System;
using System.Runtime.InteropServices;
using MuxCommon;
using Microsoft.VisualC;

namespace FileAllocator
{
	/// <summary>
	/// CIMFBase uses this to choose a text or binary reader and to decide whether to allocate the
	/// CPI read buffer.
	/// </summary>
	public enum FileType
	{
		FileType_m2tsifo = 0,
		FileType_seqifo,
		FileType_cpilist,
		FileType_cpi
	};


	public class CIMF_m2ts : CIMFBase
	{
		IMFData_M2TSInfo		m_data;
		bool				m_bIsRead;

		public CIMF_m2ts(string pPath)
					: base(FileType.FileType_m2tsifo, pPath, 0, 0)
		{
			m_bIsRead = false;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Open()
		{
			// Opens {path}/m2ts.ifo, and openDB leaves the stream at offset 10.
			bool iRet = openDB(String.Format("{0}/m2ts.ifo", m_pPath));
			return iRet;
		}

		public override void Close()
		{
			closeDB();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ReadData(ref IMFData_M2TSInfo pData)
		{
			bool iRet = true;

			// After one successful read, later calls return the cached values without touching the
			// file.
			if (!m_bIsRead)
			{
				iRet = Open();
				if (!iRet)
				{
					return iRet;
				}

				try
				{
					m_data.uiTSRecRate = m_pBinReader.ReadUInt32();
					m_data.byNumSSQ = m_pBinReader.ReadByte();
					m_data.uiNumSourcePackets = m_pBinReader.ReadUInt32();

					// BinaryReader reads little-endian, so the bytes are reversed to get the
					// big-endian value; for example, bytes 00 00 01 2C read as 0x2C010000 and
					// become 0x0000012C = 300.
					m_data.uiTSRecRate = ((m_data.uiTSRecRate & 0xff000000) >> 24) |
							  ((m_data.uiTSRecRate & 0x00ff0000) >> 8) |
							  ((m_data.uiTSRecRate & 0x0000ff00) << 8) |
							  ((m_data.uiTSRecRate & 0x000000ff) << 24);

					m_data.uiNumSourcePackets = ((m_data.uiNumSourcePackets & 0xff000000) >> 24) |
							     ((m_data.uiNumSourcePackets & 0x00ff0000) >> 8) |
							     ((m_data.uiNumSourcePackets & 0x0000ff00) << 8) |
							     ((m_data.uiNumSourcePackets & 0x000000ff) << 24);

					closeDB();
					// The flag is set only after a read completes, so a call that throws leaves it
					// false and the next call retries the file.
					m_bIsRead = true;
				}
				catch (Exception)
				{
					closeDB();
					iRet = false;
				}
			}

			// On failure pData is left unchanged.
			if (iRet)
			{
				pData.uiTSRecRate = m_data.uiTSRecRate;
				pData.byNumSSQ = m_data.byNumSSQ;
				pData.uiNumSourcePackets = m_data.uiNumSourcePackets;
			}

			return iRet;
		}
	};

	// sequence.ifo操作クラス
	public class CIMF_sequence : CIMFBase
	{
		/// <summary>
		/// Each record is 26 bytes, or 208 bits; convert uses 198 of them, so the lowest 10 bits
		/// are ignored.
		/// </summary>
		public CIMF_sequence(string pPath, byte bySTC_id)
					: base(FileType.FileType_seqifo, pPath, bySTC_id, 26)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Open()
		{
			bool iRet = openDB(String.Format("{0}/SSQ{1}/sequence.ifo", m_pPath, m_bySTC_id));

			return iRet;
		}

		public override void Close()
		{
			closeDB();
		}

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReadData(ref IMFData_SeqInfo pData)
		{
			bool iRet = true;

			// There is no caching here: every call opens the file again and reads the first record
			// after offset 10.
			iRet = Open();
			if (!iRet)
			{
				return iRet;
			}

			try
			{
				m_pBinReader.Read(m_recBuff, 0, (int)m_uiRecordSize);
				closeDB();
				// Conversion works on m_recBuff, which keeps the bytes after the file is closed.
				convert(ref pData);
			}
			catch (Exception)
			{
				closeDB();
				iRet = false;
			}

			return iRet;
		}

		void convert(ref IMFData_SeqInfo pData)
		{
			// For 26 bytes this starts at bit 207, the top bit of byte 0, and each field moves the
			// cursor down by its width.
			UInt64 bit = (UInt64)(m_uiRecordSize * 8 - 1);

			pData.uiPCR_PID = (UInt16)get_bit(bit, 16);
			bit -= 16;

			pData.uiSPN_STC_start = (UInt32)get_bit(bit, 32);
			bit -= 32;

			pData.uiFirstSTC_base = get_bit(bit, 33);
			bit -= 33;

			pData.uiFirstSTC_extension = (UInt16)get_bit(bit, 9);
			bit -= 9;

			pData.uiLastSTC_base = get_bit(bit, 33);
			bit -= 33;

			pData.uiLastSTC_extension = (UInt16)get_bit(bit, 9);
			bit -= 9;

			pData.uiVideoStartPtm = get_bit(bit, 33);
			bit -= 33;

			pData.uiVideoEndPtm = get_bit(bit, 33);
			bit -= 33;
		}
	};

	// cpi.list操作クラス
	public class CIMF_cpilist : CIMFBase
	{
		/// <summary>
		/// With a record size of 0 no record buffer is allocated, and this type is opened as text.
		/// </summary>
		public CIMF_cpilist(string pPath, byte bySTC_id)
					: base(FileType.FileType_cpilist, pPath, bySTC_id, 0)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Open()
		{
			bool iRet = openDB(String.Format("{0}/SSQ{1}/CPI/cpi.list", m_pPath, m_bySTC_id));

			return iRet;
		}

		public override void Close()
		{
			closeDB();
		}

		// cpi.list の1行(PID 符号化方式 CPIファイル名)を読む。終端またはエラーで false
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ReadLine(ref IMFData_CPIList pData)
		{
			string pLine = null;
			string[] pFields = null;

			// Only the first call, or the first call after the list ends, opens the file; later
			// calls continue from the line after the previous match.
			if (m_pTxtReader == null && !Open())
			{
				return false;
			}

			try
			{
				while ((pLine = m_pTxtReader.ReadLine()) != null)
				{
					// Lines with fewer than three space- or tab-separated fields are skipped; for
					// example "0x1011 0x1b cpi0001" gives PID 4113, coding type 27 and file name
					// cpi0001.
					pFields = pLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
					if (pFields.Length >= 3)
					{
						// A new object is assigned because IMFData_CPIList is a class, so each
						// line gives the caller a new reference.
						pData = new IMFData_CPIList();
						pData.uiPID = Convert.ToUInt16(pFields[0], pFields[0].StartsWith("0x") ? 16 : 10);
						pData.byStream_coding_type = Convert.ToByte(pFields[1], pFields[1].StartsWith("0x") ? 16 : 10);
						pData.pCPIFileName = pFields[2];
						return true;
					}
				}
			}
			catch (Exception)
			{
			}

			// At end of file or on a parse error, the reader is closed and cleared, so the next
			// call starts again from the first line.
			closeDB();
			m_pTxtReader = null;
			return false;
		}
	};

	// cpi操作クラス
	public class CIMF_cpi : CIMFBase
	{
		/// <summary>
		/// The STC id is not stored here, because the directory comes from the two-argument Open;
		/// each record is 17 bytes, or 136 bits.
		/// </summary>
		public CIMF_cpi(string pPath, byte bySTC_id)
					: base(FileType.FileType_cpi, pPath, 0, 17)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Open(byte bySTC_id, string pFileName)
		{
			// Opens {path}/SSQ{id}/CPI/{name}, and openDB leaves the stream at offset 10.
			bool iRet = openDB(String.Format("{0}/SSQ{1}/CPI/{2}", m_pPath, bySTC_id, pFileName));

			return iRet;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Open()
		{
			// The parameterless Open only reports success; the file is opened through the overload
			// above.
			bool iRet = true;

			return iRet;
		}

		public override void Close()
		{
			closeDB();
		}

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReadRecord(ref IMFData_CPI pData)
		{
			bool iRet = true;

			try
			{
				// A count below 17 means the file ran out mid-record or at its end, which ends the
				// reading.
				if (readRecord() != m_uiRecordSize)
				{
					iRet = false;
					return iRet;
				}
				convert(ref pData);
			}
			catch (Exception)
			{
				iRet = false;
			}

			return iRet;
		}

		void convert(ref IMFData_CPI pData)
		{
			// The cursor starts at bit 135; the fields use 130 bits, and the last is the one-bit
			// angle flag.
			UInt64 bit = (UInt64)(m_uiRecordSize * 8 - 1);

			pData.byType = (byte)get_bit(bit, 8);
			bit -= 8;

			pData.uiPTS = get_bit(bit, 33);
			bit -= 33;

			pData.uiSize = (UInt32)get_bit(bit, 24);
			bit -= 24;

			pData.uiStartSPN = (UInt32)get_bit(bit, 32);
			bit -= 32;

			pData.uiEndSPN = (UInt32)get_bit(bit, 32);
			bit -= 32;

			if (get_bit(bit, 1) == 1)
			{
				pData.bIsAngleChangePoint = true;
			}
			else
			{
				pData.bIsAngleChangePoint = false;
			}
		}
	};

	public abstract class CIMFBase
	{
		FileType				 m_fileType;
		protected FileStream			 m_pStream;
		protected BinaryReader			 m_pBinReader;
		protected StreamReader			 m_pTxtReader;
		protected string			 m_pPath;
		protected byte				 m_bySTC_id;
		/// <summary>
		/// This is the size of one record, and get_bit counts its bits from m_uiRecordSize*8-1 down
		/// to 0.
		/// </summary>
		protected UInt16			 m_uiRecordSize;
		protected byte[]			 m_recBuff;
		private byte[]				 m_readBuff;
		/// <summary>
		/// m_uiCurrBuffP is the next unread index in m_readBuff, and m_uiBuffDataSize is the number
		/// of valid bytes in it; both start at 0, so the first readRecord refills at once.
		/// </summary>
		private UInt16				 m_uiCurrBuffP;
		private UInt16				 m_uiBuffDataSize;

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Open();

		public abstract void Close();

		public CIMFBase(FileType fileType, string pPath, byte bySTC_id, UInt16 uiRecordSize)
		{
			m_fileType = fileType;
			m_pPath = pPath;
			m_bySTC_id = bySTC_id;
			m_uiRecordSize = uiRecordSize;
			if (m_uiRecordSize != 0)
			{
				m_recBuff = new byte[m_uiRecordSize];
				m_recBuff.Initialize();
			}
			if (fileType == FileType.FileType_cpi)
			{
				m_readBuff = new byte[4096];
				m_readBuff.Initialize();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected bool openDB(string pFileName)
		{
			bool iRet = true;

			try
			{
				// Only cpi.list is read as text, and every other type gets a binary reader placed
				// past the first 10 bytes.
				if (m_fileType != FileType.FileType_cpilist)
				{
					m_pStream = new FileStream(pFileName, FileMode.Open, FileAccess.Read);
					if (m_pStream == null)
					{
						iRet = false;
					}

					if (iRet)
					{
						m_pBinReader = new BinaryReader(m_pStream);
						if (m_pBinReader == null)
						{
							iRet = false;
						}

						if (iRet)
						{
							m_pStream.Seek(10, SeekOrigin.Begin);
						}
					}
				}
				else
				{
					m_pTxtReader = new StreamReader(pFileName);
					if (m_pTxtReader == null)
					{
						iRet = false;
					}
				}
			}
			catch (Exception)
			{
				iRet = false;
			}

			return iRet;
		}

		protected void closeDB()
		{
			// The closeDB calls do nothing when the matching reader was never created.
			if (m_fileType != FileType.FileType_cpilist)
			{
				if (null != m_pBinReader)
				{
					m_pBinReader.Close();
					m_pStream.Close();
				}
			}
			else if (null != m_pTxtReader)
			{
				m_pTxtReader.Close();
			}
		}

		/// <summary>
		/// Copies one record from m_readBuff into m_recBuff and refills from the file when the
		/// buffered bytes run out; for example, on the first call 0 bytes are buffered, so it
		/// refills, reads up to 17 bytes, copies 17 and returns 17.
		/// </summary>
		protected UInt16 readRecord()
		{
			UInt16				uiRestSize;
			UInt16				uiReadSize;
			UInt16				uiCopyDataPtr = 0;

			uiRestSize = m_uiRecordSize;
			uiReadSize = (UInt16)(m_uiBuffDataSize - m_uiCurrBuffP);
			while (true)
			{
				if (uiReadSize >= uiRestSize)
				{
					Array.Copy(m_readBuff, (int)m_uiCurrBuffP, m_recBuff, (int)uiCopyDataPtr, (int)uiRestSize);
					m_uiCurrBuffP += uiRestSize;
					uiRestSize = 0;
					break;
				}
				else
				{
					Array.Copy(m_readBuff, (int)m_uiCurrBuffP, m_recBuff, (int)uiCopyDataPtr, (int)uiReadSize);

					m_uiCurrBuffP = 0;
					uiRestSize -= uiReadSize;
					uiCopyDataPtr += uiReadSize;
					// Each refill reads at most m_uiRecordSize bytes into the front of m_readBuff;
					// at end of file this returns 0, and the method returns the bytes copied so
					// far, such as 5 for a five-byte tail.
					m_uiBuffDataSize = (UInt16)m_pBinReader.Read(m_readBuff, 0, m_uiRecordSize);
					if (m_uiBuffDataSize == 0)
					{
						break;
					}
					else
					{
						uiReadSize = (UInt16)(m_uiBuffDataSize - m_uiCurrBuffP);
					}
				}
			}

			return (UInt16)(m_uiRecordSize - uiRestSize);
		}

		/// <summary>
		/// start_bit counts from the record's lowest bit, and bits are read from there toward lower
		/// bit numbers; for a 17-byte record with start 135, byteIndex is 16-16=0 and the mask is
		/// 0x80.
		/// </summary>
		protected UInt64 get_bit(UInt64 start_bit, UInt64 bit_length)
		{
			UInt64				bit = 0;
			UInt64				byteIndex;
			byte				bitMask;
			UInt64				i;

			byteIndex = (UInt64)(m_uiRecordSize - 1) - start_bit / 8;
			bitMask = (byte)(1 << (int)(start_bit % 8));
			bit = 0;
			for (i = 0; i < bit_length; i++)
			{
				bit = bit << 1;

				if ((m_recBuff[byteIndex] & bitMask) != 0)
				{
					bit |= 1;
				}

				// After bit 0 of a byte, reading moves on to the top bit of the next byte.
				if (bitMask == 1)
				{
					bitMask = 0x80;
					byteIndex++;
				}
				else
				{
					bitMask = (byte)(bitMask >> 1);
				}
			}

			return bit;
		}
	};

}
