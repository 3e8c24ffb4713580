using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using FSComp;
using MuxCommon;

namespace FileAllocator.Tests
{
	/// <summary>
	/// Plays the mux application: writes an FS descriptor and its source files into a temporary
	/// folder, runs CFileAllocator on it and records what the component reports.
	/// </summary>
	public class AllocatorRun : CNotice, IDisposable
	{
		/// <summary>
		/// Each instance gets its own folder under the temp path, so runs never share files;
		/// Dispose deletes it with everything in it.
		/// </summary>
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "fa-" + Guid.NewGuid().ToString("N"));
		public readonly List<uint> Progress = new List<uint>();
		public readonly List<KeyValuePair<MuxStatusCode, string[]>> Errors = new List<KeyValuePair<MuxStatusCode, string[]>>();
		public readonly List<KeyValuePair<MuxStatusCode, string[]>> Warnings = new List<KeyValuePair<MuxStatusCode, string[]>>();
		public int WarningAnswer;
		public int AbortAtProgress = -1;
		public int PauseAtProgress = -1;
		public bool WasPaused;
		private readonly System.Threading.ManualResetEvent m_reached = new System.Threading.ManualResetEvent(false);
		private readonly System.Threading.ManualResetEvent m_go = new System.Threading.ManualResetEvent(false);
		/// <summary>
		/// Stays -1 until EndNotice reports a code.
		/// </summary>
		public int EndCode = -1;
		public CFileAllocator Allocator;

		public AllocatorRun()
		{
			Directory.CreateDirectory(Path.Combine(Dir, "out"));
			// The error callback keeps only code and arguments. The warning callback returns
			// WarningAnswer, so a test sets its reply before calling Run.
			Allocator = new CFileAllocator(
				(code, args, value, path) => Errors.Add(new KeyValuePair<MuxStatusCode, string[]>(code, args)),
				(code, args) => { Warnings.Add(new KeyValuePair<MuxStatusCode, string[]>(code, args)); return WarningAnswer; });
		}

		public void Dispose() { Directory.Delete(Dir, true); }

		public override void ProgressNotice(uint dividend, uint divisor)
		{
			Progress.Add(dividend);
			// The notices carry a uint, so the default -1 never matches and disables abort and
			// pause. Abort is checked before pause.
			if (dividend == AbortAtProgress) Abort();
			// Blocks the allocation thread until Run has requested the pause and set m_go.
			if (dividend == PauseAtProgress) { m_reached.Set(); m_go.WaitOne(); }
		}
		public override void ProgressNoticeFile(byte layer, uint dividend, uint divisor, string pFile) { }
		public override void SetFileName(byte layer, string pFile) { }
		public override void EndNotice(int endCode) { EndCode = endCode; }

		/// <summary>examples/Allocate/sample/FSDescriptor.xml (found by walking up from the test assembly's folder), its sources made absolute.</summary>
		public static string SampleDescriptor()
		{
			// Walks up through the parent folders until Path.GetDirectoryName returns null at the
			// root.
			for (string d = AppDomain.CurrentDomain.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
			{
				string p = Path.Combine(d, "examples/Allocate/sample");
				if (Directory.Exists(p))
					return File.ReadAllText(Path.Combine(p, "FSDescriptor.xml")).Replace("=\"BDMV/", "=\"" + p + "/BDMV/").Replace("=\"IMF/", "=\"" + p + "/IMF/");
			}
			throw new DirectoryNotFoundException("examples/Allocate/sample");
		}

		public string PathOf(string relPath) { return Path.Combine(Dir, relPath); }

		/// <summary>Writes a source file of the given size (bytes counting up) and returns its path.</summary>
		public string Source(string relPath, long size)
		{
			string path = PathOf(relPath);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			byte[] buf = new byte[size];
			// The bytes depend on size, so files of different sizes differ in content. For
			// example, size 3 gives 3, 10, 17.
			for (long i = 0; i < size; i++) buf[i] = (byte)(i * 7 + size);
			File.WriteAllBytes(path, buf);
			return path;
		}

		/// <summary>Writes an IMF file: a 10-byte header, then the big-endian bit fields (value, width pairs; records padded by the caller).</summary>
		public void Imf(string relPath, params ulong[] fieldsAndWidths) { WriteImf(PathOf(relPath), fieldsAndWidths); }

		public static void WriteImf(string path, params ulong[] fieldsAndWidths)
		{
			int bits = 0;
			for (int i = 1; i < fieldsAndWidths.Length; i += 2) bits += (int)fieldsAndWidths[i];
			// 10 header bytes plus the field bits rounded up to whole bytes. For example, 12 bits
			// gives 12 bytes.
			byte[] buf = new byte[10 + (bits + 7) / 8];
			// Bit 80 is the first bit after the 10-byte header. Fields are written most
			// significant bit first, so (5, 3) sets byte 10 to 0xA0.
			int pos = 80;
			for (int i = 0; i < fieldsAndWidths.Length; i += 2)
				for (int b = (int)fieldsAndWidths[i + 1] - 1; b >= 0; b--, pos++)
					if (((fieldsAndWidths[i] >> b) & 1) != 0) buf[pos / 8] |= (byte)(0x80 >> (pos % 8));
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, buf);
		}

