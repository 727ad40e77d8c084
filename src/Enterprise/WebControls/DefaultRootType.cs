/*
 * Byte-backed enum of default root choices with None as 0. UserRootFolder is hidden from editors
 * and marked obsolete, so using it gives a compile warning.
 */
using System;

namespace AlraLios.Enterprise.WebControls
{
	public enum DefaultRootType : byte
	{
		None,
		Custom,
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete("This value has been deprecated; use \"None\" and set \"EnterpriseItems.EnableDefaultParent\" to \"UserRootFolder\" instead.")]
		UserRootFolder
	}
}
