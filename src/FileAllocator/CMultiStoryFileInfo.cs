/*
 * Holds one file with its layer and splits the file's size into a given number of extents. Every
 * part except the last is rounded up to a multiple of 6144, and the last part takes whatever
 * remains. GetTopLBN and GetLastLBN read the first and last entries of the list and return 0 when
 * it is empty.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace FileAllocator
{
	// ファイル管理クラス
	public class CMultiStoryFileInfo
	{
		public CAllocationFile m_pFile;
		public ArrayList m_pExtList;
		public byte m_nLayer;

		public CMultiStoryFileInfo(CAllocationFile pFile, byte nLayer)
		{
			m_pFile = pFile;
			m_pExtList = new ArrayList();
			m_nLayer = nLayer;
		}

		// エクステントの先頭LBNを取得
		public uint GetTopLBN()
		{
			CExtent pExt = null;
			uint nLBN;

			if(m_pExtList.Count <= 0) {
				nLBN = 0;
			} else {
				pExt = m_pExtList[0] as CExtent;
				nLBN = pExt.LBN;
			}
			return nLBN;
		}

		// エクステントの最終LBNを取得
		public uint GetLastLBN()
		{
			CExtent pExt = null;
			int nEnd;
			int nCount = m_pExtList.Count;

			if (nCount <= 0)
			{
				nEnd = 0;
			}
			else
			{
				pExt = m_pExtList[nCount-1] as CExtent;
				// The result is inclusive: an extent at LBN 100 with 9 sectors ends at 108.
				nEnd = (int)(pExt.LBN + pExt.ExtentSector) - 1;
			}
			return (uint)nEnd;
		}

		// エクステントリストを算出する
		[return:MarshalAs(UnmanagedType.U1)]
		public bool CalcExtent(int nPart)
		{
			long nSize,nGoukei;
			int i;
			CExtent pExt = null;

			m_pExtList.Clear();

			// １エクステントあたりの最大容量を算出
			nSize = m_pFile.FileSize / (long)nPart;

			// セクタ単位に切り上げ
			if (nSize % 6144L != 0)
			{
				nSize = ((nSize + 6144L - 1) / 6144L * 6144L);
			}

			// If a rounded part is larger than 1073676288, the method returns false and leaves the
			// list empty.
			if (nSize > 1073676288L) {
				return false;
			}

			nGoukei = nSize * (long)nPart;

			// 端数処理
			long nMargine, nLast;
			// For example, FileSize 30000 with nPart 2 gives a part of 15000, rounded to 18432.
			// The total of 36864 overshoots by 6864, so the last part is 11568, and the sector
			// counts are 9 and 5.
			if (nGoukei > m_pFile.FileSize)
			{
				nMargine = nGoukei - m_pFile.FileSize;
				nLast = nSize - nMargine;
			}
			else
			{
				nMargine = m_pFile.FileSize - nGoukei;
				nLast = nSize + nMargine;
			}

			// エクステントリストを生成
			for (i = 0; i < nPart; i++)
			{
				if (i < (nPart - 1))
				{
					nGoukei = nSize;
				}
				else
				{
					nGoukei = nLast;
				}
				uint nSector = (uint)(nGoukei / 2048L);
				// Each extent is built with the file's layer and zeros, and only its length and
				// sector count are set here.
				pExt = new CExtent(m_nLayer, 0, 0, 0);
				pExt.ExtentLength = (uint)nGoukei;
				pExt.ExtentSector = nSector;
				m_pExtList.Add(pExt);
			}

			return true;
		}
	}
}
