using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections;
using System.Globalization;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Summary description for StringUtils.
	/// </summary>
	sealed class StringUtils
	{
		public const char   C_COMMA     = ',';
		public const char   C_SPACE     = ' ';
		public const char   C_SQUOTE    = '\'';
		public const char   C_QUOTE     = '"';
		public const char   C_TAB       = '\t';
		public const char   C_EOL       = '\n';
		public const string STR_EMPTY   = "";
		public const string STR_SPACE   = " ";
		
		static readonly TraceSwitch _traceSwitch    = new TraceSwitch( typeof(StringUtils).FullName, "traces WeltaRen StringUtils" );
		static readonly string      _traceCategory  = String.Format("({0})", _traceSwitch.DisplayName );
		
		public static readonly char[] COMMA_SPLIT_SEPARATOR =     { C_COMMA   };
		public static readonly char[] SPACE_SPLIT_SEPARATOR = { C_SPACE };


		/// <summary>
		/// Returns true if the sub string is contained in the source string.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="valueStr"></param>
		/// <returns></returns>
		public static bool contains(string source, string valueStr )
		{
			// This is an ordinal, culture-sensitive IndexOf; an empty valueStr always matches, and
			// a null source throws.
			return source.IndexOf( valueStr ) >= 0;
		}

		public static bool caselessEquals( string str1, string str2)
		{
			// Case-insensitive comparison under the current culture, unlike caselessIndexOf, which
			// uses the invariant culture.
			return  string.Compare(str1, str2, true) == 0;
		}
		
		public static int caselessIndexOf(string source, string valueStr)
		{
			CompareInfo ci  =  CultureInfo.InvariantCulture.CompareInfo;
			return ci.IndexOf(source, valueStr, CompareOptions.IgnoreCase);
		}
		
		
		public static bool caselessContains(string source, string valueStr )
		{
			return caselessIndexOf( source, valueStr) >= 0;
		}
		
		
		/// <summary>
		/// Converts an object to a printable string.
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <returns>"NULL" for null, "EMPTY" for an empty string, else the object's string.</returns>
		public static string stringRepresentation(object obj)
		{
			if( obj == null)
				return "NULL";
			string s = obj as string;
			if( s != null && s.Length <= 0 )
				return "EMPTY";
			return obj.ToString();
		}

		public static string stringFromObject(object obj)
		{
			if( obj == null)
				return null;
			string s = obj as string;
			if( s != null )
				return s;
			return obj.ToString();
		}
		
		
		/// <summary>
		/// Joins the elements with delim, optionally trimming, regex-escaping and formatting each
		/// non-null element in that order; for example, with format "[{0}]" and trim, the elements
		/// " a" and "b " become "[a],[b]".
		/// </summary>
		public static string stringFromElements(ICollection elements, char delim, bool trim, bool escape, string format)
		{
			// parameter checks
			if( elements == null )
				throw new ArgumentNullException("elements");
			// A blank format is treated as no format, so whitespace-only strings do not wrap the
			// elements.
			format = Utilities.TrimToNull(format);
			
			if( elements.Count <= 0) 
				return String.Empty;
			
			// make into an array in any case because Regex.Escape only works on strings,
			//  not StringBuilders
			
			string[] args = new string [ elements.Count ];
			// CopyTo into a string array throws if any element is not a string.
			elements.CopyTo( args, 0 );
			
			// Fast path: with no transformation requested, the elements are joined as they are.
			if( ! escape  &&  ! trim  &&  format == null )
				return String.Join( delim.ToString(), args );
			
			for( int i = 0; i < args.Length; ++i)
			{
				if( args[i] != null )
				{
					if( trim )
						args[i] = args[i].Trim();
					if( escape )
						args[i] = System.Text.RegularExpressions.Regex.Escape( args[i] );
					if( format != null )
						args[i] = String.Format( format, args[i] );
				}
			}
			
			return String.Join( delim.ToString(), args );
		}
		
		/// <summary>
		/// Returns a string where each element is a string object and 
		/// is separated with the given delimiter.
		/// </summary>
		/// <param name="elements">Any non null collection.</param>
		/// <param name="delim">The delimiter.</param>
		/// <returns>A  string without any leading or trailing spaces in each elements</returns>
		public static string stringFromElements( ICollection elements, char delim)
		{
			return stringFromElements( elements, delim, true, false, null);
		}


		/// <summary>
		/// The reverse of stringFromElements: it splits, then trims, unescapes and formats each
		/// piece; an empty input gives an empty list rather than one empty element.
		/// </summary>
		public static IList elementsFromString(string elementsStr, char delim, bool trim, bool unescape, string format )
		{
			// parameter checks
			if( elementsStr == null )
				throw new ArgumentNullException("elementsStr");
			format = Utilities.TrimToNull(format);
		
			if( elementsStr.Length <= 0)
				return new ArrayList();
			
			// make into an array in any case because Regex.Unescape only works on strings,
			//    not StringBuilders
			
			string[] args = elementsStr.Split( delim );
			
			if( ! unescape  && ! trim  &&  format == null )
				return new ArrayList( args );
			
			for( int i = 0; i < args.Length; ++i)
			{
				if( args[i] != null )
				{
					if( trim )
						args[i] = args[i].Trim();
					// Unescaping runs after trimming, so escaped leading or trailing whitespace
					// survives, matching the escape order used when joining.
					if( unescape )
						args[i] = System.Text.RegularExpressions.Regex.Unescape( args[i] );
					if( format != null )
						args[i] = String.Format( format, args[i] );
				}
			}
			
			return new ArrayList( args );
		}

		/// <summary>
		/// Creates a list of strings from a string.
		/// </summary>
		/// <param name="elementsStr"></param>
		/// <param name="delim"></param>
		/// <returns></returns>
		public static IList elementsFromString(string elementsStr, char delim)
		{
			return elementsFromString( elementsStr, delim, true, false, null );
		}
	}
}
