/*
 * Keeps the seamless-connection links between files as a list of CSeamlessConData entries, one per
 * distinct previous file ID. Each entry holds the IDs of the files that follow it and a parallel
 * list of layer-over flags. ReadFromFsDesc fills the list from the first Seamless_connection_unit
 * row of the NewDataSet, asking the allocator whether each link crosses layers; the query methods
 * then answer by index or by file ID. Repeated previous IDs are merged and repeated links dropped,
 * so the list keeps the order in which IDs first appear.
 */
using System;
using System.Collections;


namespace FileAllocator
{
    public partial class CSeamlessConUnit
    {
        public NewDataSet m_pFsDesc;
        public CAllocator m_pAlloc;
        /// <summary>
        /// CSeamlessConData entries, unique by m_nID.
        /// </summary>
        public ArrayList m_pList;
        public CErrorDetail m_pError;

        public CSeamlessConUnit(NewDataSet pFsDesc, CAllocator pAlloc)
        {
            m_pFsDesc = pFsDesc;
            m_pAlloc = pAlloc;

            m_pList = new ArrayList();
        }

        public void SetError(CErrorDetail pError)
        {
            m_pError = pError;
        }

        /// <summary>
        /// m_pError must be set through SetError first.
        /// </summary>
        public string GetLastError()
        {
            return m_pError.GetLastErrorDescription();
        }

        /// <summary>
        /// Only the first connection-unit row is read; each Previous row pairs its File_ID with
        /// every Current_File_ID under it. Returns the number of distinct previous IDs, not the
        /// number of links, and 0 when there are no unit rows.
        /// </summary>
        public int ReadFromFsDesc()
        {
            int i;
            int j;
            int nPrevCount = 0;
            int nCurCount = 0;
            NewDataSet.PreviousRow[] pPrevRows = null;
            NewDataSet.Current_File_IDRow[] pCurRows = null;
            uint nPrevID;
            uint nCurID;

            if (m_pFsDesc.Seamless_connection_unit.Count <= 0)
            {
                return 0;
            }

            pPrevRows = m_pFsDesc.Seamless_connection_unit[0].GetPreviousRows();

            nPrevCount = pPrevRows.Length;
            for (i = 0; i < nPrevCount; i++)
            {
                nPrevID = pPrevRows[i].File_ID;
                pCurRows = pPrevRows[i].GetCurrent_File_IDRows();
                nCurCount = pCurRows.Length;

                for (j = 0; j < nCurCount; j++)
                {
                    nCurID = pCurRows[j].Current_File_ID_text;
                    AddListFsDesc(nPrevID, nCurID);
                }
            }

            return m_pList.Count;
        }

        public int GetPrevIDCount()
        {
            return m_pList.Count;
        }

        /// <summary>
        /// An out-of-range index gives 0 here, while GetPrevID and GetCurID return 0xffffffff.
        /// </summary>
        public int GetCurIDCount(int nPrevIdx)
        {
            CSeamlessConData pCon = null;

            if ((nPrevIdx < 0) || (nPrevIdx >= GetPrevIDCount()))
            {
                return 0;
            }

            pCon = m_pList[nPrevIdx] as CSeamlessConData;

            return pCon.m_pToList.Count;
        }

        public uint GetPrevID(int nPrevIdx)
        {
            CSeamlessConData pCon = null;

            if ((nPrevIdx < 0) || (nPrevIdx >= GetPrevIDCount()))
            {
                return 0xffffffff;
            }

            pCon = m_pList[nPrevIdx] as CSeamlessConData;

            return pCon.m_nID;
        }

        public uint GetCurID(int nPrevIdx, int nCurIdx)
        {
            CSeamlessConData pCon = null;

            if ((nPrevIdx < 0) || (nPrevIdx >= GetPrevIDCount()))
            {
                return 0xffffffff;
            }

            pCon = m_pList[nPrevIdx] as CSeamlessConData;

            if ((nCurIdx < 0) || (nCurIdx >= pCon.m_pToList.Count))
            {
                return 0xffffffff;
            }

            // Convert.ToUInt32 reads the boxed value whether it was stored as a uint or, as
            // AddListPlayList stores it, as an int.
            return Convert.ToUInt32(pCon.m_pToList[nCurIdx]);
        }

