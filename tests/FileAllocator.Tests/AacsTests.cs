/*
 * Tests AACS handling by building a Blu-ray descriptor with one clip and an AACS folder plus its
 * DUPLICATE copy, running the allocator, and checking the files it rewrites and outputs. Disc
 * writes the sources and returns the descriptor XML, Extent reads a file's extent back from the
 * resulting UDF XML, and the tests compare hash tables, CP table, UCD and certificate bytes
 * against values derived from the clip and those extents.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

namespace FileAllocator.Tests
{
	public class AacsTests
	{
		/// <summary>
		/// Hash unit size in bytes; each full unit of a clip yields one 8-byte hash table entry.
		/// </summary>
		const int HU = 196608;

		/// <summary>
		/// Source is called with size 0 so the bytes written next are the file's entire content.
		/// </summary>
		static void Write(AllocatorRun run, string relPath, byte[] data)
		{
			run.Source(relPath, 0);
			File.WriteAllBytes(run.PathOf(relPath), data);
		}

		// a clip of two hash units and a tail in CPS unit 1 (shortClip: then a clip shorter than a hash unit), and an AACS folder with its DUPLICATE copy
		static string Disc(AllocatorRun run, byte ukUnits, bool cci, bool shortClip = false)
		{
			// The short clip is 6144 bytes, below one hash unit, so it adds no hash table entry.
			string clip2 = "";
			if (shortClip) {
				Write(run, "src/00002.m2ts", new byte[6144]);
				run.Imf("src/IMF2/m2ts.ifo", 48000000, 32, 1, 8, 32, 32);
				clip2 = "<File_entry File_ID=\"11\" File_name=\"00002.m2ts\" Sourcepath=\"src/00002.m2ts\" IMF_folder=\"src/IMF2\" />";
			}
			// Two full hash units plus a 6144-byte tail; the single 1 byte at HU makes the two
			// units' hashes differ.
			byte[] clip = new byte[2 * HU + 6144];
			clip[HU] = 1;
			Write(run, "src/00001.m2ts", clip);
			run.Imf("src/IMF/m2ts.ifo", 48000000, 32, 1, 8, 2080, 32);
			byte[] uk = new byte[112];
			uk[3] = 48;
			// This byte carries the CPS unit count the allocator compares with the descriptor's
			// units, as the mismatch test shows.
			uk[49] = ukUnits;
			byte[] cer = new byte[64];
			cer[0] = 0x10;
			cer[15] = 0x42;
			string[] names = { "Unit_Key_RO.inf", "Content000.cer", "CPSUnit00001.cci", "MKB_RO.inf", "ContentHash000.tbl" };
			string aacs = "", ids = "";
			// Pass 0 fills AACS (directory ID 2, files 20 to 24) and pass 1 fills DUPLICATE
			// (directory ID 4, files 30 to 34).
			for (int back = 0; back < 2; back++) {
				string dir = back == 0 ? "src/AACS/" : "src/AACS/DUPLICATE/";
				Write(run, dir + names[0], uk);
				Write(run, dir + names[1], cer);
				// The cci file is always written to disk; only its descriptor entry depends on
				// cci.
				run.Source(dir + names[2], 100);
				run.Source(dir + names[3], 4000);
				run.Source(dir + names[4], 0);
				aacs += "<directory File_ID=\"" + (2 + back * 2) + "\">" + (back == 0 ? "<File_entry File_ID=\"4\" File_name=\"DUPLICATE\" is_dir=\"true\" />" : "");
				for (int i = 0; i < names.Length; i++) {
					if (cci || i != 2) {
						aacs += "<File_entry File_ID=\"" + (20 + back * 10 + i) + "\" File_name=\"" + names[i] + "\" Sourcepath=\"" + dir + names[i] + "\" />";
						ids += "<Sequence_File_ID>" + (20 + back * 10 + i) + "</Sequence_File_ID>";
					}
				}
				aacs += "</directory>";
			}
			return AllocatorRun.Descriptor(
				"<directory File_ID=\"0\"><File_entry File_ID=\"1\" File_name=\"BDMV\" is_dir=\"true\" /><File_entry File_ID=\"2\" File_name=\"AACS\" is_dir=\"true\" /></directory>" +
				"<directory File_ID=\"1\"><File_entry File_ID=\"3\" File_name=\"STREAM\" is_dir=\"true\" /></directory>" +
				"<directory File_ID=\"3\"><File_entry File_ID=\"10\" File_name=\"00001.m2ts\" Sourcepath=\"src/00001.m2ts\" IMF_folder=\"src/IMF\" />" + clip2 + "</directory>" + aacs,
				"<Sequence_unit>" + ids + "<Sequence_File_ID>10</Sequence_File_ID>" + (shortClip ? "<Sequence_File_ID>11</Sequence_File_ID>" : "") + "</Sequence_unit>",
				"<CP_Info CP_Mode=\"0\" Version=\"0100\" Unique_ID=\"00112233445566778899AABBCCDDEEFF\" CP_Table=\"out/CPTable.bin\"><CPS_File FileID=\"10\" CPS_Unit_No=\"1\" /></CP_Info>")
				.Replace("IMAGE=", "UCD=\"out/UCD.bin\" IMAGE=");
		}

		static string Extent(AllocatorRun run, int id, string field)
		{
			return run.Udf().SelectSingleNode("/udf_image/physical_dir_struct/file[file_id='" + id + "']/file_extent/" + field).InnerText;
		}

		[Fact]
		public void ADiscWithCpInfoGetsItsHashTableCpTableUcdAndCertificate()
		{
			using (AllocatorRun run = new AllocatorRun())
			using (SHA1 sha = SHA1.Create())
			{
				Assert.Equal(0, run.Run(Disc(run, 1, true)));

				byte[] clip = File.ReadAllBytes(run.PathOf("src/00001.m2ts"));
				byte[] cht = File.ReadAllBytes(run.PathOf("src/AACS/ContentHash000.tbl"));
				Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0 }, cht.Take(12));
				// Each entry is the last 8 of the 20 SHA-1 bytes of one hash unit, so two units
				// give 12 + 16 bytes.
				Assert.Equal(sha.ComputeHash(clip, 0, HU).Skip(12).Concat(sha.ComputeHash(clip, HU, HU).Skip(12)), cht.Skip(12));
				Assert.Equal(cht, File.ReadAllBytes(run.PathOf("src/AACS/DUPLICATE/ContentHash000.tbl")));

				byte[] cp = run.Output("CPTable.bin");
				// File 24 is ContentHash000.tbl in the main AACS folder.
				Assert.Equal(0x100120 + uint.Parse(Extent(run, 24, "LBN")), AllocatorRun.BE32(cp, 0x40 + 16));
				Assert.Equal(new byte[16], cp.Skip(256).Take(16));
				// CP table entries are 16 bytes after a 256-byte header, indexed from the clip's
				// LBN.
				int entry = 256 + (int.Parse(Extent(run, 10, "LBN")) + 288) * 16;
				Assert.Equal(new byte[] { 1, 1, 0, 1, 0, 0xff, 0xff, 0, 0, 1, 0, 0, 0, 0, 0, 0 }, cp.Skip(entry).Take(16));
				Assert.Equal(3, cp[entry + 194 * 16 + 10]);
				byte[] ucd = run.Output("UCD.bin");
				// UCD holds 18 bytes per 16-byte CP table entry, e.g. a 256 + 16n byte table gives
				// 18n bytes.
				Assert.Equal((cp.Length - 256) / 16 * 18, ucd.Length);
				Assert.Equal(new byte[] { 0, 0x80 }, new[] { ucd[0], ucd[(entry - 256) / 16 * 18] });

				byte[] cer = File.ReadAllBytes(run.PathOf("src/AACS/Content000.cer"));
				Assert.Equal(new byte[] { 0x10, 0, 0, 0, 0, 2, 1, 0, 0, 0, 0, 2, 0, 1, 0, 0x42 }, cer.Take(16));
				// The certificate carries the SHA-1 of the CPS unit file at offset 68.
				Assert.Equal(sha.ComputeHash(File.ReadAllBytes(run.PathOf("src/AACS/CPSUnit00001.cci"))), cer.Skip(68).Take(20));
				Assert.Equal(68 + 20 + 8 + 40, cer.Length);
				// File 21 is Content000.cer; its UDF extent must match the rewritten length of 136
				// bytes.
				Assert.Equal(cer.Length.ToString(), Extent(run, 21, "extent_length"));
			}
		}

		[Fact]
		public void TheHashTableKeepsOnlyWhatIsWrittenWhenAClipHasNoHashUnit()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				Assert.Equal(0, run.Run(Disc(run, 1, true, true)));
				Assert.Equal(12 + 2 * 8, File.ReadAllBytes(run.PathOf("src/AACS/ContentHash000.tbl")).Length);
				Assert.Equal(12 + 2 * 8, File.ReadAllBytes(run.PathOf("src/AACS/DUPLICATE/ContentHash000.tbl")).Length);
				// 12 header bytes plus 2 entries of 8 gives 28.
				Assert.Equal("28", Extent(run, 24, "extent_length"));
			}
		}

		[Theory]
		[InlineData(2, true, "The number of CPS Units(1) differs from Unit_Key_RO.inf(2).")]
		[InlineData(1, false, "CPSUnit00001.cci is not found.")]
		public void CpsUnitsThatDoNotMatchUnitKeyEndWithTheirMessage(byte ukUnits, bool cci, string message)
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// End code 2 means the allocation failed.
				Assert.Equal(2, run.Run(Disc(run, ukUnits, cci)));
				Assert.EndsWith(" --- " + message, run.Allocator.GetLastError());
			}
		}

		[Fact]
		public void CpMode128SkipsTheCpsChecks()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// Unit_Key_RO.inf claims 2 units here, yet CP_Mode 128 still succeeds.
				Assert.Equal(0, run.Run(Disc(run, 2, true).Replace("CP_Mode=\"0\"", "CP_Mode=\"128\"")));
			}
		}
	}
}
