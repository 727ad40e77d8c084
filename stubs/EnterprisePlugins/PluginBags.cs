// Stand-in for the enterprise server's plug-in objects (the native classes behind the plug-in parts'
// Internal interfaces): the values of an object's plug-in properties live in a property bag, the
// object's own record for an info object (SI_<NAME>), a bag of its own for a sub-object; collections
// keep their items in a list. PluginObjects.cs declares the members; PluginServer.cs does the work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace AlraLios.Stubs.Enterprise.Plugins
{
	public static class PluginBags
	{
		public static T Get<T>(IDictionary<string, object> bag, string name)
		{
			object v;
			if (!bag.TryGetValue(name, out v) || v == null) return default(T);
			if (v is T) return (T)v;
			Type t = typeof(T);
			if (t.IsEnum) return (T)Enum.ToObject(t, Convert.ToInt32(v, CultureInfo.InvariantCulture));
			if (t == typeof(DateTime) && v is string) return (T)(object)DateTime.Parse((string)v, CultureInfo.InvariantCulture);
			if (t == typeof(bool) && v is string) return (T)(object)(string.Equals((string)v, "true", StringComparison.OrdinalIgnoreCase) || (string)v == "1");
			return (T)Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}

		public static void Put(IDictionary<string, object> bag, string name, object value)
		{
			bag[name] = value;
		}

		public static T Sub<T>(IDictionary<string, object> bag, string name, Func<T> make) where T : class
		{
			object v;
			if (bag.TryGetValue(name, out v) && v is T) return (T)v;
			T made = make();
			bag[name] = made;
			return made;
		}
	}

	public class PluginBag : ICloneable
	{
		public IDictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		/// <summary>The info object a sub-object belongs to (its changes are that object's changes).</summary>
		public InfoObjectStandIn Owner;

		/// <summary>A copy of the bag with copies of the bags it holds, as a copy of its object changes apart from the original.</summary>
		public object Clone()
		{
			PluginBag copy = (PluginBag)Activator.CreateInstance(GetType(), true);
			foreach (KeyValuePair<string, object> v in Values) copy.Values[v.Key] = v.Value is PluginBag ? ((PluginBag)v.Value).Clone() : v.Value;
			if (this is PluginList) foreach (object item in ((PluginList)this).Items) ((PluginList)copy).Items.Add(item is PluginBag ? ((PluginBag)item).Clone() : item);
			return copy;
		}
	}

	public class PluginList : PluginBag
	{
		public readonly List<object> Items = new List<object>();

		/// <summary>Items by their position from 1, or by the name or id they carry.</summary>
		public object Item(object index)
		{
			int i = IndexOf(index);
			if (i < 0) throw EnterpriseServer.Error("Item " + index + " not found.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionNotFound);
			return Items[i];
		}

		public void SetItem(object index, object value)
		{
			int i = IndexOf(index);
			if (i < 0) Items.Add(value); else Items[i] = value;
		}

		public void RemoveItem(object index)
		{
			int i = IndexOf(index);
			if (i < 0) throw EnterpriseServer.Error("Item " + index + " not found.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionNotFound);
			Items.RemoveAt(i);
		}

		int IndexOf(object index)
		{
			if (index is int || index is short || index is long || index is sbyte || index is byte)
			{
				int n = Convert.ToInt32(index, CultureInfo.InvariantCulture);
				return n >= 1 && n <= Items.Count ? n - 1 : -1;
			}
			for (int i = 0; i < Items.Count; i++)
			{
				object it = Items[i];
				if (Equals(it, index)) return i;
				PluginBag bag = it as PluginBag;
				if (bag != null && index is string)
					foreach (string key in new[] { "SI_NAME", "SI_ID", "SI_VALUE" })
						if (bag.Values.ContainsKey(key) && string.Equals(Convert.ToString(bag.Values[key], CultureInfo.InvariantCulture), (string)index, StringComparison.OrdinalIgnoreCase)) return i;
			}
			return -1;
		}
	}
}
