/*
 * Keeps an in-memory tree of directories and files under a root directory with id 0, and computes
 * the sector layout of a volume built from that tree. Callers add directories and files by parent
 * id, and the parent must already exist. Extents are then added by file id, and every lookup walks
 * the tree depth-first. The metadata, UID mapping and file-sector calculations store rounded
 * counts in fields. The LBN, volume-length and layer getters sum those fields, so the calculations
 * must run first, and the layer addresses also depend on the drive type passed to SetDriveType.
 */
using System;
using System.Collections;
using System.IO;
using MuxCommon;

namespace FileAllocator
{
	public class CVolumeManager
	{
		/// <summary>
		/// Handed to each file created by AddFile; null if SetError was never called.
		/// </summary>
		private CErrorDetail	m_pError;
		private byte			m_byNumOfLayers;
		/// <summary>
		/// Both this and m_nReserveVolumeStructure are fixed at 288 by the constructor, one counted
		/// before the logical space and the other after it.
		/// </summary>
		private uint			m_nVolumeStructure;
		private uint			m_nMetadataFile;
		private uint			m_nUIDMappingDataFile;
		/// <summary>
		/// Callers fill these through Files0/Files1; CalcTotalFileSector then rounds each one up to
		/// a multiple of 32 in place.
		/// </summary>
		private uint			m_nFiles_0;
		private uint			m_nMetadataMirrorFile;
		private uint			m_nFiles_1;
		private uint			m_nReserveVolumeStructure;
		private string			m_pVolumeId;
		private string			m_pVolumeSetId;
		private string			m_AppId;
		private string			m_ImpId;
		private string			m_ImpUse;
		private string			m_pLogicalId;
		private string			m_pFileSetId;
		private DateTime		m_dRecordingDate;
		private bool			m_bRecordingDateValid;
		/// <summary>
		/// Only consulted by GetLayerLength when the volume has more than one layer.
		/// </summary>
		private byte			m_nMirrorLayerNo;
		private CAllocationDirectory m_pLogicalRoot;
		private MuxDriveType	m_driveType;


		public CVolumeManager()
		{
			m_byNumOfLayers			= 0;
			m_nVolumeStructure		= 288;
			m_nMetadataFile			= 0;
			m_nUIDMappingDataFile	= 0;
			m_nFiles_0				= 0;
			m_nMetadataMirrorFile	= 0;
			m_nFiles_1				= 0;
			m_nReserveVolumeStructure= 288;
			m_bRecordingDateValid	= false;
			m_nMirrorLayerNo		= 0;
			// The root has id 0 and no name, so SearchDirectory(0) returns it directly, and
			// GetLogicalFilePath stops before it.
			m_pLogicalRoot=new CAllocationDirectory(0,null,null);
		}
		public byte NumOfLayers{ get{ return m_byNumOfLayers;} set{m_byNumOfLayers = value;} }

		public uint MetadataFile{ get{ return m_nMetadataFile;} set{m_nMetadataFile = value;} }
		public uint UIDMappingDataFile{ get{ return m_nUIDMappingDataFile;} set{m_nUIDMappingDataFile = value;} }
		public uint MetadataMirrorFile{ get{ return m_nMetadataMirrorFile;} set{m_nMetadataMirrorFile = value;} }
		public uint Files0{ get{ return m_nFiles_0;} set{m_nFiles_0 = value;} }
		public uint Files1{ get{ return m_nFiles_1;} set{m_nFiles_1 = value;} }

		public string VolumeID{ get{ return m_pVolumeId;} set{m_pVolumeId = value;} }
		public string VolumeSetID{ get{ return m_pVolumeSetId;} set{m_pVolumeSetId = value;} }
		public string ApplicationID{ get{ return m_AppId;} set{m_AppId = value;} }
		public string ImplementationID{ get{ return m_ImpId;} set{m_ImpId = value;} }
		public string ImplementationUse{ get{ return m_ImpUse;} set{m_ImpUse = value;} }
		public string LogicalVolumeID{ get{ return m_pLogicalId;} set{m_pLogicalId = value;} }
		public string FileSetID{ get{ return m_pFileSetId;} set{m_pFileSetId = value;} }
		public byte MirrorLayerNo{ get{ return m_nMirrorLayerNo;} set{m_nMirrorLayerNo = value;} }


