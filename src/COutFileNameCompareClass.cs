using System;
using System.Collections;

public class COutFileNameCompareClass : IComparer
{
	#region メソッド

	/// <summary>
	/// AllocationFileList 用比較クラス
	/// ファイル名で比較してソートします。
	/// </summary>
	/// <param name="x">比較元</param>
	/// <param name="y">比較先</param>
	/// <returns>比較結果</returns>
	int IComparer.Compare(Object x, Object y)
	{
		string	sName1 = null;
		string	sName2 = null;
		int		nCompResult;
		
		sName1	= (string)x;
		sName2	= (string)y;

		// Case-insensitive, so names differing only in case compare equal; a null name sorts
		// before any other.
		nCompResult = string.Compare(sName1, sName2, true);
		
		return nCompResult;
	}

	#endregion
}
