/*
 * Builds a directory tree node that keeps its files and subdirectories in insertion order, with
 * two sets of counts: direct children and all descendants. Adding a child bumps this node's
 * counts, then walks up the parent chain to bump each ancestor's totals, and copies directory
 * flags onto the new child.
 */
using System.Runtime.InteropServices;
using System.Collections;

namespace FileAllocator
{
	public partial class CAllocationDirectory : CBaseFile
	{
		private uint m_nNumOfAllFiles;
		private uint m_nNumOfAllDirectories;

		private uint m_nNumOfFiles;
		private uint m_nNumOfDirectories;

		private bool m_bBackUpDirectory;
		private bool m_bAACSDirectory;
		private bool m_bCertDirectory;
		private System.Collections.ArrayList m_pChild;
		private CBaseFile m_pParentDir;

		/// <summary>
		/// Directories are created with size zero and no path or extension; a null parent marks a
		/// root, where the upward count walks stop.
		/// </summary>
		public CAllocationDirectory(uint nDirId, string pFileName, CAllocationDirectory pParentDir) : base((byte)FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY, nDirId, 0, pFileName, null, null)
		{
			m_pParentDir = pParentDir;
			m_pChild = new System.Collections.ArrayList();
		}

		public uint NumOfAllFilesAndDirectories
		{
			get{return (m_nNumOfAllFiles + m_nNumOfAllDirectories);}
		}

		public uint NumOfAllFiles
		{
			get{return m_nNumOfAllFiles;}
		}

		public uint NumOfAllDirectories
		{
			get{return m_nNumOfAllDirectories;}
		}

		public uint NumOfFilesAndDirectories
		{
			get {return (m_nNumOfFiles + m_nNumOfDirectories);}
		}

		public uint NumOfFiles
		{
			get {return m_nNumOfFiles;}
		}

		public uint NumOfDirectories
		{
			get{return m_nNumOfDirectories;}
		}

		public CBaseFile ParentDir
		{
			get{return m_pParentDir;}
		}

		public bool BackUpDirectory
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bBackUpDirectory;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bBackUpDirectory = value;}
		}

		public bool AACSDirectory
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bAACSDirectory;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bAACSDirectory = value;}
		}

		public bool CertDirectory
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{return m_bCertDirectory;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{m_bCertDirectory = value;}
		}

		public void AddFile(CBaseFile pFile)
		{
			CAllocationDirectory pDir = null;
			m_pChild.Add(pFile);
			m_nNumOfFiles++;
			m_nNumOfAllFiles++;
			(pFile as CAllocationFile).BackUpFile = m_bBackUpDirectory;
			(pFile as CAllocationFile).AACSFile = m_bAACSDirectory;

			// The extension test ignores case, so .CCI matches too.
			if( (m_bAACSDirectory==true) && string.Compare(pFile.FileExt, ".cci", true) == 0)
			{
				(pFile as CAllocationFile).CpsUnitNo = CCPInfo.GetCCICPSUnitNo(pFile.FileName);
			}

			// Ancestors get only the all-files total; their direct-file count stays unchanged.
			pDir = m_pParentDir as CAllocationDirectory;
			while(pDir!=null)
			{
				pDir.m_nNumOfAllFiles++;
				pDir = pDir.m_pParentDir as CAllocationDirectory;
			}
		}

		public void AddDirectory(CBaseFile pDir)
		{
			CAllocationDirectory pParent = null;
			m_pChild.Add(pDir);
			// Only the new directory itself is counted, not anything already inside it, so totals
			// stay right only when children are added after their directory is attached.
			m_nNumOfDirectories++;
			m_nNumOfAllDirectories++;
			// Only a true backup flag is passed down; the AACS and cert flags are not copied to
			// subdirectories.
			if(m_bBackUpDirectory)
				(pDir as CAllocationDirectory).m_bBackUpDirectory = m_bBackUpDirectory;
			pParent = m_pParentDir as CAllocationDirectory;
			while(pParent != null)
			{
				pParent.m_nNumOfAllDirectories++;
				pParent = pParent.m_pParentDir as CAllocationDirectory;
			}
		}

		public CBaseFile GetDirectoryOrFile(int nIdx)
		{
			// Casting to uint turns a negative index into a huge number, so -1 becomes 4294967295
			// and fails the same check as an index past the end.
			if((uint)nIdx < NumOfFilesAndDirectories)
				return m_pChild[nIdx] as CBaseFile;
			return null;
		}
	}
}
