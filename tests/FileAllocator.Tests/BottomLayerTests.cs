using System;
using System.IO;
using System.Security.Cryptography;
using MuxCommon;
using Xunit;

namespace FileAllocator.Tests
{
	public class BottomLayerTests : IDisposable
	{
		private readonly string m_dir = Path.Combine(Path.GetTempPath(), "fa-bottom-" + Guid.NewGuid().ToString("N"));

		public BottomLayerTests() { Directory.CreateDirectory(m_dir); }

		public void Dispose() { Directory.Delete(m_dir, true); }

		[Fact]
		public void HashedBinFileWritesBigEndianBytesAndTheirSha1()
		{
			CBinFile file = new CBinFile(null, null);
			file.SetError(new CErrorDetail());
			file.SetPath(Path.Combine(m_dir, "data.bin"));
			file.SetHashPath(Path.Combine(m_dir, "data.sha1"));

			Assert.True(file.OpenWrite(FileMode.Create, true));
			Assert.True(file.Write(0x01020304u));
			Assert.True(file.Write((ushort)0x0506));
			Assert.True(file.Write((byte)7));
			Assert.True(file.Write("AB"));
			file.Close();

			byte[] expected = { 1, 2, 3, 4, 5, 6, 7, (byte)'A', (byte)'B' };
			Assert.Equal(expected, File.ReadAllBytes(Path.Combine(m_dir, "data.bin")));
			Assert.Equal(SHA1.Create().ComputeHash(expected), File.ReadAllBytes(Path.Combine(m_dir, "data.sha1")));
		}

		[Fact]
		public void OpenReadOfAMissingFileReportsTheApiError()
		{
			MuxStatusCode? received = null;
			string[] args = null;
			CBinFile file = new CBinFile((code, a, value, path) => { received = code; args = a; }, null);
			CErrorDetail error = new CErrorDetail();
			file.SetError(error);
			file.SetPath(Path.Combine(m_dir, "missing.bin"));

			Assert.False(file.OpenRead());
			Assert.Equal(MuxStatusCode.FILE_ALLOCATOR_API_ERROR, received);
			Assert.Equal("FS Component", args[0]);
			Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, error.GetLastError());
			Assert.StartsWith("An exception occurred. --- ", error.GetLastErrorDescription());
		}

		private void WriteImf(string name, params ulong[] fieldsAndWidths)
		{
			AllocatorRun.WriteImf(Path.Combine(m_dir, name), fieldsAndWidths);
		}

		[Fact]
		public void ImfReadersReadTheIntermediateFiles()
		{
			WriteImf("m2ts.ifo", 6000000, 32, 1, 8, 1234, 32);
			WriteImf("SSQ0/sequence.ifo", 0x1001, 16, 5, 32, 900000, 33, 0, 9, 2700000, 33, 0, 9, 900000, 33, 2700000, 33, 0, 10);
			WriteImf("SSQ0/CPI/cpi_1011.dat",
				1, 8, 1800000, 33, 100, 24, 0, 32, 99, 32, 1, 1, 0, 6,
				1, 8, 3600000, 33, 100, 24, 100, 32, 199, 32, 0, 1, 0, 6);
			File.WriteAllText(Path.Combine(m_dir, "SSQ0/CPI/cpi.list"), "4113 27 cpi_1011.dat\n\n0x1100 0x80 cpi_1100.dat\n");

			IMFData_MSTSInfo info = new IMFData_MSTSInfo();
			Assert.True(new CIMF_m2ts(m_dir).ReadData(ref info));
			Assert.Equal(6000000u, info.uiTSRecRate);
			Assert.Equal(1, info.byNumSSQ);
			Assert.Equal(1234u, info.uiNumSourcePackets);

			IMFData_SeqInfo seq = new IMFData_SeqInfo();
			Assert.True(new CIMF_sequence(m_dir, 0).ReadData(ref seq));
			Assert.Equal(0x1001, seq.uiPCR_PID);
			Assert.Equal(5u, seq.uiSPN_STC_start);
			Assert.Equal(900000ul, seq.uiFirstSTC_base);
			Assert.Equal(2700000ul, seq.uiVideoEndPtm);

			CIMF_cpilist list = new CIMF_cpilist(m_dir, 0);
			IMFData_CPIList line = null;
			Assert.True(list.ReadLine(ref line));
			Assert.Equal(4113, line.uiPID);
			Assert.Equal("cpi_1011.dat", line.pCPIFileName);
			Assert.True(list.ReadLine(ref line));
			Assert.Equal(0x80, line.byStream_coding_type);
			Assert.False(list.ReadLine(ref line));

			CIMF_cpi cpi = new CIMF_cpi(m_dir, 0);
			IMFData_CPI rec = new IMFData_CPI();
			Assert.True(cpi.Open(0, "cpi_1011.dat"));
			Assert.True(cpi.ReadRecord(ref rec));
			Assert.Equal(1800000ul, rec.uiPTS);
			Assert.Equal(99u, rec.uiEndSPN);
			Assert.True(rec.bIsAngleChangePoint);
			Assert.True(cpi.ReadRecord(ref rec));
			Assert.Equal(100u, rec.uiStartSPN);
			Assert.False(rec.bIsAngleChangePoint);
			Assert.False(cpi.ReadRecord(ref rec));
			cpi.Close();
		}

