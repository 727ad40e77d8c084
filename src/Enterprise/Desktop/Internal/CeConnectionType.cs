/*
 * Lists named and concurrent connection kinds, numbered 0 and 1 by default.
 */
using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
	public enum CeConnectionType
	{
		ceConnectionNamed,
		ceConnectionConcurrent
	}
}
