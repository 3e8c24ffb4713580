/*
 * Init stores the two XML paths, and SetDriveType stores the drive type. Allocate then builds a
 * new CAllocateThread worker that carries the shared error detail, the notice and the stored
 * settings, and runs its ThreadProc either on a new thread or on the calling thread. Init must
 * succeed once before Allocate, and any later Init is rejected. Pause acts only on a thread that a
 * threaded Allocate started and that is still alive. GetLastError and GetLastErrorCode read back
 * the shared CErrorDetail.
 */
using System.Threading;
using MuxCommon;
using FSComp;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace FileAllocator
{
	public class CFileAllocator : CMuxBase
	{
		string				m_pFSDescriptorXml;		// FS_Descriptor_dual.xmlへのフルパス
		string				m_pUdfXml;				// UDF.xmlへのフルパス
		MuxDriveType			m_driveType;		// ドライブタイプ(HDD or OPTICAL)
		CErrorDetail			m_pError;
		Thread				m_pThread;
		bool				m_bInitDone;
		ErrorDelegate			m_pED;			// callbacksの登録用デリゲート
		WarningDelegate			m_pWD;			// callbacksの登録用デリゲート

		public CFileAllocator(ErrorDelegate pED, WarningDelegate pWD) : base(pED, pWD)
		{
			m_pError = new CErrorDetail();
			m_bInitDone = false;
			m_pED = pED;
			m_pWD = pWD;

			// The drive type stays optical unless SetDriveType is called before Allocate.
			m_driveType = MuxDriveType.OPTICAL;
		}

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Init(string pFSDescriptorXml, string pUdfXml)
		{
			if (m_bInitDone)
			{
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_INIT_DONE, this);

				SetErrorInfo(MuxStatusCode.STS_API_ORDER_ERR, m_pError.GetErrorList());

				return false;
			}

			// This failure leaves m_bInitDone false, so Init can be called again, and the code is
			// set on m_pError, where GetLastErrorCode reads it.
			if ((pFSDescriptorXml == null) || (pUdfXml == null))
			{
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_INVALID_POINTER, this);

				m_pError.SetError(CErrorDetail.FileAllocatorErrorCode.STS_INVALID_POINTER);
				return false;
			}

			m_pFSDescriptorXml = pFSDescriptorXml;
			m_pUdfXml = pUdfXml;

			m_bInitDone = true;

			return true;
		}

		public void SetDriveType(MuxDriveType type)
		{
			m_driveType = type;
		}

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Allocate(CNotice pNotice,[MarshalAs(UnmanagedType.U1)]  bool bThread)
		{
			CAllocateThread pThread = null;

			if (!m_bInitDone)
			{
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_UN_INIT, this);

				SetErrorInfo(MuxStatusCode.STS_API_ORDER_ERR, m_pError.GetErrorList());


				return false;
			}

			if (pNotice == null)
			{
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_INVALID_POINTER, this);

				SetErrorInfo(MuxStatusCode.STS_INVALID_PARAMETER, m_pError.GetErrorList());

				return false;
			}

			// Each call builds a new worker, but it shares m_pError, so the worker's errors show
			// through GetLastError on this object.
			pThread = new CAllocateThread(m_pED, m_pWD);
			pThread.SetError(m_pError);
			pThread.SetNotice(pNotice);
			pThread.SetFilePath(m_pFSDescriptorXml, m_pUdfXml);
			// The drive type is passed by value as it stands now, so a later SetDriveType does not
			// change a worker that is already built.
			pThread.SetDriveType(m_driveType);

			if (bThread)
			{
				// m_pThread is replaced on each threaded call, so Pause controls only the most
				// recent worker.
				m_pThread = new Thread(new ThreadStart(pThread.ThreadProc));
				m_pThread.Start();
			}
			else
			{
				m_pThread = null;
				// In synchronous mode this returns only after ThreadProc ends, and because
				// m_pThread is null, a later Pause fails.
				pThread.ThreadProc();
			}

			pThread = null;

			// True means only that the worker was started or run, not that allocation succeeded.
			return true;
		}

		public string GetLastError()
		{
			return m_pError.GetLastErrorDescription();
		}

		public int GetLastErrorCode()
		{
			return m_pError.GetLastError();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Pause([MarshalAs(UnmanagedType.U1)] bool bPause)
		{
			// A null thread means synchronous or no Allocate, and a dead thread means it has
			// finished; both are reported as not started.
			if (m_pThread == null || !m_pThread.IsAlive)
			{
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_NOT_ALLOCATE_START, this);

				SetErrorInfo(MuxStatusCode.STS_INVALID_PARAMETER, m_pError.GetErrorList());

				return false;
			}

			if (bPause)
			{
				m_pThread.Suspend();
			}
			else
			{
				m_pThread.Resume();
			}

			return true;
		}
	}
}
