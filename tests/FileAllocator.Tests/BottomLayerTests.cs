/*
 * Tests the lower-level pieces directly, without an FS descriptor: CBinFile writing and error
 * reporting, CIMF_cpilist reading and closing, and CSeamlessExtentSize's rate check. xUnit creates
 * a new instance for each test, so each test gets its own m_dir, which Dispose deletes.
 */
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
			// The class takes null callbacks here; the test still expects every Write to succeed.
			CBinFile file = new CBinFile(null, null);
			file.SetError(new CErrorDetail());
			file.SetPath(Path.Combine(m_dir, "data.bin"));
			file.SetHashPath(Path.Combine(m_dir, "data.sha1"));

			Assert.True(file.OpenWrite(FileMode.Create, true));
			Assert.True(file.Write(0x01020304u));
			Assert.True(file.Write((ushort)0x0506));
			Assert.True(file.Write((byte)7));
			// The string goes out as its bare characters, with no length prefix or terminator, as
			// the expected bytes show.
			Assert.True(file.Write("AB"));
			file.Close();

			byte[] expected = { 1, 2, 3, 4, 5, 6, 7, (byte)'A', (byte)'B' };
			Assert.Equal(expected, File.ReadAllBytes(Path.Combine(m_dir, "data.bin")));
			// The hash file holds the raw 20-byte SHA-1 of exactly the bytes written to data.bin.
			Assert.Equal(SHA1.Create().ComputeHash(expected), File.ReadAllBytes(Path.Combine(m_dir, "data.sha1")));
		}

		[Fact]
		public void OpenReadOfAMissingFileReportsTheApiError()
		{
			MuxStatusCode? received = null;
			string[] args = null;
			// The error callback records the code and arguments for the asserts below.
			CBinFile file = new CBinFile((code, a, value, path) => { received = code; args = a; }, null);
			CErrorDetail error = new CErrorDetail();
			file.SetError(error);
			file.SetPath(Path.Combine(m_dir, "missing.bin"));

			Assert.False(file.OpenRead());
			Assert.Equal(MuxStatusCode.FILE_ALLOCATOR_API_ERROR, received);
			Assert.Equal("FS Component", args[0]);
			// The same failure is also recorded in the CErrorDetail passed to SetError.
			Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_EXCEPTION, error.GetLastError());
			Assert.StartsWith("An exception occurred. --- ", error.GetLastErrorDescription());
		}

		[Fact]
		public void CpiListCanBeClosedBeforeOpeningAndAfterItsEnd()
		{
			Directory.CreateDirectory(Path.Combine(m_dir, "SSQ0", "CPI"));
			File.WriteAllText(Path.Combine(m_dir, "SSQ0", "CPI", "cpi.list"), "4113 27 0x1011.cpi\n");
			// The folder and the 0 passed here lead the list to SSQ0/CPI/cpi.list.
			CIMF_cpilist list = new CIMF_cpilist(m_dir, 0);
			// Calling Close before the first read must not throw.
			list.Close();
			IMFData_CPIList line = null;
			Assert.True(list.ReadLine(ref line));
			// With a one-line file, ReadLine returns true once and then false at the end; closing
			// again afterwards must not throw.
			Assert.False(list.ReadLine(ref line));
			list.Close();
		}

		[Fact]
		public void SeamlessExtentSizeRefusesARecordingRateAboveTheDriveLimit()
		{
			CSeamlessExtentSize tooFast = new CSeamlessExtentSize(4000000, 5000, false, MuxDriveType.BD9);
			// CalcMinSize returns -1 for a refused rate and leaves the reason in m_errorStr.
			Assert.Equal(-1L, tooFast.CalcMinSize());
			Assert.Equal("TS_Recording_Rate is larger than 28Mbps. (30Mbps)", tooFast.m_errorStr);
		}
	}
}
