using System;
using System.IO;
using System.Text;

namespace AlraLios.VSDesigner.CodeGen
{
	/// <summary>
	/// Names the typed report class generated for a report file.
	/// </summary>
	public class ReportCodeGenerator
	{
		/// <summary>
		/// The file name without folder or extension, made a valid identifier: characters other
		/// than letters, digits and '_' become '_', and a leading digit gets a '_' before it.
		/// "Sales Report.rpt" gives "Sales_Report".
		/// </summary>
		public static string MakeClassName( string filePath )
		{
			string name = Path.GetFileNameWithoutExtension( filePath );
			StringBuilder className = new StringBuilder( name.Length + 1 );
			foreach( char c in name )
				className.Append( Char.IsLetterOrDigit( c ) || c == '_' ? c : '_' );
			if( className.Length == 0 || Char.IsDigit( className[0] ) )
				className.Insert( 0, '_' );
			return className.ToString();
		}
	}
}
