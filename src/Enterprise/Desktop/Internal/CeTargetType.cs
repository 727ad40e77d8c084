/*
 * Uses the same numbering as the public CeTargetType: filter expression is 1 and value is 2.
 */
using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
	public enum CeTargetType
	{
		ceTargetTypeFilterExpression = 1,
		ceTargetTypeValue
	}
}
