/*
 * Shared types for the mux components. Status and drive-type codes, delegates the calling
 * application registers for errors and warnings, and an exception that carries a status code,
 * arguments, value and path. A component can raise that exception with ThrowMuxErr, and a catching
 * point can pass it to CMuxBase.SetErrorInfo, which turns it back into the same error-delegate
 * call. CMuxBase also asks the warning delegate whether processing should go on.
 */
using System;

namespace MuxCommon
{
	/// <summary>
	/// エラー通知用デリゲート（呼び出し側アプリケーションが登録する）
	///   code  : ステータスコード
	///   args  : エラー情報（CErrorDetail.GetErrorList() の6項目、または例外の文字列）
	///   value : 付加値（未使用時は -1）
	///   path  : 対象ファイルのパス（無い場合は null）
	/// </summary>
	public delegate void ErrorDelegate(MuxStatusCode code, string[] args, float value, string path);

	/// <summary>
	/// 警告通知用デリゲート（呼び出し側アプリケーションが登録する）
	///   戻り値 : 0 = 処理を続行、0以外 = ユーザによる中断
	/// </summary>
	public delegate int WarningDelegate(MuxStatusCode code, string[] args);

	/// <summary>
	/// ステータスコード
	/// </summary>
	public enum MuxStatusCode
	{
		STS_API_ORDER_ERR = 1,
		/// <summary>
		/// Members after the explicit 1 count upward, so STS_INVALID_PARAMETER is 2 and
		/// ERROR_ALLOCATE is 12. Later groups restart at 1000, 2000 and 3000.
		/// </summary>
		STS_INVALID_PARAMETER,
		STS_STATUSCODE_ALLOCATE_ABORTED,
		STS_STATUSCODE_ALLOCATE_FAIL,
		STS_STATUSCODE_FS_XML_ANALYZE_FAIL,
		STS_ALLOCATE_FAIL,
		STS_ALLOCATE_ABORTED,
		AST_FILEALLOCATOR_ABORTED,
		FILE_ALLOCATOR_API_ERROR,
		ERR_OPERATIONAL,
		ERR_CRITICAL,
		ERROR_ALLOCATE,
		E_COMMON_CODE_ERR = 1000,
		E_FS_DIRECTORY_NOT_EXISTS = 2000,
		E_FS_WRITE_UDF_XML_FAILED = 2001,
		E_FS_CREATE_FILE_FAILED = 2002,
		E_FS_LAYER_SIZE_ERR = 2003,
		E_FS_LAYER1_SIZE_ERR = 2004,
		W_VSI_LEN_INSUF = 3000,
	}

	/// <summary>
	/// ドライブタイプ
	/// </summary>
	public enum MuxDriveType
	{
		UNKNOWN = 0,
		/// <summary>
		/// Values run from UNKNOWN 0 to BD50 6. Program parses these names from its command line.
		/// </summary>
		OPTICAL,
		DRIVE_R,
		MUX_DRIVE_TYPE_BD,
		OHR,
		BD9,
		BD50,
	}

	/// <summary>
	/// 処理を中断するエラーの例外（ThrowMuxErr が送出する）
	/// </summary>
	public class MuxApplicationException : Exception
	{
		private MuxStatusCode m_code;
		private string[] m_args;
		private float m_value;
		private string m_path;

		public MuxApplicationException(MuxStatusCode code, string[] args, float value, string path)
			: base(code.ToString() + ((args == null || args.Length == 0) ? "" : ": " + string.Join(", ", args)))
		{
			m_code = code;
			// A null list is stored as an empty array, so Args is never null.
			m_args = (args == null) ? new string[0] : args;
			m_value = value;
			m_path = path;
		}

		public MuxStatusCode StatusCode { get { return m_code; } }
		public string[] Args { get { return m_args; } }
		public float Value { get { return m_value; } }
		public string Path { get { return m_path; } }
	}

	/// <summary>
	/// 例外を送出する処理クラスの基底クラス
	/// </summary>
	public class MuxNotice
	{
		/// <summary>
		/// Wraps the single message in a one-element list and keeps the given value and path.
		/// </summary>
		public void ThrowMuxErr(MuxStatusCode code, string message, float value, string path)
		{
			throw new MuxApplicationException(code, new string[] { message }, value, path);
		}
	}

	/// <summary>
	/// エラー・警告を呼び出し側へ通知する処理クラスの基底クラス
	/// </summary>
	public class CMuxBase
	{
		private ErrorDelegate m_errorDelegate;
		private WarningDelegate m_warningDelegate;

		public CMuxBase(ErrorDelegate pED, WarningDelegate pWD)
		{
			m_errorDelegate = pED;
			m_warningDelegate = pWD;
		}

		public void SetErrorInfo(MuxStatusCode code, string[] args)
		{
			// -1 and null stand for "no extra value" and "no path", as the delegate's description
			// states.
			SetErrorInfo(code, args, -1f, null);
		}

		public void SetErrorInfo(MuxStatusCode code, string[] args, float value, string path)
		{
			// Without a registered error delegate, the error is dropped.
			if (m_errorDelegate != null)
			{
				m_errorDelegate(code, args, value, path);
			}
		}

		public void SetErrorInfo(MuxApplicationException ex)
		{
			SetErrorInfo(ex.StatusCode, ex.Args, ex.Value, ex.Path);
		}

		public void ThrowMuxErr(MuxStatusCode code, params string[] args)
		{
			throw new MuxApplicationException(code, args, -1f, null);
		}

		public int InternalWarning(MuxStatusCode code, string[] args)
		{
			// With no warning delegate, 0 is returned, so warnings never stop processing.
			if (m_warningDelegate == null)
			{
				return 0;
			}
			// A nonzero result means the user chose to stop; the caller of InternalWarning acts on
			// it.
			return m_warningDelegate(code, args);
		}
	}
}
