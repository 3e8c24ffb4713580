// The mux application's part: it hands the FS Component its notice object and callbacks,
// runs the allocation on an FS descriptor and prints what it is told.
using System;
using System.IO;
using System.Threading;
using FileAllocator;
using FSComp;
using MuxCommon;

/// <summary>
/// ConsoleNotice prints each notice the allocator sends to the console: overall progress, per-layer
/// file progress, file names per layer and the end code. Main then polls the IsEnd method that it
/// inherits from CNotice.
/// </summary>
class ConsoleNotice : CNotice
{
	public override void ProgressNotice(uint dividend, uint divisor)
	{
		Console.WriteLine("progress {0}/{1}", dividend, divisor);
	}

	public override void ProgressNoticeFile(byte layer, uint dividend, uint divisor, string pFile)
	{
		// Per-file progress is printed only when a file name comes with it; a null name produces
		// no line.
		if (pFile != null) Console.WriteLine("  layer {0}: {1}/{2} {3}", layer, dividend, divisor, pFile);
	}

	public override void SetFileName(byte layer, string pFile)
	{
		Console.WriteLine("  layer {0}: {1}", layer, pFile);
	}

	public override void EndNotice(int endCode)
	{
		Console.WriteLine("end {0}", endCode);
	}
}

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: Allocate.exe <FS descriptor XML> <UDF.xml to write> [drive type: OPTICAL, MUX_DRIVE_TYPE_BD, ...] [thread]");
			return 1;
		}
		// Creates the folder for the UDF.xml to be written, so the output path handed to Init has
		// an existing parent.
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[1])));

		// The error callback joins the argument list with " | " and adds the path in parentheses
		// when one is given. The warning callback prints and returns 0, which under
		// WarningDelegate's rule means carry on.
		CFileAllocator allocator = new CFileAllocator(
			(code, list, value, path) => Console.WriteLine("ERROR {0}: {1}{2}", code, string.Join(" | ", list), path == null ? "" : " (" + path + ")"),
			(code, list) => { Console.WriteLine("WARNING {0}: {1}", code, string.Join(" | ", list)); return 0; });
		ConsoleNotice notice = new ConsoleNotice();

		bool ok = allocator.Init(args[0], args[1]);
		// A third argument is taken as a drive type unless it is the word "thread"; for example
		// "BD50" selects MuxDriveType.BD50, and an unknown name makes Enum.Parse throw.
		if (ok && args.Length > 2 && args[2] != "thread")
			allocator.SetDriveType((MuxDriveType)Enum.Parse(typeof(MuxDriveType), args[2]));
		if (ok)
			ok = allocator.Allocate(notice, Array.IndexOf(args, "thread") > 1);
		// Waits in 100 ms steps until the notice object reports the end.
		while (ok && !notice.IsEnd())
			Thread.Sleep(100);

		Console.WriteLine("last error {0}: {1}", allocator.GetLastErrorCode(), allocator.GetLastError());
		// Exit codes are 1 for usage, 2 when a last error code is set, and 0 otherwise.
		return allocator.GetLastErrorCode() == 0 ? 0 : 2;
	}
}
