namespace AlraLios.ReportAppServer.XmlSerialize
{
	#pragma warning disable 108 // new keyword hiding

	using System;
	using System.Runtime.InteropServices;
	using System.Runtime;
	using System.Runtime.CompilerServices;

	/// <summary>Structure _FILETIME </summary>
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct _FILETIME
	{
		/// <summary>C++: unsigned long dwLowDateTime;</summary>
        public uint dwLowDateTime;
		/// <summary>C++: unsigned long dwHighDateTime;</summary>
        public uint dwHighDateTime;
	}

	// Structure _LARGE_INTEGER

	/// <summary>Structure _LARGE_INTEGER </summary>
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct _LARGE_INTEGER
	{
		/// <summary>C++: __int64 QuadPart;</summary>
        public long QuadPart;
	}

	// Structure _ULARGE_INTEGER

	/// <summary>Structure _ULARGE_INTEGER </summary>
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct _ULARGE_INTEGER
	{
		/// <summary>C++: unsigned __int64 QuadPart;</summary>
        public ulong QuadPart;
	}

	// Structure tagSTATSTG

	/// <summary>Structure tagSTATSTG </summary>
    [StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct tagSTATSTG
	{
		/// <summary>C++: wchar_t* pwcsName;</summary>
        [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public string pwcsName;
		/// <summary>C++: unsigned long type;</summary>
        public uint type;
		/// <summary>C++: unsigned __int64 cbSize;</summary>
        public _ULARGE_INTEGER cbSize;
		/// <summary>C++: _FILETIME mtime;</summary>
        public _FILETIME mtime;
		/// <summary>C++: _FILETIME ctime;</summary>
        public _FILETIME ctime;
		/// <summary>C++: _FILETIME atime;</summary>
        public _FILETIME atime;
		/// <summary>C++: unsigned long grfMode;</summary>
        public uint grfMode;
		/// <summary>C++: unsigned long grfLocksSupported;</summary>
        public uint grfLocksSupported;
		/// <summary>C++: _GUID clsid;</summary>
        public System.Guid clsid;
		/// <summary>C++: unsigned long grfStateBits;</summary>
        public uint grfStateBits;
		/// <summary>C++: unsigned long reserved;</summary>
        public uint reserved;
	}

	/// <summary>Class AlraLios.ReportAppServer.XmlSerialize.XmlSerializerClass.</summary>
	[ComImport]
	[Guid("270DFE01-CC3D-4020-8F11-36543AFD3E98")]
	[ComSourceInterfaces("AlraLios.ReportAppServer.XmlSerialize._ISAXmlSerializerEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class XmlSerializerClass : ISAXmlSerializerEx, XmlSerializer, _ISAXmlSerializerEvents_Event, ISAXmlSerializer, ISAXmlSerializerDisp
	{
		/// <summary>C++: HRESULT CreateObject (IUnknown* pXmlDOMDoc, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ISPersistXml CreateObject([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlDOMDoc);

		/// <summary>C++: HRESULT SaveObject (ISPersistXml* pObject, IUnknown** ppXmlDOMDoc);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public virtual extern object SaveObject([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject);

		/// <summary>C++: HRESULT LoadObject (ISPersistXml* pObject, IUnknown* pXmlDOMDoc);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void LoadObject([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlDOMDoc);

		/// <summary>C++: HRESULT CreateObjectFromStream (IStream* pXmlData, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ISPersistXml CreateObjectFromStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pXmlData);

		/// <summary>C++: HRESULT SaveObjectToStream (ISPersistXml* pObject, IStream* pXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void SaveObjectToStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pXmlData);

		/// <summary>C++: HRESULT LoadObjectFromStream (ISPersistXml* pObject, IStream* pXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void LoadObjectFromStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pXmlData);

		/// <summary>C++: HRESULT CreateObjectFromString (BSTR bsXmlData, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ISPersistXml CreateObjectFromString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsXmlData);

		/// <summary>C++: HRESULT SaveObjectToString (ISPersistXml* pObject, BSTR* pbsXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string SaveObjectToString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject);

		/// <summary>C++: HRESULT LoadObjectFromString (ISPersistXml* pObject, BSTR bsXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void LoadObjectFromString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsXmlData);

		/// <summary>C++: HRESULT CreateObjectFromFile (BSTR bsFilePath, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ISPersistXml CreateObjectFromFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFilePath);

		/// <summary>C++: HRESULT SaveObjectToFile (ISPersistXml* pObject, BSTR bsFilePath);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void SaveObjectToFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFilePath);

		/// <summary>C++: HRESULT LoadObjectFromFile (ISPersistXml* pObject, BSTR bsFilePath);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void LoadObjectFromFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFilePath);

		/// <summary>C++: HRESULT CreateObjectFromElement (IUnknown* pXmlElement, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ISPersistXml CreateObjectFromElement([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlElement);

		/// <summary>C++: HRESULT LoadObjectToElement (ISPersistXml* pObject, IUnknown* pXmlElement);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void LoadObjectToElement([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlElement);

		/// <summary>C++: void Reserved0 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved0();

		/// <summary>C++: void Reserved1 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved1();

		/// <summary>C++: void Reserved2 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved2();

		/// <summary>C++: void Reserved3 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved3();

		/// <summary>C++: void Reserved4 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved4();

		/// <summary>C++: void Reserved5 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved5();

		/// <summary>C++: void Reserved6 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved6();

		/// <summary>C++: void Reserved7 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved7();

		/// <summary>C++: void Reserved8 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved8();

		/// <summary>C++: void Reserved9 ();</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Reserved9();

		/// <summary>C++: ICRXmlObjectCreator* ISAXmlSerializerEx::ObjectCreater;</summary>
		extern ICRXmlObjectCreator ISAXmlSerializerEx.ObjectCreater
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}

		/// <summary>C++: ICRXmlObjectCreator* ObjectCreater;</summary>
		extern ICRXmlObjectCreator ISAXmlSerializer.ObjectCreater
		{
			// The getter is an InternalCall extern, so the runtime routes it through the COM
			// interface rather than a managed body. The [return: MarshalAs(Interface)] attribute
			// makes the runtime hand back the native creator pointer as an interface reference
			// typed to ICRXmlObjectCreator. If that attribute were removed or changed, the
			// returned value would be marshalled differently and callers expecting
			// ICRXmlObjectCreator could fail at the cast or the call. The property is implemented
			// explicitly, so it is reachable only through an ISAXmlSerializer reference, never
			// through XmlSerializerClass directly. That differs from getObjectCreator, which is
			// public and returns the creator as a plain object.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			// The setter's [param: In] and [param: MarshalAs(Interface)] attributes together pass
			// the creator to native code as an interface pointer in one direction only. A creator
			// assigned here is not copied back or updated on the managed side when the call
			// returns. Each parameter attribute must sit on the accessor's implicit value
			// parameter, which is why the param: target is used. Dropping either attribute would
			// change how the value crosses into native code, and the native setter might then
			// receive something other than an interface pointer. The setObjectCreator method
			// accepts the creator as a VARIANT (UnmanagedType.Struct) instead, so the property and
			// that method do not marshal the value the same way.
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}

		/// <summary>C++: HRESULT ISAXmlSerializer::CreateObject (IUnknown* pXmlDOMDoc, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern ISPersistXml ISAXmlSerializer.CreateObject([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlDOMDoc);

		/// <summary>C++: HRESULT ISAXmlSerializer::SaveObject (ISPersistXml* pObject, IUnknown** ppXmlDOMDoc);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        extern object ISAXmlSerializer.SaveObject([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject);

		/// <summary>C++: HRESULT ISAXmlSerializer::LoadObject (ISPersistXml* pObject, IUnknown* pXmlDOMDoc);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ISAXmlSerializer.LoadObject([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlDOMDoc);

		/// <summary>C++: HRESULT ISAXmlSerializer::CreateObjectFromStream (IStream* pXmlData, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern ISPersistXml ISAXmlSerializer.CreateObjectFromStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pXmlData);

		/// <summary>C++: HRESULT ISAXmlSerializer::SaveObjectToStream (ISPersistXml* pObject, IStream* pXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ISAXmlSerializer.SaveObjectToStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pXmlData);

		/// <summary>C++: HRESULT ISAXmlSerializer::LoadObjectFromStream (ISPersistXml* pObject, IStream* pXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ISAXmlSerializer.LoadObjectFromStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pXmlData);

		/// <summary>C++: HRESULT ISAXmlSerializer::CreateObjectFromString (BSTR bsXmlData, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern ISPersistXml ISAXmlSerializer.CreateObjectFromString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsXmlData);

		/// <summary>C++: HRESULT ISAXmlSerializer::SaveObjectToString (ISPersistXml* pObject, BSTR* pbsXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string ISAXmlSerializer.SaveObjectToString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject);

		/// <summary>C++: HRESULT ISAXmlSerializer::LoadObjectFromString (ISPersistXml* pObject, BSTR bsXmlData);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ISAXmlSerializer.LoadObjectFromString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsXmlData);

		/// <summary>C++: HRESULT ISAXmlSerializer::CreateObjectFromFile (BSTR bsFilePath, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern ISPersistXml ISAXmlSerializer.CreateObjectFromFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFilePath);

		/// <summary>C++: HRESULT ISAXmlSerializer::SaveObjectToFile (ISPersistXml* pObject, BSTR bsFilePath);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ISAXmlSerializer.SaveObjectToFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFilePath);

		/// <summary>C++: HRESULT ISAXmlSerializer::LoadObjectFromFile (ISPersistXml* pObject, BSTR bsFilePath);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ISAXmlSerializer.LoadObjectFromFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bsFilePath);

		/// <summary>C++: HRESULT ISAXmlSerializer::CreateObjectFromElement (IUnknown* pXmlElement, ISPersistXml** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        extern ISPersistXml ISAXmlSerializer.CreateObjectFromElement([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlElement);

		/// <summary>C++: HRESULT ISAXmlSerializer::LoadObjectToElement (ISPersistXml* pObject, IUnknown* pXmlElement);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void ISAXmlSerializer.LoadObjectToElement([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ISPersistXml pObject, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pXmlElement);

		/// <summary>C++: HRESULT getObjectCreator(ICRXmlObjectCreator** Creator);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object getObjectCreator();

		/// <summary>C++: HRESULT setObjectCreator(ICRXmlObjectCreator* Creator);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void setObjectCreator([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Creator);

		/// <summary>C++: HRESULT SaveObjectToStream(IUnknown* Object, IUnknown** XmlData, XmlPersistOptionEnum Options);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void SaveObjectToStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Object, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object XmlData, [In] XmlPersistOptionEnum Options = XmlPersistOptionEnum.XmlPersistOption_Default);

		/// <summary>C++: HRESULT CreateObjectFromStream(IStream* pXmlData, IUnknown** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object CreateObjectFromStream([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pXmlData);

		/// <summary>C++: HRESULT SaveObjectToFile(IUnknown* Object, BSTR FilePath, XmlPersistOptionEnum Options);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void SaveObjectToFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Object, [In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath, [In] XmlPersistOptionEnum Options = XmlPersistOptionEnum.XmlPersistOption_Default);

		/// <summary>C++: HRESULT CreateObjectFromFile(BSTR FilePath, IUnknown** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        extern object ISAXmlSerializerDisp.CreateObjectFromFile([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FilePath);

		/// <summary>C++: HRESULT SaveObjectToString(IUnknown* Object, XmlPersistOptionEnum Options, BSTR* XmlString);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string SaveObjectToString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Object, [In] XmlPersistOptionEnum Options = XmlPersistOptionEnum.XmlPersistOption_Default);

		/// <summary>C++: HRESULT CreateObjectFromString(BSTR XmlData, IUnknown** ppXmlObject);</summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        extern object ISAXmlSerializerDisp.CreateObjectFromString([In][MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string XmlData);
    }

#pragma warning restore 108
}
