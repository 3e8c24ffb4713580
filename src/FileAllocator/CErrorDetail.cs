/*
 * Holds the most recent error as a code and a message, with an optional path, class name and
 * caller method name. The constructor builds a table that maps each code to a fixed message.
 * SetError looks the code up in that table and can append caller detail, while SetExceptionError
 * stores exception text without using the table. SetErrorList also records the type of the passed
 * object and the method that called it. GetErrorList then packs these into a six-slot string array
 * for display.
 */
using System;
using System.Diagnostics;

namespace FileAllocator
{
	public partial class CErrorDetail
	{
		private string m_pDetail;
		private FileAllocatorErrorCode m_eErrorCode;
		/// <summary>
		/// Indexed by code value and built once by InitDescTable in the constructor.
		/// </summary>
		private ErrorDescription[] m_DescTable;
		private uint m_DescTableCnt;
		private string m_pClassName;
		private string m_pMethodName;
		private string m_path;

		public CErrorDetail()
		{
			m_pDetail = null;
			m_eErrorCode = FileAllocatorErrorCode.STS_NONE;
			InitDescTable();
		}

		public void SetError(FileAllocatorErrorCode code, string Detail )
		{
			m_eErrorCode = FileAllocatorErrorCode.STS_NONE;

			// Scans the whole table; each code appears only once, so at most one entry matches. A
			// code outside the table, such as STS_NUM, leaves the code as STS_NONE and keeps the
			// previous message. Passing STS_NONE itself also takes the first branch below, so
			// Detail is not appended.
			for( int i = 0; i < m_DescTableCnt; ++i )
			{
				if (m_DescTable[i].code == code)
				{
					m_pDetail = m_DescTable[i].Message;
					m_eErrorCode = code;
				}
			}

			if( m_eErrorCode == FileAllocatorErrorCode.STS_NONE )
			{
				_DbgTrace("Error Not Found\n");
			}
			else
			{
				// The stored text becomes the table message, then " --- ", then Detail, e.g.
				// "Allocation failed. --- reason".
				m_pDetail += " --- ";
				m_pDetail += Detail;

				_DbgTrace("ERROR(from CErrorDetail):",m_pDetail);
			}
		}
		public void SetError(FileAllocatorErrorCode code)
		{
			m_eErrorCode = FileAllocatorErrorCode.STS_NONE;

			for( int i = 0; i < m_DescTableCnt; ++i )
			{
				if (m_DescTable[i].code == code)
				{
					m_pDetail = m_DescTable[i].Message;
					m_eErrorCode = code;
				}
			}

			if( m_eErrorCode == FileAllocatorErrorCode.STS_NONE )
			{
				_DbgTrace("Error Not Found\n");
			}
			else
			{
				_DbgTrace("ERROR(from CErrorDetail):",m_pDetail);
			}
		}

		public void SetErrorPath(string path)
		{
			m_path = path;
		}

		public string GetErrorPath(){
			return m_path;
		}

		public void SetExceptionError(string pException)
		{
			// The exception text replaces the message entirely, with no table lookup.
			m_eErrorCode = FileAllocatorErrorCode.STS_EXCEPTION;
			m_pDetail = pException;

			_DbgTrace("ERROR(from CErrorDetail):",m_pDetail);
		}

		public string GetLastErrorDescription()
		{
			return m_pDetail;
		}

		public int GetLastError()
		{
			return (int)m_eErrorCode;
		}

		public void Clear()
		{
			m_eErrorCode = FileAllocatorErrorCode.STS_NONE;
			// Resets the message to an empty string rather than null; class, method and path keep
			// their values.
			m_pDetail = "";
		}

		public void SetErrorList(FileAllocatorErrorCode code, Object pObj, string pDetail)
		{
			StackTrace st = null;

			SetError(code, pDetail);

			if( pObj != null )
			{
				m_pClassName = pObj.GetType().Name;
				st = new StackTrace();
				// Frame 0 is this method, so frame 1 is the method that called SetErrorList; its
				// name goes into slot 2 of GetErrorList.
				if( st.FrameCount >= 2 )
					m_pMethodName = st.GetFrame(1).GetMethod().Name;
            }
        }

		public void SetErrorList(FileAllocatorErrorCode code, Object pObj)
		{
			StackTrace st = null;

			SetError(code);

			if( pObj != null )
			{
				m_pClassName = pObj.GetType().Name;
                st = new StackTrace();
				if( st.FrameCount >= 2 )
					m_pMethodName = st.GetFrame(1).GetMethod().Name;
            }
		}

		public string[] GetErrorList()
		{
			// Slots 3 and 4 stay empty. Slots 1 and 2 hold null if SetErrorList was never given an
			// object.
			string[] pErrorStr = new string[6];
			for (int i = 0; i < pErrorStr.Length; i++)
				pErrorStr[i] = "";

			pErrorStr[0] = "FS Component";
			pErrorStr[1] = m_pClassName;
			pErrorStr[2] = m_pMethodName;
			pErrorStr[5] = m_pDetail;
			return pErrorStr;
		}

		private void InitDescTable()
		{
			// The order must follow the enum, because message i belongs to code i. The array also
			// needs at least STS_NUM entries, or the fill loop below throws.
			string[] pMessages = new string[] {
				"No error.",
				"Init has already been called.",
				"Init has not been called.",
				"Invalid pointer (null parameter).",
				"Allocation has not been started.",
				"Failed in the calculation of the metadata length.",
				"Failed in the layer break.",
				"The layer size is invalid.",
				"Allocation was aborted.",
				"Allocation failed.",
				"Failed in the analysis of the FS descriptor XML.",
				"Failed to create UDF.xml.",
				"Failed to create the PIC file.",
				"Failed to create the file address map file.",
				"The FS descriptor XML is invalid.",
				"Memory allocation failed.",
				"The seamless jump distance is too large.",
				"An exception occurred.",
				"Unknown error."
			};

			// STS_NUM equals the number of real codes (19), so it sets the table size.
			m_DescTableCnt = (uint)FileAllocatorErrorCode.STS_NUM;
			m_DescTable = new ErrorDescription[m_DescTableCnt];
			for( int i = 0; i < m_DescTableCnt; ++i )
			{
				m_DescTable[i].code = (FileAllocatorErrorCode)i;
				m_DescTable[i].Message = pMessages[i];
			}
		}

		public void _DbgTrace(string pStr1, string pStr2)
		{
		}

		public void _DbgTrace(string pStr)
		{
		}

		public struct ErrorDescription
		{
			public FileAllocatorErrorCode code;
			public string Message;
		}

		public enum FileAllocatorErrorCode
		{
			STS_NONE = 0,
			STS_INIT_DONE,
			STS_UN_INIT,
			STS_INVALID_POINTER,
			STS_NOT_ALLOCATE_START,
			STS_METADATA_LENGTH_CALCULATION_FAIL,
			STS_LAYER_BREAK_FAIL,
			STS_LAYER_SIZE_ERR,
			STS_ALLOCATE_ABORTED,
			STS_ALLOCATE_FAIL,
			STS_FS_XML_ANALYZE_FAIL,
			STS_UDF_XML_CREATE_FAIL,
			STS_PIC_FILE_CREATE_FAIL,
			STS_MAP_FILE_CREATE_FAIL,
			STS_INVALID_FS_DESCRIPTOR_XML,
			STS_MEMORY_ALLOC_FAIL,
			STS_SEAMLESS_JUMP_DISTANCE,
			STS_EXCEPTION,
			STS_UNKNOWN,
			STS_NUM
		}

	}
}
