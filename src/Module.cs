/*
 * Static helpers used during allocation. They check hex reference IDs and sum an estimated size
 * over a directory tree. They also compare file positions in a list, count .m2ts files on each
 * side of a layer break, spot CPS unit usage files and turn hex text into bytes. No state is
 * shared; each works only on its arguments.
 */
using System;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

internal class Module
{
	// Helper function to check whether reference ID is an UUID ref ID
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsReferenceID(string id)
	{
		if (id == null)
		{
			return true;
		}

		// length must be even
		if (id.Length % 2 > 0)
		{
			return false;
		}

		// each char must be a hex character
		char[] chArray = id.ToCharArray();
		// Both letter cases pass, so "0a1B" is accepted while "0G" is rejected.
		for (int index = 0; index < chArray.Length; index++)
		{
			if (((chArray[index] >= '0') && (chArray[index] <= '9')) || ((chArray[index] >= 'A') && (chArray[index] <= 'F')) || ((chArray[index] >= 'a') && (chArray[index] <= 'f')))
				continue;

			return false;
		}

		return true;
	}

	// Getting total data size
	public static void GetAllFileLength(ref uint size, FileAllocator.CVolumeManager pVolume, FileAllocator.CAllocationDirectory pParent)
	{
		FileAllocator.CAllocationFile pFile = null;
		FileAllocator.CAllocationDirectory pDir = null;
		string pFilePath = null;
		pDir = null;

		// Recurses into subdirectories and adds onto size, so the caller supplies the starting
		// value.
		for (int i = 0; i < (int)pParent.NumOfFilesAndDirectories; i++)
		{
			pFile = pParent.GetDirectoryOrFile(i) as FileAllocator.CAllocationFile;
			if (pFile != null)
			{
				pFilePath = pVolume.GetLogicalFilePath(pFile);
				// Each file adds its path length plus 4, and 10 per extent: a 23-character path
				// with 3 extents adds 27 + 30 = 57.
				size += (uint)(pFilePath.Length + 4);
				size += pFile.NumOfExtents * 10;
			}
			else
			{
				pDir = pParent.GetDirectoryOrFile(i) as FileAllocator.CAllocationDirectory;
				if (pDir != null)
					GetAllFileLength(ref size, pVolume, pDir);
			}
		}
	}

	// Compare 'nFromID' row index and 'nToID' row index, which are located in 'pList'.
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsFileIDCompare(uint nFromID, uint nToID, System.Collections.ArrayList pList)
	{
		uint nFromRow = 0, nToRow = 0;
		bool bFromFound = false, bToFound = false;
		FileAllocator.CAllocationFile pFile = null;
	
		for (int i = 0; i < pList.Count; ++i)
		{
			pFile = pList[i] as FileAllocator.CAllocationFile;
			// Because of the else-if, equal IDs only set the from-row. An ID that is not found
			// keeps row 0, so the result is true whenever the from-ID sits past the first row and
			// the to-ID is missing.
			if (pFile.FileId == nFromID)
			{
				nFromRow = (uint)i;
				bFromFound = true;
			}
			else if (pFile.FileId == nToID)
			{
				nToRow = (uint)i;
				bToFound = true;
			}

			if (bFromFound && bToFound)
				break;
		}

		// True when the from-file sits later in the list than the to-file.
		return (nFromRow > nToRow) ? true : false;
	}

	// Change the order.
	public static void SwapNumbers(ref uint n1, ref uint n2)
	{
		uint temp = n1;
		n1 = n2;
		n2 = temp;
	}

	// Return the amounts of the m2ts.
	public static int GetM2TSFileNum(System.Collections.ArrayList files, uint layerBreakFileID, byte layerNo)
	{
		// Layer 0 counts .m2ts files up to and including the layer-break file; other layers count
		// from that file to the end, so it is counted on both sides. E.g. a.m2ts, b.m2ts (the
		// break) and c.m2ts give 2 for each layer.
		FileAllocator.CBaseFile pFile = null;
		int nM2TSCnt = 0;


		// Before layerbreak
		if (layerNo == 0)
		{
			for (int i = 0; i < files.Count; i++)
			{
				pFile = files[i] as FileAllocator.CBaseFile;
				// Directories are skipped before the ID test, so a directory with the break ID
				// never ends or starts the count.
				if (pFile.FileType == (byte)FileAllocator.CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
					continue;
				if (string.Compare(pFile.FileExt, ".m2ts", true) == 0)
					nM2TSCnt++;
				if (layerBreakFileID == pFile.FileId)
					break;
			}
		}
		else
		{
			bool bFindLayerBreak = false;
			for (int i = 0; i < files.Count; i++)
			{
				pFile = files[i] as FileAllocator.CBaseFile;
				if (pFile.FileType == (byte)FileAllocator.CBaseFile.FILE_CHARACTERISTICS.FILE_CHAR_DIRECTORY)
					continue;
				if (layerBreakFileID == pFile.FileId)
					bFindLayerBreak = true;

				if (bFindLayerBreak && string.Compare(pFile.FileExt, ".m2ts", true) == 0)
					nM2TSCnt++;
			}
		}
		return nM2TSCnt;
	}

	// Whether the file is a CPS Unit Usage file (AACS/CPSUnitxxxxx.cci).
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsCPSUnitUsageFile(FileAllocator.CAllocationFile pFile)
	{
		return pFile.AACSFile && string.Compare(pFile.FileExt, ".cci", true) == 0;
	}

	// Change the meaning of it from 23 44 12 to &H23 &H44 &H12.
	public static void StringSequenceToBytes(string src, byte[] dst, int len)
	{
		// Reads len/2 two-digit pairs, so an odd len drops the last digit. dst must hold len/2
		// bytes, and non-hex text makes Convert throw.
		for (int i = 0; i < len / 2; i++)
		{
			ushort temp = Convert.ToUInt16(src.Substring(i * 2, 2), 16);
			dst[i] = (byte)temp;

		}

	}

}
