/*
 * Writes a small binary file describing each layer's sector range: one layer-count byte, then, per
 * layer, its number, a transfer-rate byte and three big-endian 32-bit values for block count,
 * first sector and last sector. m_nSequence enforces the order Open, then WriteNumOfLayer, then
 * any number of WritePicInfo calls, and Close resets it. SetError and SetDriveType belong before
 * writing, because failures go to m_pError and the layer-0 count depends on the drive type.
 */
using System;
using System.IO;
using MuxCommon;

namespace FileAllocator
{
	public class CPicFile {
		private int				m_nSequence;
		private FileStream		m_pFs;
		private BinaryWriter	m_pWriter;
		private uint			m_fileSize;

		private CErrorDetail m_pError;
		private MuxDriveType m_driveType;

		public CPicFile() {
			m_nSequence = 0;
			m_pFs = null;
			m_pWriter = null;
			m_fileSize = 0;
		}

		public bool Open(string pFileName) {
			try {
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

		public bool WriteNumOfLayer(byte byNum) {
			if (m_nSequence != 1) {
				return false;
			}

			try {
				m_pWriter.Write(byNum);
			} catch (Exception e) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
					this,
					e.Message);

				return false;
			}

			m_nSequence = 2;

			return true;
		}

		public bool WritePicInfo(byte byLayerNumber, byte byTransferRate, uint nFAU, uint nLAU) {
			uint nTmp;

			if (m_nSequence != 2) {
				return false;
			}

			try {
				// 層 (0/1)
				m_pWriter.Write(byLayerNumber);

				// 転送レート (0=30, 1=60)
				m_pWriter.Write(byTransferRate);

				// ブロック数
				if (byLayerNumber == 0) {
					// The count includes both ends, plus one more on layer 0 for drives other than
					// OHR. FAU 100 and LAU 199 give 100, or 101 in that case.
					if (m_driveType == MuxDriveType.OHR)
						nTmp = nLAU - nFAU + 1;
					else
						nTmp = nLAU - nFAU + 2;
				} else if (byLayerNumber == 1) {
					nTmp = nLAU - nFAU + 1;
				} else {
					// The layer and rate bytes are already written when an unknown layer number
					// returns false here.
					return false;
				}

				// Reverses the byte order so that BinaryWriter, which writes little-endian, puts
				// the value on disk high byte first: 258 is written as 00 00 01 02.
				nTmp = (((nTmp & 0xFF000000) >> 24) | ((nTmp & 0x00FF0000) >> 8) | ((nTmp & 0x0000FF00) << 8) | ((nTmp & 0x000000FF) << 24));
				m_pWriter.Write(nTmp);

				// 開始セクタ/終了セクタ
				nTmp = nFAU;
				nTmp = (((nTmp & 0xFF000000) >> 24) | ((nTmp & 0x00FF0000) >> 8) | ((nTmp & 0x0000FF00) << 8) | ((nTmp & 0x000000FF) << 24));
				m_pWriter.Write(nTmp);

				nTmp = nLAU;
				nTmp = (((nTmp & 0xFF000000) >> 24) | ((nTmp & 0x00FF0000) >> 8) | ((nTmp & 0x0000FF00) << 8) | ((nTmp & 0x000000FF) << 24));
				m_pWriter.Write(nTmp);
			} catch (Exception e) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
					this,
					e.Message);

				return false;
			}

			return true;
		}

		/// <summary>
		/// If closing throws, the sequence stays set, so a later Close tries again.
		/// </summary>
		public bool Close() {
			if (m_nSequence == 0)
				return true;

			try {
				m_pWriter.Close();
				m_pFs = null;
			} catch (Exception e) {
				m_pError.SetErrorList(
					CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION,
					this,
					e.Message);

				return false;
			}

			m_pFs = null;
			m_pWriter = null;
			m_nSequence = 0;

			return true;
		}

		public void SetError(CErrorDetail pError) {
			m_pError = pError;
		}

		public void SetDriveType(MuxDriveType type)
		{
			m_driveType = type;
		}
	}
}