		[Fact]
		public void SeamlessExtentSizeGivesTheAlignedMinimumOrTheRateError()
		{
			// 16 Mbps, 5000 sectors jump on layer 0: (179 + 20) ms access time
			Assert.Equal(288 * 2048L, new CSeamlessExtentSize(2000000, 5000, false, MuxDriveType.OPTICAL).CalcMinSize());

			CSeamlessExtentSize tooFast = new CSeamlessExtentSize(4000000, 5000, false, MuxDriveType.BD9);
			Assert.Equal(-1L, tooFast.CalcMinSize());
			Assert.Equal("TS_Recording_Rate is larger than 28Mbps. (30Mbps)", tooFast.m_errorStr);
		}

		[Fact]
		public void PicFileHoldsOneEntryALayer()
		{
			string path = Path.Combine(m_dir, "PIC.bin");
			CPicFile pic = new CPicFile();
			pic.SetError(new CErrorDetail());
			pic.SetFileSize(1 + 14 * 2);
			Assert.True(pic.Open(path));
			Assert.True(pic.WriteNumOfLayer(2));
			Assert.True(pic.WritePicInfo(0, 0, 0x100000, 0x100FFE));
			Assert.True(pic.WritePicInfo(1, 0, 0xFEEFF001, 0xFEEFFFFF));
			Assert.True(pic.Close());

			byte[] b = File.ReadAllBytes(path);
			Assert.Equal(29, b.Length);
			Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0x10, 0x00, 0, 0x10, 0, 0, 0, 0x10, 0x0F, 0xFE }, b.Slice(0, 15));
			Assert.Equal(new byte[] { 1, 0, 0, 0, 0x0F, 0xFF, 0xFE, 0xEF, 0xF0, 0x01, 0xFE, 0xEF, 0xFF, 0xFF }, b.Slice(15, 14));
		}

		[Fact]
		public void FileAddrMapHoldsEachPathAndItsExtentsAsLsnRanges()
		{
			string path = Path.Combine(m_dir, "map.bin");
			CFileAddrMap map = new CFileAddrMap();
			map.SetError(new CErrorDetail());
			map.SetFileSize((uint)(2 + ("\\A.TXT".Length + 4) + 10 + ("\\BDMV\\B.m2ts".Length + 4) + 20));
			Assert.True(map.Open(path));
			Assert.True(map.WriteNumOfFile(2));
			Assert.True(map.WriteFileHeader(6, "\\A.TXT", 1));
			Assert.True(map.WriteUnit(320, 320));
			Assert.True(map.WriteFileHeader(12, "\\BDMV\\B.m2ts", 2));
			Assert.True(map.WriteUnit(352, 0x10000));
			Assert.True(map.WriteUnit(0x10020, 0x1003F));
			Assert.True(map.Close());

			byte[] b = File.ReadAllBytes(path);
			Assert.Equal(2 + 10 + 10 + 16 + 20, b.Length);
			Assert.Equal(new byte[] { 0, 2, 0, 6 }, b.Slice(0, 4));
			Assert.Equal("\\A.TXT", System.Text.Encoding.ASCII.GetString(b, 4, 6));
			Assert.Equal(new byte[] { 0, 1, 0, 0, 0, 0, 0x01, 0x40, 0, 0, 0x01, 0x40 }, b.Slice(10, 12));
			Assert.Equal(new byte[] { 0, 2 }, b.Slice(22 + 2 + 12, 2));
			Assert.Equal(new byte[] { 0, 1, 0, 1, 0, 0x20, 0, 1, 0, 0x3F }, b.Slice(b.Length - 10, 10));
		}
	}

	internal static class ByteArrayExtensions
	{
		public static byte[] Slice(this byte[] b, int start, int length)
		{
			byte[] r = new byte[length];
			Array.Copy(b, start, r, 0, length);
			return r;
		}
	}
}
