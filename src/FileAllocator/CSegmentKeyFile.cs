/*
 * Opens the file through the base class, reads a single 16-bit value into m_numOfSKB and closes
 * the file, which NumOfSKB then exposes. A failed open returns false before any read.
 */
using System.Runtime.InteropServices;
using MuxCommon;



namespace FileAllocator
{
	public class CSegmentKeyFile : CBinFile
	{
		ushort m_numOfSKB;

		public CSegmentKeyFile(ErrorDelegate pED, WarningDelegate pWD) : base(pED, pWD)
		{
		}

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ReadInfo()
		{
			if (!OpenRead())
			{
				return false;
			}

			bool ret = Read16(ref m_numOfSKB);
			
			Close();

			return ret;
		}

		public ushort NumOfSKB
		{
			get { return m_numOfSKB; }
		}
    };
}
