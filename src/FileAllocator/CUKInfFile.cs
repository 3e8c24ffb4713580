/*
 * Reads a few header values from a binary file through CBinFile's big-endian helpers and keeps
 * them for later queries. ReadInfo reads a 32-bit start address at offset 0 and a 32-bit word at
 * offset 16, whose bit 0x8000 sets m_Use_SKB_Flag. It then seeks to the start address, reads a
 * 16-bit count, and closes the file. The getters return only what ReadInfo stored, so they give
 * zero before it runs.
 */
using MuxCommon;

namespace FileAllocator
{
    public class CUKInfFile : CBinFile
    {

        private uint m_UKBStartAddr; //Startng Location of UK Block
        private ushort m_NumOfCPSUnit; //Number of CPS Unit
        private bool m_Use_SKB_Flag; //Flag for skip on SKB Allocate according to UKB Table's Use_SKB_Flag

        public CUKInfFile(ErrorDelegate pED, WarningDelegate pWD)
            :base(pED, pWD)
        {

        }

        /// <summary>
        /// Each step runs only if the previous one succeeded, so values read before a failure are
        /// kept while later fields keep their earlier values.
        /// </summary>
        public bool ReadInfo()
        {
            bool ret = true;
            uint val32 = 0;
            ushort val16 = 0;

            if (OpenRead() == false)
            {
                return false;
            }

            ret = Read32(ref val32);
            if ( ret == true)
            {
                m_UKBStartAddr = val32;
            }

            if ( ret == true)
            {
                ret = Seek(16);
            }

            if ( ret == true)
            {
                ret = Read32(ref val32);
            }

            if ( ret == true)
            {
                m_Use_SKB_Flag = ( ( val32 & 0x00008000 ) != 0 ) ? true : false;
            }

            if ( ret == true)
            {
                ret = Seek(m_UKBStartAddr);
            }

            if ( ret == true)
            {
                ret = Read16(ref val16);
            }

            if ( ret == true)
            {
                m_NumOfCPSUnit = val16;
            }

            Close();
            return ret;
        }

        /// <summary>
        /// A start address of 0 yields 0; otherwise 16 is added, so a start of 0x30 (48) gives 64.
        /// </summary>
        public uint GetUKOffset()
        {
            if ( m_UKBStartAddr == 0 )
            {
                return 0;
            }
            return( m_UKBStartAddr + 16 );
        }

        public ushort GetCPSUnitCount()
        {
            return m_NumOfCPSUnit;
        }

    }
}
