// Stand-in for the enterprise platform's managed (inbox) destination plug-in: its .NET options wrapper
// (BusinessObjects.Enterprise.Dest ManagedOptions, the recipient list and its two enums, which the web
// controls of 002 call and no part of this repository holds) and its server object "WeltaRen.Managed",
// whose schedule options are a property bag like the other destination plug-ins' (stubs/EnterprisePlugins);
// the job server delivers to it by putting a copy into each recipient's inbox (PluginServer.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLios.Stubs.Enterprise;
using AlraLios.Stubs.Enterprise.Plugins;

namespace BusinessObjects.Enterprise.Dest
{
	/// <summary>What the delivered document becomes in the inbox.</summary>
	public enum CeManagedDestinationOption { Add }

	/// <summary>How the document is sent: to the users, as a shortcut or as a copy.</summary>
	public enum CeManagedSendOption { Users, Shortcut, Copy }

	public class ManagedOptions : IDisposable
	{
		readonly IDictionary<string, object> m_Values;

		public ManagedOptions(AlraLios.Enterprise.DestinationOptions options)
		{
			m_Values = ((PluginBag)options.COM_INTERFACE).Values;
		}

		public static explicit operator ManagedOptions(AlraLios.Enterprise.DestinationOptions options) { return new ManagedOptions(options); }

		public CeManagedDestinationOption DestinationOption
		{
			get { return PluginBags.Get<CeManagedDestinationOption>(m_Values, "SI_DESTINATION_OPTION"); }
			set { PluginBags.Put(m_Values, "SI_DESTINATION_OPTION", value); }
		}

		public CeManagedSendOption SendOption
		{
			get { return PluginBags.Get<CeManagedSendOption>(m_Values, "SI_SEND_OPTION"); }
			set { PluginBags.Put(m_Values, "SI_SEND_OPTION", value); }
		}

		public string TargetObjectName
		{
			get { return PluginBags.Get<string>(m_Values, "SI_TARGET_OBJECT_NAME"); }
			set { PluginBags.Put(m_Values, "SI_TARGET_OBJECT_NAME", value); }
		}

		/// <summary>The ids of the users and groups whose inboxes receive the document.</summary>
		public ManagedDestinations Destinations
		{
			get { return new ManagedDestinations(PluginBags.Sub(m_Values, "SI_DESTINATIONS", () => new PluginList())); }
		}

		public void Dispose() { }
	}

	public class ManagedDestinations : IEnumerable, IDisposable
	{
		readonly PluginList m_List;

		internal ManagedDestinations(PluginList list) { m_List = list; }

		public void Add(int id) { m_List.Items.Add(id); }

		public void Clear() { m_List.Items.Clear(); }

		public int Count { get { return m_List.Items.Count; } }

		public IEnumerator GetEnumerator() { return new List<object>(m_List.Items).GetEnumerator(); }

		public void Dispose() { }
	}
}

namespace AlraLios.Stubs.Enterprise.Plugins
{
	public partial class ManagedObject : InfoObjectStandIn, AlraLios.Enterprise.Internal.DestinationPlugin
	{
		public ManagedObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }

		object AlraLios.Enterprise.Internal.ISDestinationPlugin.ScheduleOptions { get { return PluginBags.Sub(Record.Props, "SI_DEST_SCHEDULEOPTIONS", () => new PluginBag()); } }
	}
}
