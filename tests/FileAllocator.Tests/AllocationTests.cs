/*
 * Runs CFileAllocator end to end through AllocatorRun and checks where it places files. Each test
 * writes source files and IMF files, builds an FS descriptor from the small string helpers below,
 * runs the allocation and reads back UDF.xml, PIC.bin or FileAddrMap.bin. Entry must be called on
 * the same run before Run, because it writes the sources that the descriptor points to. Ext and
 * Val query the produced UDF.xml by XPath, and Fails checks a failed run's end code, error code
 * and message. A few tests also call CAllocationFile or the drive type setter directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using MuxCommon;
using Xunit;

namespace FileAllocator.Tests
{
	/// <summary>
	/// Each test opens its own AllocatorRun in a using block, so its temporary folder is deleted
	/// even when an assertion throws.
	/// </summary>
	public class AllocationTests
	{
		// a File_entry in the root; an .m2ts (recRate > 0) gets an IMF folder with its m2ts.ifo; large sources are sparse
		static string Entry(AllocatorRun run, uint id, long size, uint recRate = 0)
		{
			// For example, clip id 1 is named 00001.m2ts and plain id 3 is named f3.bin; the map
			// length test depends on these names.
			string name = recRate > 0 ? string.Format("{0:D5}.m2ts", id) : "f" + id + ".bin";
			// Source writes at most 4096 bytes of content, and SetLength then grows the file to
			// the full size without writing the rest.
			using (FileStream f = File.OpenWrite(run.Source("src/" + name, Math.Min(size, 4096)))) f.SetLength(size);
			if (recRate == 0) return "<File_entry File_ID=\"" + id + "\" File_name=\"" + name + "\" Sourcepath=\"src/" + name + "\" />";
			// The size divided by 192 goes into one of the fields; for example, 8192*192 bytes
			// gives 8192.
			run.Imf("src/imf" + id + "/m2ts.ifo", recRate, 32, 1, 8, (ulong)size / 192, 32);
			return "<File_entry File_ID=\"" + id + "\" File_name=\"" + name + "\" Sourcepath=\"src/" + name + "\" IMF_folder=\"src/imf" + id + "\" />";
		}

		/// <summary>
		/// Nested directories are not built here: a caller appends them as separate directory
		/// elements after the root, as the first test does.
		/// </summary>
		static string Root(params string[] entries) { return "<directory File_ID=\"0\">" + string.Concat(entries) + "</directory>"; }

		static string Unit(string unit, params uint[] ids)
		{
			// The unit string may carry attributes, such as Sequence_unit Type="BS". Its Sequence
			// prefix picks Sequence_File_ID children, and any other unit gets Interleaved_File_ID.
			string tag = unit.StartsWith("Sequence") ? "Sequence_File_ID" : "Interleaved_File_ID";
			// Only the text before the first space becomes the closing tag, so attributes passed
			// in the unit string stay on the opening tag only.
			return "<" + unit + ">" + string.Concat(ids.Select(i => "<" + tag + ">" + i + "</" + tag + ">")) + "</" + unit.Split(' ')[0] + ">";
		}

		static string Seamless(uint prev, uint cur)
		{
			return "<Seamless_connection_unit><Previous File_ID=\"" + prev + "\"><Current_File_ID>" + cur + "</Current_File_ID></Previous></Seamless_connection_unit>";
		}

		// LBN, extent_length, LBN, extent_length... of a file in UDF.xml
		static long[] Ext(XmlDocument udf, uint id)
		{
			// Returns the children of file_extent in document order, so LBN and byte length
			// alternate: {96, 300} is one extent of 300 bytes at LBN 96.
			return udf.SelectNodes("//file[file_id=" + id + "]/file_extent/*").Cast<XmlNode>().Select(n => long.Parse(n.InnerText)).ToArray();
		}

		/// <summary>
		/// A path that matches nothing makes SelectSingleNode return null, so this throws rather
		/// than returning a default.
		/// </summary>
		static uint Val(XmlDocument udf, string path) { return uint.Parse(udf.SelectSingleNode(path).InnerText); }

		static void Fails(AllocatorRun run, string xml, CErrorDetail.FileAllocatorErrorCode code, string message)
		{
			// End code 2 is what a failed allocation passes to EndNotice; the message is only
			// checked as a substring.
			Assert.Equal(2, run.Run(xml));
			Assert.Equal((int)code, run.Allocator.GetLastErrorCode());
			Assert.Contains(message, run.Allocator.GetLastError());
		}

		[Fact]
		public void ASequenceUnitGetsEccAlignedExtentsMetadataMirrorPicAndMap()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// The source is 0x3FFF0000+4096 bytes, which the allocator stores as two extents.
				string big = Entry(run, 3, 0x3FFF0000L + 4096);
				string xml = AllocatorRun.Descriptor(Root("<File_entry File_ID=\"1\" File_name=\"BDMV\" is_dir=\"true\" />", big) +
					"<directory File_ID=\"1\"><File_entry File_ID=\"2\" File_name=\"index.bdmv\" Sourcepath=\"src/index.bdmv\" Creation_date_time=\"2020-01-02T03:04:05\">" +
					"<File_attributes Mask=\"3\">1</File_attributes></File_entry></directory>", Unit("Sequence_unit", 2, 3));
				// index.bdmv only has to exist before Run reads the sources; building the
				// descriptor first makes no difference.
				run.Source("src/index.bdmv", 300);
				Assert.Equal(0, run.Run(xml));
				XmlDocument udf = run.Udf();
				// Reading meta and lvl from the output lets the asserts below hold for whatever
				// metadata size the allocator chose.
				uint meta = Val(udf, "//metadata_extent/extent_length"), lvl = Val(udf, "//logical_volume_length");
				Assert.Equal(32u + meta, Val(udf, "//UID_mapping_data_extent/LBN"));
				// The 300-byte file fills one sector at 96, yet file 3 starts at 128 rather than
				// 97, the next multiple of 32.
				Assert.Equal(new long[] { 96, 300 }, Ext(udf, 2));
				// The second extent follows the first directly: 0x3FFF0000/2048 = 524256 sectors,
				// so it starts at 128 + 524256 = 524384.
				Assert.Equal(new long[] { 128, 0x3FFF0000, 128 + 0x3FFF0000 / 2048, 4096 }, Ext(udf, 3));
				// The mirror ends exactly at the end of the logical volume.
				Assert.Equal(lvl - meta, Val(udf, "//metadata_mirror_extent/LBN"));
				// The volume is the logical volume plus 288 sectors on each side.
				Assert.Equal(288 + lvl + 288, Val(udf, "//volume/sectors"));
				Assert.Equal("1", udf.SelectSingleNode("//file_entry[file_name='index.bdmv']/File_attributes").InnerText);

				byte[] pic = run.Output("PIC.bin");
				Assert.Equal(new byte[] { 1, 0, 0 }, pic.Take(3));
				Assert.Equal(15, pic.Length);
				// Offset 11 holds 0x100000 plus the volume's total sectors, minus 2.
				Assert.Equal(0x100000u + 288 + lvl + 288 - 2, AllocatorRun.BE32(pic, 11));

				byte[] map = run.Output("FileAddrMap.bin");
				// The 10 and 20 match index.bdmv's single extent and f3.bin's two extents.
				Assert.Equal(2 + ("\\BDMV\\index.bdmv".Length + 4 + 10) + ("\\f3.bin".Length + 4 + 20), map.Length);
				// Offset 24 skips the 2-byte header, 2 bytes, the 16-character path and 4 more
				// bytes. The value read there is index.bdmv's LBN 96 shifted by 288.
				Assert.Equal(96u + 288, AllocatorRun.BE32(map, 2 + 2 + 16 + 2 + 2));
			}
		}

		[Fact]
		public void ALayerBreakBeforeAFileMakesTwoLayersWithTheMirrorAtTheBreak()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(Entry(run, 1, 200000), Entry(run, 2, 100000)),
					Unit("Sequence_unit", 1, 2), "<Layer_break break_before_File_ID=\"2\" />")));
				XmlDocument udf = run.Udf();
				uint lbp = Val(udf, "//layer_break_point/LBN");
				// File 2 begins exactly at the layer break point.
				Assert.Equal(lbp, (uint)Ext(udf, 2)[0]);
				// The mirror now ends at the break instead of at the end of the volume.
				Assert.Equal(lbp - Val(udf, "//metadata_mirror_extent/extent_length"), Val(udf, "//metadata_mirror_extent/LBN"));
				byte[] pic = run.Output("PIC.bin");
				Assert.Equal(29, pic.Length);
				Assert.Equal(new byte[] { 2, 0, 0 }, pic.Take(3));
				Assert.Equal(1, pic[15]);
				// The two layer lengths at offsets 3 and 17 add up to the volume's total sectors.
				Assert.Equal(Val(udf, "//volume/sectors"), AllocatorRun.BE32(pic, 3) + AllocatorRun.BE32(pic, 17));
				// The value at offset 21 is tied to the complement of the one at offset 11, minus
				// the constant shown.
				Assert.Equal(~AllocatorRun.BE32(pic, 11) - 4261412865u, AllocatorRun.BE32(pic, 21));
			}
		}

		[Fact]
		public void LayerBreakMistakesEndInTheirErrors()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// The break names file 2, but the unit lists only file 1.
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 200000), Entry(run, 2, 100000)), Unit("Sequence_unit", 1),
					"<Layer_break break_before_File_ID=\"2\" />"), CErrorDetail.FileAllocatorErrorCode.STS_LAYER_BREAK_FAIL, "layer break");
			}
			using (AllocatorRun run = new AllocatorRun())
			{
				// Layer 1 (600000 bytes) would be larger than layer 0 (100000 bytes).
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 100000), Entry(run, 2, 600000)), Unit("Sequence_unit", 1, 2),
					"<Layer_break break_before_File_ID=\"2\" />"), CErrorDetail.FileAllocatorErrorCode.STS_LAYER_SIZE_ERR, "layer size");
				Assert.Equal(MuxStatusCode.E_FS_LAYER1_SIZE_ERR, run.Errors.Last().Key);
			}
			using (AllocatorRun run = new AllocatorRun())
			{
				// Layer_max_size 10 is smaller than either layer, so a different status code is
				// reported.
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 300000), Entry(run, 2, 100000)), Unit("Sequence_unit", 1, 2),
					"<Layer_break break_before_File_ID=\"2\" /><Layer_Info Layer_max_size=\"10\" />"), CErrorDetail.FileAllocatorErrorCode.STS_LAYER_SIZE_ERR, "layer size");
				Assert.Equal(MuxStatusCode.E_FS_LAYER_SIZE_ERR, run.Errors.Last().Key);
			}
		}

		[Fact]
		public void AMirrorOnLayer1CountsInLayer1sLength()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// layer 0: 2400 sectors; layer 1: 32, the mirror (64), 2048 and 288: 2432
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 2016 * 2048), Entry(run, 2, 32 * 2048), Entry(run, 3, 2048 * 2048)), Unit("Sequence_unit", 1, 2, 3),
					"<Layer_break break_before_File_ID=\"2\" /><Metadata_mirror mirror_before_File_ID=\"3\" />"), CErrorDetail.FileAllocatorErrorCode.STS_LAYER_SIZE_ERR, "layer size");
				Assert.Equal(MuxStatusCode.E_FS_LAYER1_SIZE_ERR, run.Errors.Last().Key);
			}
		}

		[Fact]
		public void APtsLayerBreakSplitsTheClipAtItsCpiEntry()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				string clip = Entry(run, 1, 8192 * 192, 1000000);
				// entries: PTS/2 1000 ending at SPN 4000, PTS/2 2000 from SPN 4001
				run.Imf("src/imf1/SSQ1/CPI/v.cpi", 1, 8, 2000, 33, 0, 24, 0, 32, 4000, 32, 0, 7, 1, 8, 4000, 33, 0, 24, 4001, 32, 8191, 32, 0, 7);
				// cpi.list names v.cpi in the same CPI folder, so the allocator reads the entries
				// written above.
				File.WriteAllText(run.PathOf("src/imf1/SSQ1/CPI/cpi.list"), "0x1011 0x1b v.cpi\n");
				// PTS 1500 lies between the two entries (1000 and 2000 in the comment's units), so
				// the split falls at their boundary.
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(clip), Unit("Sequence_unit", 1),
					"<Layer_break><M2TSFile File_ID=\"1\" stc_id=\"1\" Layer_break_PTS=\"1500\" /></Layer_break>")));
				XmlDocument udf = run.Udf();
				uint lbp = Val(udf, "//layer_break_point/LBN");
				// SPN 4000 goes to the nearer hash unit boundary, 4096 packets
				Assert.Equal(new long[] { 96, 4096 * 192, lbp, 4096 * 192 }, Ext(udf, 1));
				Assert.Equal(lbp - Val(udf, "//metadata_mirror_extent/extent_length"), Val(udf, "//metadata_mirror_extent/LBN"));
				// Splitting the clip produces a two-layer PIC of the same 29-byte size as a file
				// layer break.
				Assert.Equal(29, run.Output("PIC.bin").Length);
			}
		}

		[Fact]
		public void AnInterleavedUnitIsInterleavedUntilTheJumpFromItsSeamlessPredecessorHolds()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// two stories of 700000 sectors: the jump from 00001 to the second one is too long until each is cut in two
				long story = 6144L * 233334;
				// File 1 (1050624 bytes, 513 sectors) is declared seamless into file 3, the second
				// file of the interleaved unit.
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(Entry(run, 1, 1050624, 1000000), Entry(run, 2, story, 1000000), Entry(run, 3, story, 1000000)),
					Unit("Sequence_unit", 1) + Unit("Interleaved_unit", 2, 3), Seamless(1, 3))));
				XmlDocument udf = run.Udf();
				long[] a = Ext(udf, 2), b = Ext(udf, 3);
				// Two extents mean that file 2 was cut exactly once.
				Assert.Equal(4, a.Length);
				Assert.Equal(story, a[1] + a[3]);
				// The extents alternate a, b, a, b, each starting at the sector right after the
				// previous one ends.
				Assert.Equal(a[0] + a[1] / 2048, b[0]);
				Assert.Equal(b[0] + b[1] / 2048, a[2]);
				Assert.Equal(a[2] + a[3] / 2048, b[2]);
			}
		}

		[Fact]
		public void AnAngleGroupTakesItsExtentsFromEachExtentIfoAngleByAngle()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// Each angle file is 2*196608 bytes, two blocks of 96 sectors each.
				string angles = Entry(run, 1, 2 * 196608, 1000000) + Entry(run, 2, 2 * 196608, 1000000);
				run.Imf("src/imf1/extent.ifo", 0, 32, 1024, 32, 1024, 32, 1024, 32);
				run.Imf("src/imf2/extent.ifo", 0, 32, 1024, 32, 1024, 32, 1024, 32);
				// Each angle's own extent.ifo sets its cut points.
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(angles), Unit("Interleaved_unit Seamless_Angle_Change=\"true\"", 1, 2))));
				XmlDocument udf = run.Udf();
				// Angles alternate in 96-sector steps: file 1 at 96 and 288, file 2 at 192 and
				// 384.
				Assert.Equal(new long[] { 96, 196608, 96 + 192, 196608 }, Ext(udf, 1));
				Assert.Equal(new long[] { 96 + 96, 196608, 96 + 288, 196608 }, Ext(udf, 2));
			}
		}

		[Fact]
		public void ABrowsableSlideShowGroupStaysOnOneLayerWithinTheJumpDistance()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(Entry(run, 1, 5000), Entry(run, 2, 5000)), Unit("Sequence_unit Type=\"BS\"", 1, 2))));
				// Each 5000-byte file takes 3 sectors, so file 2 starts at 128, the next multiple
				// of 32 after 96.
				Assert.Equal(new long[] { 128, 5000 }, Ext(run.Udf(), 2));
			}
			using (AllocatorRun run = new AllocatorRun())
			{
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 5000), Entry(run, 2, 5000)), Unit("Sequence_unit Type=\"BS\"", 1, 2),
					"<Layer_break break_before_File_ID=\"2\" />"), CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, "Browsable Slide Show group cannot specify LayerBreak");
			}
			using (AllocatorRun run = new AllocatorRun())
			{
				// The size in the message is in 2048-byte blocks: 640000*2048 bytes is 640000
				// blocks.
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 640000L * 2048)), Unit("Sequence_unit Type=\"BS\"", 1)),
					CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL, "The Browsable Slide Show group is too large. size=640000 blocks");
			}
		}

		[Fact]
		public void AMetadataMirrorBeforeAFileSitsRightBeforeIt()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(Entry(run, 1, 32 * 2048), Entry(run, 2, 100)), Unit("Sequence_unit", 1, 2),
					"<Metadata_mirror mirror_before_File_ID=\"2\" />")));
				XmlDocument udf = run.Udf();
				uint mirror = Val(udf, "//metadata_mirror_extent/LBN");
				// File 2 starts right at the end of the mirror.
				Assert.Equal(mirror + Val(udf, "//metadata_mirror_extent/extent_length"), (uint)Ext(udf, 2)[0]);
				// File 1's 32 sectors start at 96, and the mirror lands 32 sectors after them, at
				// 160.
				Assert.Equal(96u + 32 + 32, mirror);
			}
			using (AllocatorRun run = new AllocatorRun())
			{
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 100), Entry(run, 2, 100)), Unit("Interleaved_unit", 1, 2),
					"<Metadata_mirror mirror_before_File_ID=\"2\" />"), CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, "Metadata Mirror cannot be allocated in the Interleave group.");
			}
		}

		[Fact]
		public void NamingTheMirrorOnOneLayerOnlyMovesIt()
		{
			uint[] sectors = new uint[2];
			// Run 0 leaves the mirror's position unset and run 1 names it; the descriptors are
			// otherwise identical.
			for (int i = 0; i < 2; i++)
			using (AllocatorRun run = new AllocatorRun())
			{
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(Entry(run, 1, 32 * 2048), Entry(run, 2, 100)), Unit("Sequence_unit", 1, 2),
					i == 0 ? "" : "<Metadata_mirror mirror_before_File_ID=\"2\" />")));
				sectors[i] = Val(run.Udf(), "//volume/sectors");
			}
			// On a single layer, naming the mirror changes only where it goes, not the volume
			// size.
			Assert.Equal(sectors[0], sectors[1]);
		}

		[Fact]
		public void AFileOfMoreThan112ExtentsGetsItsMetadataRecomputed()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// 30 files fill 32 metadata sectors; the 113th extent needs one more (its size counted 112 at first)
				string files = string.Concat(Enumerable.Range(1, 29).Select(i => Entry(run, (uint)i, 10))) + Entry(run, 30, 112L * 1073739776);
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(files), Unit("Sequence_unit", Enumerable.Range(1, 30).Select(i => (uint)i).ToArray()))));
				XmlDocument udf = run.Udf();
				Assert.Equal(64u, Val(udf, "//metadata_extent/extent_length"));
				// File 1 starts at the metadata length plus 64: 32 + 64 = 96 in the first test,
				// and 64 + 64 = 128 here.
				Assert.Equal(64 + 32 + 32, Ext(udf, 1)[0]);
				Assert.Equal(113 * 2, Ext(udf, 30).Length);
			}
		}

		[Fact]
		public void SeamlesslyConnectedSequenceFilesNeedTheMinimumExtentSize()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// 524288 bytes is exactly 256 sectors, which is accepted.
				Assert.Equal(0, run.Run(AllocatorRun.Descriptor(Root(Entry(run, 1, 524288, 1000000), Entry(run, 2, 6144, 1000000)),
					Unit("Sequence_unit", 1, 2), Seamless(1, 2))));
			}
			using (AllocatorRun run = new AllocatorRun())
			{
				// 522240 bytes is 255 sectors, one sector short.
				Fails(run, AllocatorRun.Descriptor(Root(Entry(run, 1, 522240, 1000000), Entry(run, 2, 6144, 1000000)),
					Unit("Sequence_unit", 1, 2), Seamless(1, 2)), CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_FAIL,
					"Extent size=255 block, Minimum extent size=256 block, File=00001.m2ts");
			}
			CAllocationFile file = new CAllocationFile(1, 5096, "00001.m2ts", "00001.m2ts", ".m2ts", null, null);
			file.AddExtent(0, 96, 2048, 1);
			file.AddExtent(0, 97, 2048, 1);
			file.AddExtent(0, 98, 1000, 1);
			// The extents sit at consecutive LBNs 96, 97 and 98, and the result, 5096, is their
			// combined size 2048 + 2048 + 1000.
			Assert.Equal(5096, file.GetLastExtentSize(true));
		}

		[Fact]
		public void TheBdDriveTypeStartsFilesOn16SectorBoundaries()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// The drive type is set before Run, so it applies to this allocation.
				run.Allocator.SetDriveType(MuxDriveType.MUX_DRIVE_TYPE_BD);
				Assert.Equal(0, run.Run(AllocatorRun.SampleDescriptor()));
				XmlDocument udf = run.Udf();
				// With this drive type the files start 16 sectors apart instead of in the
				// 32-sector steps seen above.
				Assert.Equal(new long[] { 96, 112, 128, 144, 160 }, new uint[] { 2, 3, 7, 8, 9 }.Select(id => Ext(udf, id)[0]));
			}
		}
	}
}
