/*
 * Holds a control's item state: the query settings, the parent item type and two path-redirect
 * item IDs are saved through custom serialization, while the loaded item collection and single
 * item live only in memory. Saving writes a value only when it differs from its default, and
 * loading reads each key separately, so any key that is absent keeps its default. Reset restores a
 * fresh instance's values, and Dispose releases the loaded items.
 */
using System;
using AlraLios.Shared;
using AlraLios.Enterprise;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace AlraLios.Enterprise.WebControls
{
	[Serializable]
	internal sealed class EnterpriseItemState : IDisposable, ISerializable
	{
	    #region Attributes

		[NonSerialized]
		private const string DEFAULT_PARENT_ITEM_TYPE = "WeltaRen.Folder";

		[NonSerialized]
		private const string DEFAULT_PATH_REDIRECT_TRIGGER_ITEM_ID = null;

		[NonSerialized]
		private const string DEFAULT_PATH_REDIRECT_CONTAINER_ITEM_ID = null;

		[NonSerialized]
		private const string SER_QUERY_SETTINGS = "a";

		[NonSerialized]
		private const string SER_PARENT_ITEM_TYPE = "b";

		[NonSerialized]
		private const string SER_PATH_REDIRECT_TRIGGER_ITEM_ID = "c";

		[NonSerialized]
		private const string SER_PATH_REDIRECT_CONTAINER_ITEM_ID = "d";

		/// <summary>
		/// Null means no query settings, and it is then left out of the saved data.
		/// </summary>
		private QuerySettings _querySettings = null;

		private string _parentItemType = DEFAULT_PARENT_ITEM_TYPE;

		private string _pathRedirectTriggerItemID = DEFAULT_PATH_REDIRECT_TRIGGER_ITEM_ID;

		private string _pathRedirectContainerItemID = DEFAULT_PATH_REDIRECT_CONTAINER_ITEM_ID;

		/// <summary>
		/// Never serialized, so after loading Items and Item are null until they are set again.
		/// </summary>
		[NonSerialized]
		private InfoObjects _items = null;

		[NonSerialized]
		private InfoObject _item = null;

		#endregion

		#region Properties

		internal QuerySettings QuerySettings
		{
			get	{ return _querySettings; }
			set	{ _querySettings = value; }
		}


		internal string ParentItemType
		{
			get	{ return _parentItemType; }
			set	{ _parentItemType = value; }
		}

		internal string PathRedirectTriggerItemID
		{
			get	{ return _pathRedirectTriggerItemID; }
			set	{ _pathRedirectTriggerItemID = value; }
		}

		internal string PathRedirectContainerItemID
		{
			get	{ return _pathRedirectContainerItemID; }
			set	{ _pathRedirectContainerItemID = value; }
		}

		internal InfoObjects Items
		{
			get	{ return _items; }
			set	{ _items = value; }
		}

		internal InfoObject Item
		{
			get	{ return _item; }
			set	{ _item = value; }
		}

		#endregion

		#region Constructors

		internal EnterpriseItemState()
		{
		}
	
		/// <summary>
		/// Each key is read in its own try block because GetObjectData omits default values, and a
		/// missing key throws SerializationException. For example, if only the query settings were
		/// set, only key "a" is stored, and on load the other three fields keep their initializer
		/// values.
		/// </summary>
		private EnterpriseItemState(SerializationInfo info, StreamingContext context)
		{
			try
			{
				_querySettings = (QuerySettings)info.GetValue(SER_QUERY_SETTINGS, typeof(QuerySettings));
			}
			catch (SerializationException)
			{
			}
		
			try
			{
				_parentItemType = info.GetString(SER_PARENT_ITEM_TYPE);
			}
			catch (SerializationException)
			{
			}

			try
			{
				_pathRedirectTriggerItemID = info.GetString(SER_PATH_REDIRECT_TRIGGER_ITEM_ID);
			}
			catch (SerializationException)
			{
			}

			try
			{
				_pathRedirectContainerItemID = info.GetString(SER_PATH_REDIRECT_CONTAINER_ITEM_ID);
			}
			catch (SerializationException)
			{
			}
		}

		#endregion

		#region ISerializable Members

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
		private void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_querySettings != null)
			info.AddValue(SER_QUERY_SETTINGS, _querySettings);
		
			// String != compares values, so a parent type equal to the default is not written and
			// comes back as the default on load.
			if (_parentItemType != DEFAULT_PARENT_ITEM_TYPE)
			info.AddValue(SER_PARENT_ITEM_TYPE, _parentItemType);

			// Both redirect IDs default to null, so each is written only when it is non-null.
			if (_pathRedirectTriggerItemID != DEFAULT_PATH_REDIRECT_TRIGGER_ITEM_ID)
			info.AddValue(SER_PATH_REDIRECT_TRIGGER_ITEM_ID, _pathRedirectTriggerItemID);

			if (_pathRedirectContainerItemID != DEFAULT_PATH_REDIRECT_CONTAINER_ITEM_ID)
			info.AddValue(SER_PATH_REDIRECT_CONTAINER_ITEM_ID, _pathRedirectContainerItemID);
		}
		#endregion

		#region Methods

		public override string ToString()
		{
			return typeof(EnterpriseItemState).Name;
		}

		/// <summary>
		/// Sets the fields back to the values of a new instance and drops Items and Item without
		/// disposing them.
		/// </summary>
		internal void Reset()
		{
			_items = null;
			_item = null;

			_querySettings = null;
			_parentItemType = DEFAULT_PARENT_ITEM_TYPE;
			_pathRedirectTriggerItemID = DEFAULT_PATH_REDIRECT_TRIGGER_ITEM_ID;
			_pathRedirectContainerItemID = DEFAULT_PATH_REDIRECT_CONTAINER_ITEM_ID;
		}

		#endregion
	
		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the loaded items and nulls them, so a second call does nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (_items != null)
			{
				_items.Dispose();
				_items = null;
			}

			if (_item != null)
			{
				_item.Dispose();
				_item = null;
			}
		}
		#endregion
	}
}
