/*
 * Writes a big-endian binary map of files and their extents: a file count, then, for each file, a
 * header followed by its extent records. m_nSequence enforces the call order. Open sets it to 1,
 * WriteNumOfFile moves it from 1 to 2, each WriteFileHeader sets 3, WriteUnit is accepted only in
 * 3, and Close returns it to 0. Failures are recorded in the CErrorDetail given to SetError and
 * signalled by a false return.
 */
using System;
using System.IO;
using System.Collections;
using MuxCommon;

namespace FileAllocator {
	public class CFileAddrMap {
		private int				m_nSequence;
		private FileStream		m_pFs;
		private BinaryWriter	m_pWriter;
		private int				m_nUnitNumber;
		private uint			m_fileSize;

		private CErrorDetail m_pError;

		public CFileAddrMap() {
			m_nSequence = 0;
			m_pFs = null;
			m_pWriter = null;
			m_nUnitNumber = 0;
			m_fileSize = 0;
		}

		public bool Open(string pFileName) {
			try {
				// FileMode.Create truncates any existing file. The stream is pre-sized only when
				// SetFileSize was given a nonzero size before Open.
				m_pFs = new FileStream(pFileName, FileMode.Create);
				if (m_fileSize > 0) {
					m_pFs.SetLength(m_fileSize);
				}
				m_pWriter = new BinaryWriter(m_pFs);
			} catch (Exception e) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
					this,
					e.Message);

				if (m_pFs != null) {
					m_pFs.Close();
				}
				m_pFs = null;

				return false;
			}

			m_nSequence = 1;

			return true;
		}

		public void SetFileSize(uint size) {
			m_fileSize = size;
		}

		public bool Close() {
			// Closing the writer also closes the FileStream. A map that was never opened closes as
			// a no-op success.
			if (m_nSequence != 0) {

				try {
					m_pWriter.Close();
					m_pFs = null;
					m_pWriter = null;
					m_nSequence = 0;
				} catch (Exception e) {
					m_pError.SetErrorList(
						CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
						this,
						e.Message);

					return false;
				}
			}

			return true;
		}

		// ファイル数 (2バイト)
		public bool WriteNumOfFile(int nNum) {
			if (m_nSequence != 1) {
				return false;
			}

			// High byte first, so 300 is written as 0x01, 0x2C. Counts above 65535 keep only their
			// low 16 bits.
			if (!WriteBytes(new byte[] { (byte)(nNum >> 8), (byte)nNum })) {
				return false;
			}

			m_nSequence = 2;

			return true;
		}

		// ファイルヘッダ: パス長 (2バイト), パス, エクステント数 (2バイト)
		public bool WriteFileHeader(int nPathLength, string pPath, int nNumOfExtents) {
			byte[] buf;

			// State 3 is accepted too, so the next file's header can follow the previous file's
			// extents.
			if (m_nSequence != 2 && m_nSequence != 3) {
				return false;
			}

			// Layout is length (2) + path + extent count (2), so a 5-character path gives a 9-byte
			// buffer. nPathLength must not exceed pPath.Length.
			buf = new byte[nPathLength + 4];
			buf[0] = (byte)(nPathLength >> 8);
			buf[1] = (byte)nPathLength;
			System.Text.Encoding.ASCII.GetBytes(pPath, 0, nPathLength, buf, 2);
			buf[nPathLength + 2] = (byte)(nNumOfExtents >> 8);
			buf[nPathLength + 3] = (byte)nNumOfExtents;

			if (!WriteBytes(buf)) {
				return false;
			}

			// Extent numbering restarts at 0 for each file.
			m_nUnitNumber = 0;
			m_nSequence = 3;

			return true;
		}

		// エクステント: 番号 (2バイト), 開始LSN (4バイト), 終了LSN (4バイト)
		public bool WriteUnit(uint nStartLSN, uint nEndLSN) {
			if (m_nSequence != 3) {
				return false;
			}

			// Each record is 10 bytes. Unit 1 from 0x10 to 0x20 is written as 00 01 00 00 00 10 00
			// 00 00 20.
			if (!WriteBytes(new byte[] {
					(byte)(m_nUnitNumber >> 8), (byte)m_nUnitNumber,
					(byte)(nStartLSN >> 24), (byte)(nStartLSN >> 16), (byte)(nStartLSN >> 8), (byte)nStartLSN,
					(byte)(nEndLSN >> 24), (byte)(nEndLSN >> 16), (byte)(nEndLSN >> 8), (byte)nEndLSN })) {
				return false;
			}

			m_nUnitNumber++;

			return true;
		}

		private bool WriteBytes(byte[] buf) {
			try {
				m_pWriter.Write(buf);
			} catch (Exception e) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
					this,
					e.Message);

				return false;
			}

			return true;
		}

		public void SetError(CErrorDetail pError) {
			m_pError = pError;
		}
	}

	public class CSeamlessConData {
		public uint			m_nID;
		public ArrayList	m_pToList;
		public ArrayList	m_pIsLayerOver;

		public CSeamlessConData() {
			m_pToList		= new ArrayList();
			m_pIsLayerOver	= new ArrayList();
		}
	}
}
