using System;
using System.Data;
using System.IO;
using System.Xml;
using Xunit;

namespace FileAllocator.Tests
{
	public class UdfImageTests
	{
		// as CAllocator.CreateUdfXml: the schema beside FileAllocator.dll
		static udf_image NewImage()
		{
			udf_image ds = new udf_image();
			ds.ReadXmlSchema(Path.Combine(Path.GetDirectoryName(typeof(udf_image).Assembly.Location), "udf_image.xsd"));
			return ds;
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void UdfXmlReadsBack(bool bRecDate)
		{
			DateTime t = new DateTime(2024, 1, 2, 3, 4, 5);
			udf_image ds = NewImage();
			ds.layer_break_point.Addlayer_break_pointRow(12345);
			ds.volume.AddvolumeRow(100000);
			ds.partition.AddpartitionRow(1);
			udf_image.identifierRow pVol = (udf_image.identifierRow)ds.identifier.NewRow();
			pVol.volume_id = "VOL";
			pVol.volume_set_id = "0123456789ABCDEF";
			pVol.application_id = "*APP";
			pVol.implementation_id = "*IMP";
			pVol.implementation_use = "USE";
			pVol.logical_volume_id = "LVOL";
			pVol.file_set_id = "FSET";
			if (bRecDate) {
				pVol.Recording_date_time = t;
			} else {
				pVol.SetRecording_date_timeNull();
			}
			ds.identifier.Rows.Add(pVol);
			udf_image.directoryRow pDir = ds.directory.AdddirectoryRow(0, ds.logical_dir_struct.Addlogical_dir_structRow());
			udf_image.physical_dir_structRow pPhy = ds.physical_dir_struct.Addphysical_dir_structRow();
			for (uint i = 1; i <= 2; i++) {
				udf_image.file_entryRow pEntry = ds.file_entry.Addfile_entryRow(i, "0000" + i + ".m2ts", false, true, t, t, t, pDir);
				ds.File_attributes.AddFile_attributesRow(1, i, pEntry);
				ds.file_extent.Addfile_extentRow(1000 * i, 6144 * i, ds.file.AddfileRow(i, "/BDMV/STREAM/0000" + i + ".m2ts", pPhy));
			}
			ds.metadata_extent.Addmetadata_extentRow(32, 64, ds.metadata.AddmetadataRow(0));
			ds.metadata_mirror_extent.Addmetadata_mirror_extentRow(900, 64, ds.metadata_mirror.Addmetadata_mirrorRow(899));
			ds.output.AddoutputRow("", "", "", "", "", "");
			ds.output[0].Filename_Image = "disc.img";
			ds.output[0].Filename_Image_digest = "disc.md5";
			ds.alloc_log.Addalloc_logRow(100000, 64, 0);
			ds.Common_data.AddCommon_dataRow(t);
			ds.UID_mapping_data_extent.AddUID_mapping_data_extentRow(96, 2048, ds.UID_mapping_data.AddUID_mapping_dataRow());

			string path = Path.GetTempFileName();
			try {
				ds.WriteXml(path);
				udf_image rd = NewImage();
				rd.ReadXml(path);
				Assert.Equal(24, rd.Tables.Count);
				Assert.Equal(9, rd.Relations.Count);
				foreach (DataTable pTbl in ds.Tables) {
					DataTable pRead = rd.Tables[pTbl.TableName];
					Assert.Equal(pTbl.Columns.Count, pRead.Columns.Count);
					Assert.Equal(pTbl.Rows.Count, pRead.Rows.Count);
					for (int r = 0; r < pTbl.Rows.Count; r++) {
						Assert.Equal(pTbl.Rows[r].ItemArray, pRead.Rows[r].ItemArray);
					}
				}
				Assert.Equal(bRecDate, !rd.identifier[0].IsNull("Recording_date_time"));
				udf_image.file_entryRow pFe = rd.logical_dir_struct[0].GetdirectoryRows()[0].Getfile_entryRows()[1];
				Assert.Equal(2u, pFe.GetFile_attributesRows()[0]["File_attributes_text"]);
				Assert.Equal(2000u, rd.physical_dir_struct[0].GetfileRows()[1].Getfile_extentRows()[0]["LBN"]);

				XmlDocument doc = new XmlDocument();
				doc.Load(path);
				Func<string, string> pText = x => doc.SelectSingleNode("/udf_image/" + x).InnerText;
				Assert.Equal("1", pText("logical_dir_struct/directory/file_entry[file_id=2]/File_attributes/@Mask"));
				Assert.Equal("2000", pText("physical_dir_struct/file[file_id=2]/file_extent/LBN"));
				Assert.Equal("12288", pText("physical_dir_struct/file[file_path='/BDMV/STREAM/00002.m2ts']/file_extent/extent_length"));
				Assert.Equal("32", pText("metadata/metadata_extent/LBN"));
				Assert.Equal("899", pText("metadata_mirror/file_entry_LBN"));
				Assert.Equal("96", pText("UID_mapping_data/UID_mapping_data_extent/LBN"));
				Assert.Equal("disc.img", pText("output/Filename_Image"));
				Assert.Equal(bRecDate ? 1 : 0, doc.SelectNodes("/udf_image/identifier/Recording_date_time").Count);
			} finally {
				File.Delete(path);
			}
		}
	}
}
