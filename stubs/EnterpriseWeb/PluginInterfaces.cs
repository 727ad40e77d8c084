// Stand-in for the enterprise server's InfoObject.PluginInterface on report objects, which 012's
// Utilities.GetReportFromItem asks for (interface "ISReport") to reach a report's options from the web
// controls of 002: the stand-in report object (stubs/EnterprisePlugins ReportObject) is its own report
// plug-in interface. Other names, and any name on a folder, get the server's "no such interface"
// error, which the callers read as "not a report"; a folder has no scheduling information (null),
// which 012's Utilities.IsSchedulable reads as "cannot be scheduled".
using System.Runtime.InteropServices;

namespace AlraLios.Stubs.Enterprise.Plugins
{
	public partial class ReportObject
	{
		public override object get_PluginInterface(string InterfaceName)
		{
			if (InterfaceName == "ISReport") return this;
			throw PictureStandIn.NoInterface(InterfaceName);
		}
	}

	public partial class FolderObject
	{
		public override object get_PluginInterface(string InterfaceName) { throw PictureStandIn.NoInterface(InterfaceName); }

		/// <summary>A folder cannot be scheduled: it has no scheduling information.</summary>
		public override AlraLios.Enterprise.Internal.ISSchedulingInfo SchedulingInfo { get { return null; } }
	}
}

namespace AlraLios.Stubs.Enterprise.Plugins
{
	// Stand-in for the server's InfoObject.Picture on folders and reports, which 002's
	// EnterpriseImageHandler reads: the stand-in server stores no pictures, so it answers as the
	// server does for an object without one, with an error, and the handler serves its default image.
	public partial class FolderObject : AlraLios.Enterprise.Internal.ISInfoObject
	{
		object AlraLios.Enterprise.Internal.ISInfoObject.get_Picture(AlraLios.Enterprise.Internal.CePictureState RequestedPicture) { throw PictureStandIn.None(Record); }
	}

	public partial class ReportObject : AlraLios.Enterprise.Internal.ISInfoObject
	{
		object AlraLios.Enterprise.Internal.ISInfoObject.get_Picture(AlraLios.Enterprise.Internal.CePictureState RequestedPicture) { throw PictureStandIn.None(Record); }
	}

	static class PictureStandIn
	{
		internal static COMException NoInterface(string name)
		{
			return new COMException("No such interface supported: " + name, unchecked((int)0x80029C4A));
		}

		internal static COMException None(AlraLios.Stubs.Enterprise.ObjectRecord record)
		{
			return AlraLios.Stubs.Enterprise.EnterpriseServer.Error("Object " + record.Id + " has no picture.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionNotFound);
		}
	}

	/// <summary>A destination plug-in object is its own default plug-in interface (DestinationPlugin).</summary>
	public partial class SmtpObject { public override object get_PluginInterface(string InterfaceName) { if (InterfaceName == "") return this; throw PictureStandIn.NoInterface(InterfaceName); } }

	public partial class FtpObject { public override object get_PluginInterface(string InterfaceName) { if (InterfaceName == "") return this; throw PictureStandIn.NoInterface(InterfaceName); } }

	public partial class DiskUnmanagedObject { public override object get_PluginInterface(string InterfaceName) { if (InterfaceName == "") return this; throw PictureStandIn.NoInterface(InterfaceName); } }

	public partial class ManagedObject { public override object get_PluginInterface(string InterfaceName) { if (InterfaceName == "") return this; throw PictureStandIn.NoInterface(InterfaceName); } }
}
