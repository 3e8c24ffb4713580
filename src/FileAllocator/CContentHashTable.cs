/*
 * Builds the content hash tables for the .m2ts clips in the allocator's physical file list: one
 * table per layer, each with an optional backup copy, split at a layer-break file when one is set.
 * The setters and the FileID properties must be filled in first, because every step finds files
 * through m_allocator and reports through m_pError. CreateEmptyFiles reserves files of the size
 * CalcFileSize predicts. WriteFile then reads the break LBN, turns clips into CContentHashItem
 * entries, sorts and numbers their hash units, and counts them per layer. It writes, backs up and
 * re-measures the layer 0 table, then the layer 1 table if a break file is set. The header
 * counters and LayerBreakLBN hold values only after WriteFile has run.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Collections;
using MuxCommon;


namespace FileAllocator
{
    public partial class CContentHashTable : MuxNotice
    {
        private CAllocator m_allocator;
        private CAllocationDirectory m_root;
        /// <summary>
        /// CContentHashItem entries appended by CreateItems; SetStartHUNo reorders them in place.
        /// </summary>
        private ArrayList m_items;
        private CErrorDetail m_pError;

        private string m_folder;
        /// <summary>
        /// Zero means no layer break, so only the layer 0 tables are created and written.
        /// </summary>
        private uint m_layerBreakFileID;
        /// <summary>
        /// When true and the break file is a clip, that clip is split between the layers at
        /// m_layerBreakLBN, giving one item on each layer.
        /// </summary>
        private bool m_layerBreakIsPTS;
        private uint m_layerBreakLBN;

        /// <summary>
        /// Header counters filled by CreateHeaderInfo; the clip counts include only items with at
        /// least one hash unit.
        /// </summary>
        uint m_TotalNumOfHU;
        uint m_NumOfHU_0;
        uint m_NumOfHU_1;
        uint m_NumOfClipFiles_0;
        uint m_NumOfClipFiles_1;
        uint m_CHTOffset_0;
        uint m_CHTOffset_1;
        /// <summary>
        /// Allocator file IDs of the layer 0 and layer 1 tables and their backups, set through the
        /// FileID properties; GetTableFile and ResetFileSize find files by these IDs.
        /// </summary>
        uint m_FileID_0;
        uint m_FileID_1;
        uint m_FileID_0_back;
        uint m_FileID_1_back;

        public CContentHashTable()
        {
            m_items = new ArrayList();
        }

        public void SetRootFolder(CAllocationDirectory root)
        {
            m_root = root;
        }

        public void SetError(CErrorDetail pError)
        {
            m_pError = pError;
        }

        public void SetAllocator(CAllocator pAlloc)
        {
            m_allocator = pAlloc;
        }

        public void SetFolder(string path)
        {
            m_folder = path;
        }

        public string GetFolder()
        {
            return m_folder;
        }

        /// <summary>
        /// isPTS chooses whether a clip break file is split across both layers (true) or placed
        /// whole on layer 1.
        /// </summary>
        public void SetLayerBreakFile(uint fileID, bool isPTS)
        {
            m_layerBreakFileID = fileID;
            m_layerBreakIsPTS = isPTS;
        }

        /// <summary>
        /// Replaces the file at path with size zero bytes, written in chunks of at most 1024 from a
        /// zeroed buffer; for 2500 bytes the writes are 1024, 1024 and 452, and a size of 0 leaves
        /// an empty file.
        /// </summary>
        private bool CreateEmptyFile(string path, UInt32 size)
        {
            System.IO.FileAttributes FileAttr = new FileAttributes();
            UInt32 RemainingSize;
            UInt32 WriteSize;
            BinaryWriter pWriter = null;
            byte[] pBuffer = null;
            bool bFileExist;

            try
            {
                FileStream pStream = null;

                bFileExist = System.IO.File.Exists(path);
                if (bFileExist)
                {
                    // An existing file's attributes are saved and cleared so that even a read-only
                    // file can be deleted; they are put back after writing, minus ReadOnly.
                    FileAttr = System.IO.File.GetAttributes(path);
                    System.IO.File.SetAttributes(path, FileAttributes.Normal);
                    System.IO.File.Delete(path);
                }

                pStream = new System.IO.FileStream(path, FileMode.Create, FileAccess.Write);
                pWriter = new BinaryWriter(pStream);

                pBuffer = new byte[1024];
                pBuffer.Initialize();

                WriteSize = (size > 1024) ? 1024 : size;
                RemainingSize = size;
                while (RemainingSize > 0)
                {
                    if (RemainingSize < WriteSize)
                    {
                        WriteSize = RemainingSize;
                    }

                    pWriter.Write(pBuffer, 0, (int)WriteSize);

                    RemainingSize = RemainingSize - WriteSize;
                }

                pWriter.Close();
                pStream.Close();
                if (bFileExist)
                {
                    System.IO.File.SetAttributes(path, FileAttr & ~FileAttributes.ReadOnly);
                }
            }
            catch (System.Exception e)
            {
                // The writer is closed so the handle is released, and an IOException from Close is
                // ignored so that the first error is the one reported.
                if (pWriter != null)
                {
                    try
                    {
                        pWriter.Close();
                    }
                    catch (IOException)
                    {
                    }
                }
                // Each failure is recorded in m_pError and raised through ThrowMuxErr with the
                // file path, and the caller gets false.
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                ThrowMuxErr(MuxStatusCode.E_FS_CREATE_FILE_FAILED, e.Message, -1.0f, path);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The order matters: items need the break LBN to split the break clip, start numbers need
        /// the full item list, and the header counts read the numbered items. Each layer's table is
        /// copied to its backup only once it is fully written, then ResetFileSize updates the
        /// allocator's sizes from disk. Any failure stops the sequence and returns false.
        /// </summary>
        public bool WriteFile()
        {
            GetLayerBreakLBN();
            CreateItems();
            SetStartHUNo();
            CreateHeaderInfo();

            if (!WriteFile((byte)0))
            {
                return false;
            }

            if (!CopyToBackup(0))
            {
                return false;
            }
            ResetFileSize(0);

            // The second layer exists only when a layer-break file was set.
            if (m_layerBreakFileID != 0)
            {
                if (!WriteFile((byte)1))
                {
                    return false;
                }

                if (!CopyToBackup(1))
                {
                    return false;
                }
                ResetFileSize(1);
            }

            return true;
        }

        public bool CreateEmptyFiles()
        {
            if (!CreateEmptyFiles((byte)0))
            {
                return false;
            }

            if (m_layerBreakFileID != 0)
            {
                return CreateEmptyFiles((byte)1);
            }

            return true;
        }

        /// <summary>
        /// A missing primary or backup file is skipped; each file that exists is filled with
        /// CalcFileSize(layer) zero bytes, and ResetFileSize then copies the on-disk lengths into
        /// the allocator's records.
        /// </summary>
        private bool CreateEmptyFiles(byte layer)
        {
            uint size = CalcFileSize(layer);
            CAllocationFile pFile = GetTableFile(layer, false);
            CAllocationFile pBack = GetTableFile(layer, true);

            if ((pFile != null) && !CreateEmptyFile(pFile.FilePath, size))
            {
                return false;
            }
            if ((pBack != null) && !CreateEmptyFile(pBack.FilePath, size))
            {
                return false;
            }

            ResetFileSize(layer);
            return true;
        }

        // ContentHash00<layer>.tbl: Starting_HU_Num, Clip_Num, HU_Offset_in_Clip for each clip,
        // then the least significant 8 bytes of the SHA-1 of each hash unit.
        private bool WriteFile(byte layer)
        {
            // Makes two passes over the same items. The first writes one 12-byte big-endian entry
            // per clip; the second hashes each 196608-byte hash unit and appends 8 bytes, so the
            // hash values start at GetHashValueOffset(layer). Both passes skip items on other
            // layers and items with no hash units, so entries and hash values stay matched.
            CAllocationFile pTarget = GetTableFile(layer, false);
            CAllocationFile pClip = null;
            CContentHashItem pItem = null;
            byte[] pBuffer = new byte[196608];
            byte[] pEntry = new byte[12];
            byte[] pHash = null;
            SHA1 pSha = SHA1.Create();
            string path = null;

            // With no table file for this layer there is nothing to write, and this counts as
            // success.
            if (pTarget == null)
            {
                return true;
            }

            path = pTarget.FilePath;
            try
            {
                // FileMode.Create truncates a pre-sized empty file, so the table ends up exactly
                // as long as what is written.
                using (FileStream pStream = new FileStream(pTarget.FilePath, FileMode.Create, FileAccess.Write))
                {
                    foreach (object pObj in m_items)
                    {
                        pItem = pObj as CContentHashItem;
                        if ((pItem.LayerNo != layer) || (pItem.HUCount == 0))
                        {
                            continue;
                        }
                        SetUInt32(pEntry, 0, pItem.StartHUNo);
                        SetUInt32(pEntry, 4, pItem.ClipNo);
                        SetUInt32(pEntry, 8, pItem.HUOffset);
                        pStream.Write(pEntry, 0, 12);
                    }

                    foreach (object pObj in m_items)
                    {
                        pItem = pObj as CContentHashItem;
                        if ((pItem.LayerNo != layer) || (pItem.HUCount == 0))
                        {
                            continue;
                        }
                        pClip = m_allocator.FindFile(pItem.FileID);
                        // path follows the clip being read, so an error names the file that
                        // failed.
                        path = pClip.FilePath;
                        using (FileStream pClipStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                        {
                            // The offset is computed as a long so it cannot wrap: as a uint, 21846
                            // units times 196608 already exceeds 4294967295. For the layer 1 item
                            // of a split clip, HUOffset is the layer 0 part's count, so hashing
                            // resumes where layer 0 stopped.
                            pClipStream.Seek((long)pItem.HUOffset * 196608L, SeekOrigin.Begin);
                            for (uint hu = 0; hu < pItem.HUCount; hu++)
                            {
                                // HUCount counts only whole units, so bytes past the last full
                                // unit are never read; a short read means the clip holds less data
                                // than its recorded size or extents gave.
                                if (pClipStream.Read(pBuffer, 0, pBuffer.Length) != pBuffer.Length)
                                {
                                    throw new IOException("The clip is shorter than its hash units.");
                                }
                                pHash = pSha.ComputeHash(pBuffer);
                                // Bytes 12 to 19 of the 20-byte SHA-1 digest.
                                pStream.Write(pHash, 12, 8);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                ThrowMuxErr(MuxStatusCode.E_FS_CREATE_FILE_FAILED, e.Message, -1.0f, path);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites the backup table with the primary one; if either file is missing there is
        /// nothing to copy, and this counts as success.
        /// </summary>
        private bool CopyToBackup(int layer)
        {
            CAllocationFile pFile = GetTableFile(layer, false);
            CAllocationFile pBack = GetTableFile(layer, true);

            if ((pFile == null) || (pBack == null))
            {
                return true;
            }

            try
            {
                System.IO.File.Copy(pFile.FilePath, pBack.FilePath, true);
            }
            catch (System.Exception e)
            {
                m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, this, e.Message);
                ThrowMuxErr(MuxStatusCode.E_FS_CREATE_FILE_FAILED, e.Message, -1.0f, pBack.FilePath);
                return false;
            }

            return true;
        }

        // ContentHash00<layer>.tbl (back: the AACS/DUPLICATE copy)
        private CAllocationFile GetTableFile(int layer, bool back)
        {
            if (layer == 0)
            {
                return m_allocator.FindFile(back ? m_FileID_0_back : m_FileID_0);
            }
            return m_allocator.FindFile(back ? m_FileID_1_back : m_FileID_1);
        }

        /// <summary>
        /// Writes val big-endian into dst[pos] to dst[pos + 3]; for example 0x01020304 becomes 01
        /// 02 03 04.
        /// </summary>
        private static void SetUInt32(byte[] dst, int pos, uint val)
        {
            dst[pos] = (byte)(val >> 24);
            dst[pos + 1] = (byte)(val >> 16);
            dst[pos + 2] = (byte)(val >> 8);
            dst[pos + 3] = (byte)val;
        }

        /// <summary>
        /// Byte offset of the first hash value in the layer's table, just past the 12-byte clip
        /// entries; with 3 clips it is 36. The value is correct only once CreateHeaderInfo has
        /// counted the clips.
        /// </summary>
        public UInt32 GetHashValueOffset(byte layer)
        {
            UInt32 offset;
            if (layer == 0)
            {
                offset = m_NumOfClipFiles_0 * 12u;
            }
            else
            {
                offset = m_NumOfClipFiles_1 * 12u;
            }

            return offset;
        }

        public UInt32 TotalNumOfHU
        {
            get { return m_TotalNumOfHU; }
        }

        public UInt32 NumOfHU_0
        {
            get { return m_NumOfHU_0; }
        }

        public UInt32 NumOfHU_1
        {
            get { return m_NumOfHU_1; }
        }

        public UInt32 NumOfClipFiles_0
        {
            get { return m_NumOfClipFiles_0; }
        }

        public UInt32 NumOfClipFiles_1
        {
            get { return m_NumOfClipFiles_1; }
        }

        public UInt32 CHTOffset_0
        {
            get { return m_CHTOffset_0; }
        }

        public UInt32 CHTOffset_1
        {
            get { return m_CHTOffset_1; }
        }

        public UInt32 FileID_0
        {
            get { return m_FileID_0; }
            set { m_FileID_0 = value; }
        }

        public UInt32 FileID_1
        {
            get { return m_FileID_1; }
            set { m_FileID_1 = value; }
        }

        public UInt32 FileID_0_back
        {
            get { return m_FileID_0_back; }
            set { m_FileID_0_back = value; }
        }

        public UInt32 FileID_1_back
        {
            get { return m_FileID_1_back; }
            set { m_FileID_1_back = value; }
        }

        public UInt32 LayerBreakLBN
        {
            get { return m_layerBreakLBN; }
        }

        /// <summary>
        /// Predicts a table's size as 12 bytes per clip plus 8 per hash unit; for clips of 10 and 5
        /// units that is 2*12 + 15*8 = 144 bytes. Layer 0 takes every file before the break file,
        /// and also the break file when the break is PTS. Layer 1 takes the break file and
        /// everything after it. The break file is counted whole here, and non-clip files add
        /// nothing. When no file matches the break ID, layer 0 covers the whole list.
        /// </summary>
        private uint CalcFileSize(byte layer)
        {
            CAllocationFile pTarget;
            ArrayList pArray = null;
            uint clip_count;
            uint hu_count;
            uint fileSize;

            pTarget = null;
            clip_count = 0;
            hu_count = 0;
            fileSize = 0;
            pArray = m_allocator.GetPhysicalFileList();
            if (layer == 0)
            {
                for (int loop = 0; loop < pArray.Count; loop++)
                {
                    pTarget = pArray[loop] as CAllocationFile;
                    if (m_layerBreakFileID == pTarget.FileId)
                    {
                        if (m_layerBreakIsPTS)
                        {
                            hu_count += GetClipHUNum(pTarget);
                            clip_count += 1;
                        }

                        break;  // exit loop
                    }

                    hu_count += GetClipHUNum(pTarget);
                    clip_count += GetClipNum(pTarget);
                }
            }
            else
            {
                bool layer_break = false;
                for (int loop = 0; loop < pArray.Count; loop++)
                {
                    pTarget = pArray[loop] as CAllocationFile;
                    if (m_layerBreakFileID == pTarget.FileId)
                    {
                        layer_break = true;
                    }
                    if (layer_break)
                    {
                        hu_count += GetClipHUNum(pTarget);
                        clip_count += GetClipNum(pTarget);
                    }
                }
            }

            fileSize = 0;
            fileSize += (clip_count * 12u);
            fileSize += (hu_count * 8u);
            return fileSize;
        }

        /// <summary>
        /// Number of whole hash units in a clip file, 0 for any other file; a 500000-byte clip
        /// holds 2 units (393216 bytes), and the rest is ignored.
        /// </summary>
        private uint GetClipHUNum(CBaseFile pFile)
        {
            uint hu_count = 0;
            if (IsCPFile(pFile))
            {
                hu_count = (uint)(pFile.FileSize / 196608L);
            }

            return hu_count;
        }

        private uint GetClipNum(CBaseFile pFile)
        {
            uint clip_count = 0;
            if (IsCPFile(pFile))
            {
                clip_count = 1;
            }

            return clip_count;
        }

        /// <summary>
        /// Stays 0 when the allocator has no layer break.
        /// </summary>
        private void GetLayerBreakLBN()
        {
            CLayerBreak pLayerBreak = null;
            m_layerBreakLBN = 0;
            pLayerBreak = m_allocator.LayerBreak;
            if (pLayerBreak == null)
            {
                return;
            }

            m_layerBreakLBN = pLayerBreak.LayerBreakPoint;
        }

        /// <summary>
        /// Walks the physical file list in order, creating one item per clip; the layer switches
        /// from 0 to 1 at the break file. A non-clip break file only switches the layer for the
        /// files after it. A clip break file goes whole to layer 1, unless the break is PTS: then a
        /// layer 0 item is added for it first, giving two items for the same file. Returns the item
        /// count.
        /// </summary>
        private int CreateItems()
        {
            CAllocationFile pTarget;
            CContentHashItem pItem;
            ArrayList pArray = null;
            pTarget = null;
            pItem = null;
            CContentHashItem pPrev = null;
        
            byte layer;
            layer = 0;

            pArray = m_allocator.GetPhysicalFileList();
            for (int loop = 0; loop < pArray.Count; loop++)
            {
                pTarget = pArray[loop] as CAllocationFile;
                if (!(IsCPFile(pTarget)) && (m_layerBreakFileID == pTarget.FileId))
                {
                    layer = 1;
                }
                if (!(IsCPFile(pTarget)))
                {
                    continue;
                }
                if (m_layerBreakFileID == pTarget.FileId)
                {
                    if (m_layerBreakIsPTS)
                    {
                        pItem = CreateItem(pTarget, pPrev, layer);
                        m_items.Add(pItem);
                        pPrev = pItem;
                    }
                    layer = 1;
                }

                pItem = CreateItem(pTarget, pPrev, layer);
                m_items.Add(pItem);
                pPrev = pItem;
            }

            return m_items.Count;
        }

        /// <summary>
        /// After sorting with CContentHashTableCompare, numbers the hash units of all items in one
        /// running sequence that does not restart per layer; counts of 10, 5 and 7 give start
        /// numbers 0, 10 and 15. An item with no units takes the current number and does not
        /// advance it.
        /// </summary>
        private void SetStartHUNo()
        {
            uint value = 0;
            int loop;
            CContentHashItem pItem = null;

            SortItemByLayerAndClipNo();
            for (loop = 0; loop < m_items.Count; loop++)
            {
                pItem = m_items[loop] as CContentHashItem;
                pItem.StartHUNo = value;
                value += pItem.HUCount;
            }
        }

        /// <summary>
        /// The clip number comes from CCPInfo.ClipName2No on the file name. For the PTS break file,
        /// HUCount is replaced by the part on the given layer, and the layer 1 item's HUOffset is
        /// set to the layer 0 item's HUCount so its units follow on. This relies on CreateItems
        /// adding the layer 0 item first.
        /// </summary>
        private CContentHashItem CreateItem(CAllocationFile pFile, CContentHashItem prev, byte layer)
        {
            CContentHashItem item = null;

            item = new CContentHashItem();

            item.ClipNo = CCPInfo.ClipName2No(pFile.FileName);
            item.FileID = pFile.FileId;
            item.LayerNo = layer;
            item.HUCount = GetHUCount(pFile);
            if ((m_layerBreakFileID == pFile.FileId) && (m_layerBreakIsPTS))
            {
                item.HUCount = GetLayerBreakHUNum(pFile, layer);
                if (layer != 0)
                {
                    prev = FindLayerBreakItem(pFile.FileId, 0);
                    if (prev != null)
                    {
                        item.HUOffset = prev.HUCount;
                    }
                }
            }

            return item;
        }

        private uint GetHUCount(CAllocationFile target)
        {
            uint hu_count = 0;
            if (!(IsCPFile(target)))
            {
                return 0;
            }

            hu_count = (uint)(target.FileSize / 196608L);
            return hu_count;
        }

        /// <summary>
        /// First item for the given file and layer, or null.
        /// </summary>
        private CContentHashItem FindLayerBreakItem(uint nFileID, byte layer)
        {
            int loop;
            CContentHashItem pItem = null;

            for (loop = 0; loop < m_items.Count; loop++)
            {
                pItem = m_items[loop] as CContentHashItem;
                if ((pItem.FileID == nFileID) && (pItem.LayerNo == layer))
                {
                    return pItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Per layer, sums the hash units and counts the clips that have at least one unit; this is
        /// the same filter WriteFile uses, so the clip counts match the entries written.
        /// </summary>
        private void CreateHeaderInfo()
        {
            CContentHashItem pItem = null;

            m_NumOfHU_1 = 0;
            m_NumOfHU_0 = 0;
            m_NumOfClipFiles_1 = 0;
            m_NumOfClipFiles_0 = 0;
            
            for (int loop = 0; loop < m_items.Count; loop++)
            {
                pItem = m_items[loop] as CContentHashItem;
                if (pItem.LayerNo == 0)
                {
                    m_NumOfHU_0 += pItem.HUCount;
                    if (pItem.HUCount > 0)
                    {
                        m_NumOfClipFiles_0 += 1;
                    }
                }
                else
                {
                    m_NumOfHU_1 += pItem.HUCount;
                    if (pItem.HUCount > 0)
                    {
                        m_NumOfClipFiles_1 += 1;
                    }
                }
            }

            m_TotalNumOfHU = m_NumOfHU_0 + m_NumOfHU_1;
        }

        /// <summary>
        /// Sums the extent lengths on one side of the layer break and converts them to whole hash
        /// units. Layer 0 adds extents from the start until the first one whose LBN is at or past
        /// m_layerBreakLBN; layer 1 adds that extent and every one after it. With 400000 bytes
        /// before the break and 300000 after, layer 0 gets 2 units and layer 1 gets 1; partial
        /// units on each side are dropped.
        /// </summary>
        private uint GetLayerBreakHUNum(CAllocationFile pFile, byte layer)
        {
            long length = 0;
            int loop;
            CExtent pExtent;
            CExtent pTargetExtent = null;
            pExtent = null;
            uint count = 0;
            bool layer_break;
            int extentNum;
            length = 0;
            extentNum = (int)pFile.NumOfExtents;
            if (layer == 0)
            {
                for (loop = 0; loop < extentNum; loop++)
                {
                    pTargetExtent = pFile.GetExtent(loop);
                    if (pTargetExtent.LBN >= m_layerBreakLBN)
                    {
                        break;
                    }
                    length += (long)pTargetExtent.ExtentLength;
                }
            }
            else
            {
                layer_break = false;
                for (loop = 0; loop < extentNum; loop++)
                {
                    pExtent = pFile.GetExtent(loop);
                    if (pExtent.LBN >= m_layerBreakLBN)
                    {
                        layer_break = true;
                    }
                    if (layer_break)
                    {
                        length += (long)pExtent.ExtentLength;
                    }
                }
            }
            count = (uint)(length / 196608L);
            return count;
        }

        /// <summary>
        /// A clip is any entry that is not a directory and whose extension is .m2ts, compared
        /// without regard to case.
        /// </summary>
        private bool IsCPFile(CBaseFile pFile)
        {
            CAllocationFile pTarget = null;

            if (pFile.FileType == (int)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
            {
                return false;
            }

            pTarget = pFile as CAllocationFile;
            if (String.Compare(pTarget.FileExt, ".m2ts", true) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For the layer's table and backup, copies the on-disk length into the allocator's record
        /// when it differs. The extents are then replaced by one extent of the new length, starting
        /// at the old first extent's layer and LBN. A file without extents gets only the size
        /// update, and a zero length leaves it with no extents.
        /// </summary>
        private void ResetFileSize(byte layer)
        {
            int loop;
            CAllocationFile pTarget;
            ArrayList pArray = null;
            FileInfo fileInfo;
            pTarget = null;
            fileInfo = null;
            CExtent pOldExtent = null;

            pArray = m_allocator.GetPhysicalFileList();
            for (loop = 0; loop < pArray.Count; loop++)
            {
                pTarget = pArray[loop] as CAllocationFile;
                if ((layer == 0) && (m_FileID_0 != pTarget.FileId) && (m_FileID_0_back != pTarget.FileId))
                {
                    continue;
                }
                if ((layer == 1) && (m_FileID_1 != pTarget.FileId) && (m_FileID_1_back != pTarget.FileId))
                {
                    continue;
                }

                fileInfo = new FileInfo(pTarget.FilePath);
                if (pTarget.FileSize == fileInfo.Length)
                {
                    continue;
                }

                pTarget.FileSize = fileInfo.Length;
                pOldExtent = pTarget.GetExtent(0);
                if (pOldExtent == null)
                {
                    continue;
                }

                pTarget.RemoveAllExtent();
                if (pTarget.FileSize > 0)
                {
                    pTarget.AddExtent(pOldExtent.Layer, pOldExtent.LBN, (uint)pTarget.FileSize, 1);
                }
            }
        }

        /// <summary>
        /// Sorts m_items in place with CContentHashTableCompare; SetStartHUNo depends on this
        /// order.
        /// </summary>
        private void SortItemByLayerAndClipNo()
        {
            CContentHashTableCompare comp = null;

            comp = new CContentHashTableCompare();
            m_items.Sort(comp);
        }
    }
}
