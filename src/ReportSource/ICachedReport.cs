using System;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;

namespace AlraLios.ReportSource
{
	/// <summary>
	/// A report whose jobs may be kept in the ASP.NET cache: the generated "Cached" wrapper of a
	/// typed report class implements it, and the report sources create the report through it.
	/// </summary>
	public interface ICachedReport
	{
		bool IsCacheable { get; set; }

		bool ShareDBLogonInfo { get; set; }

		TimeSpan CacheTimeOut { get; set; }

		ReportDocument CreateReport();

		/// <summary>Null asks for the default cache key.</summary>
		string GetCustomizedCacheKey( RequestContext request );
	}

	/// <summary>
	/// Values the generated cached report classes refer to by name.
	/// </summary>
	public class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours( 2 );
	}
}
