// Stand-in for the native XmlSerializerClass coclass of 007's XmlSerialize-13.0.4000.0.cs, which stays
// out of the build: it reads and writes model objects and client documents in the stand-in engine's
// plain XML format (stubs/ReportAppServer/ModelXml.cs). The COM structs of that file come along
// unchanged, because 050's IStream uses them.
namespace AlraLios.ReportAppServer.XmlSerialize
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Xml;
	using AlraLios.ReportAppServer.CommonControls;
	using AlraLios.ReportAppServer.StandIn;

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

	public class XmlSerializerClass : ISAXmlSerializer
	{
		/// <summary>Makes the objects named in the XML; without one the serializer makes model objects itself.</summary>
		public ICRXmlObjectCreator ObjectCreater { get; set; }

		public ISPersistXml CreateObjectFromString(string bsXmlData)
		{
			var doc = new XmlDocument { XmlResolver = null };
			doc.LoadXml(bsXmlData);
			return CreateObjectFromElement(doc.DocumentElement);
		}

		public ISPersistXml CreateObjectFromElement(object pXmlElement)
		{
			var e = (XmlElement)pXmlElement;
			ISPersistXml o;
			if (ObjectCreater != null)
			{
				var iid = typeof(ISPersistXml).GUID;
				ObjectCreater.CreateObject(e.Name, "", ref iid, out IntPtr p);
				var h = GCHandle.FromIntPtr(p);
				o = (ISPersistXml)h.Target;
				h.Free();
			}
			else
				o = (ISPersistXml)Activator.CreateInstance(ModelXml.FindType(e.Name) ?? throw new FormatException("No object called " + e.Name));
			o.Load(e, null);
			return o;
		}

		public string SaveObjectToString(ISPersistXml pObject)
		{
			var doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement(ElementName(pObject)));
			pObject.Save(doc.DocumentElement, 0, null);
			return doc.OuterXml;
		}

		public void LoadObjectFromString(ISPersistXml pObject, string bsXmlData)
		{
			var doc = new XmlDocument { XmlResolver = null };
			doc.LoadXml(bsXmlData);
			pObject.Load(doc.DocumentElement, null);
		}

		public ISPersistXml CreateObjectFromFile(string bsFilePath) => CreateObjectFromString(File.ReadAllText(bsFilePath));
		public void SaveObjectToFile(ISPersistXml pObject, string bsFilePath) => File.WriteAllText(bsFilePath, SaveObjectToString(pObject));
		public void LoadObjectFromFile(ISPersistXml pObject, string bsFilePath) => LoadObjectFromString(pObject, File.ReadAllText(bsFilePath));

		public object SaveObject(ISPersistXml pObject)
		{
			var doc = new XmlDocument();
			doc.LoadXml(SaveObjectToString(pObject));
			return doc;
		}
		public ISPersistXml CreateObject(object pXmlDOMDoc) => CreateObjectFromElement(((XmlDocument)pXmlDOMDoc).DocumentElement);
		public void LoadObject(ISPersistXml pObject, object pXmlDOMDoc) => pObject.Load(((XmlDocument)pXmlDOMDoc).DocumentElement, null);
		public void LoadObjectToElement(ISPersistXml pObject, object pXmlElement) => pObject.Load((XmlElement)pXmlElement, null);

		// COM streams: the stand-in has no native stream to read from.
		public ISPersistXml CreateObjectFromStream(IStream pXmlData) => throw new NotSupportedException("The stand-in serializer reads strings and files, not COM streams.");
		public void SaveObjectToStream(ISPersistXml pObject, IStream pXmlData) => throw new NotSupportedException("The stand-in serializer writes strings and files, not COM streams.");
		public void LoadObjectFromStream(ISPersistXml pObject, IStream pXmlData) => throw new NotSupportedException("The stand-in serializer reads strings and files, not COM streams.");

		static string ElementName(ISPersistXml o) => o is AlraLios.ReportAppServer.CommonObjectModel.ModelObject ? ModelXml.ElementName(o) : o.GetTypeName();
	}
}