		/// <summary>
		/// An FS descriptor: a default Volume and FS_OutputFilename (out/...) around the given parts.
		/// </summary>
		public static string Descriptor(string logical, string physical, string more = "", string volumeSetId = "0123456789ABCDEF")
		{
			return "<FSDescriptor>" +
				"<Volume Volume_ID=\"TESTDISC\" Volume_Set_ID=\"" + volumeSetId + "\" Application_ID=\"*FileAllocator Test\"" +
				" Implementation_ID=\"*FileAllocator\" Implementation_Use=\"test\" Logical_Volume_ID=\"TESTDISC\" File_Set_ID=\"TESTDISC\" />" +
				"<Logical_dir_struct>" + logical + "</Logical_dir_struct>" +
				"<Physical_dir_struct>" + physical + "</Physical_dir_struct>" + more +
				"<FS_OutputFilename File_addr_map=\"out/FileAddrMap.bin\" PIC_info_mux=\"out/PIC.bin\" IMAGE=\"out/IMAGE.iso\" />" +
				"</FSDescriptor>";
		}

		/// <summary>Writes the descriptor (relative paths are this run's folder) and allocates.</summary>
		public int Run(string descriptor, bool bThread = false)
		{
			// Turns every "out/" and "src/" in the text into absolute paths in this run's folder,
			// including occurrences outside attributes.
			string xml = descriptor.Replace("out/", PathOf("out") + "/").Replace("src/", PathOf("src") + "/");
			File.WriteAllText(PathOf("FSDescriptor.xml"), xml, Encoding.UTF8);
			// -2 and -3 tell an Init or Allocate failure apart from an EndCode.
			if (!Allocator.Init(PathOf("FSDescriptor.xml"), PathOf("out/UDF.xml"))) return -2;
			if (!Allocator.Allocate(this, bThread)) return -3;
			if (PauseAtProgress >= 0)
			{
				// the allocation thread waits in its notice; suspended, it must not go on when released
				m_reached.WaitOne();
				// Pause is requested before m_go releases the waiting notice.
				Allocator.Pause(true);
				m_go.Set();
				System.Threading.Thread.Sleep(300);
				// True only if no end notice arrived during the 300 ms after release.
				WasPaused = !IsEnd();
				Allocator.Pause(false);
			}
			while (!IsEnd()) System.Threading.Thread.Sleep(10);
			return EndCode;
		}

		public XmlDocument Udf()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(PathOf("out/UDF.xml"));
			return doc;
		}

		public byte[] Output(string name) { return File.ReadAllBytes(PathOf("out/" + name)); }

		/// <summary>
		/// Reads four bytes big-endian. For example, {0, 0, 1, 2} gives 258.
		/// </summary>
		public static uint BE32(byte[] b, int pos) { return (uint)(b[pos] << 24 | b[pos + 1] << 16 | b[pos + 2] << 8 | b[pos + 3]); }
	}
}
