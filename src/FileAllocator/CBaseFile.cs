/*
 * Holds the metadata shared by files and directories: a type byte taking FILE_CHARACTERISTICS
 * values, an id, size, name, path and extension, three timestamps each paired with a validity
 * flag, and an attribute mask and flags. Setting a timestamp marks it valid, while the validity
 * flags can also be set or cleared on their own.
 */
using System;
using System.Runtime.InteropServices;
using MuxCommon;

namespace FileAllocator
{
	public class CBaseFile
	{
		private byte m_byType;
		private uint m_nFileId;
		private long m_n64FileSize;
		private string m_pFileName;
		private string m_pFilePath;
		private string m_pFileExt;
		private DateTime m_dCreationDate;
		private DateTime m_dModificationDate;
		private DateTime m_dAccessDate;
		private bool m_bCreationDateValid;
		private bool m_bModificationDateValid;
		private bool m_bAccessDateValid;
		private uint m_attrMask;
		private uint m_attrFlags;

		public enum FILE_CHARACTERISTICS
		{
			FILE_CHAR_UNKNOWN = 0x00,
			FILE_CHAR_DIRECTORY = 0x01,
			FILE_CHAR_FILE = 0x02,
		};

		/// <summary>
		/// Date validity flags are not set here and keep their default false until a date is
		/// assigned.
		/// </summary>
		public CBaseFile(byte byFileType, uint nId, long nFileSize, string pFileName, string pFilePath, string pFileExt)
		{
			m_byType = byFileType;
			m_nFileId = nId;
			m_n64FileSize = nFileSize;
			m_pFileName = pFileName;
			m_pFilePath = pFilePath;
			m_pFileExt = pFileExt;
			m_attrMask = 0;
			m_attrFlags = 0;
		}

		/// <summary>
		/// The delegates are accepted but not stored; every field ends up zero, null or false.
		/// </summary>
		public CBaseFile(ErrorDelegate pED, WarningDelegate pWD)
		{
			m_byType = (byte)0;
			m_nFileId = 0;
			m_n64FileSize = 0;
			m_pFileName = null;
			m_pFilePath = null;
			m_pFileExt = null;
			m_bCreationDateValid = false;
			m_bModificationDateValid = false;
			m_bAccessDateValid = false;
			m_attrMask = 0;
			m_attrFlags = 0;
		}


		public byte FileType
		{
			get{return m_byType;}
			set{m_byType = value;}
		}

		public uint FileId
		{
			get{return m_nFileId;}
			set{m_nFileId = value;}
		}

		public long FileSize
		{
			get{return m_n64FileSize;}
			set{m_n64FileSize = value;}
		}

		public string FileName
		{
			get{return m_pFileName;}
			set{m_pFileName = value;}
		}

		public string FilePath
		{
			get{return m_pFilePath;}
			set{m_pFilePath = value;}
		}

		public string FileExt
		{
			get{return m_pFileExt;}
			set{m_pFileExt = value;}
		}

		public DateTime CreationDate
		{
			get{return m_dCreationDate;}
			// Assigning a date always marks it valid; a date never assigned reads as the default
			// DateTime, so check the flag before using it.
			set{m_dCreationDate = value; m_bCreationDateValid = true;}
		}

		public DateTime ModificationDate
		{
			get{return m_dModificationDate;}
			set{m_dModificationDate = value; m_bModificationDateValid = true;}
		}

		public DateTime AccessDate
		{
			get{return m_dAccessDate;}
			set{m_dAccessDate = value; m_bAccessDateValid = true;}
		}

		public bool IsCreationDateValid
		{
			// U1 marshals the bool as a single byte instead of the four-byte default, matching the
			// other flag properties.
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bCreationDateValid;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bCreationDateValid = value;}
		}
		public bool IsModificationDateValid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bModificationDateValid;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bModificationDateValid = value;}
		}

		public bool IsAccessDateValid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bAccessDateValid;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bAccessDateValid = value;}
		}

		/// <summary>
		/// Both attribute words start at zero in either constructor and are stored as given.
		/// </summary>
		public uint AttrMask
		{
			get{return m_attrMask;}
			set{m_attrMask = value;}
		}

		public uint AttrFlags
		{
			get{return m_attrFlags;}
			set{m_attrFlags = value;}
		}
	}
}
