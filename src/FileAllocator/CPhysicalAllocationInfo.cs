/*
 * Holds an ordered list of allocation files under one type byte, plus a separate counter of how
 * many files were added. AddFile appends a file, InsertFile places one right after the file with a
 * given ID, and GetFile reads by index, using the counter as the length. Setting NumOfFiles
 * directly changes which indices GetFile returns.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace FileAllocator
{
    /// <summary>
    /// CPhysicalAllocationInfo の概要の説明です。
    /// </summary>
    public class CPhysicalAllocationInfo
    {
        private byte m_byType;
        /// <summary>
        /// Goes up by one on each successful AddFile or InsertFile. GetFile treats it as the list
        /// length.
        /// </summary>
        private uint m_nNumOfFiles;
        // 物理割り当て情報に登録されたエントリ
        private System.Collections.ArrayList m_pFileList;
		
        public CPhysicalAllocationInfo(byte byType)
        {
            m_byType = 0;
            m_nNumOfFiles = 0;
            m_byType = byType;
            m_pFileList = new System.Collections.ArrayList();
        }

        // プロパティ
        public byte AllocationType
        {
            get { return m_byType; }
            set { m_byType = value; }
        }
        public uint NumOfFiles
        {
            get { return m_nNumOfFiles; }
            set { m_nNumOfFiles = value; }
        }

        // パブリックメソッド
        [return: MarshalAs(UnmanagedType.U1)] 
        public bool AddFile(CAllocationFile pFile)
        {
            // A null file is refused, and neither the list nor the counter changes.
            if(pFile == null)
            {
                return false;
            }

            m_pFileList.Add(pFile);
            ++m_nNumOfFiles;

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)] 
        public bool InsertFile(uint beforeID, CAllocationFile pFile)
        {
            int i;
            bool bInsert = false;
            CAllocationFile pTempFile = null;
			
            // An ID of 0 is refused. The method also returns false, without adding the file, when
            // no listed file has beforeID.
            if((beforeID == 0) || (pFile == null))
            {
                return false;
            }

            for(i = 0; i < m_pFileList.Count; i++)
            {
                pTempFile = GetFile(i);
                if(pTempFile.FileId == beforeID)
                {
                    // Inserts after the match. With IDs 5, 7, 9 and beforeID 7, the new file goes
                    // to index 2 and the file with ID 9 moves to index 3.
                    m_pFileList.Insert((i + 1), pFile);
                    ++m_nNumOfFiles;
                    bInsert = true;
                    break;
                }
            }

            return bInsert;
        }

        public CAllocationFile GetFile(int nIdx)
        {
            // The uint cast turns a negative index into a large value, so negative indices return
            // null, as do indices at or past the counter.
            if((uint)nIdx < m_nNumOfFiles)
            {
                return m_pFileList[nIdx] as CAllocationFile;
            }

            return null;
        }
    }
}