        /// <summary>
        /// Returns a new list copied from the entry, so changing it leaves m_pList untouched;
        /// returns null when nID has no entry.
        /// </summary>
        public ArrayList GetToIDs(UInt32 nID)
        {
            int i;
            
            CSeamlessConData pData = null;
            ArrayList pArray = null;
            
            pData = FindPrevItem(nID);
            if (pData == null)
            {
                return null;
            }

            pArray = new ArrayList();

            int nCount = pData.m_pToList.Count;
            for (i = 0; i < nCount; i++)
            {
                pArray.Add(pData.m_pToList[i]);
            }

            return pArray;
        }

        /// <summary>
        /// Every previous ID that links to nID, each at most once, in list order; the list is empty
        /// rather than null when there are none.
        /// </summary>
        public ArrayList GetFromIDs(uint nID)
        {
            int i, j;

            CSeamlessConData pData = null;
            ArrayList pFromIDs = null;

            pData = null;
            pFromIDs = new ArrayList();

            int nPrevCount = GetPrevIDCount();
            for (i = 0; i < nPrevCount; i++)
            {
                pData = m_pList[i] as CSeamlessConData;

                int nCount = pData.m_pToList.Count;
                for (j = 0; j < nCount; j++)
                {
                    if (Convert.ToUInt32(pData.m_pToList[j]) != nID)
                    {
                        continue;
                    }

                    pFromIDs.Add(pData.m_nID);
                    break;
                }
            }

            return pFromIDs;
        }

        /// <summary>
        /// Returns the flag stored with the matching link, or false when the two IDs are not
        /// linked. Previous IDs are unique, so the search stops at the first entry for nFromID.
        /// </summary>
        public bool IsLayerOver(uint nFromID, uint nToID)
        {
            int i;
            int j;
            CSeamlessConData pData = null;

            int nPrevCount = GetPrevIDCount();
            for (i = 0; i < nPrevCount; i++)
            {
                pData = m_pList[i] as CSeamlessConData;

                if (pData.m_nID != nFromID)
                {
                    continue;
                }

                int nCurCount = GetCurIDCount(i);
                for (j = 0; j < nCurCount; j++)
                {
                    if (Convert.ToUInt32(pData.m_pToList[j]) != nToID)
                    {
                        continue;
                    }

                    return Convert.ToBoolean(pData.m_pIsLayerOver[j]);
                }

                break;
            }

            return false;
        }

        /// <summary>
        /// Checks that nFromID comes before nToID in the allocator's physical file list; for the
        /// list A, B, C, B to C gives true and C to B gives false. Returns true when nFromID has no
        /// links or there is no file list, and false when either file is not in the list. Equal IDs
        /// also give false, because the else branch never sets nToIdx for the file that matched
        /// nFromID.
        /// </summary>
        public bool IsSequenceOK(uint nFromID, uint nToID)
        {
            int i;
            ArrayList pArray = null;

            int nFromIdx;
            int nToIdx;

            CAllocationFile pBaseFile = null;

            pArray = GetToIDs(nFromID);
            nFromIdx = -1;
            nToIdx = -1;
            if (pArray == null)
            {
                return true;
            }

            // pArray is reused: the link list was needed only for the null check, and from here it
            // holds the physical file list.
            pArray = m_pAlloc.GetPhysicalFileList();
            if (pArray == null)
            {
                return true;
            }

            int nCount = pArray.Count;
            for (i = 0; i < nCount; i++)
            {
                pBaseFile = pArray[i] as CAllocationFile;

                if (pBaseFile.FileId == nFromID)
                {
                    nFromIdx = i;
                }
                else if (pBaseFile.FileId == nToID)
                {
                    nToIdx = i;
                }

                if ((nFromIdx >= 0) && (nToIdx >= 0))
                {
                    break;
                }
            }

            if ((nFromIdx < 0) || (nToIdx < 0))
            {
                return false;
            }

            return nFromIdx < nToIdx;
        }

