/*
 * Groups 23 string constants named RCIWINFORMVIEWER00000001 through RCIWINFORMVIEWER00000023, and
 * each value equals its own name. Because they are const, their values are compiled into the code
 * that uses them, so callers refer to them through the class name without creating an instance.
 */
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Sealed, so no type can derive from it; it holds only constants and an empty constructor.
	/// </summary>
	public sealed class WinformViewerRCI
	{
    	/// <summary>
    	/// The empty public constructor allows instantiation, but an instance carries no state,
    	/// because every member is a compile-time constant.
    	/// </summary>
    	public	WinformViewerRCI(){}

		/// <summary>
		/// The value repeats the constant's name exactly, so the text passed at run time matches
		/// the identifier written in the source.
		/// </summary>
		public const string RCIWINFORMVIEWER00000001	= "RCIWINFORMVIEWER00000001";
		public const string RCIWINFORMVIEWER00000002	= 	"RCIWINFORMVIEWER00000002";
		public const string RCIWINFORMVIEWER00000003	= 	"RCIWINFORMVIEWER00000003";
		public const string RCIWINFORMVIEWER00000004	= 	"RCIWINFORMVIEWER00000004";
		public const string RCIWINFORMVIEWER00000005	= 	"RCIWINFORMVIEWER00000005";
		public const string RCIWINFORMVIEWER00000006	= 	"RCIWINFORMVIEWER00000006";
		public const string RCIWINFORMVIEWER00000007	= 	"RCIWINFORMVIEWER00000007";
		public const string RCIWINFORMVIEWER00000008	= 	"RCIWINFORMVIEWER00000008";
        public const string RCIWINFORMVIEWER00000009    = 	"RCIWINFORMVIEWER00000009";
        public const string RCIWINFORMVIEWER00000010    = 	"RCIWINFORMVIEWER00000010";
		public const string RCIWINFORMVIEWER00000011	= 	"RCIWINFORMVIEWER00000011";
		public const string RCIWINFORMVIEWER00000012	= 	"RCIWINFORMVIEWER00000012";
		public const string RCIWINFORMVIEWER00000013	= 	"RCIWINFORMVIEWER00000013";
		public const string RCIWINFORMVIEWER00000014	= 	"RCIWINFORMVIEWER00000014";
		public const string RCIWINFORMVIEWER00000015	= 	"RCIWINFORMVIEWER00000015";
		public const string RCIWINFORMVIEWER00000016	= 	"RCIWINFORMVIEWER00000016";
		public const string RCIWINFORMVIEWER00000017	= 	"RCIWINFORMVIEWER00000017";
		public const string RCIWINFORMVIEWER00000018	= 	"RCIWINFORMVIEWER00000018";
		public const string RCIWINFORMVIEWER00000019	= 	"RCIWINFORMVIEWER00000019";
		public const string RCIWINFORMVIEWER00000020	= 	"RCIWINFORMVIEWER00000020";
		public const string RCIWINFORMVIEWER00000021	= 	"RCIWINFORMVIEWER00000021";
		public const string RCIWINFORMVIEWER00000022	= 	"RCIWINFORMVIEWER00000022";
		public const string RCIWINFORMVIEWER00000023	= 	"RCIWINFORMVIEWER00000023";
   }
}
