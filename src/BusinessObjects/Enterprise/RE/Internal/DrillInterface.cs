/*
 * Puts the public drill, data provider, recordset and character view interfaces of this namespace
 * over inner objects. Each class holds one inner object and forwards its members to it. Most
 * members catch COMException and rethrow what REException.ConvertInteropToREException returns; the
 * enumerators and the stream methods do not. When a member returns a sub-object, it builds a new
 * wrapper, and a null inner result comes back as null. Callers move from a DrillPath to its From
 * and To element lists, from a hierarchy to its DataProvider and DrillDimensions, and from a
 * DataProvider to a Recordset or CharacterView. Dispose or the finalizer releases the inner
 * reference once.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
namespace BusinessObjects.Enterprise.RE.Internal
{
	#region IDrillOption
	
	/// <summary>
	/// Puts the inner drill option behind the public RE.IDrillOption. Each property passes a string
	/// through in both directions. Only COMException is converted, so other exceptions reach the
	/// caller unchanged. Because the class derives from MarshalByRefObject, remoting callers get a
	/// proxy to this instance rather than a copy.
	/// </summary>
	[Serializable]
	 internal class DrillOption : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillOption
	{
		
		/// <summary>
		/// The wrapped object, set by the constructor and cleared by Dispose. Once it is null,
		/// every property below dereferences null and throws NullReferenceException, which the
		/// catch blocks do not convert.
		/// </summary>
		private IDrillOption m_Impl = null;
		
		/// <exclude />
		internal IDrillOption Interface
		{
			// Returns the raw wrapped object so other wrappers in this file can hand it back to
			// inner calls, as DrillElements.Remove does with DrillElement.Interface. It is null
			// after Dispose.
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillOption(IDrillOption impl)
		{
			// The reference is stored as given. A null impl is accepted here and only fails at the
			// first member access.
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillOption()
		{
			// The finalizer runs Dispose so the inner reference is released even if the caller
			// never disposes. Dispose suppresses finalization, so an explicit call keeps this from
			// running later.
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			// The null check makes Dispose idempotent. The first call releases the reference and
			// clears the field; later calls only suppress finalization again.
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}





		/// <summary>
		/// The getter returns whatever the inner object holds, and the setter forwards the value
		/// without checks, so null and empty strings pass straight through. A COMException from
		/// either accessor is swapped for the converted REException.
		/// </summary>
		public string CallBackScript
		{
			get
			{
				try
				{
					return m_Impl.CallBackScript;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.CallBackScript = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		/// <summary>
		/// This property and the ones after it follow the same pass-through pattern as
		/// CallBackScript. They differ only in which inner member they read and write.
		/// </summary>
		public string AmbiguousDrillCallBackScript
		{
			get
			{
				try
				{
					return m_Impl.AmbiguousDrillCallBackScript;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.AmbiguousDrillCallBackScript = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string CallBackFrame
		{
			get
			{
				try
				{
					return m_Impl.CallBackFrame;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.CallBackFrame = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string DrillActionHolder
		{
			get
			{
				try
				{
					return m_Impl.DrillActionHolder;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.DrillActionHolder = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string BlockHolder
		{
			get
			{
				try
				{
					return m_Impl.BlockHolder;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.BlockHolder = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string FromHolder
		{
			get
			{
				try
				{
					return m_Impl.FromHolder;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.FromHolder = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string ToHolder
		{
			get
			{
				try
				{
					return m_Impl.ToHolder;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.ToHolder = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string HierarchyHolder
		{
			get
			{
				try
				{
					return m_Impl.HierarchyHolder;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.HierarchyHolder = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string FilterHolder
		{
			get
			{
				try
				{
					return m_Impl.FilterHolder;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.FilterHolder = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		public string StorageTokenHolder
		{
			get
			{
				try
				{
					return m_Impl.StorageTokenHolder;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.StorageTokenHolder = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

	}

	#endregion
	
	
	#region IDrillPath
	
	/// <summary>
	/// Exposes a drill path's action, block identifier and From and To element lists. Both lists
	/// come back as typed collection wrappers that share the DrillElements base.
	/// </summary>
	[Serializable]
	 internal class DrillPath : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillPath
	{
		
		private IDrillPath m_Impl = null;

		/// <exclude />
		internal IDrillPath Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillPath(IDrillPath impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillPath()
		{
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}




		public 
			BusinessObjects.Enterprise.RE.DrillActionType Action
		{
			get
			{
				try
				{
					// The enum cast keeps the underlying number. An inner action with value 3
					// comes back as the RE.DrillActionType member with value 3, or as an unnamed 3
					// if that enum defines no such member. The setter maps the other way by the
					// same rule.
					return (BusinessObjects.Enterprise.RE.DrillActionType)m_Impl.Action;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.Action = (DrillActionType)value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public object BlockID
		{
			get
			{
				try
				{
					// BlockID is typed object and passes through in both directions without any
					// conversion.
					return m_Impl.BlockID;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.BlockID = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public IDrillFromElements From
		{
			get
			{
				try
				{
					// From and To both read the inner list through the base element-list type, and
					// this getter picks the typed wrapper. Each read builds a new wrapper, so two
					// reads give two distinct instances. A null inner list yields null, not an
					// empty collection.
					IDrillElements impl = m_Impl.From;
					if(impl == null)
						return null;
					return new DrillFromElements(impl);
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public IDrillToElements To
		{
			get
			{
				try
				{
					IDrillElements impl = m_Impl.To;
					if(impl == null)
						return null;
					// The To side wraps in DrillToElements, whose typed members cast items to
					// IDrillToElement.
					return new DrillToElements(impl);
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
	}

	#endregion
	
	
	#region IDrillElements
	/// <summary>
	/// Base collection wrapper shared by DrillFromElements and DrillToElements. Lookups, Add and
	/// enumeration each wrap the inner element in a new DrillElement. Remove goes the other way and
	/// unwraps its argument to reach the inner element.
	/// </summary>
	[Serializable]
	internal class DrillElements : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillElements
	{
		/// <exclude />
		protected IDrillElements m_Impl = null;
		/// <summary>
		/// m_Impl is protected so the typed subclasses can call Item and Add on the same inner list
		/// and cast the results themselves. Interface returns it unchanged.
		/// </summary>
		internal IDrillElements Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillElements(IDrillElements impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillElements()
		{
			Dispose();
		}

		/// <summary>
		/// Fills the whole list before returning, so the enumerator is a snapshot. Items added or
		/// removed afterwards are not seen, and every item is wrapped up front even if the caller
		/// stops early.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each raw COM item is wrapped in a DrillElement; errors of the COM enumerator are not
			// converted.
			System.Collections.IEnumerator impl = m_Impl.GetEnumerator();
			ArrayList items = new ArrayList();
			while (impl.MoveNext())
			{
				items.Add(new DrillElement((IDrillElement)impl.Current));
			}
			return items.GetEnumerator();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Asks the inner list to create a new element and wraps it. A null result comes back as
		/// null.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDrillElement Add()
		{
			try
			{
				IDrillElement impl = m_Impl.Add();
				if(impl == null)
					return null;
				return new DrillElement(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public void Remove(BusinessObjects.Enterprise.RE.IDrillElement pdrillelt)
		{
			try
			{
				// Remove hands the raw object inside the DrillElement to the inner list, not the
				// wrapper. A null argument, or an object of another class, fails at this cast or
				// dereference before the inner call. That exception is not a COMException, so it
				// is not converted.
				m_Impl.Remove(((DrillElement)pdrillelt).Interface);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public void RemoveAll()
		{
			try
			{
				m_Impl.RemoveAll();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public int Count
		{
			get
			{
				try
				{
					return m_Impl.Count;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
	
		
		/// <summary>
		/// The single inner Item call takes its key as object, so a string ID and an int position
		/// take the same path. ItemByID and ItemByIndex only choose which kind of key gets boxed.
		/// For example, this[2] calls ItemByIndex(2), which calls GetItem with a boxed 2 and
		/// returns a new DrillElement, or null if the inner list returns null.
		/// </summary>
		private BusinessObjects.Enterprise.RE.IDrillElement GetItem(object vtIndex)
		{
			try
			{
				IDrillElement impl = m_Impl.Item(vtIndex);

				if(impl == null)
					return null;
				return new DrillElement(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.IDrillElement ItemByID(string id)
		{
			BusinessObjects.Enterprise.RE.IDrillElement item = GetItem(id);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillElement ItemByIndex(int index)
		{
			BusinessObjects.Enterprise.RE.IDrillElement item = GetItem(index);
			return item;
		}
		/// <summary>
		/// The indexer is read-only and delegates to ItemByIndex, so it accepts the same positions
		/// and fails the same way.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDrillElement this[int pos]
		{
			get
			{
				BusinessObjects.Enterprise.RE.IDrillElement item = ItemByIndex(pos);
				return item;
			}
		}

	}

	#endregion
	
	#region IDrillFromElements
	
	/// <summary>
	/// Narrows the element list to From elements by casting each inner item to IDrillFromElement
	/// and wrapping it in DrillFromElement. Its ItemByID, ItemByIndex, indexer, Add and Remove hide
	/// the base members of the same names; they do not override them. Which version runs depends on
	/// the static type of the reference the caller holds.
	/// </summary>
	[Serializable]
	internal class DrillFromElements : DrillElements, BusinessObjects.Enterprise.RE.IDrillFromElements
	{
		/// <summary>
		/// No state of its own; the inner list stays in the base's m_Impl.
		/// </summary>
		internal DrillFromElements(IDrillElements impl) : base (impl)
		{
			
		}
		
		/// <exclude />
		~DrillFromElements()
		{
			// This destructor chains into ~DrillElements, which calls Dispose a second time. The
			// null check in Dispose makes that second call release nothing.
			Dispose();
		}

		private BusinessObjects.Enterprise.RE.IDrillFromElement GetItem(object vtIndex)
		{
			try
			{
				// The cast asks the inner item for IDrillFromElement. If the item lacks it, the
				// InvalidCastException passes through uncaught, since only COMException is
				// converted.
				IDrillFromElement impl = (IDrillFromElement)m_Impl.Item(vtIndex);
				if(impl == null)
					return null;
				return new DrillFromElement(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.IDrillFromElement ItemByID(string id)
		{
			BusinessObjects.Enterprise.RE.IDrillFromElement item = GetItem(id);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillFromElement ItemByIndex(int index)
		{
			BusinessObjects.Enterprise.RE.IDrillFromElement item = GetItem(index);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillFromElement this[int pos]
		{
			get
			{
				BusinessObjects.Enterprise.RE.IDrillFromElement item = ItemByIndex(pos);
				return item;
			}
		}
		public BusinessObjects.Enterprise.RE.IDrillFromElement Add()
		{
			try
			{
				// Add goes through the same inner Add as the base and casts the new element the
				// same way GetItem does.
				IDrillFromElement impl = (IDrillFromElement)m_Impl.Add();
				if(impl == null)
					return null;
				return new DrillFromElement(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public void Remove(BusinessObjects.Enterprise.RE.IDrillFromElement element)
		{
			// Reuses the base Remove, which casts its argument to DrillElement to unwrap it.
			base.Remove(element);
		}
	}

	#endregion
	
	#region IDrillToElements
	
	/// <summary>
	/// Mirror of DrillFromElements for the To side. It casts inner items to IDrillToElement, wraps
	/// them in DrillToElement, and hides the base members in the same way.
	/// </summary>
	[Serializable]
	internal class DrillToElements : DrillElements, BusinessObjects.Enterprise.RE.IDrillToElements
	{
		internal DrillToElements(IDrillElements impl) : base (impl)
		{
			
		}
		
		/// <exclude />
		~DrillToElements()
		{
			// As with the From side, this destructor chains into the base one, and the second
			// Dispose call finds m_Impl already null.
			Dispose();
		}
	
		private BusinessObjects.Enterprise.RE.IDrillToElement GetItem(object vtIndex)
		{
			try
			{
				// Same cast rule as the From side: a missing IDrillToElement surfaces as an
				// unconverted InvalidCastException.
				IDrillToElement impl = (IDrillToElement)m_Impl.Item(vtIndex);
				if(impl == null)
					return null;
				return new DrillToElement(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.IDrillToElement ItemByID(string id)
		{
			BusinessObjects.Enterprise.RE.IDrillToElement item = GetItem(id);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillToElement ItemByIndex(int index)
		{
			BusinessObjects.Enterprise.RE.IDrillToElement item = GetItem(index);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillToElement this[int pos]
		{
			get
			{
				BusinessObjects.Enterprise.RE.IDrillToElement item = ItemByIndex(pos);
				return item;
			}
		}
		public BusinessObjects.Enterprise.RE.IDrillToElement Add()
		{
			try
			{
				IDrillToElement impl = (IDrillToElement)m_Impl.Add();
				if(impl == null)
					return null;
				return new DrillToElement(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public void Remove(BusinessObjects.Enterprise.RE.IDrillToElement element)
		{
			// Delegates to the base Remove and its DrillElement cast.
			base.Remove(element);
		}

	}

	#endregion

	#region IDrillElement
	
	/// <summary>
	/// Wraps one drill element and exposes its object identifier for reading and writing. Its
	/// Interface is what DrillElements.Remove passes to the inner list.
	/// </summary>
	[Serializable]
	 internal class DrillElement : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillElement
	{
		
		private IDrillElement m_Impl = null;
		
		/// <exclude />
		internal IDrillElement Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillElement(IDrillElement impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillElement()
		{
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}




		public string ObjectID
		{
			get
			{
				try
				{
					return m_Impl.ObjectID;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					// The identifier is forwarded unchanged, with no check for null or empty.
					m_Impl.ObjectID = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

	}

	#endregion


	#region IDrillHierarchies
	
	/// <summary>
	/// A read-only hierarchy collection with no Add or Remove. Enumeration, Count and lookups
	/// mirror DrillElements, and each item is wrapped in a new DrillHierarchy.
	/// </summary>
	[Serializable]
	 internal class DrillHierarchies : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillHierarchies
	{
		
		private IDrillHierarchies m_Impl = null;
		
		/// <exclude />
		internal IDrillHierarchies Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillHierarchies(IDrillHierarchies impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillHierarchies()
		{
			Dispose();
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each raw COM hierarchy is wrapped in a DrillHierarchy; errors of the COM enumerator
			// are not converted.
			System.Collections.IEnumerator impl = m_Impl.GetEnumerator();
			ArrayList items = new ArrayList();
			while (impl.MoveNext())
			{
				// The cast on Current happens while the snapshot is built. An item without
				// IDrillHierarchy throws InvalidCastException before the caller receives any item.
				items.Add(new DrillHierarchy((IDrillHierarchy)impl.Current));
			}
			return items.GetEnumerator();
		}

		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public int Count
		{
			get
			{
				try
				{
					return m_Impl.Count;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		private BusinessObjects.Enterprise.RE.IDrillHierarchy GetItem(object vtIndex)
		{
			try
			{
				// ID and position lookups both end in this inner Item call: ItemByID boxes its
				// string and ItemByIndex boxes its int. A null result stays null.
				IDrillHierarchy impl = m_Impl.Item(vtIndex);
				if(impl == null)
					return null;
				return new DrillHierarchy(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.IDrillHierarchy ItemByID(string id)
		{
			BusinessObjects.Enterprise.RE.IDrillHierarchy item = GetItem(id);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillHierarchy ItemByIndex(int index)
		{
			BusinessObjects.Enterprise.RE.IDrillHierarchy item = GetItem(index);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillHierarchy this[int pos]
		{
			get
			{
				BusinessObjects.Enterprise.RE.IDrillHierarchy item = ItemByIndex(pos);
				return item;
			}
		}

	}

	#endregion

	#region IDrillHierarchy
	
	/// <summary>
	/// Links a hierarchy to its data provider and its drill dimensions. Both come back as new
	/// wrappers on each read, so reading DataProvider twice gives two DataProvider objects, each
	/// with its own Dispose.
	/// </summary>
	[Serializable]
	 internal class DrillHierarchy : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillHierarchy
	{
		
		private IDrillHierarchy m_Impl = null;
		
		/// <exclude />
		internal IDrillHierarchy Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillHierarchy(IDrillHierarchy impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillHierarchy()
		{
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}




		public BusinessObjects.Enterprise.RE.IDataProvider DataProvider
		{
			get
			{
				try
				{
					// A hierarchy without a provider yields null rather than a wrapper around
					// null.
					IDataProvider impl = m_Impl.DataProvider;
					if(impl == null)
						return null;
					return new DataProvider(impl);
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string Name
		{
			get
			{
				try
				{
					return m_Impl.Name;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string ID
		{
			get
			{
				try
				{
					return m_Impl.ID;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public BusinessObjects.Enterprise.RE.IDrillDimensions DrillDimensions
		{
			get
			{
				try
				{
					IDrillDimensions impl = m_Impl.DrillDimensions;
					if(impl == null)
						return null;
					// DrillDimensions gets a new wrapper per read, just like DataProvider.
					return new DrillDimensions(impl);
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

	}

	#endregion

	#region IDataProvider
	
	/// <summary>
	/// Runs and cancels a provider's query, and reads its results as a recordset per flow index or
	/// as an XML character view. The metadata properties are read-only pass-throughs.
	/// </summary>
	[Serializable]
	 internal class DataProvider : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDataProvider
	{
		
		private IDataProvider m_Impl = null;
		
		/// <exclude />
		internal IDataProvider Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DataProvider(IDataProvider impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DataProvider()
		{
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}




		public void RunQuery()
		{
			try
			{
				// RunQuery only forwards. Nothing here waits or tracks state, so the order of
				// RunQuery, GetResult and CancelQuery is left to the inner object.
				m_Impl.RunQuery();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.IRecordset GetResult(int lFlowIndex)
		{
			try
			{
				IRecordset impl = m_Impl.GetResult(lFlowIndex);
				if(impl == null)
					return null;
				return new Recordset(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.IRecordset GetResult()
		{
			try
			{
				// The parameterless overload fixes the flow index at 0, so it is the same call as
				// GetResult(0).
				IRecordset impl = m_Impl.GetResult(0);
				if(impl == null)
					return null;
				return new Recordset(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.ICharacterView GetResultAsXML(int lFlowIndex)
		{
			try
			{
				ICharacterView impl = m_Impl.GetResultAsXML(lFlowIndex);
				if(impl == null)
					return null;
				return new CharacterView(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.ICharacterView GetResultAsXML()
		{
			try
			{
				// The parameterless XML overload passes -1, not 0. So GetResultAsXML() and
				// GetResultAsXML(0) are different calls, unlike the GetResult pair.
				ICharacterView impl = m_Impl.GetResultAsXML(-1);
				if(impl == null)
					return null;
				return new CharacterView(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public void CancelQuery()
		{
			try
			{
				m_Impl.CancelQuery();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
	
		public string Name
		{
			get
			{
				try
				{
					return m_Impl.Name;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string ID
		{
			get
			{
				try
				{
					return m_Impl.ID;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public object Date
		{
			get
			{
				try
				{
					// Date is returned as object, exactly as the inner object gives it. No
					// conversion to DateTime happens here.
					return m_Impl.Date;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string Source
		{
			get
			{
				try
				{
					return m_Impl.Source;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public int Duration
		{
			get
			{
				try
				{
					return m_Impl.Duration;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public int RowCount
		{
			get
			{
				try
				{
					return m_Impl.RowCount;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public int FlowCount
		{
			get
			{
				try
				{
					return m_Impl.FlowCount;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public bool IsPartialResult
		{
			get
			{
				try
				{
					return m_Impl.IsPartialResult;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
	}

	#endregion


	#region IRecordset
	
	/// <summary>
	/// Cursor-style access to one result. First, Last, Next and Previous move the current row, and
	/// Row, GetCellObject and the column getters read from it. All cursor state lives in the inner
	/// object, and this wrapper keeps none.
	/// </summary>
	[Serializable]
	 internal class Recordset : MarshalByRefObject, BusinessObjects.Enterprise.RE.IRecordset
	{
		
		private IRecordset m_Impl = null;
		
		/// <exclude />
		internal IRecordset Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal Recordset(IRecordset impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~Recordset()
		{
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public BusinessObjects.Enterprise.RE.Direction Direction
		{
			get
			{
				try
				{
					// Converts by underlying value in both directions, as DrillPath.Action does.
					return (BusinessObjects.Enterprise.RE.Direction)m_Impl.Direction;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					m_Impl.Direction = (Direction)value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}

		}

		public int Row
		{
			get
			{
				try
				{
					return m_Impl.Row;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
			set
			{
				try
				{
					// A new row position is forwarded without range checks.
					m_Impl.Row = value;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string GetColumnName(int index)
		{
			try
			{
				return m_Impl.GetColumnName(index);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}

		public Type GetColumnType(int index)
		{
			try
			{
				// Returns the runtime type of the value the inner call gives back, not that value.
				// If the inner call returned a boxed int, the result is System.Int32.
				object type = m_Impl.GetColumnType(index);
				return type.GetType();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}

		public void First()
		{
			try
			{
				m_Impl.First();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public bool Next()
		{
			try
			{
				// Next and Previous return the inner bool unchanged.
				return m_Impl.Next();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public bool Previous()
		{
			try
			{
				return m_Impl.Previous();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public void Last()
		{
			try
			{
				m_Impl.Last();
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public object GetCellObject(int lIndex)
		{
			try
			{
				// The raw cell value comes back as object, with no conversion.
				return m_Impl.GetCellObject(lIndex);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public int ColumnCount
		{
			get
			{
				try
				{
					return m_Impl.ColumnCount;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public bool IsFirst
		{
			get
			{
				try
				{
					return m_Impl.IsFirst;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public bool IsLast
		{
			get
			{
				try
				{
					return m_Impl.IsLast;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}


	}

	#endregion



	#region ICharacterView
	
	/// <summary>
	/// Wraps an XML character view and exposes its stream as a .NET Stream. It also implements
	/// IViewBase and can be built from an existing ViewBase.
	/// </summary>
	[Serializable]
	 internal class CharacterView : MarshalByRefObject, BusinessObjects.Enterprise.RE.ICharacterView, IViewBase
	{
		
		private ICharacterView m_Impl = null;
		
		/// <exclude />
		internal ICharacterView Interface
		{
			get
			{
				return m_Impl;
			}
		}

		public CharacterView(ViewBase existingObject)
		{
			// Takes the object held by another ViewBase and casts it to ICharacterView. Both
			// wrappers then hold the same reference.
			m_Impl = (ICharacterView)existingObject.Interface;
		}

		/// <exclude />
		internal CharacterView(ICharacterView impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~CharacterView()
		{
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				// The IsComObject check lets Dispose handle a managed object in m_Impl, because
				// Marshal.ReleaseComObject throws ArgumentException for objects that are not COM
				// objects.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public Stream GetStream()
		{
			// Each call casts the inner Stream to UCOMIStream and wraps it in a new
			// UCOMStreamHelper. Exceptions here are not converted. The returned stream belongs to
			// the caller to dispose, as WriteContent does.
			System.Runtime.InteropServices.UCOMIStream uStream = (System.Runtime.InteropServices.UCOMIStream)m_Impl.Stream;

			Stream returnValue = new UCOMStreamHelper(uStream);
	
			return returnValue;
		}

		public void WriteContent(TextWriter outputBuffer)
		{
		
			// The stream is cast to StreamHelper to reach its WriteContent. The using block
			// disposes it once writing ends, and also if writing throws.
			using(Stream stream = GetStream())
			{
				((StreamHelper)stream).WriteContent(outputBuffer);
			}
		}		

	}

	#endregion

	#region IDrillDimensions
	
	/// <summary>
	/// Read-only dimension collection with the same shape as DrillHierarchies. Each item is wrapped
	/// in a new DrillDimension, and enumeration returns a snapshot.
	/// </summary>
	[Serializable]
	 internal class DrillDimensions : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillDimensions
	{
		
		private IDrillDimensions m_Impl = null;
		
		/// <exclude />
		internal IDrillDimensions Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillDimensions(IDrillDimensions impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillDimensions()
		{
			Dispose();
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each raw COM dimension is wrapped in a DrillDimension; errors of the COM enumerator
			// are not converted.
			System.Collections.IEnumerator impl = m_Impl.GetEnumerator();
			ArrayList items = new ArrayList();
			while (impl.MoveNext())
			{
				// As in the other enumerators, the cast runs while the snapshot is built, before
				// any item is returned.
				items.Add(new DrillDimension((IDrillDimension)impl.Current));
			}
			return items.GetEnumerator();
		}

		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public int Count
		{
			get
			{
				try
				{
					return m_Impl.Count;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}
		private BusinessObjects.Enterprise.RE.IDrillDimension GetItem(object vtIndex)
		{
			try
			{
				// Both string IDs and int positions reach this one inner call as a boxed key.
				IDrillDimension impl = m_Impl.Item(vtIndex);
				if(impl == null)
					return null;
				return new DrillDimension(impl);
			}
			catch(COMException e)
			{
				throw REException.ConvertInteropToREException(e);
			}
		}
		public BusinessObjects.Enterprise.RE.IDrillDimension ItemByID(string id)
		{
			BusinessObjects.Enterprise.RE.IDrillDimension item = GetItem(id);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillDimension ItemByIndex(int index)
		{
			BusinessObjects.Enterprise.RE.IDrillDimension item = GetItem(index);
			return item;
		}
		public BusinessObjects.Enterprise.RE.IDrillDimension this[int pos]
		{
			get
			{
				BusinessObjects.Enterprise.RE.IDrillDimension item = ItemByIndex(pos);
				return item;
			}
		}

	}

	#endregion

	#region IDrillDimension
	
	/// <summary>
	/// Exposes one dimension's ambiguity and scope flags, name, ID, filter, description and list of
	/// values. Every property is read-only.
	/// </summary>
	[Serializable]
	 internal class DrillDimension : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillDimension
	{
		
		private IDrillDimension m_Impl = null;
		
		/// <exclude />
		internal IDrillDimension Interface
		{
			get
			{
				return m_Impl;
			}
		}
		
		/// <exclude />
		internal DrillDimension(IDrillDimension impl)
		{
			m_Impl = impl;
		}
		
		/// <exclude />
		~DrillDimension()
		{
			Dispose();
		}
		
		/// <exclude />
		public virtual void Dispose()
		{
			if(m_Impl != null)
			{
				Marshal.ReleaseComObject(m_Impl);	// delegation pattern, delegate disposing
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public bool IsAmbiguous
		{
			get
			{
				try
				{
					return m_Impl.IsAmbiguous;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public bool IsInScope
		{
			get
			{
				try
				{
					return m_Impl.IsInScope;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string Name
		{
			get
			{
				try
				{
					return m_Impl.Name;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string ID
		{
			get
			{
				try
				{
					return m_Impl.ID;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string Filter
		{
			get
			{
				try
				{
					// Filter reads the inner member spelled filter in lower case, and Lov below
					// reads LOV.
					return m_Impl.filter;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public string Description
		{
			get
			{
				try
				{
					return m_Impl.Description;
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

		public BusinessObjects.Enterprise.RE.ILov Lov
		{
			get
			{
				try
				{
					// Each read builds a new Lov wrapper, and a missing list of values comes back
					// as null.
					ILov impl = m_Impl.LOV;
					if(impl == null)
						return null;
					return new Lov(impl);
				}
				catch(COMException e)
				{
					throw REException.ConvertInteropToREException(e);
				}
			}
		}

	}

	#endregion

}
