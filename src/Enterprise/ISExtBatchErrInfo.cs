/*
 * Reports a batch's failed items, failure codes and untried items, each as Object.
 */
using System;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// ISExtBatchErrInfo
	/// </summary>
	public interface ISExtBatchErrInfo
	{
		Object FailedItems { get; }

		Object FailureCodes { get; }

		Object UntriedItems { get; }
	}
}
