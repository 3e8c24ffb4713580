/*
 * Records one extent: a layer number, a logical block number, a length and a sector value, stored
 * as given with no range checks and each settable after construction.
 */
namespace FileAllocator
{
	public class CExtent
	{
		private byte m_byLayer;
		private uint m_nLBN;
		private uint m_nExtentLength;
		private uint m_nExtentSector;

		public CExtent(byte byLayer, uint nLBN, uint nExtentLength, uint nExtentSector)
		{
			m_byLayer = byLayer;
			m_nLBN = nLBN;
			m_nExtentLength = nExtentLength;
			m_nExtentSector = nExtentSector;
		}

		// PROPERTIES
		public byte Layer
		{
			get{return m_byLayer;}
			set{m_byLayer = value;}
		}

		public uint LBN
		{
			get{return m_nLBN;}
			set{m_nLBN = value;}
		}

		public uint ExtentLength
		{
			get{return m_nExtentLength;}
			set{m_nExtentLength = value;}
		}

		public uint ExtentSector
		{
			get{return m_nExtentSector;}
			set{m_nExtentSector = value;}
		}

	}
}
