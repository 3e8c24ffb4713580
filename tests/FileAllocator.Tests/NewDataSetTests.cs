/*
 * Checks that NewDataSet reads a Sequence_unit's attributes and child IDs from descriptor XML. It
 * also checks that CSeqIDCompareClass sorts Sequence_File_ID rows into Seq_ID order, which gives
 * 10, 20, 30 for these rows.
 */
using System;
using System.IO;
using Xunit;

namespace FileAllocator.Tests
{
	public class NewDataSetTests
	{
		static NewDataSet Load(string xml)
		{
			// ReadXml is given a file path, and the finally block deletes the file even when
			// parsing throws.
			string path = Path.GetTempFileName();
			try {
				File.WriteAllText(path, xml);
				NewDataSet ds = new NewDataSet();
				ds.ReadXml(path);
				return ds;
			} finally {
				File.Delete(path);
			}
		}

		static uint[] SortedIDs(NewDataSet.Sequence_File_IDRow[] rows)
		{
			// m_nAttr is static and shared by every comparer, so it is reset before each sort.
			CSeqIDCompareClass.m_nAttr = 0;
			Array.Sort(rows, new CSeqIDCompareClass());
			return Array.ConvertAll(rows, r => r.Sequence_File_ID_text);
		}

		[Fact]
		public void SeqIDsSortTheSequenceUnit()
		{
			NewDataSet ds = Load("<FSDescriptor><Physical_dir_struct><Sequence_unit Group_ID=\"2\" Type=\"BS\">"
				+ "<Sequence_File_ID Seq_ID=\"3\">30</Sequence_File_ID><Sequence_File_ID Seq_ID=\"1\">10</Sequence_File_ID>"
				+ "<Sequence_File_ID Seq_ID=\"2\">20</Sequence_File_ID></Sequence_unit></Physical_dir_struct></FSDescriptor>");
			NewDataSet.Sequence_unitRow unit = ds.Physical_dir_struct[0].GetSequence_unitRows()[0];
			Assert.Equal(2, unit.Group_ID);
			Assert.Equal("BS", unit.Type);
			Assert.Equal(new uint[] { 10, 20, 30 }, SortedIDs(unit.GetSequence_File_IDRows()));
		}
	}
}
