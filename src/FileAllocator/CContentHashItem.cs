/*
 * Holds one entry of the content hash table: the clip number and allocator file ID it comes from,
 * the layer it is written to, and a run of hash units in that clip, given by HUOffset, HUCount and
 * the running StartHUNo.
 */
using System.Security.Cryptography;
using FileAllocator;


namespace FileAllocator
{
    public class CContentHashItem
    {
        private uint m_clipNo;
        private uint m_startHUNo;
        /// <summary>
        /// Counted in hash units, not bytes: the table writer seeks to HUOffset times 196608 in the
        /// clip file.
        /// </summary>
        private uint m_HUOffset;
        private uint m_HUCount;
        private uint m_fileID;
        private byte m_layerNo;

        public CContentHashItem()
        {
        }

        public uint ClipNo
        {
            get { return m_clipNo; }
            set { m_clipNo = value; }
        }

        public uint StartHUNo
        {
            get { return m_startHUNo; }
            set { m_startHUNo = value; }
        }

        public uint HUOffset
        {
            get { return m_HUOffset; }
            set { m_HUOffset = value; }
        }

        public uint HUCount
        {
            get { return m_HUCount; }
            set { m_HUCount = value; }
        }

        public uint FileID
        {
            get { return m_fileID; }
            set { m_fileID = value; }
        }

        public byte LayerNo
        {
            get { return m_layerNo; }
            set { m_layerNo = value; }
        }
    }
}