        /// <summary>
        /// The allocator is asked about the layer crossing for every pair, even a repeated link
        /// that is then dropped. A new previous ID gets its own entry, with this link as its first
        /// target.
        /// </summary>
        private void AddListFsDesc(uint nPrevID, uint nCurID)
        {
            CSeamlessConData pData = null;

            pData = FindPrevItem(nPrevID);
            bool bIsLayerOver = m_pAlloc.IsLayerOver(nPrevID, nCurID);
            if (pData == null)
            {
                pData = new CSeamlessConData();
                pData.m_nID = nPrevID;
                pData.m_pToList.Add(nCurID);
                pData.m_pIsLayerOver.Add(bIsLayerOver);

                m_pList.Add(pData);
                return;
            }

            int nIndex = FindCurItem(pData, nCurID);
            if (nIndex >= 0)
            {
                return;
            }

            pData.m_pToList.Add(nCurID);
            pData.m_pIsLayerOver.Add(bIsLayerOver);
        }

        /// <summary>
        /// The same merge as AddListFsDesc, but keyed by file names that FileNameToID resolves to
        /// IDs; a pair with a null name or an unknown file is ignored, and no layer-over flag is
        /// recorded.
        /// </summary>
        private void AddListPlayList(string prevName, string curName)
        {
            CSeamlessConData pData = null;

            if (prevName == null)
            {
                return;
            }

            int nPrevID = FileNameToID(prevName);
            int nCurID = FileNameToID(curName);
            if ((nPrevID < 0) || (nCurID < 0))
            {
                return;
            }

            pData = FindPrevItem((uint)nPrevID);
            if (pData == null)
            {
                pData = new CSeamlessConData();
                pData.m_nID = (uint)nPrevID;
                pData.m_pToList.Add(nCurID);

                m_pList.Add(pData);
                return;
            }

            int nIndex = FindCurItem(pData, (uint)nCurID);
            if (nIndex >= 0)
            {
                return;
            }

            pData.m_pToList.Add(nCurID);
        }

        /// <summary>
        /// Matches the name against the physical file list without regard to case; returns the file
        /// ID as an int, or -1 when there is no match or no list.
        /// </summary>
        private int FileNameToID(string pName)
        {
            int i;
            CAllocationFile pFile = null;
            ArrayList pArray = m_pAlloc.GetPhysicalFileList();

            if ((pName == null) || (pArray == null))
            {
                return -1;
            }

            for (i = 0; i < pArray.Count; i++)
            {
                pFile = pArray[i] as CAllocationFile;
                if (string.Compare(pFile.FileName, pName, true) == 0)
                {
                    return (int)pFile.FileId;
                }
            }

            return -1;
        }

        /// <summary>
        /// Entry whose previous ID is nID, or null.
        /// </summary>
        private CSeamlessConData FindPrevItem(uint nID)
        {
            int i;
            CSeamlessConData pData = null;

            int nCount = m_pList.Count;
            for (i = 0; i < nCount; i++)
            {
                pData = m_pList[i] as CSeamlessConData;

                if (pData.m_nID != nID)
                {
                    continue;
                }

                return pData;
            }

            return null;
        }

        /// <summary>
        /// Index of nID among pData's targets, or -1.
        /// </summary>
        private int FindCurItem(CSeamlessConData pData, uint nID)
        {
            int i;

            int nCount = pData.m_pToList.Count;
            for (i = 0; i < nCount; i++)
            {
                if (Convert.ToUInt32(pData.m_pToList[i]) != nID)
                {
                    continue;
                }

                return i;
            }

            return -1;
        }
    }
}
