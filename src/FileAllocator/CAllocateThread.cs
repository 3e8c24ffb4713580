/*
 * Runs file allocation as a fixed pipeline on a worker thread: ThreadProc fills m_pFuncTbl with
 * nine step methods and calls them in order, stopping at the first step that returns false or when
 * an abort is requested. Before the thread starts, callers register the shared error and notice
 * objects, the descriptor and UDF XML paths, and the drive type. The first step builds a
 * CAllocator and loads descriptor data into it. Later steps hand that allocator rows of the same
 * m_pFsDescriptor to produce the map, PIC, CP table, UCD and UDF XML outputs. Progress and the end
 * code go to the registered CNotice, and failures are recorded through m_pError and SetErrorInfo.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using MuxCommon;
using FileAllocator;
using FSComp;

namespace FileAllocator
{
	/// <summary>
	/// ファイル割り当て処理スレッド
	/// </summary>
	public partial class CAllocateThread : CMuxBase
	{
		/// <summary>
		/// Signature of each pipeline step: true lets ThreadProc go on to the next step, and false
		/// stops the run with end code 2.
		/// </summary>
		public delegate bool AllocateProc();

		/// <summary>
		/// Shared error sink; ThreadProc and the step methods use it without a null check, so
		/// SetError must succeed before ThreadProc runs.
		/// </summary>
		private CErrorDetail			m_pError = null;			//エラー情報クラスオブジェクト
		/// <summary>
		/// Shared progress receiver; like m_pError it is used without a null check, so SetNotice
		/// must succeed before ThreadProc runs.
		/// </summary>
		private CNotice					m_pNotice = null;			//通知情報クラスオブジェクト

		/// <summary>
		/// Created afresh by SetAllocationInfo, the first step, and used by every later step, so
		/// that step must stay first in the table.
		/// </summary>
		private CAllocator				m_pAllocator = null;		//アロケータオブジェクト
		private string					m_pFSDescriptorXml = null;	//FS記述子のXMLファイルへのパス
		private string					m_pFsSchema = null;			//FS記述子のスキーマファイルへのパス
		private MuxDriveType			m_driveType = 0;			//ドライブの種類

		private string					m_pUdfXml = null;			//UDF情報を格納するXMLファイルへのパス
		/// <summary>
		/// Parsed descriptor tables; the steps read row 0 of tables such as FS_OutputFilename,
		/// FSDescriptor and Volume, so those rows must exist.
		/// </summary>
		NewDataSet						m_pFsDescriptor = null;		//スキーマからFS記述子に対応するデータセット
		/// <summary>
		/// Seamless connection unit built by SetSeamlessConUnit from the descriptor and the
		/// allocator; it is null until that method runs.
		/// </summary>
		private CSeamlessConUnit		m_pScUnit = null;

		/// <summary>
		/// Kept in addition to being passed to the base, so that SetAllocationInfo can give the
		/// same delegates to the CAllocator it creates.
		/// </summary>
		private ErrorDelegate			m_pED = null;				//エラー出力用デリゲート
		private WarningDelegate			m_pWD = null;				//警告出力用デリゲート
	

		//アロケート処理関数
		//  ここに登録した順番で関数を呼び出す。
		//  失敗した時点で処理を中断する。
		//
		public AllocateProc[] m_pFuncTbl;


		//コンストラクタ
		// ErrorDelegate	: エラー出力用デリゲート
		// WarningDelegate	: 警告出力用デリゲート
		public CAllocateThread(ErrorDelegate pED, WarningDelegate pWD)
			: base(pED, pWD)
		{
			m_pED = pED;
			m_pWD = pWD;
		}


		//------------------------------------------------------------------
		// エラー出力を行う色々なクラスで共通で使うエラー情報オブジェクトを
		// Delegate 化した各種スレッドプロシージャへ渡すには
		// 共通なオブジェクトを指定する必要がある為、ここで登録する
		//
		// 返り値
		//		true	成功
		//		false	失敗
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetError(CErrorDetail pError)
		{
			// A null argument leaves any earlier registered object in place and returns false.
			if (pError == null) {
				return false;
			} else {
				m_pError = pError;
				return true;
			}
		}


		//------------------------------------------------------------------
		// Notice通知を行う色々なクラスで共通で使う通知情報クラスオブジェクトを
		// Delegate 化した各種スレッドプロシージャへ渡すには
		// 共通なオブジェクトを指定する必要がある為、ここで登録する
		//
		// 返り値
		//		true	成功
		//		false	失敗
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetNotice(CNotice pNotice)
		{
			if (pNotice == null) {
				return false;
			} else {
				m_pNotice = pNotice;
				return true;
			}
		}


		//------------------------------------------------------------------
		// ファイルのパスを登録する
		//
		// pFsDescriptorXml	: FS記述子のXMLファイルへのパス
		// pUdfXml			: UDF情報を格納するXMLファイルへのパス
		//
		// 返り値
		//		true	成功
		//		false	失敗
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetFilePath(string pFsDescriptorXml, string pUdfXml)
		{
			// Both paths are stored together or neither is, so a false return leaves the earlier
			// pair unchanged.
			if ((pFsDescriptorXml == null) || (pUdfXml == null)) {
				//不正なオブジェクト
				return false;
			} else {
				m_pFSDescriptorXml = pFsDescriptorXml;
				m_pUdfXml = pUdfXml;
				return true;
			}
		}


		//------------------------------------------------------------------
		// ドライブタイプを登録する
		//
		// type	: ドライブの種類
		//
		// 返り値
		//		なし
		//------------------------------------------------------------------
		public void SetDriveType(MuxDriveType type)
		{
			// Read only when SetAllocationInfo copies it into the new allocator, so it must be set
			// before ThreadProc starts.
			m_driveType	= type;
		}



		//------------------------------------------------------------------
		//スレッドプロシージャ
		//
		//	別スレッドで動作する関数。
		//	割り当て処理を実施する本体。
		//
		//  登録された関数ポインタを順に呼び出し、割り当て処理を実施する。
		//
		//	引数	なし
		//	返り値	なし（エラー発生時にはコールバック関数でエラー処理を実施）
		//------------------------------------------------------------------
		public void ThreadProc()
		{
			uint					i, j, k;
			bool					bRet;
			
			//関数ポインタを登録する
			i = 0;
			try
			{
				// Exactly nine slots; i counts the registered steps and bounds the run loop below,
				// so adding a step also means enlarging this array.
				m_pFuncTbl = new AllocateProc[9];
				// SetAllocationInfo must stay first because it creates m_pAllocator, which every
				// later step calls into.
				m_pFuncTbl[i++] = new AllocateProc(this.SetAllocationInfo);
				m_pFuncTbl[i++] = new AllocateProc(this.CreateContentHashFile);
				m_pFuncTbl[i++] = new AllocateProc(this.Allocate);
				m_pFuncTbl[i++] = new AllocateProc(this.CreateMapFile);
				m_pFuncTbl[i++] = new AllocateProc(this.CreatePicFile);
				m_pFuncTbl[i++] = new AllocateProc(this.CreateCPTableFile);
				m_pFuncTbl[i++] = new AllocateProc(this.CreateUCDFile);
				m_pFuncTbl[i++] = new AllocateProc(this.CopyBdpImf);
				m_pFuncTbl[i++] = new AllocateProc(this.CreateUdfXml);

			}

			catch(Exception oException)
			{
				// A failure while building the table is recorded as an exception message and ends
				// with code 2, the same code a failed step produces.
				m_pError.SetExceptionError(oException.Message);
				m_pNotice.End();
				m_pNotice.EndNotice(2);
				return;
			}

			//割り当て処理を開始する
			int		nResult;

			// nResult is not changed below, so a run that completes every step ends with code 0.
			nResult = 0;
			j = 1;
			// Phase 1 covers the first five steps; CreateCPTableFile and CreateUCDFile may later
			// raise the phase to 2 and 3.
			m_pNotice.SetProgNo((int)j);
			for( k = 0; k < i; k++ ){
				// On false, only End and end code 2 are sent from here; any error detail has to
				// come from the step itself.
				bRet = m_pFuncTbl[k]();
				if (!bRet) {
					m_pNotice.End();
					m_pNotice.EndNotice(2);
					return;
				}
				
				//中断チェック
				if (m_pNotice.IsAborted()) {
					// Abort is polled only between steps, so a request made during a long step
					// takes effect after that step returns; end code 1 separates an abort from a
					// failure.
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_ABORTED, this);
					SetErrorInfo( MuxStatusCode.STS_STATUSCODE_ALLOCATE_ABORTED, m_pError.GetErrorList(), Convert.ToSingle(-1), m_pError.GetErrorPath() );
					m_pNotice.End();
					m_pNotice.EndNotice(1);
					return;
				}
				
				//先頭5つの処理までを進捗として通知する
				if (k <= 4) {
					// Only steps k = 0 to 4 report progress: after SetAllocationInfo j is 1,
					// giving 1/5, and after CreatePicFile the report is 5/5; the last four steps
					// send no step progress.
					m_pNotice.ProgressNotice(j++, 5);
				}
			}
			
			// End comes before EndNotice, so with the base implementation a receiver that checks
			// IsEnd inside the callback already sees true.
			m_pNotice.End();
			m_pNotice.EndNotice(nResult);
			return;
			}
			
			//------------------------------------------------------------------
			//ファイル単位のノーティスの通知を行う関数
			//
			//	スレッドプロシージャから呼ばれる。
			//	実際に登録されている通知情報オブジェクトを呼び出す。
			//	
			//	byLayer	: (i)レイヤを表す
			//		0:レイヤ0
			//		1:レイヤ1
			//		2:レイヤ2
			//		3:レイヤ3
			//	dividend: (i)ディスク全体のうち、検出が終わっている容量
			//	divisor : (i)ディスク全体の容量
			//	pFileName : (i)ファイル名
			//	返り値	: なし
			//------------------------------------------------------------------
			public void ProgressNoticeFile( byte byLayer, uint dividend, uint divisor, string pFileName )
			{
				// Lets code that holds this thread object report per-file progress through the
				// registered notice object; SetNotice must have run first.
				m_pNotice.ProgressNoticeFile( byLayer, dividend, divisor, pFileName );
			
			}


			//------------------------------------------------------------------
			//ユーザ中断要求を調査する関数
			//
			// 戻り値
			//  true	: ユーザ中断
			//  false	: ユーザ中断なし
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			public bool IsAborted()
			{
				// Exposed so that objects given this instance, such as the allocator through
				// SetAllocateThread, can poll the shared abort flag.
				return m_pNotice.IsAborted();
			}


			//------------------------------------------------------------------
			//アロケーション初期化処理
			//
			//  アロケータオブジェクトの生成
			//  アロケータオブジェクトへの登録
			//     途中中断え向け：エラー情報オブジェクト
			//     ドライブタイプ
			//     中断処理に向け：AllocationThreadインスタンス
			//  FS記述子からの情報取り込み
			//  レイヤの最大サイズの設定
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool SetAllocationInfo()
			{
				NewDataSet.Layer_InfoDataTable		layerinfoTable = null;		//スキーマからレイヤ情報に対応するテーブルデータ
			
				//FS記述子のXMLファイルがアクセスできる事を確認する。
				if (!CheckFsXml()) {
					// Returns before any allocator exists; because ThreadProc stops on false, none
					// of the later steps run.
					return false;
				}
				
				//アロケータクラス生成
				m_pAllocator = new CAllocator( m_pED, m_pWD );
				if ( m_pAllocator == null ){
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_MEMORY_ALLOC_FAIL, this);
					SetErrorInfo( MuxStatusCode.STS_STATUSCODE_ALLOCATE_FAIL, m_pError.GetErrorList());
					return false;
				}
				
				//途中中断え向け：エラー情報オブジェクト
				m_pAllocator.SetError( m_pError );
				m_pAllocator.SetDriveType(m_driveType);
	
				//途中中断え向け：AllocationThreadインスタンス
				m_pAllocator.SetAllocateThread( this );
				
				
				//FS記述子からアロケータクラスのメンバ変数に情報をセットする
				if (!GetInfoFromFsXml()) {
					return false;
				}
				
				// Passes m_pScUnit as it stands at this point, which is null unless
				// SetSeamlessConUnit has already run.
				m_pAllocator.SetSeamlessConUnit(m_pScUnit);
				
				//レイヤの最大サイズを設定する
				layerinfoTable = m_pFsDescriptor.Layer_Info;
				// Only the first Layer_Info row is used, and its Layer_max_size is cast to int;
				// with no rows the maximum is set to 0.
				if (layerinfoTable.Rows.Count > 0) {
					m_pAllocator.MaxLayerEcc = (int)layerinfoTable[0].Layer_max_size;
				} else {
					m_pAllocator.MaxLayerEcc = 0;
				}
				
				return true;
			}
			
			
			//------------------------------------------------------------------
			//割り当て処理
			//
			// アロケータに割り当て処理を実施させる。
			// 例外発生時はエラー情報を設定する。
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool Allocate()
			{
				//ファイルを割り当てる
				try
				{
					// Only MuxApplicationException is turned into error info here; a plain false
					// return passes through with whatever error the allocator recorded.
					if(!m_pAllocator.Allocate())
					{
						return false;
					}
				}
				catch(MuxCommon.MuxApplicationException exApp)
				{
					SetErrorInfo(exApp);
					return false;
				}
				
				return true;
			}


			//------------------------------------------------------------------
			//　ファイルアドレスマップファイルの作成処理
			//　  1. ファイルアドレスマップファイルを作成する。
			//　  2. ファイルアドレスマップファイルをFS記述子中のパスを使い出力する。
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool CreateMapFile()
			{
				// The output path comes from the first FS_OutputFilename row.
				return m_pAllocator.CreateFileAddrMapFile( m_pFsDescriptor.FS_OutputFilename[0].File_addr_map );
			}


			//------------------------------------------------------------------
			//　PICファイルの作成処理
			//　  1. PICファイルを作成する。
			//　  2. PICファイルをFS記述子中のパスを使い出力する。
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool CreatePicFile()
			{
				return m_pAllocator.CreatePicFile( m_pFsDescriptor.FS_OutputFilename[0].PIC_info_mux );
			}


			//------------------------------------------------------------------
			//　CPテーブルファイルの作成処理
			//　  1. CPテーブルファイルを作成する。
			//　  2. CPテーブルファイルを出力する。
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool CreateCPTableFile()
			{
				//CP情報テーブルがあればノーティスの番号を設定する
				if (m_pFsDescriptor.CP_Info.Count > 0) {
					// Phase 2 is announced only when the descriptor has CP_Info rows, but the CP
					// table file is requested either way.
					m_pNotice.SetProgNo(2);
				}

				return m_pAllocator.CreateCPTableFile();
			}


			//------------------------------------------------------------------
			//　UDF-CPSのUnit_Keyファイルの作成処理
			//	  1. レイヤブレイクを定義している場合と
			//  　　レイヤブレイクを定義しない場合の両方で使える状態にしている
			//	  2. Unit_Key.ucdファイルをFS記述子中のパスを使い出力する。
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool CreateUCDFile()
			{
				NewDataSet.FS_OutputFilenameRow			row = null;		//FS記述子中のパスに対応するクラス

				// All three UCD paths come from row 0 and are always passed on; the Layer_break
				// setting only decides which of them must be non-empty for phase 3 to be
				// announced.
				row = m_pFsDescriptor.FS_OutputFilename[0];

				//ノーティスの通知を行う
				if ( m_pFsDescriptor.Layer_break.Count != 0 ){
					// With a layer break, both per-layer paths must be non-empty; for example,
					// UCD_0 set with UCD_1 empty leaves the phase number unchanged.
					if (row.UCD_0.Length != 0 && row.UCD_1.Length != 0) {
						m_pNotice.SetProgNo(3);
					}
				} else {
					if (row.UCD.Length != 0) {
						m_pNotice.SetProgNo(3);
					}
				}

				return m_pAllocator.CreateUCDFile( row.UCD, row.UCD_0, row.UCD_1 );
			}


			//------------------------------------------------------------------
			//　UDFXMLの作成処理
			//　  1. FS記述子中のイメージファイルのパスを取得する。
			//　  2. UDF設定アプリに渡す為のXMLファイルを作成する。
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool CreateUdfXml()
			{
				string					pImagePath	= null;
				string					pImagePath0	= null;
				string					pImagePath1	= null;
				string					pMdcImagePath	= null;
				string					pMdcImagePath0	= null;
				string					pMdcImagePath1	= null;
				
				pImagePath = null;
				pImagePath0 = null;
				pImagePath1 = null;
				
				pMdcImagePath = null;
				pMdcImagePath0 = null;
				pMdcImagePath1 = null;
							
				m_pError.SetErrorPath(null);
				// The single-image and per-layer paths are all read from row 0, and the allocator
				// receives all six along with the UDF XML path.
				pImagePath = m_pFsDescriptor.FS_OutputFilename[0].IMAGE;
				pMdcImagePath = m_pFsDescriptor.FS_OutputFilename[0].MDC_IMAGE;

				pImagePath0 = m_pFsDescriptor.FS_OutputFilename[0].IMAGE_0;
				pMdcImagePath0 = m_pFsDescriptor.FS_OutputFilename[0].MDC_IMAGE_0;
				pImagePath1 = m_pFsDescriptor.FS_OutputFilename[0].IMAGE_1;
				pMdcImagePath1 = m_pFsDescriptor.FS_OutputFilename[0].MDC_IMAGE_1;

				if ( m_pFsDescriptor.Layer_break.Count != 0 ){
					pImagePath0 = m_pFsDescriptor.FS_OutputFilename[0].IMAGE_0;
					pMdcImagePath0 = m_pFsDescriptor.FS_OutputFilename[0].MDC_IMAGE_0;
					pImagePath1 = m_pFsDescriptor.FS_OutputFilename[0].IMAGE_1;
					pMdcImagePath1 = m_pFsDescriptor.FS_OutputFilename[0].MDC_IMAGE_1;			
				}

				return m_pAllocator.CreateUdfXml(m_pUdfXml, pImagePath, pMdcImagePath, pImagePath0, pMdcImagePath0, pImagePath1, pMdcImagePath1);
			}
			
			
			//------------------------------------------------------------------
			//コモンタイムスタンプを設定する
			//		FS記述子にCommon_date_timeの指定があればアロケータに設定する
			//------------------------------------------------------------------
			private	void SetCommonDataTime()
			{
				NewDataSet.FSDescriptorRow		 row = null;	//FS記述子に対応するクラス

				// Only the first FSDescriptor row is consulted; without Common_date_time, the
				// allocator's CommonDate keeps its current value.
				row = m_pFsDescriptor.FSDescriptor[0];

				if ( !row.IsCommon_date_timeNull() ) {
					m_pAllocator.CommonDate = row.Common_date_time;
				}
			}

			
			//------------------------------------------------------------------
			//グループ毎の情報を設定する
			//
			// テーブルFSDescriptorからファイルIDリストをグループ
			// ごとに取り出し、アロケータに登録する。
			//
			// 返り値
			//		true	: 成功
			//		false	: 失敗
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool SetPhysicalDirStruct()
			{
				NewDataSet.Sequence_unitRow				pSeqRows = null;		//スキーマから順次記録ユニットに対応するテーブルデータ
				NewDataSet.Interleaved_unitRow			pInvRows = null;		//スキーマから配置記録ユニットに対応するテーブルデータ
				NewDataSet.Sequence_File_IDRow[]		pSeqFileRows;			//スキーマから順次記録ユニットのファイル番号に対応するテーブルデータ
				NewDataSet.Interleaved_File_IDRow[]		pInvFileRows;			//スキーマから配置記録ユニットのファイル番号に対応するテーブルデータ
				int[]									nFileArray;				//ファイル番号の配列
				int[]									pnInvFileArray = null;	//配置記録ユニットのファイル番号の配列
				int[]									pnSeqFileArray = null;	//順次記録ユニットのファイル番号の配列
				ArrayList								atTmpList = null;		//ソート済みArrayList
				int										i, j, k;
				byte									byFileType;
				CGroupSortItem							pItem = null;
				CSeqIDCompareClass						pComp = null;
				
				pItem = null;
				
				pSeqRows = null;
				pnSeqFileArray = null;
				
				pInvRows = null;
				pnInvFileArray = null;
				
				pSeqFileRows = null;
				pInvFileRows = null;
				nFileArray = null;
				
				// CheckGroupSeqID ensures that within a group either every file row has Seq_ID or
				// none does, which is why only row 0 is tested before sorting below.
				if (!CheckPhysicalFileID()) {
					return false;
				}
				
				if (!CheckGroupSeqID()) {
					return false;
				}
				
				// SortGroupID gives CGroupSortItem entries in the order the groups are registered
				// with the allocator; a null result stops this step with false.
				atTmpList = SortGroupID();
				if (atTmpList == null) {
					return false;
				}
				
				
				// グループ単位の基準でfor
				pComp = new CSeqIDCompareClass();
				
				// One comparer instance serves both unit kinds; its static m_nAttr selects the row
				// type and must be set before each Sort call.
				for( i = 0; i < atTmpList.Count; i++ ){
					pItem = (atTmpList[i]) as CGroupSortItem;
					// m_attr 0 marks a Sequence_unit row, and any other value is treated as an
					// Interleaved_unit row.
					if (pItem.m_attr == 0) {
						pSeqRows = pItem.m_pObject as NewDataSet.Sequence_unitRow;
						// 順次記録ユニットファイル情報の収集
						pSeqFileRows = pSeqRows.GetSequence_File_IDRows();
						
						//コンペアインスタンスは１つしか作ってないので属性をセットする必要がある
						CSeqIDCompareClass.m_nAttr = 0;
						// Rows are sorted by Seq_ID only when Seq_ID is present; otherwise the
						// file IDs keep their descriptor order.
						if( ( pSeqFileRows.Length != 0 ) && ( !pSeqFileRows[0].IsSeq_IDNull() ) ){
							System.Array.Sort( pSeqFileRows, pComp );
							if (!SeqOverlapCheck(pSeqFileRows, 0)) {
								return false;
							}
						}

						nFileArray = new int[pSeqFileRows.Length];
						nFileArray.Initialize();
						pnSeqFileArray = nFileArray;
						for( j = 0; j < pSeqFileRows.Length; j++ ){
							// Sequence_File_ID_text is cast to int, and the array order, sorted or
							// not, is the order passed to AddPhysicalFileGroup.
							pnSeqFileArray[j] = (int)(pSeqFileRows[j].Sequence_File_ID_text);
						}
						
						// 順次記録ユニットの基本情報の収集
						byFileType = (byte)CAllocator.AllocType.TYPE_NORMAL;		//順次記録ファイル
						// Type "BS" is matched case-insensitively, so "bs" also selects
						// TYPE_BROWSABLE; a missing or different Type stays TYPE_NORMAL.
						if ( (!pSeqRows.IsTypeNull()) &&
							 ( string.Compare( pSeqRows.Type, "BS", true ) == 0 ) ) {
							byFileType = (byte)CAllocator.AllocType.TYPE_BROWSABLE;	//順次記録ファイル（BS）
						}

						if ( !m_pAllocator.AddPhysicalFileGroup( byFileType, pSeqFileRows.Length, pnSeqFileArray ) ){
							return false;
						}
						
						pnSeqFileArray = null;
					} else {
						pInvRows = pItem.m_pObject as NewDataSet.Interleaved_unitRow;
						// 配置記録ユニットファイル情報の収集
						pInvFileRows = pInvRows.GetInterleaved_File_IDRows();

						//コンペアインスタンスは１つしか作ってないので属性をセットする必要がある
						CSeqIDCompareClass.m_nAttr = 1;
						if( ( pInvFileRows.Length != 0 ) && ( !pInvFileRows[0].IsSeq_IDNull() ) ){
							System.Array.Sort( pInvFileRows, pComp );
							if (!SeqOverlapCheck(pInvFileRows, 1)) {
								return false;
							}
						}

						nFileArray = new int[pInvFileRows.Length];
						nFileArray.Initialize();
						pnInvFileArray = nFileArray;
						for( k = 0; k < pInvFileRows.Length; k++ ){
							pnInvFileArray[k] = (int)(pInvFileRows[k].Interleaved_File_ID_text);
						}

						//ファイルタイプを決定する
						byFileType = (byte)CAllocator.AllocType.TYPE_INTERLEAVE;		//配置記録ファイル
						// A Seamless_Angle_Change of true turns an interleaved group into
						// TYPE_PANORAMA.
						if (IsSeamlessAngleChange(pInvRows)) {
							byFileType = (byte)CAllocator.AllocType.TYPE_PANORAMA;	//配置記録ファイル（シームレスアングル変更）
						}
									
						if( !m_pAllocator.AddPhysicalFileGroup( byFileType, pInvFileRows.Length, pnInvFileArray ) ){
							return false;
						}

						pnInvFileArray = null;
					}
				}
				
				atTmpList = null;
				return true;
			}


		//------------------------------------------------------------------
		//	オーバーラップをチェックする
		//  ソート済みの配列で隣り合うSeq_IDが同じなら重複してることになる
		//
		// pRows	: 順次記録ユニットファイル情報の配列 または
		//              配置記録ユニットファイル情報の配列
		//
		// attr		: 順次記録ユニット または 配置記録ユニット
		//			  0:順次記録ユニットの場合
		//			  1:配置記録ユニットの場合
		//
		// 返り値
		//		true	: 成功
		//		false	: 失敗
		//------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		private bool SeqOverlapCheck( object[] pRows, int attr)
		{
            string							pWork = null;
			int								i;
			// Relies on pRows already being sorted by Seq_ID, so a duplicate shows up as two equal
			// neighbours; for example, 1, 2, 2, 5 stops at the third row with "Seq_ID overlaps.
			// ID=2".
			int								iPre = -1;
			NewDataSet.Interleaved_File_IDRow	invRow;				//配置記録ユニットファイル番号テーブルデータ
			NewDataSet.Sequence_File_IDRow		seqRow = null;		//順次記録ユニットファイル番号テーブルデータ
			
			invRow = null;
			iPre = -1;
			pWork = null;

		    // attr picks the row type to cast to; a value other than 0 or 1 returns false without
		    // recording an error.
		    switch(attr){
		    	case 0:	//順次記録ユニット
					for( i = 0; i < pRows.Length; i++ ){
						seqRow = pRows[i] as NewDataSet.Sequence_File_IDRow;
						if( iPre == seqRow.Seq_ID ){
							pWork = String.Format("Seq_ID overlaps. ID={0}",seqRow.Seq_ID);
							break;
						} else {
							iPre = seqRow.Seq_ID;
						}
					}
					break;

				case 1:	//配置記録ユニット
					for( i = 0; i < pRows.Length; i++ ){
						invRow = pRows[i] as NewDataSet.Interleaved_File_IDRow;
						if( iPre == invRow.Seq_ID ){
							pWork = String.Format("Seq_ID overlaps. ID={0}",invRow.Seq_ID);
							break;
						} else {
							iPre = invRow.Seq_ID;
						}
					}
					break;

				default:
					return false;					
			}

		    // Only the first duplicate found is reported, and it is logged as a descriptor
		    // analysis failure.
		    if (pWork != null) {
				m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pWork);
				SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
				return false;
			}
		    
		    return true;
		}

		
			//------------------------------------------------------------------
			//全てのグループでSeq_ID指定アイテムを使うか使用しないかのどちらかである事をチェック
			//
			//返り値
			//		true	:	成功
			//		false	:	失敗
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool CheckGroupSeqID()
			{
				int									i, j, k;
				NewDataSet.Interleaved_unitRow[]		pInvRows = null;	//スキーマから配置記録ユニットに対応するテーブルデータ
				NewDataSet.Sequence_unitRow[]			pSeqRows = null;	//スキーマから順次記録ユニットに対応するテーブルデータ
				NewDataSet.Interleaved_File_IDRow[]	pInvFileRows;			//スキーマから配置記録ユニットのファイル番号に対応するテーブルデータ
				NewDataSet.Sequence_File_IDRow[]		pSeqFileRows;		//スキーマから順次記録ユニットのファイル番号に対応するテーブルデータ
				string								pErrMsg1 = null, pErrMsg2 = null;	//エラーメッセージ
				int									nAllGroupCount;		//合計グループ数
				int									nAllSeqIDGrCnt;		//Group_ID指定グループ数
				int									nGrSeqIDCnt;		//グループ内のシーケンスID登録件数
			
				//カウント初期化
				nAllSeqIDGrCnt = 0;
			
				//必要なテーブルを取得する
				pSeqRows = m_pFsDescriptor.Physical_dir_struct[0].GetSequence_unitRows();			//順次記録ユニットテーブル群取得
				// Only the first Physical_dir_struct row is examined, and both unit kinds are
				// counted together as groups.
				pInvRows = m_pFsDescriptor.Physical_dir_struct[0].GetInterleaved_unitRows();		//配置記録ユニットテーブル群取得
			
				pErrMsg1 = "Seq_ID specification item and a unspecified item are in Sequence_unit Group.";
				pErrMsg2 = "Group_ID specification item and a unspecified item are in Sequence_unit or Interleaved_unit Group.";

				//  順次記録ユニットグループ数＋配置記録ユニットグループ数
				nAllGroupCount = pSeqRows.Length + pInvRows.Length;
				// A Physical_dir_struct with neither unit kind is rejected outright.
				if (nAllGroupCount <= 0) {
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "Not found <Sequence_unit> or <Interleaved_unit> in <Physical_dir_struct>");
					SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
					return false;
				}
			
				//順次記録ユニットセクションのSeq_ID指定アイテムと未指定アイテムが混在してるかチェック
				for( i = 0; i < pSeqRows.Length; i++ ) {
					//グループの登録チェック
					if (!pSeqRows[i].IsGroup_IDNull()) {
						nAllSeqIDGrCnt++;
					}
				
				
					//Seq_ID指定アイテムと未指定アイテムが混在してるかチェック
					nGrSeqIDCnt = 0;
					pSeqFileRows = pSeqRows[i].GetSequence_File_IDRows();		//ファイル情報テーブル群取得
					for( k = 0; k < pSeqFileRows.Length; k++ ) {
						//Seq_ID指定アイテムを登録してるかをチェック
						if (!pSeqFileRows[k].IsSeq_IDNull()) {
							nGrSeqIDCnt++;
						}
					}
				
					// Example: a group with 3 file rows, 2 of which carry Seq_ID, counts 2, which
					// is neither 0 nor 3, so the group is rejected; a count of 0 or 3 passes.
					if (nGrSeqIDCnt != 0 && nGrSeqIDCnt != pSeqFileRows.Length) {
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg1);
						SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
						return false;
					}
				}

				//配置記録ユニットセクションのSeq_ID指定アイテムと未指定アイテムが混在してるかチェック
				for( j = 0; j < pInvRows.Length; j++ ) {
					//グループの登録チェック
					if (!pInvRows[j].IsGroup_IDNull()) {
						nAllSeqIDGrCnt++;
					}
				
				
					//Seq_ID指定アイテムと未指定アイテムが混在してるかチェック
					nGrSeqIDCnt = 0;
					pInvFileRows = pInvRows[j].GetInterleaved_File_IDRows();	//ファイル情報テーブル群取得
					for( k = 0; k < pInvFileRows.Length; k++ ) {
						//Seq_ID指定アイテムを登録してるかをチェック
						if (!pInvFileRows[k].IsSeq_IDNull()) {
							nGrSeqIDCnt++;
						}
					}
				
					if (nGrSeqIDCnt != 0 && nGrSeqIDCnt != pInvFileRows.Length) {
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg1);
						SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
						return false;
					}
				}

				//Group_ID指定グループと未指定グループが混在していたらNG
				if( nAllSeqIDGrCnt != 0 && nAllSeqIDGrCnt != nAllGroupCount ) {
					// Group_ID must appear on every group or on none; with 2 sequence groups and 1
					// interleaved group, a count of 1 or 2 fails, while 0 or 3 passes.
					m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg2);
					SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
					return false;
				}

				return true;
			}

			//------------------------------------------------------------------
			// シームレスアングル変更のチェック関数
			// 		配置記録ユニットにSeamless_Angle_Changeが指定されているかを
			//		判断する為の関数。
			//		
			//返り値
			//		true	:	シームレスアングル変更あり
			//		false	:	シームレスアングル変更なし
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool IsSeamlessAngleChange( NewDataSet.Interleaved_unitRow pInvRow )
			{
				// A missing Seamless_Angle_Change counts as false.
				if( pInvRow.IsSeamless_Angle_ChangeNull() == false && pInvRow.Seamless_Angle_Change == true ) {
					return true;
				} else {
					return false;
				}
			}


			//------------------------------------------------------------------
			//コンテンツファイルIDを入力してソースパスを返す関数
			//
			//
			// nID	: (i)ファイルID
			//
			// 返り値
			//		文字列: OK
			//		null : NG	
			//------------------------------------------------------------------
			private string IdToPath(uint nID)
			{
				int							i, j;
				NewDataSet.directoryRow[]		pDirRow = null;								//論理構造ディレクトリ構造群に対応するテーブルデータ
				NewDataSet.File_entryRow[]		pFileRow;									//ファイルIDに対応するテーブルデータ
			
				// Searches every directory of the first Logical_dir_struct row in order and
				// returns the Sourcepath of the first File_entry whose File_ID matches; returns
				// null when none matches.
				pDirRow = m_pFsDescriptor.Logical_dir_struct[0].GetdirectoryRows();			//論理構造ディレクトリテーブル群取得

				for( i = 0; i < pDirRow.Length; i++ ){
					pFileRow = pDirRow[i].GetFile_entryRows();							//ファイル情報テーブル群取得
					
					for( j = 0; j < pFileRow.Length; j++ ){
						if (pFileRow[j].File_ID == nID) {
							return pFileRow[j].Sourcepath;
						}
					}
				}
				
				return null;
			}


			//------------------------------------------------------------------
			//ボリューム情報を設定する
			//
			// Volumeテーブルから記録年月日を取得し、
			// その他のボリューム情報は引数で設定し、
			// アロケータに登録する。
			//
			// 返り値
			//		true	: 成功
			//		false	: 失敗
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool SetVolumeInfo()
			{
				NewDataSet.VolumeRow			volumeRow = null;	//スキーマからボリューム登録情報に対応するテーブルデータ
			
				// Only row 0 of Volume is used; the recording date is passed only when present,
				// and the other fields are always passed.
				volumeRow = m_pFsDescriptor.Volume[0];
			
				if( volumeRow.IsRecording_date_timeNull() == false) {
					m_pAllocator.SetRecordingDate(volumeRow.Recording_date_time);
				}
			
			
				//ボリューム情報設定処理
				return m_pAllocator.SetVolumeInfo(
							volumeRow.Volume_ID,				// Volume_ID
							volumeRow.Volume_Set_ID,			// Volume_Set_ID
							volumeRow.Application_ID,			// Application_ID
							volumeRow.Implementation_ID,		// Implementation_ID
							volumeRow.Implementation_Use,		// Implementation_Use
							volumeRow.Logical_Volume_ID,		// Logical_Volume_ID
							volumeRow.File_Set_ID);				// File_Set_ID
			}


			//------------------------------------------------------------------
			//レイヤブレイク情報を設定する
			//
			// Layer_breakテーブルからブレイク指定ファイルをファイルIDで取得し、
			// アロケータに登録する。
			// 
			// 返り値
			//		true	: 成功
			//		false	: 失敗
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool SetLayerBreak()
			{
				// Without any Layer_break row these defaults stand, and the allocator is still
				// called with isBreak false and every other value zero.
				uint						stcId = 0;
				uint						pts = 0;
				uint						permissionScope = 0;
				bool						isPts = false;
				bool						isBreak = false;
				uint						breakBeforeFileID = 0;
			
				//スキーマに登録されてなかったら初期化のまま
				if(m_pFsDescriptor.Layer_break.Count != 0){
				
					//Layer_break_PTSの指定があるM2TSファイルがあればそのファイルを優先する
					if( m_pFsDescriptor.M2TSFile.Count != 0 ){
						// When an M2TSFile row exists, its first row's Layer_break_PTS takes
						// precedence over break_before_File_ID, and Permission_scope defaults to 0
						// when absent.
						breakBeforeFileID = m_pFsDescriptor.M2TSFile[0].File_ID;	//レイヤブレイク指定ファイルのID取得
						stcId = m_pFsDescriptor.M2TSFile[0].stc_id;					//STCの取得
						pts = m_pFsDescriptor.M2TSFile[0].Layer_break_PTS;
						if (m_pFsDescriptor.M2TSFile[0].IsPermission_scopeNull() == false) {
							permissionScope = m_pFsDescriptor.M2TSFile[0].Permission_scope;
						}
						isPts = true;
					}
					else {
						// Without M2TSFile rows, break_before_File_ID is required; if it is
						// missing, the step fails as a descriptor analysis error.
						if(m_pFsDescriptor.Layer_break[0].Isbreak_before_File_IDNull()){
							m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, "break_before_File_ID is not specified.");
							SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList() );
							return false;
						} else {
							breakBeforeFileID = m_pFsDescriptor.Layer_break[0].break_before_File_ID;	//レイヤブレイク指定ファイルのID取得
						}
					}
					isBreak = true;
				}
				return m_pAllocator.SetLayerBreak(
							isBreak,			//レイヤブレイク指定の有無
							isPts,				//FS記述子にLayer_break_PTSアトリビュートの指定があるかのフラグ
							breakBeforeFileID,	//レイヤブレイク指定ファイルのID
							stcId,				//FS記述子にLayer_break_PTSアトリビュートの指定があったファイルのSTC
							pts,				//FS記述子にLayer_break_PTSアトリビュートの指定があったファイルのPTS
							permissionScope);	//Permission Scope
			}


			//------------------------------------------------------------------
			//拡張ユニットの生成処理
			//
			//  FS記述子からシームレス接続ユニットを生成する。
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool SetSeamlessConUnit()
			{
				// Replaces any earlier unit; it is built from the descriptor and the current
				// allocator, so m_pAllocator needs to exist already.
				m_pScUnit = new CSeamlessConUnit(m_pFsDescriptor, m_pAllocator);

				m_pScUnit.SetError(m_pError);
				
				//拡張ユニットの生成
				if (m_pScUnit.ReadFromFsDesc() < 0) {
					// A negative result from ReadFromFsDesc is failure, while zero or a positive
					// result counts as success.
					return false;
				}
				return true;
			}


			//------------------------------------------------------------------
			//メタデータミラーに対して、指定ファイルのファイルID（mirror_before_File_ID）指定があったかどうか
			//
			// CAllocatorクラスへ設定する
			// 	IsMirrorSpec
			//		TRUE:メタデータミラーの位置指定あり
			// 	MirrorBeforeID
			//		メタデータミラーの直後に配置するファイルのID
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool SetMetadataMirrorPos()
			{
				int							nMirrorBeforeID;
				NewDataSet.Metadata_mirrorRow	pData = null;	//スキーマからメタデータミラーファイルに対応するテーブルデータ

				//Metadata mirrorが登録されてない場合は正常終了
				if (m_pFsDescriptor.Metadata_mirror.Count <= 0) {
					// No Metadata_mirror row means no position request, which is not an error.
					return true;
				}

				//Metadata mirror情報取得
				pData = m_pFsDescriptor.Metadata_mirror[0];
				nMirrorBeforeID = pData.mirror_before_File_ID;
				// Only the first Metadata_mirror row is honoured; the flag and the ID are set on
				// the allocator only after the allocator accepts that file ID.
				if (!m_pAllocator.IsMirrorBeforeOK((uint)nMirrorBeforeID)) {
					//Metadata mirrorが指定されてた時に
					//Metadata mirrorを挿入出来ない場合は失敗
					return false;
				} else {
					//Metadata mirrorが挿入でき成功
					m_pAllocator.IsMirrorSpec = true;
					m_pAllocator.MirrorBeforeID = nMirrorBeforeID;
					return true;
				}
			}


			//------------------------------------------------------------------
			//CPSファイルユニットに対して、CPSファイルの登録関数
			//
			// return
			//   true:成功
			//   false:失敗
			//
			//------------------------------------------------------------------
			[return: MarshalAs(UnmanagedType.U1)]
			private bool SetCPSFileInfo()
			{
				int							i;
				NewDataSet.CPS_FileRow[]		pCPSRow = null;				//CPSファイル情報
				uint						nFileID;
				byte						bySKBNo;
				byte						bySegNo;
				byte						byVarNo;
				bool						bIsPlainFile;
				string						pErrMsg = null;
				ushort						wCPSUnitNo;

				//CPS情報が登録されてない場合は正常終了
				if ( m_pFsDescriptor.CP_Info.Count <= 0 ){
					return true;
				}

				//CP_Modeが128の場合は、特にチェックしない
				if( m_pFsDescriptor.CP_Info[0].CP_Mode == 128 ){
					// CP_Mode 128 skips both per-file registration and the CPS unit number check.
					return true;
				}

				//CPS情報取得
				pCPSRow = m_pFsDescriptor.CP_Info[0].GetCPS_FileRows();
				for( i = 0; i < pCPSRow.Length; i++ ){
					nFileID = pCPSRow[i].FileID;
					wCPSUnitNo = pCPSRow[i].CPS_Unit_No;

					// Missing fields get defaults: SKB_No becomes 0, Segment_No and Variation_No
					// become 0xff, and Is_Plain_File stays false.
					bIsPlainFile = false;

					//SKB_Noの取得
					if (pCPSRow[i].IsSKB_NoNull()) {
						bySKBNo = 0;
					} else {
						bySKBNo = pCPSRow[i].SKB_No;
					}

					//Segment_Noの取得
					if (pCPSRow[i].IsSegment_NoNull()) {
						bySegNo = 0xff;
					} else {
						bySegNo = pCPSRow[i].Segment_No;
					}

					//Variation_Noの取得
					if (pCPSRow[i].IsVariation_NoNull()) {
						byVarNo = 0xff;
					} else {
						byVarNo = pCPSRow[i].Variation_No;
					}
					
					//プレーンファイルフラグの取得
					if (pCPSRow[i].IsIs_Plain_FileNull() == false) {
						bIsPlainFile = pCPSRow[i].Is_Plain_File;
					}

					//CAllocatorのメンバ変数にCPSファイル情報を取得する。
					if (!m_pAllocator.SetCPSFileInfo( nFileID, wCPSUnitNo, bySKBNo, bySegNo, byVarNo, bIsPlainFile)) {
						// A rejection by the allocator is reported as a missing CPS_File with that
						// ID, and the loop stops at the first rejection.
						pErrMsg = String.Format("CPS_File not found. FileID={0}", nFileID);
						m_pError.SetErrorList(CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, this, pErrMsg);
						SetErrorInfo( MuxStatusCode.STS_STATUSCODE_FS_XML_ANALYZE_FAIL, m_pError.GetErrorList());
						return false;
					}
				}

				// The unit number check runs only after every CPS_File row has been registered.
				return CheckCPSUnitNo();
			}


	}
}
