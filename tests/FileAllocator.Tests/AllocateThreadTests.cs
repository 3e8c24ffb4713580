/*
 * Tests the allocator's run lifecycle: Init with the descriptor and UDF paths, then Allocate with
 * the run as callback, reporting progress steps 1 to 5 and an end code of 0 on success, 1 on abort
 * and 2 on failure. TwoFiles builds a small descriptor whose physical part, Volume_Set_ID and
 * Volume_ID can be varied to trigger each descriptor error. Other tests cover API calls out of
 * order, warning answers, aborting at a step and pausing a threaded run.
 */
using System;
using System.IO;
using System.Threading;
using MuxCommon;
using Xunit;

namespace FileAllocator.Tests
{
	public class AllocateThreadTests
	{
		// a BDMV tree of two files in one Sequence_unit, with the given Volume_Set_ID and physical part
		static string TwoFiles(AllocatorRun run, string physical = null, string volumeSetId = "0123456789ABCDEF", string volumeId = "TESTDISC")
		{
			run.Source("src/index.bdmv", 300);
			run.Source("src/MovieObject.bdmv", 5000);
			return AllocatorRun.Descriptor(
				"<directory File_ID=\"0\"><File_entry File_ID=\"1\" File_name=\"BDMV\" is_dir=\"true\" /></directory>" +
				"<directory File_ID=\"1\"><File_entry File_ID=\"2\" File_name=\"index.bdmv\" Sourcepath=\"src/index.bdmv\" />" +
				"<File_entry File_ID=\"3\" File_name=\"MovieObject.bdmv\" Sourcepath=\"src/MovieObject.bdmv\" /></directory>",
				physical ?? "<Sequence_unit><Sequence_File_ID>2</Sequence_File_ID><Sequence_File_ID>3</Sequence_File_ID></Sequence_unit>",
				"", volumeSetId).Replace("Volume_ID=\"TESTDISC\"", "Volume_ID=\"" + volumeId + "\"");
		}

		[Fact]
		public void TheSampleAllocatesWithProgressOneToFive()
		{
			string xml = AllocatorRun.SampleDescriptor();
			using (AllocatorRun run = new AllocatorRun())
			{
				Assert.Equal(0, run.Run(xml));
				Assert.Equal(new uint[] { 1, 2, 3, 4, 5 }, run.Progress.ToArray());
				Assert.Empty(run.Errors);
				Assert.Equal(5, run.Udf().SelectNodes("/udf_image/physical_dir_struct/file").Count);
				Assert.True(File.Exists(run.PathOf("out/PIC.bin")));
				Assert.True(File.Exists(run.PathOf("out/FileAddrMap.bin")));
			}
		}

		[Fact]
		public void ApiCallsOutOfOrderReturnFalseWithTheirCodes()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// Allocate before Init fails and also reports an order error through the callback.
				Assert.False(run.Allocator.Allocate(run, false));
				Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_UN_INIT, run.Allocator.GetLastErrorCode());
				Assert.Equal(MuxStatusCode.STS_API_ORDER_ERR, run.Errors[0].Key);

