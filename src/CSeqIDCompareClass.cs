/*
 * Orders typed DataRow objects by Seq_ID for IComparer-based sorts. The static m_nAttr chooses
 * which row type both arguments are cast to. The static m_desc reverses the order. Both are shared
 * by every instance, so a caller sets them before sorting.
 */
using System;
using System.Collections;

public class CSeqIDCompareClass : IComparer
{
	#region フィールド

	/// <summary>
	/// IComparer 経由で DataRow を比較する時に、降順で比較するかどうか
	/// </summary>
	public static bool	m_desc	= false;

	/// <summary>
	/// 比較する列識別(0: Sequence_File_ID で比較 1: Interleaved_File_ID で比較)
	/// </summary>
	public static int	m_nAttr	= 0;

	#endregion
	#region メソッド

	/// <summary>
	/// シーケンス番号で DataRow を比較する
	/// </summary>
	/// <param name="x">比較元</param>
	/// <param name="y">比較先</param>
	/// <returns>比較結果</returns>
	int IComparer.Compare(Object x, Object y)
	{
		FileAllocator.NewDataSet.Sequence_File_IDRow    sfird1;
		FileAllocator.NewDataSet.Sequence_File_IDRow    sfird2;
		int iSeq1;
		int iSeq2;
		int nCompResult;
		
		// Only 0 selects Sequence_File_IDRow, and any other value falls to Interleaved_File_IDRow.
		// Both arguments must be of the chosen type or the cast throws.
		if (m_nAttr == 0)
		{
			sfird1	= (FileAllocator.NewDataSet.Sequence_File_IDRow)x;
			sfird2	= (FileAllocator.NewDataSet.Sequence_File_IDRow)y;
			iSeq1   = sfird1.Seq_ID;
			iSeq2   = sfird2.Seq_ID;
		}
		else
		{
			FileAllocator.NewDataSet.Interleaved_File_IDRow ifird1;
			FileAllocator.NewDataSet.Interleaved_File_IDRow ifird2;

			ifird1 	= (FileAllocator.NewDataSet.Interleaved_File_IDRow)x;
			ifird2 	= (FileAllocator.NewDataSet.Interleaved_File_IDRow)y;
			iSeq1   = ifird1.Seq_ID;
			iSeq2  	= ifird2.Seq_ID;
		}

		// Seq_ID 2 and 5 give -3 ascending and 3 descending.
		if (m_desc)
		{
			nCompResult	= iSeq2 - iSeq1;
		}
		else
		{
			nCompResult	= iSeq1 - iSeq2;
		}
		
		return nCompResult;
	}

	#endregion
}
