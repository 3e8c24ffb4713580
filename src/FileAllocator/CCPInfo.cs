/*
 * Stores the settings for one disc as plain get/set properties with no checks: table paths,
 * version, BCA flag, mode, unique ID, region code and layer size. It also has two static helpers
 * that read numbers from fixed positions in a file name. CCPTableFile.CreateEncEntry uses
 * ClipName2No to get the clip number for each .m2ts sector it describes.
 */
using System;
using DM_Hash;

namespace FileAllocator
{
    /// <summary>
    /// CCPInfo の概要の説明です。
    /// </summary>
    public class CCPInfo
    {
        private CContentHashTable m_contentHashTable;
        private CCPTableFile m_CPTableFile;
        private string m_cptblPath;
        private string m_cptblPath0;
        private string m_cptblPath1;
        private string m_version;
        private byte m_BCAFlag;
        private byte m_cpMode;
        private string m_uniqueID;
        private byte m_regionCode;
        private uint m_layerSize;

        // プロパティ
        public CContentHashTable ContentHashTable
        {
            get { return m_contentHashTable; }
            set { m_contentHashTable = value; }
        }
        public CCPTableFile CPTableFile
        {
            get { return m_CPTableFile; }
            set { m_CPTableFile = value; }
        }
        public string CpTblPath
        {
            get { return m_cptblPath; }
            set { m_cptblPath = value; }
        }
        public string CpTblPath0
        {
            get { return m_cptblPath0; }
            set { m_cptblPath0 = value; }
        }
        public string CpTblPath1
        {
            get { return m_cptblPath1; }
            set { m_cptblPath1 = value; }
        }
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
        public byte BCAFlag
        {
            get { return m_BCAFlag; }
            set { m_BCAFlag = value; }
        }
        public byte CpMode
        {
            get { return m_cpMode; }
            set { m_cpMode = value; }
        }
        public string UniqueID
        {
            get { return m_uniqueID; }
            set { m_uniqueID = value; }
        }
        public byte RegionCode
        {
            get { return m_regionCode; }
            set { m_regionCode = value; }
        }
        public uint LayerSize
        {
            get { return m_layerSize; }
            set { m_layerSize = value; }
        }

        // パブリックメソッド
        public static ushort GetCCICPSUnitNo(string name)
        {
            // A name shorter than 16 characters returns 0, so a zero result can also mean the name
            // was not parsed.
            ushort cpsUnitNo = 0;
            string str;

            // CCIファイルから確定するのはCPSUnitNoのみ。
            if(name.Length >= 16)
            {
                // Takes the five characters at positions 7 to 11. If those characters are "00012",
                // the result is 12. Convert.ToUInt16 throws FormatException on non-digits and
                // OverflowException above 65535.
                str = name.Substring(7, 5);
                cpsUnitNo = Convert.ToUInt16(str);
            }

            return cpsUnitNo;
        }

        // クリップ番号（"00001.m2ts"→1）
        public static uint ClipName2No(string name)
        {
            uint clipNo = 0;

            // A name shorter than 10 characters gives 0. Otherwise the first five characters must
            // be digits, so "00123.m2ts" gives 123, or Convert.ToUInt32 throws.
            if(name.Length >= 10)
            {
                clipNo = Convert.ToUInt32(name.Substring(0, 5));
            }

            return clipNo;
        }
    }
}
