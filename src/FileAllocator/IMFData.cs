/*
 * Holds the values that the readers unpack. Sequence info and CPI records are structs filled
 * through ref parameters, while cpi.list entries are objects created new for each line. Widths
 * follow the unpacked bit fields, so 33-bit values are stored in UInt64.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;


namespace FileAllocator
{
	[MiscellaneousBits(1)]
	public struct IMFData_SeqInfo
	{
		public UInt16				uiPCR_PID;
		public UInt32				uiSPN_STC_start;
		public UInt64				uiFirstSTC_base;
		public UInt16				uiFirstSTC_extension;
		public UInt64				uiLastSTC_base;
		public UInt16				uiLastSTC_extension;
		public UInt64				uiVideoStartPtm;
		public UInt64				uiVideoEndPtm;
	};


	[MiscellaneousBits(1)]
	public class IMFData_CPIList
	{
		public UInt16				uiPID;
		public byte				byStream_coding_type;
		public string				pCPIFileName;
	};


	[MiscellaneousBits(1)]
	public struct IMFData_CPI
	{
		public byte				byType;
		public UInt64				uiPTS;
		public UInt32				uiSize;
		public UInt32				uiStartSPN;
		public UInt32				uiEndSPN;
		[MarshalAs(UnmanagedType.U1)]
		public bool				bIsAngleChangePoint;
	};


}
