using System;
using System.IO;
using Xunit;

namespace FileAllocator.Tests
{
	public class NewDataSetTests
	{
		static NewDataSet Load(string xml)
		{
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
			CSeqIDCompareClass.m_nAttr = 0;
			Array.Sort(rows, new CSeqIDCompareClass());
			return Array.ConvertAll(rows, r => r.Sequence_File_ID_text);
		}

		[Fact]
		public void SampleGivesVolumeTreeAndOrder()
		{
			string dir = AllocatorRun.SampleDir();
			NewDataSet ds = new NewDataSet();
			ds.ReadXml(Path.Combine(dir, "FSDescriptor.xml"));

			Assert.Equal(new DateTime(2024, 1, 1), ds.FSDescriptor[0].Common_date_time);
			Assert.Equal("FileAllocator example", ds.ForBDCMFCreator[0].GetApplicationInfoRows()[0].Software);
			NewDataSet.VolumeRow vol = ds.Volume[0];
			Assert.Equal("SAMPLE_DISC", vol.Volume_ID);
			Assert.True(vol.Volume_Set_ID.Length >= 16);
			Assert.StartsWith("*", vol.Application_ID);
			Assert.StartsWith("*", vol.Implementation_ID);
			Assert.Equal("SAMPLE_DISC", vol.File_Set_ID);
			Assert.False(vol.IsRecording_date_timeNull());

			NewDataSet.directoryRow[] dirs = ds.Logical_dir_struct[0].GetdirectoryRows();
			Assert.Equal(new uint[] { 0, 1, 4, 5, 6 }, Array.ConvertAll(dirs, r => r.File_ID));
			NewDataSet.File_entryRow root = dirs[0].GetFile_entryRows()[0];
			Assert.Equal("BDMV", root.File_name);
			Assert.True(root.is_dir);
			Assert.True(root.IsSourcepathNull());
			Assert.Equal(5, dirs[1].GetFile_entryRows().Length);
			Assert.True(dirs[1].GetFile_entryRows()[0].Isis_dirNull());
			NewDataSet.File_entryRow m2ts = dirs[4].GetFile_entryRows()[0];
			Assert.Equal(9u, m2ts.File_ID);
			Assert.Equal("IMF/00000", m2ts.IMF_folder);
			Assert.Equal(0, new FileInfo(Path.Combine(dir, m2ts.Sourcepath)).Length % 192);
			Assert.True(File.Exists(Path.Combine(dir, m2ts.IMF_folder + "/m2ts.ifo")));
			foreach (NewDataSet.File_entryRow f in ds.File_entry) {
				Assert.True(f.IsSourcepathNull() || File.Exists(Path.Combine(dir, f.Sourcepath)), f.File_name);
			}

			NewDataSet.Sequence_unitRow[] units = ds.Physical_dir_struct[0].GetSequence_unitRows();
			Assert.Single(units);
			Assert.True(units[0].IsGroup_IDNull());
			Assert.True(units[0].IsTypeNull());
			NewDataSet.Sequence_File_IDRow[] files = units[0].GetSequence_File_IDRows();
			Assert.True(files[0].IsSeq_IDNull());
			Assert.Equal(new uint[] { 2, 3, 7, 8, 9 }, Array.ConvertAll(files, r => r.Sequence_File_ID_text));
			Assert.Empty(ds.Physical_dir_struct[0].GetInterleaved_unitRows());

			Assert.Equal("out/FileAddrMap.bin", ds.FS_OutputFilename[0].File_addr_map);
			Assert.Equal("out/PIC.bin", ds.FS_OutputFilename[0].PIC_info_mux);
			Assert.Equal("", ds.FS_OutputFilename[0].UCD);
			Assert.Equal(0, ds.Layer_break.Count);
			Assert.Equal(0, ds.CP_Info.Count);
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

		[Fact]
		public void OptionalPartsLoad()
		{
			NewDataSet ds = Load(@"<FSDescriptor>
  <Logical_dir_struct><directory File_ID=""0"">
    <File_entry File_ID=""1"" File_name=""a.bin"" Sourcepath=""a.bin"" Creation_date_time=""2020-02-03T04:05:06"">
      <File_attributes Mask=""3"">1</File_attributes></File_entry></directory></Logical_dir_struct>
  <Physical_dir_struct><Interleaved_unit Seamless_Angle_Change=""true"">
    <Interleaved_File_ID Seq_ID=""2"">6</Interleaved_File_ID><Interleaved_File_ID Seq_ID=""1"">5</Interleaved_File_ID>
  </Interleaved_unit></Physical_dir_struct>
  <Seamless_connection_unit><Previous File_ID=""5""><Current_File_ID>6</Current_File_ID><Current_File_ID>7</Current_File_ID></Previous></Seamless_connection_unit>
  <Layer_break><M2TSFile File_ID=""6"" stc_id=""1"" Layer_break_PTS=""90000"" /></Layer_break>
  <Layer_Info Layer_max_size=""379008"" />
  <Metadata_mirror mirror_before_File_ID=""6"" />
  <FS_OutputFilename File_addr_map=""m.bin"" PIC_info_mux=""p.bin"" UCD_0=""u0.ucd"" />
  <CP_Info CP_Mode=""1"" CP_Table=""cp.tbl"" Version=""1.0"" Unique_ID=""0123ABCD"" Layer_Size=""100"">
    <CPS_File FileID=""6"" CPS_Unit_No=""1"" SKB_No=""2"" Segment_No=""3"" Variation_No=""4"" Is_Plain_File=""false"" />
    <CPS_File FileID=""5"" CPS_Unit_No=""2"" />
  </CP_Info>
</FSDescriptor>");
			Assert.True(ds.FSDescriptor[0].IsCommon_date_timeNull());
			NewDataSet.File_entryRow f = ds.Logical_dir_struct[0].GetdirectoryRows()[0].GetFile_entryRows()[0];
			Assert.Equal(new DateTime(2020, 2, 3, 4, 5, 6), f.Creation_date_time);
			Assert.True(f.IsModification_date_timeNull());
			Assert.True(f.IsIMF_folderNull());
			NewDataSet.File_attributesRow attr = f.GetFile_attributesRows()[0];
			Assert.Equal(3u, attr.Mask);
			Assert.Equal(1u, attr.File_attributes_text);

			NewDataSet.Interleaved_unitRow inv = ds.Physical_dir_struct[0].GetInterleaved_unitRows()[0];
			Assert.True(inv.IsGroup_IDNull());
			Assert.False(inv.IsSeamless_Angle_ChangeNull());
			Assert.True(inv.Seamless_Angle_Change);
			NewDataSet.Interleaved_File_IDRow[] ifs = inv.GetInterleaved_File_IDRows();
			CSeqIDCompareClass.m_nAttr = 1;
			Array.Sort(ifs, new CSeqIDCompareClass());
			CSeqIDCompareClass.m_nAttr = 0;
			Assert.Equal(new uint[] { 5, 6 }, Array.ConvertAll(ifs, r => r.Interleaved_File_ID_text));

			NewDataSet.PreviousRow prev = ds.Seamless_connection_unit[0].GetPreviousRows()[0];
			Assert.Equal(5u, prev.File_ID);
			Assert.Equal(new uint[] { 6, 7 }, Array.ConvertAll(prev.GetCurrent_File_IDRows(), r => r.Current_File_ID_text));

			Assert.True(ds.Layer_break[0].Isbreak_before_File_IDNull());
			NewDataSet.M2TSFileRow m = ds.Layer_break[0].GetM2TSFileRows()[0];
			Assert.Equal(new uint[] { 6, 1, 90000 }, new uint[] { m.File_ID, m.stc_id, m.Layer_break_PTS });
			Assert.True(m.IsPermission_scopeNull());
			Assert.Equal(379008u, ds.Layer_Info[0].Layer_max_size);
			Assert.Equal(6, ds.Metadata_mirror[0].mirror_before_File_ID);

			NewDataSet.FS_OutputFilenameRow o = ds.FS_OutputFilename[0];
			Assert.Equal("u0.ucd", o.UCD_0);
			Assert.Equal("", o.UCD);
			Assert.Equal("", o.IMAGE_1);

			NewDataSet.CP_InfoRow cp = ds.CP_Info[0];
			Assert.Equal((byte)1, cp.CP_Mode);
			Assert.Equal("cp.tbl", cp.CP_Table);
			Assert.Equal("", cp.CP_Table_0);
			Assert.Equal("0123ABCD", cp.Unique_ID);
			Assert.Equal(100u, cp.Layer_Size);
			Assert.True(cp.IsBCA_FlagNull());
			Assert.True(cp.IsRegion_CodeNull());
			NewDataSet.CPS_FileRow[] cps = cp.GetCPS_FileRows();
			Assert.Equal(6u, cps[0].FileID);
			Assert.Equal((ushort)1, cps[0].CPS_Unit_No);
			Assert.Equal(new byte[] { 2, 3, 4 }, new byte[] { cps[0].SKB_No, cps[0].Segment_No, cps[0].Variation_No });
			Assert.False(cps[0].Is_Plain_File);
			Assert.True(cps[1].IsSKB_NoNull());
			Assert.True(cps[1].IsVariation_NoNull());
			Assert.True(cps[1].IsIs_Plain_FileNull());
			Assert.Throws<System.Data.StrongTypingException>(() => cps[1].Segment_No);
		}
	}
}
