namespace AlraLios.FenraBex.ViewerObjectModel
{
	/// <summary>
	/// Summary description for IObjectInGrid.
	/// </summary>    
	public interface IObjectInGrid
	{
		/// <summary>
		/// Short values hold the object's row and column position within a grid.
		/// </summary>
		short RowNumber { get; set; }
		short ColumnNumber { get; set; }

	}//End of interface IObjectInGrid
}//End of namespace
