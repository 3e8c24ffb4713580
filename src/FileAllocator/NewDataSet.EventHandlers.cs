/*
 * Event-argument types and handler delegates for row changes in the NewDataSet tables. Each
 * argument object pairs the changed typed row with the DataRowAction that describes the change.
 * Both are fixed at construction and exposed read-only through Row and Action. Each delegate takes
 * the sender and one such argument, typed for its own table, so a handler gets the row without
 * casting.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace FileAllocator
{
	public partial class NewDataSet
	{
		public partial class Layer_InfoRowChangeEvent
		{
			/// <summary>
			/// Stores the changed Layer_Info row and its action for the Row and Action getters.
			/// </summary>
			public Layer_InfoRowChangeEvent(NewDataSet.Layer_InfoRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}

			public NewDataSet.Layer_InfoRow Row
			{
				get { return eventRow; }
			}

			public DataRowAction Action
			{
				get { return eventAction; }
			}
		}

		/// <summary>
		/// DebuggerStepThrough makes the debugger step over these members instead of into them.
		/// </summary>
		[DebuggerStepThrough]
		public class Metadata_mirrorRowChangeEvent : EventArgs
		{
			/// <summary>
			/// The row and action are set once in the constructor and never reassigned, so the
			/// argument refers to the same row for its whole life.
			/// </summary>
			private NewDataSet.Metadata_mirrorRow eventRow;
			private DataRowAction eventAction;

			public Metadata_mirrorRowChangeEvent(NewDataSet.Metadata_mirrorRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}

			public NewDataSet.Metadata_mirrorRow Row
			{
				get { return eventRow; }
			}

			/// <summary>
			/// Holds the DataRowAction value, such as Add, Change or Delete, that raised the event.
			/// </summary>
			public DataRowAction Action
			{
				get { return eventAction; }
			}
		}

		/// <summary>
		/// This has the same shape as the Metadata_mirror arguments, typed for FS_OutputFilename
		/// rows.
		/// </summary>
		[DebuggerStepThrough]
		public class FS_OutputFilenameRowChangeEvent : EventArgs
		{
			private NewDataSet.FS_OutputFilenameRow eventRow;
			private DataRowAction eventAction;

			public FS_OutputFilenameRowChangeEvent(NewDataSet.FS_OutputFilenameRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}

			public NewDataSet.FS_OutputFilenameRow Row
			{
				get { return eventRow; }
			}

			public DataRowAction Action
			{
				get { return eventAction; }
			}
		}

		/// <summary>
		/// This has the same pattern, typed for CP_Info rows.
		/// </summary>
		[DebuggerStepThrough]
		public class CP_InfoRowChangeEvent : EventArgs
		{
			private NewDataSet.CP_InfoRow eventRow;
			private DataRowAction eventAction;

			public CP_InfoRowChangeEvent(NewDataSet.CP_InfoRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}

			public NewDataSet.CP_InfoRow Row
			{
				get { return eventRow; }
			}

			public DataRowAction Action
			{
				get { return eventAction; }
			}
		}

		/// <summary>
		/// This has the same pattern, typed for CPS_File rows.
		/// </summary>
		[DebuggerStepThrough]
		public class CPS_FileRowChangeEvent : EventArgs
		{
			private NewDataSet.CPS_FileRow eventRow;
			private DataRowAction eventAction;

			public CPS_FileRowChangeEvent(NewDataSet.CPS_FileRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}

			public NewDataSet.CPS_FileRow Row
			{
				get { return eventRow; }
			}

			public DataRowAction Action
			{
				get { return eventAction; }
			}
		}

		/// <summary>
		/// There is one handler signature per table, listed in ordinal order, which is why
		/// lowercase directory comes last.
		/// </summary>
		public delegate void ApplicationInfoRowChangeEventHandler(object sender, NewDataSet.ApplicationInfoRowChangeEvent e);
		public delegate void CPS_FileRowChangeEventHandler(object sender, NewDataSet.CPS_FileRowChangeEvent e);
		public delegate void CP_InfoRowChangeEventHandler(object sender, NewDataSet.CP_InfoRowChangeEvent e);
		public delegate void Current_File_IDRowChangeEventHandler(object sender, NewDataSet.Current_File_IDRowChangeEvent e);
		public delegate void FSDescriptorRowChangeEventHandler(object sender, NewDataSet.FSDescriptorRowChangeEvent e);
		public delegate void FS_OutputFilenameRowChangeEventHandler(object sender, NewDataSet.FS_OutputFilenameRowChangeEvent e);
		public delegate void File_attributesRowChangeEventHandler(object sender, NewDataSet.File_attributesRowChangeEvent e);
		public delegate void File_entryRowChangeEventHandler(object sender, NewDataSet.File_entryRowChangeEvent e);
		public delegate void ForBDCMFCreatorRowChangeEventHandler(object sender, NewDataSet.ForBDCMFCreatorRowChangeEvent e);
		public delegate void Interleaved_File_IDRowChangeEventHandler(object sender, NewDataSet.Interleaved_File_IDRowChangeEvent e);
		public delegate void Interleaved_unitRowChangeEventHandler(object sender, NewDataSet.Interleaved_unitRowChangeEvent e);
		public delegate void Layer_InfoRowChangeEventHandler(object sender, NewDataSet.Layer_InfoRowChangeEvent e);
		public delegate void Layer_breakRowChangeEventHandler(object sender, NewDataSet.Layer_breakRowChangeEvent e);
		public delegate void Logical_dir_structRowChangeEventHandler(object sender, NewDataSet.Logical_dir_structRowChangeEvent e);
		public delegate void M2TSFileRowChangeEventHandler(object sender, NewDataSet.M2TSFileRowChangeEvent e);
		public delegate void Metadata_mirrorRowChangeEventHandler(object sender, NewDataSet.Metadata_mirrorRowChangeEvent e);
		public delegate void Physical_dir_structRowChangeEventHandler(object sender, NewDataSet.Physical_dir_structRowChangeEvent e);
		public delegate void PreviousRowChangeEventHandler(object sender, NewDataSet.PreviousRowChangeEvent e);
		public delegate void Seamless_connection_unitRowChangeEventHandler(object sender, NewDataSet.Seamless_connection_unitRowChangeEvent e);
		public delegate void Sequence_File_IDRowChangeEventHandler(object sender, NewDataSet.Sequence_File_IDRowChangeEvent e);
		public delegate void Sequence_unitRowChangeEventHandler(object sender, NewDataSet.Sequence_unitRowChangeEvent e);
		public delegate void VolumeRowChangeEventHandler(object sender, NewDataSet.VolumeRowChangeEvent e);
		public delegate void directoryRowChangeEventHandler(object sender, NewDataSet.directoryRowChangeEvent e);
	}
}