				Assert.False(run.Allocator.Init(null, "UDF.xml"));
				Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_INVALID_POINTER, run.Allocator.GetLastErrorCode());

				Assert.True(run.Allocator.Init("FSDescriptor.xml", "UDF.xml"));
				// Init succeeds only once per allocator; a second call fails with STS_INIT_DONE.
				Assert.False(run.Allocator.Init("FSDescriptor.xml", "UDF.xml"));
				Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_INIT_DONE, run.Allocator.GetLastErrorCode());

				Assert.False(run.Allocator.Allocate(null, false));
				Assert.Equal(MuxStatusCode.STS_INVALID_PARAMETER, run.Errors[run.Errors.Count - 1].Key);

				// Pause fails while no allocation has started.
				Assert.False(run.Allocator.Pause(true));
				Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_NOT_ALLOCATE_START, run.Allocator.GetLastErrorCode());
			}
		}

		[Fact]
		public void AMissingDescriptorFailsTheFirstStep()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// Init only records the paths, so a missing descriptor is not caught until
				// Allocate.
				Assert.True(run.Allocator.Init(run.PathOf("none.xml"), run.PathOf("out/UDF.xml")));
				// Allocate returns true on starting; the failure arrives as end code 2 before any
				// progress step.
				Assert.True(run.Allocator.Allocate(run, false));
				Assert.Equal(2, run.EndCode);
				Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_INVALID_FS_DESCRIPTOR_XML, run.Allocator.GetLastErrorCode());
				Assert.Empty(run.Progress);
			}
		}

		[Theory]
		[InlineData("volume", "Length of <Volume_ID> is invalid.")]
		[InlineData("unknown", "Undefined FileID(7) in <Logical_dir_struct>.")]
		[InlineData("seq", "Seq_ID specification item and a unspecified item are in Sequence_unit Group.")]
		[InlineData("twice", "FileID(2) is specified twice in <Physical_dir_struct>.")]
		public void DescriptorMistakesEndWithTheirMessage(string mistake, string message)
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				string physical = null;
				// File ID 7 is never declared in the logical tree.
				if (mistake == "unknown") physical = "<Sequence_unit><Sequence_File_ID>2</Sequence_File_ID><Sequence_File_ID>7</Sequence_File_ID></Sequence_unit>";
				// Seq_ID is set on only one of the two entries in the unit.
				if (mistake == "seq") physical = "<Sequence_unit><Sequence_File_ID Seq_ID=\"1\">2</Sequence_File_ID><Sequence_File_ID>3</Sequence_File_ID></Sequence_unit>";
				// File ID 2 appears in two sequence units.
				if (mistake == "twice") physical = "<Sequence_unit><Sequence_File_ID>2</Sequence_File_ID></Sequence_unit><Sequence_unit><Sequence_File_ID>2</Sequence_File_ID></Sequence_unit>";
				Assert.Equal(2, run.Run(TwoFiles(run, physical, volumeId: mistake == "volume" ? "" : "TESTDISC")));
				Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_FS_XML_ANALYZE_FAIL, run.Allocator.GetLastErrorCode());
				Assert.EndsWith(" --- " + message, run.Allocator.GetLastError());
				Assert.Empty(run.Progress);
			}
		}

		[Fact]
		public void AShortVolumeSetIdWarnsAndANonZeroAnswerCancels()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// A non-zero answer to the warning callback cancels the run, ending with code 2
				// and STS_ALLOCATE_ABORTED.
				run.WarningAnswer = 1;
				Assert.Equal(2, run.Run(TwoFiles(run, volumeSetId: "SHORT")));
				Assert.Equal(MuxStatusCode.W_VSI_LEN_INSUF, run.Warnings[0].Key);
				Assert.Equal((int)CErrorDetail.FileAllocatorErrorCode.STS_ALLOCATE_ABORTED, run.Allocator.GetLastErrorCode());
			}
		}

		[Fact]
		public void AnAbortEndsWithOne()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				// Aborting at step 2 stops progress there and ends with code 1.
				run.AbortAtProgress = 2;
				Assert.Equal(1, run.Run(TwoFiles(run)));
				Assert.Equal(new uint[] { 1, 2 }, run.Progress.ToArray());
				Assert.Equal(MuxStatusCode.STS_STATUSCODE_ALLOCATE_ABORTED, run.Errors[0].Key);
			}
		}

		[Fact]
		public void AThreadedAllocationCanBePausedAndResumed()
		{
			using (AllocatorRun run = new AllocatorRun())
			{
				string xml = TwoFiles(run);
				// With the threaded flag the run pauses at step 1, resumes, and still reports all
				// five steps and ends with 0.
				run.PauseAtProgress = 1;
				Assert.Equal(0, run.Run(xml, true));
				Assert.True(run.WasPaused);
				Assert.Equal(new uint[] { 1, 2, 3, 4, 5 }, run.Progress.ToArray());
			}
		}
	}
}
