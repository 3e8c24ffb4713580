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
			Exception e = null;

			try {
				m_pFs = new FileStream(pFileName, FileMode.Create);
				if (m_fileSize > 0) {
					m_pFs.SetLength(m_fileSize);
				}
				m_pWriter = new BinaryWriter(m_pFs);
			} catch (Exception ec) {
				e = ec;

				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
					this,
					e.Message);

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
			Exception e = null;
			if (m_nSequence != 0) {

				try {
					m_pWriter.Close();
					m_pFs = null;
					m_pWriter = null;
					m_nSequence = 0;
				} catch (Exception ec) {
					e = ec;

					m_pError.SetErrorList(
						CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
						this,
						e.Message);

					return false;
				}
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