		/// <summary>
		/// Assigning a date also marks it valid; IsRecordingDateValid can clear the flag without
		/// touching the date.
		/// </summary>
		public DateTime RecordingDate{ get{ return m_dRecordingDate;} set{m_dRecordingDate = value;m_bRecordingDateValid=true;} }
		public bool IsRecordingDateValid{ get{ return m_bRecordingDateValid;} set{m_bRecordingDateValid = value;} }
		public void SetError(CErrorDetail pError){ m_pError = pError;}
		public void SetDriveType(MuxDriveType type){ m_driveType = type;}

		public CAllocationDirectory GetLogicalRootDirectory(){return m_pLogicalRoot;}
		public uint GetNumOfAllFiles(){ return m_pLogicalRoot.NumOfAllFiles;}

		/// <summary>
		/// Returns null when no directory has id nParentDirId; id 0 names the root.
		/// </summary>
		public CAllocationDirectory AddDirectory(uint nParentDirId, uint nDirId, string pFilename)
		{
			CAllocationDirectory pDir = null;
			CAllocationDirectory pParent = null;

			pDir = null;
			pParent = SearchDirectory(nParentDirId);
			if(pParent != null)
			{
				pDir = new CAllocationDirectory( nDirId, pFilename, pParent);
				if(pDir == null){ return null;}
				pParent.AddDirectory(pDir);
				return pDir;
			}
			return null;
		}
		/// <summary>
		/// Reads the size and extension of the file at pFilePath from disk, so FileInfo.Length
		/// throws FileNotFoundException if that path does not exist. Returns null when the parent
		/// id is not found.
		/// </summary>
		public CAllocationFile AddFile(uint nParentDirId, uint nFileId, string pFilename, string pFilePath, string pImfFolder)
		{
			CAllocationFile pFile;
			CAllocationDirectory pParent = null;
			FileInfo pFileInfo = null;

			pFile = null;
			pParent = SearchDirectory(nParentDirId);
			if(pParent != null)
			{
				pFileInfo = new FileInfo(pFilePath);
				long lFileSize = pFileInfo.Length;
				pFile = new CAllocationFile( nFileId, lFileSize, pFilename, pFilePath, pFileInfo.Extension, pParent, pImfFolder);
				pFile.SetError(m_pError);
				pFile.Init();
				pParent.AddFile(pFile);
				return pFile;
			}
			return null;
		}
		/// <summary>
		/// Finds the file anywhere in the tree by id; false if it is absent, otherwise whatever the
		/// file's own AddExtent returns.
		/// </summary>
		public bool AddExtent(uint nFileId, byte byLayer, uint nLBN, uint nLength, uint nSectors)
		{
			CAllocationFile pFile=null;

			pFile = SearchFile(	nFileId, m_pLogicalRoot);
			if(pFile != null)
			{
				return pFile.AddExtent(byLayer, nLBN, nLength, nSectors);
			}
			return false;
		}
		/// <summary>
		/// Adds pParent's whole subtree into nSectors, estimating each file's extents from its
		/// size. It counts one for the directory, one per file, extra sectors past 112 extents, and
		/// the directory's identifier bytes in units of 2048. Returns false if the file or
		/// subdirectory counts seen differ from what the directory reports.
		/// </summary>
		private bool CalcMetaDataSectors(ref uint nSectors, CAllocationDirectory pParent)
		{
			int nFileNum=0;
			uint nDescLength = 38;
			int nLoop;
			CBaseFile pChild = null;
			uint nHLength = 0;
			uint nHOneLength = 0;
			uint nIdx;
			uint nHSectors = 0;
			CBaseFile pBase = null;
			
			if(pParent == null){ return false;}
			nSectors++;

			for(nIdx=0;  nIdx<pParent.NumOfFilesAndDirectories; nIdx++)
			{
				pChild = pParent.GetDirectoryOrFile((int)nIdx);
				if(pChild.FileType == (byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_FILE)
				{
					nDescLength += GetFIDLength(pChild.FileName);
					nSectors++;
						// Length of DirectoryICB
					int nMaxExtentSize =  1073739776;
					// The comparison ignores case, so ".M2TS" also gets the smaller extent limit.
					if(String.Compare(pChild.FileExt,".m2ts",true) == 0)
					{
						nMaxExtentSize =  1073676288;
					}
					// Example: 3,000,000,000 bytes at the default limit gives 2 full extents plus
					// a remainder, so 3. Extra sectors appear only above 112: 300 extents leave
					// 188, and 188/124 rounds up to 2.
					nHLength = (uint)(pChild.FileSize/nMaxExtentSize);
					nHOneLength = 0;
					if((uint)(pChild.FileSize % nMaxExtentSize) != 0)
					{
						nHLength++;
					}
					if(nHLength > 112)
					{
						uint nLeft = nHLength - 112;
						nHOneLength = nLeft/124;
						if(nLeft % 124 != 0)
						{
							nHOneLength++;
						}
					}
					nSectors += nHOneLength;
					nFileNum++;
				}
			}

			if(nFileNum != pParent.NumOfFiles)
			{
				return false;
			}
			// set directory
			nFileNum=0;

			// Subdirectories are handled after all files, and each recursive call adds its
			// subtree's sectors into the same running total.
			for(nLoop=0; nLoop<pParent.NumOfFilesAndDirectories; nLoop++)
			{
				pBase = pParent.GetDirectoryOrFile(nLoop);
				if(pBase.FileType == (byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
				{
					nDescLength += GetFIDLength(pBase.FileName);
					if(CalcMetaDataSectors(ref nSectors, pBase as CAllocationDirectory) == false)
					{
						return false;
					}
					nFileNum++;
				}
			}
			if(nFileNum != pParent.NumOfDirectories)
			{
				return false;
			}
			// Example: 38 plus two 44-byte entries for the names "ABC" and "DEF" is 126 bytes,
			// which rounds up to 1.
			nHSectors = nDescLength/2048;
			if(nDescLength%2048 != 0)
			{
				nHSectors++;
			}
			nSectors += nHSectors;
			return true;
		}
		/// <summary>
		/// Same walk as CalcMetaDataSectors, but extra sectors come from the NumOfExtents each file
		/// reports rather than from its size.
		/// </summary>
		private bool CalcMetaDataSectorsAED(ref uint nSectors, CAllocationDirectory pParent)
		{
			int nFileNum=0;
			uint nDescLength = 38;
			int nLoop;
			CBaseFile pChild = null;
			CAllocationFile pFile=null;
			uint nHLength = 0;
			uint nHSectors = 0;
			CBaseFile pBase = null;
			
			if(pParent == null){ return false;}
			nSectors++;

			for(nLoop=0; nLoop<pParent.NumOfFilesAndDirectories; nLoop++)
			{
				pChild = pParent.GetDirectoryOrFile(nLoop);
				if(pChild.FileType == (byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_FILE)
				{
					nHLength = 0;
					pFile = pChild as CAllocationFile;
					nDescLength += GetFIDLength(pFile.FileName);
					nSectors++;						// Length of DirectoryICB
					if(pFile.NumOfExtents > 112)
					{
						uint nLeft = pFile.NumOfExtents-112;
						nHLength = nLeft/124;
						if(nLeft % 124 != 0)
						{
							nHLength++;
						}
					}
					nSectors += nHLength;
					nFileNum++;
				}
			}

			if(nFileNum != pParent.NumOfFiles)
			{
				return false;
			}
			// set directory
			nFileNum=0;

			for(nLoop=0; nLoop<pParent.NumOfFilesAndDirectories; nLoop++)
			{
				pBase = pParent.GetDirectoryOrFile(nLoop);
				if(pBase.FileType == (byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
				{
					nDescLength += GetFIDLength(pBase.FileName);
					if(CalcMetaDataSectorsAED(ref nSectors, pBase as CAllocationDirectory) == false)
					{
						return false;
					}
					nFileNum++;
				}
			}
			if(nFileNum != pParent.NumOfDirectories)
			{
				return false;
			}
			nHSectors = nDescLength/2048 ;
			if(nDescLength % 2048 != 0)
			{
				nHSectors++;
			}
			nSectors+=nHSectors;
			return true;
		}
		public uint CalcMetaDataSectors()
		{
			uint nSectors = 0;
			// On success the total is rounded up to a multiple of 32 and stored as both the
			// metadata and mirror sizes; on failure it returns 0 and leaves both fields unchanged.
			return CalcMetaDataSectors(ref nSectors, m_pLogicalRoot) ? SetMetaDataSectors(nSectors) : 0;
		}
		public uint CalcMetaDataSectorsAED()
		{
			uint nSectors = 0;
			return CalcMetaDataSectorsAED(ref nSectors, m_pLogicalRoot) ? SetMetaDataSectors(nSectors) : 0;
		}
		private uint SetMetaDataSectors(uint nSectors)
		{
			m_nMetadataFile = AdjustEccBlock(nSectors,false);
			m_nMetadataMirrorFile = m_nMetadataFile;
			return m_nMetadataFile;
		}
		/// <summary>
		/// Example: 200 entries give 48+3200=3248 bytes, which is 2 units of 2048 and then 32 after
		/// AdjustEccBlock.
		/// </summary>
		public uint CalcUIDMappingDataSectors()
		{
			uint nDataBytes = GetUIDMappingDataBytes();
			uint nUIDMappingDataSec;
			nUIDMappingDataSec = nDataBytes/2048;
			if(nDataBytes % 2048 != 0){ nUIDMappingDataSec++;}
			m_nUIDMappingDataFile = AdjustEccBlock(nUIDMappingDataSec,false);
			return m_nUIDMappingDataFile;
		}

		public uint GetUIDMappingDataBytes()
		{
			uint nBytes = 48;
			nBytes += (m_pLogicalRoot.NumOfAllFilesAndDirectories) * 16;
			return nBytes;
		}
		/// <summary>
		/// Any layer other than 0 is treated as layer 1. Repeating the call changes nothing, since
		/// a multiple of 32 stays the same.
		/// </summary>
		public uint CalcTotalFileSector(byte byLayer)
		{
			if(byLayer == 0)
			{
				m_nFiles_0 = AdjustEccBlock(m_nFiles_0, false);
				return m_nFiles_0;
			}
			else
			{
				m_nFiles_1 = AdjustEccBlock(m_nFiles_1, false);
				return m_nFiles_1;
			}
		}
		/// <summary>
		/// Prepends "\" plus each ancestor's name until it reaches a null parent or the id-0 root;
		/// file B in directory A under the root gives "\A\B". Returns null for a null file or an
		/// unnamed ancestor.
		/// </summary>
		public string GetLogicalFilePath(CAllocationFile pFile)
		{
			CBaseFile pFileDir;
			string pFilePath = null;
			pFileDir=null;

			if(pFile==null) return null;
			pFilePath=String.Copy(pFile.FileName);
			pFilePath=pFilePath.Insert(0,"\\");
			pFileDir=pFile.ParentDir;
			while(pFileDir!=null && pFileDir.FileId!=0)
			{
				if(pFileDir.FileName==null) return null;
				pFilePath=pFilePath.Insert(0,pFileDir.FileName);
				pFilePath=pFilePath.Insert(0,"\\");
				// ParentDir is read through whichever concrete class the ancestor's FileType
				// indicates.
				if(pFileDir.FileType==(byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
				{
					pFileDir=((CAllocationDirectory)pFileDir).ParentDir;
				}
				else
				{
					pFileDir=((CAllocationFile)pFileDir).ParentDir;
				}
			}
			return pFilePath;
		}

		/// <summary>
		/// Checks entries in order and descends into each directory as it is met, so the first
		/// match in depth-first order is returned.
		/// </summary>
		private CAllocationFile SearchFile(uint nFileId, CAllocationDirectory pParent)
		{
			int i;
			CAllocationFile pFile=null;
			CAllocationDirectory pDir=null;

			for(i=0;  i<pParent.NumOfFilesAndDirectories; i++)
			{
				pFile = pParent.GetDirectoryOrFile(i) as CAllocationFile;
				if(pFile != null)
				{
					if(pFile.FileId == nFileId)
					{
						return pFile;
					}
				}
				else
				{
					pDir = pParent.GetDirectoryOrFile(i) as CAllocationDirectory;
					if(pDir != null)
					{
						pFile = SearchFile(nFileId, pDir);
						if(pFile != null) return pFile;
					}
				}
			}
			return null;
		}
		public CAllocationFile SearchFile(uint nFileId)
		{
			CAllocationFile pFile;
			pFile = SearchFile(nFileId, m_pLogicalRoot);
			return pFile;
		}
		/// <summary>
		/// Appends file ids as decimal strings in depth-first order; the returned count includes
		/// any entries IDs already held.
		/// </summary>
		private int GetLogicalFileIDs(ArrayList IDs, CAllocationDirectory pParent)
		{
			int i;
			CBaseFile pChild=null;

			for(i=0;  i<pParent.NumOfFilesAndDirectories; i++)
			{
				pChild=pParent.GetDirectoryOrFile(i);
				if(pChild != null)
				{
					if(pChild.FileType==(byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_FILE)
						IDs.Add(Convert.ToString(pChild.FileId));
					else
						GetLogicalFileIDs(IDs,pChild as CAllocationDirectory);
				}
			}
			return IDs.Count;
		}
		public int GetLogicalFileIDs(ArrayList IDs)
		{
			return GetLogicalFileIDs(IDs,m_pLogicalRoot);
		}
		/// <summary>
		/// Files follow the metadata, a fixed gap of 32 and the UID mapping data.
		/// </summary>
		public uint GetFileStartLBN()
		{
			return (m_nMetadataFile + 32 + m_nUIDMappingDataFile );
		}
		public uint GetUIDMappingDataStartLBN()
		{
			return (m_nMetadataFile + 32);
		}
		/// <summary>
		/// The logical space sits between the two fixed 288-sector structures.
		/// </summary>
		public uint GetVolumeSpaceLength()
		{
			return (m_nVolumeStructure + GetLogicalVolumeSpaceLength() + m_nReserveVolumeStructure);
		}
		/// <summary>
		/// Includes two fixed gaps of 32, one after the metadata and one before the mirror.
		/// </summary>
		public uint GetLogicalVolumeSpaceLength()
		{
			return (m_nMetadataFile + 32 + m_nUIDMappingDataFile + m_nFiles_0
				+ 32 + m_nMetadataMirrorFile + m_nFiles_1);
		}
		/// <summary>
		/// With one layer, layer 0 holds everything, including the mirror and the reserve
		/// structure. Otherwise layer 0 gets the mirror only when m_nMirrorLayerNo is 0. Layer 1
		/// holds its files and the reserve structure, plus the mirror when m_nMirrorLayerNo is 1.
		/// </summary>
		public uint GetLayerLength(byte byLayer)
		{
			uint nLength=0;

			if(byLayer == 0)
			{
				nLength = m_nVolumeStructure + 32 + m_nMetadataFile + m_nUIDMappingDataFile + m_nFiles_0;
				if(m_byNumOfLayers == 1)
				{
					nLength += m_nMetadataMirrorFile + 32;
					nLength += m_nReserveVolumeStructure;
				}
				else
				{
					if(m_nMirrorLayerNo == 0)
					{
						nLength += m_nMetadataMirrorFile + 32;
					}
				}
			}
			else {
				nLength = m_nFiles_1 + m_nReserveVolumeStructure;
				if(m_nMirrorLayerNo == 1)
				{
					nLength += m_nMetadataMirrorFile + 32;
				}
			}
			return nLength;
		}
		/// <summary>
		/// Layer 1's first address is the bitwise complement of layer 0's last one, masked to 24
		/// bits for BD. Example for BD: a layer-0 LAU of 200000 gives 16777215-200000 = 16577215.
		/// GetLayerLAU(1) calls back into this, but only with layer 0, so the recursion ends.
		/// </summary>
		public uint GetLayerFAU(byte byLayer)
		{
			uint nFAU = 0;

			if(byLayer == 0)
			{
				nFAU = GetDataZoneSize();
			}
			else
			{
				if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD)
				{
					nFAU = ~(GetLayerLAU(0));
				}
				else
				{
					nFAU = ~(GetLayerLAU(0) + 4261412865u);
				}

				if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD){
					nFAU = nFAU & 16777215u;
				}
			}
			return nFAU;
		}
		/// <summary>
		/// Layer 0 ends at its length plus the data zone size, minus 1 for BD and minus 2
		/// otherwise; layer 1 ends at its first address plus its length minus 1.
		/// </summary>
		public uint GetLayerLAU(byte byLayer)
		{
			uint nLAU = 0;

			if(byLayer == 0)
			{
				if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD)
				{
					nLAU = GetLayerLength(0) + GetDataZoneSize() - 1;
				}
				else
				{
					nLAU= GetLayerLength(0) + GetDataZoneSize() - 2;
				}
			}
			else
			{
				nLAU = GetLayerFAU(1) + GetLayerLength(1) - 1;
			}
			if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD){nLAU=nLAU & 16777215u;}

			return nLAU;
		}

		/// <summary>
		/// 196608 for BD, 1048576 for every other drive type.
		/// </summary>
		public uint GetDataZoneSize()
		{
			if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD)
			{
				return (1024*192);
			}
			return (1024*1024);
		}
		/// <summary>
		/// Rounds up to a multiple of 16 only for BD with driveTypeOn; otherwise to 32. Example: 33
		/// gives 48 or 64, and 0 stays 0.
		/// </summary>
		public uint AdjustEccBlock(uint nLBN, bool driveTypeOn)
		{
			if(driveTypeOn) {
				if(m_driveType == MuxDriveType.MUX_DRIVE_TYPE_BD) {
					uint nLSN = (nLBN+15)/16*16;
					return nLSN;
				} else {
					uint nLSN = (nLBN+31)/32*32;
					return nLSN;
				}
			} else {
				uint nLSN = (nLBN+31)/32*32;
				return nLSN;
			}
		}
		/// <summary>
		/// Adds a literal 288, which equals m_nVolumeStructure's constructor value but is not read
		/// from it.
		/// </summary>
		public uint ConvertLBNToLSN(uint nLBN)
		{
			return (nLBN + 288);
		}

		/// <summary>
		/// 38 plus the identifier length, rounded up to a multiple of 4: "ABC" gives 4+38=42, so
		/// 44, and an empty name gives 40. A null name throws on its Length.
		/// </summary>
		public uint GetFIDLength(string pName)
		{
			uint nOneLength = GetLengthofFileIdentifier(pName);
			nOneLength += 38;
			nOneLength = ((nOneLength+3)/4)*4;
			return nOneLength;
		}

		/// <summary>
		/// Returns false and changes nothing when no file has that id.
		/// </summary>
		public bool SetCPSFileInfo(uint fileID, ushort cpsUnitNo, byte skbNo, byte segNo, byte valNo,
									bool isPlain)
		{
			CAllocationFile pFile;
			pFile = SearchFile(fileID);
			if(pFile == null) return false;
			pFile.CpsUnitNo = cpsUnitNo;
			pFile.CpsSkbNo  = skbNo;
			pFile.CpsSegNo  = segNo;
			pFile.CpsValNo  = valNo;
			pFile.IsPlain = isPlain;
			return true;
		}

		/// <summary>
		/// Null means the root. Scans every id below parent, but not parent's own id, and returns 0
		/// for an empty tree.
		/// </summary>
		public uint GetMaxFileID(CAllocationDirectory parent)
		{
			uint ret;
			int rec;
			CBaseFile base_file;

			ret=0;
			if(parent==null) parent=m_pLogicalRoot;
			int num=(int)parent.NumOfFilesAndDirectories;
			for(rec=0; rec<num; rec++)
			{
				base_file=parent.GetDirectoryOrFile(rec);
				if(ret<base_file.FileId) ret=base_file.FileId;
				if(base_file.FileType==(byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
				{
					uint tmp=GetMaxFileID(base_file as CAllocationDirectory);
					if(ret<tmp) ret=tmp;
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns the id of the first directory in depth-first order that is flagged AACS and
		/// whose backup flag equals bBack. It returns 0 when there is none, so the id-0 root cannot
		/// be reported.
		/// </summary>
		public uint GetAACSFolderID(CAllocationDirectory parent, bool bBack)
		{
			uint ret=0;
			int rec;
			CBaseFile base_file;
			CAllocationDirectory work=null;

			if(parent==null) parent=m_pLogicalRoot;
			int num=(int)parent.NumOfFilesAndDirectories;
			for(rec=0; rec<num; rec++)
			{
				base_file=parent.GetDirectoryOrFile(rec);
				if(base_file.FileType==(byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
				{
					work=base_file as CAllocationDirectory;
					if(work.AACSDirectory==true && work.BackUpDirectory==bBack)
					{
						ret=work.FileId;break;
					}
					ret=GetAACSFolderID(work,bBack);
					if(ret!=0) break;
				}
			}
			return ret;
		}
		/// <summary>
		/// Subdirectories are searched when met, so a matching file inside an earlier subdirectory
		/// wins over a later file in parent; 0 means none.
		/// </summary>
		public uint GetAACSFirstFile(CAllocationDirectory parent, bool bBack)
		{
			int rec;
			uint ret=0;
			CBaseFile base_file;
			CAllocationDirectory work=null;
			CAllocationFile file=null;

			ret=0;
			if(parent==null) parent=m_pLogicalRoot;
			int num=(int)parent.NumOfFilesAndDirectories;
			for(rec=0; rec<num; rec++)
			{
				base_file=parent.GetDirectoryOrFile(rec);
				if(base_file.FileType==(byte)CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
				{
					work=base_file as CAllocationDirectory;
					ret=GetAACSFirstFile(work,bBack);
					if(ret!=0) break;
				}
				else
				{
					file=base_file as CAllocationFile;
					if(file.AACSFile==true && file.BackUpFile==bBack)
					{
						ret=file.FileId;
						break;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Rounds up to a multiple of 96; for example, 100 gives 192.
		/// </summary>
		public uint AdjustHashBlock(uint nLBN)
		{
			uint nLSN = (nLBN+95)/96*96;
			return nLSN;
		}

		/// <summary>
		/// Never compares pParent itself, and it skips directories without subdirectories; the
		/// first match in depth-first order is returned.
		/// </summary>
		private CAllocationDirectory SearchDirectory(uint nDirId, CAllocationDirectory pParent)
		{
			uint i;
			CAllocationDirectory pDir=null;

			for(i=0;  i<pParent.NumOfFilesAndDirectories; i++)
			{
				pDir = pParent.GetDirectoryOrFile((int)i) as CAllocationDirectory;
				if(pDir != null)
				{
					if(pDir.FileId != nDirId)
					{
						if(pDir.NumOfDirectories == 0) continue;
						pDir = SearchDirectory(nDirId, pDir);
						if(pDir == null) continue;
					}
					return pDir;
				}
			}
			return null;
		}
		private CAllocationDirectory SearchDirectory(uint nDirId)
		{
			CAllocationDirectory pDir;
			if(nDirId == 0)
			{
				return m_pLogicalRoot;
			}
			pDir = SearchDirectory(nDirId, m_pLogicalRoot);
			return pDir;
		}

		/// <summary>
		/// Length plus one, capped at 255; empty gives 0 and a 300-character name gives 255.
		/// </summary>
		private uint GetLengthofFileIdentifier(string pFileIdentifier)
		{
			uint nFIDLen = (uint)pFileIdentifier.Length;
			if(nFIDLen == 0)
			{
				return 0;
			}
			nFIDLen += 1 ;
			if(255 < nFIDLen)
			{
				nFIDLen = 255;
			}
			return nFIDLen;
		}
	}
}
