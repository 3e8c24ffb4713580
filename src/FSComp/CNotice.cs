/*
 * Base for progress receivers: subclasses deliver progress, file names and the end code, while
 * this base keeps the abort request, the end flag and the current phase number, which worker code
 * sets and polls.
 */
using System.Runtime.InteropServices;

namespace FSComp
{
	/// <summary>
	/// 通知情報の基底クラス
	/// </summary>
	public abstract class CNotice
	{
		/// <summary>
		/// Set by Abort and never cleared here, so once raised, every later IsAborted call returns
		/// true.
		/// </summary>
		private bool	m_abort;		//中断要求フラグ
		private bool	m_end;			//終了フラグ
		private int		m_progNo;		//処理番号

		//進捗の通知
		public abstract void ProgressNotice(uint dividend, uint divisor);

		//ファイル単位の進捗の通知
		public abstract void ProgressNoticeFile(byte layer, uint dividend, uint divisor, string pFile);

		//処理中のファイル名の設定
		public abstract void SetFileName(byte layer, string pFile);

		//終了の通知
		public abstract void EndNotice(int endCode);


		//コンストラクタ
		public CNotice()
		{
			m_abort = false;
			m_end = false;
			m_progNo = 0;
		}


		//中断要求を設定する
		public virtual void Abort()
		{
			m_abort = true;
		}


		//中断要求を調査する
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsAborted()
		{
			return m_abort;
		}


		//終了を設定する
		public virtual void End()
		{
			m_end = true;
		}


		//終了を調査する
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsEnd()
		{
			return m_end;
		}


		//処理番号を取得する
		public virtual int GetProgNo()
		{
			return m_progNo;
		}


		//処理番号を設定する
		public virtual void SetProgNo(int progNo)
		{
			m_progNo = progNo;
		}
	}
}
