/*
 * Binds to a COM object that describes one mapping for a dynamic recipient profile value through
 * five properties: an index, a variable name, a provider column index, a subreport name and a
 * multilingual variable ID. Every property can be read and written, and each get or set is a
 * separate call to the native object. Reading the same value twice therefore costs two calls.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("B8CB703C-7ACE-4130-81C5-7EF00380F24D")]
    internal class DynamicRecipientProfileValueMappingClass : ISDynamicRecipientProfileValueMapping, DynamicRecipientProfileValueMappingCoclass
    {
        [DispId(1)]
        public virtual extern int Index
        {
            [DispId(1)]
            get;
            [DispId(1)]
            [param: In]
            set;
        }
        /// <summary>
        /// Strings cross as BSTRs in both directions, and a null managed string is passed as a null
        /// BSTR.
        /// </summary>
        [DispId(2)]
        public virtual extern string VariableName
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A plain int, separate from Index; the code does not say how the two relate.
        /// </summary>
        [DispId(3)]
        public virtual extern int ProviderColumnIndex
        {
            [DispId(3)]
            get;
            [DispId(3)]
            [param: In]
            set;
        }
        [DispId(4)]
        public virtual extern string SubreportName
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(4)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(5)]
        public virtual extern string MultilingualVariableID
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(5)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
