using System.Collections;


public class CContentHashTableCompare : IComparer
{
	int IComparer.Compare(object x, object y)
	{
		int	iRet;

		FileAllocator.CContentHashItem tmp_A = x as FileAllocator.CContentHashItem;
		FileAllocator.CContentHashItem tmp_B = y as FileAllocator.CContentHashItem;

		iRet = 0;
		iRet = tmp_A.LayerNo - tmp_B.LayerNo;
		if (iRet == 0)
		{
			iRet = (int)(tmp_A.ClipNo - tmp_B.ClipNo);
		}

		return iRet;
	}
};
