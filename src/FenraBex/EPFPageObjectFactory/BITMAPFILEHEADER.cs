namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	using System;

	#region Win32

	/// <summary>
	/// A description of the file per BITMAPFILEHEADER.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, 
	Pack = 1)]
	struct BITMAPFILEHEADER 
	{ 
		/// <summary>
		/// Pack = 1 keeps the fields next to each other with no padding, which makes the struct 14
		/// bytes, matching the on-disk bitmap file header.
		/// </summary>
		public Int16    bfType; 
		public Int32    bfSize; 
		public Int16    bfReserved1; 
		public Int16    bfReserved2; 
		public Int32    bfOffBits; 
	}
	#endregion

}//End of namespace
