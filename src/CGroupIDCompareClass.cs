/*
 * Orders CGroupSortItem objects by m_nGroup for IComparer-based sorts. The order is ascending
 * unless the static m_desc flag is set, and that flag is shared by every instance.
 */
using System;
using System.Collections;

public class CGroupIDCompareClass : IComparer
{
	#region フィールド

	/// <summary>
	/// IComparer 経由で比較する時に、降順で比較するかどうか
	/// </summary>
	public static bool m_desc = false;

	#endregion
	#region メソッド

	/// <summary>
	/// グループ番号で CGroupSortItem オブジェクトを比較する
	/// </summary>
	/// <param name="x">比較元</param>
	/// <param name="y">比較先</param>
	/// <returns>比較結果</returns>
	int IComparer.Compare(Object x, Object y)
	{
		FileAllocator.CGroupSortItem	item1 = null;
		FileAllocator.CGroupSortItem	item2 = null;
		int iGroup1;
		int iGroup2;
		int nCompResult;
		
		item1 	= (FileAllocator.CGroupSortItem)x;
		item2 	= (FileAllocator.CGroupSortItem)y;
		iGroup1  = item1.m_nGroup;
		iGroup2  = item2.m_nGroup;

		// Subtracting the groups gives the sign: groups 3 and 7 give -4 ascending and 4
		// descending.
		if (m_desc)
		{
			nCompResult	= iGroup2 - iGroup1;
		}
		else
		{
			nCompResult	= iGroup1 - iGroup2;
		}
		
		return nCompResult;
	}

	#endregion
}
