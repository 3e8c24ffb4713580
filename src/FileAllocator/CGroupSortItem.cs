/*
 * Pairs a unit row with its kind and group number so that both unit kinds can be ordered in one
 * list; m_attr 0 is read as a sequence unit.
 */
using System.Data;
using MuxCommon;

namespace FileAllocator
{
	/// <summary>
	/// グループソート用アイテムクラス
	/// </summary>
	public class CGroupSortItem
	{
		//属性（順次または配置）
		public int m_attr;

		//オブジェクト（順次記録ユニット配置記録ユニット）
		public DataRow m_pObject;

		//グループ番号
		public int m_nGroup;

		//コンストラクタ
		public CGroupSortItem( int attr, DataRow pObject, int nGroup )
		{
			m_attr = attr;
			m_pObject = pObject;
			m_nGroup = nGroup;
		}
	}


}
