/*
 * Sorts content hash items by layer number first, and by clip number only when the layer numbers
 * are equal, through the non-generic comparer interface.
 */
using System.Collections;


public class CContentHashTableCompare : IComparer
{
	int IComparer.Compare(object x, object y)
	{
		int	iRet;

		FileAllocator.CContentHashItem item1 = x as FileAllocator.CContentHashItem;
		FileAllocator.CContentHashItem item2 = y as FileAllocator.CContentHashItem;

		iRet = item1.LayerNo - item2.LayerNo;
		if (iRet == 0)
		{
			iRet = (int)(item1.ClipNo - item2.ClipNo);
		}

		return iRet;
	}
};
