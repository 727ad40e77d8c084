/*
 * Binds COM coclasses for service and service-container configuration properties, valid ranges,
 * valid values and string lists, so that managed code can create and call them. Each class carries
 * its CLSID in its Guid attribute, so constructing one with new asks COM to create the object.
 * Every method is extern with InternalCall, so the runtime forwards each call to the COM object
 * instead of running managed code. Strings cross as BSTRs, object arguments as VARIANTs, and
 * returned properties, ranges and collections as COM interface pointers. The property classes
 * return ValidRanges objects, whose AddInteger and AddDouble calls in turn return ValidRange
 * objects.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using AlraLios.Enterprise;
    using AlraLios.Enterprise.Internal;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so members are reached
    /// through the implemented interfaces, and FCanCreate marks the coclass as one COM lets callers
    /// create.
    /// </summary>
    [ComImport, Guid("89071C55-5B0A-4EAB-9C57-996D5A27E9BB"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ServiceContainerConfigPropertiesClass : IServiceContainerConfigProperties, ServiceContainerConfigProperties
    {
        /// <summary>
        /// The name goes over as a BSTR, and the result comes back as a ConfigProperty interface
        /// pointer; the DispId is the dispatch ID that late-bound callers use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// Has the same members and dispatch IDs as ServiceConfigPropertyClass except the two localized
    /// setters, so a dispatch ID changed in one should be checked against the other.
    /// </summary>
    [ComImport, Guid("9A700E2E-D6E3-4944-BA3C-95360C35BF48"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ServiceContainerConfigPropertyClass : IServiceContainerConfigProperty, ServiceContainerConfigProperty
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool get_Is_Final();
        /// <summary>
        /// vtBadValue is marshaled as a VARIANT, so any boxed value can be passed; the int result
        /// is whatever the COM method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern int put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] object vtBadValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void RemoveErrorInfo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern bool HasValidRanges();
        /// <summary>
        /// The result is wrapped as a ValidRanges object, whose AddInteger, AddDouble and Remove
        /// calls are declared in ValidRangesClass below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ValidRanges get_ValidRanges();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern bool HasValidValues();
        /// <summary>
        /// SpecialName gives the method accessor-style metadata; localeID is passed through
        /// unchanged as a plain int, and the text comes back as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x13)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description([In] int localeID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void put_Is_Final([In] bool vtbIsFinal);
    }

    /// <summary>
    /// Matches ServiceContainerConfigPropertiesClass member for member, with the same dispatch IDs,
    /// but under a different CLSID, so the two create different COM objects.
    /// </summary>
    [ComImport, Guid("BB3C8941-E0D0-41C3-8AA7-FEACF4782249"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ServiceConfigPropertiesClass : IServiceConfigProperties, ServiceConfigProperties
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Reset();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("5D8D0029-5E14-458A-9B5C-6198E8B898D5"), ClassInterface(ClassInterfaceType.None)]
    public class ServiceConfigPropertyClass : IServiceConfigProperty, ServiceConfigProperty
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool get_Is_Final();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern int put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] object vtBadValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void RemoveErrorInfo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern bool HasValidRanges();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ValidRanges get_ValidRanges();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern bool HasValidValues();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13), SpecialName][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description([In] int localeID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void put_Is_Final([In] bool vtbIsFinal);
        /// <summary>
        /// Both localized setters take the locale as a plain int followed by the text as a BSTR,
        /// which matches the int locale argument of get_Description.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void put_DisplayName([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDispName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        public virtual extern void put_Description([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] string pbstrDescription);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6C59680C-E3F7-4B02-BFFC-3506B5B727CA")]
    public class ServiceDeploymentConfigClass : IServiceDeploymentConfig, ServiceDeploymentConfig
    {
        /// <summary>
        /// CopyTo takes no arguments and returns its result as a Properties interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Properties CopyTo();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("FD5829BB-B959-40B2-B28B-1D15E3E13B26"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class StringPropsClass : IStringProps, StringProps
    {
        /// <summary>
        /// These dispatch IDs are numbered differently from the small IDs used by the other classes
        /// here, so keep them exactly as declared when editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
        /// <summary>
        /// Remove takes an integer ID, not the BSTR string that Add takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        public virtual extern void Remove([In] int lID);
    }

    [ComImport, Guid("45BB87A9-39FB-4A3B-8006-DE29DC2D4664"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class ValidRangeClass : IValidRange, ValidRange
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern int GetMinInteger();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern double GetMinDouble();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int GetMaxInteger();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern double GetMaxDouble();
        /// <summary>
        /// Integer and double bounds are set through separate calls; IsDouble returns a bool that a
        /// caller can check before choosing between the Integer and Double getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SetIntegerRange([In] int lMin, [In] int lMax);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void SetDoubleRange([In] double dblMin, [In] double dblMax);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool IsDouble();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("237BCA1A-0BEC-434A-9D97-4242F7B9F3AE"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ValidRangesClass : IValidRanges, ValidRanges
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ValidRange AddInteger([In] int lMin, [In] int lMax);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ValidRange AddDouble([In] double dblMin, [In] double dblMax);
        /// <summary>
        /// Remove takes a ValidRange interface pointer rather than an index, such as one returned
        /// by AddInteger or AddDouble.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] ValidRange ppIValidRangeObj);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("AD6923B6-0AFC-44FF-A1F8-80EA827EE395"), ClassInterface(ClassInterfaceType.None)]
    public class ValidValuesClass : IValidValues, ValidValues
    {
        /// <summary>
        /// Both values and indexes cross as VARIANTs, so Remove can take any boxed value as its
        /// index argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Struct)] object vtValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
    }
}
