namespace FileAllocator {
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Diagnostics.DebuggerStepThrough()]
	public partial class udf_image : global::System.Data.DataSet {
	}
}
