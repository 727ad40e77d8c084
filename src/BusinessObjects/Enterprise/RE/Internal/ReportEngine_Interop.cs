/*
 * Internal wrapper classes that sit between the public report-engine interfaces and the underlying
 * implementation objects. Each wrapper holds one implementation object, forwards its members to
 * it, and mostly converts COMException failures through REException.ConvertInteropToREException. A
 * member that returns another engine object gives null for a null result and otherwise a new
 * wrapper. Walking from Reports to a Report to its PageNavigation, or from BlockInfo to Blocks to
 * a Block, therefore builds a fresh wrapper at each step. Raw view objects pass through ViewBase,
 * which picks a view class by output format. Dispose releases the held object with
 * Marshal.ReleaseComObject once, and each finalizer falls back to that.
 */
using System;
using System.Runtime.InteropServices;

namespace BusinessObjects.Enterprise.RE.Internal
{
    //@cmember A container that specifies how to generate a view of the report in image format.
	internal class ImageOption : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IImageOption, System.IDisposable
	{
        /// <summary>
        /// The held image-option object. Dispose sets it to null, and after that any property
        /// access throws NullReferenceException.
        /// </summary>
        private IImageOption m_Impl;

        /// <summary>
        /// Returns the held object itself, so the caller shares it with this wrapper, and it is
        /// null after Dispose.
        /// </summary>
        internal IImageOption Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		//@cmember Creates an instance of the ImageOption class
		internal ImageOption(IImageOption impl)
		{
			// The object is stored without a null check, so a null impl fails only later, at the
			// first forwarded member.
			m_Impl = impl;
		}

		//@cmember Destructor for the ImageOption class
		~ImageOption()
        {
            // Runs the same release as Dispose when the wrapper is collected undisposed.
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // The release is unconditional here, so the held object has to be a COM object;
                // Marshal.ReleaseComObject throws ArgumentException for any other object.
                Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            // Keeps the finalizer from running after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        
		//@cmember The name of the image callback object.
		public String ImageCallback
		{
			get
			{
				try
				{
					// The getter and setter both go straight to the engine object, and the wrapper
					// keeps no copy of the value, so a read always reflects the engine's current
					// state.
					return(m_Impl.ImageCallback);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
			set
			{
				try
				{
					m_Impl.ImageCallback = value;
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public String ImageNameHolder
		{
			get
			{
				try
				{
					return(m_Impl.ImageNameHolder);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
			set
			{
				try
				{
					// Forwarded like ImageCallback; the value is passed to the engine unchanged,
					// null included.
					m_Impl.ImageNameHolder = value;
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		//@cmember The storage token of the last generated images
		public String StorageTokenHolder
		{
			get
			{
				try
				{
					return(m_Impl.StorageTokenHolder);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
			set
			{
				try
				{
					// Setting this only forwards the string. Whether the engine later overwrites
					// it is not controlled here.
					m_Impl.StorageTokenHolder = value;
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}
	}
}
namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// <see cref="IReports"/>
	/// </summary>
	internal class Reports : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IReports, System.IDisposable, System.Collections.IEnumerable
	{
        /// <summary>
        /// The held report collection; it becomes null after Dispose.
        /// </summary>
        private IReports m_Impl;

        internal IReports Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Creates an instance of the Reports class
		/// </summary>
		internal Reports(IReports impl)
		{
			// Stores the collection without checking it, so a null impl surfaces at the first
			// Count, lookup or enumeration.
			m_Impl = impl;
		}

		/// <summary>
		/// Destructor for the Reports class
		/// </summary>
		~Reports()
        {
            // Fallback release for a collection wrapper that was never disposed.
            Dispose();
        }

		public System.Collections.IEnumerator GetEnumerator()
		{
			// The enumerator comes straight from COM without going through the exception
			// conversion, so a COMException can escape here; each item is wrapped in a Report.
			System.Collections.IEnumerator result = (System.Collections.IEnumerator)m_Impl.GetEnumerator();
			// Fills the list eagerly, so the returned enumerator is a snapshot taken at call time.
			// Changes in the engine afterwards are not seen, and each call walks the engine
			// collection again and wraps every item again.
			System.Collections.ArrayList items = new System.Collections.ArrayList();
			while (result.MoveNext())
			{
				// Each element is cast to the report interface, and an element of another type
				// throws InvalidCastException at this point.
				items.Add(new Report((IReport)result.Current));
			}
			return(items.GetEnumerator());
		}

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Releasing the collection does not touch the Report wrappers already handed out,
                // and each of those must be disposed on its own.
                Marshal.ReleaseComObject(m_Impl);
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
					// Read from the engine on each access, so it can differ from the number of
					// items in an earlier enumeration snapshot.
					return(m_Impl.Count);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// The shared lookup behind ItemByID and ItemByIndex. The argument is boxed into object, so
		/// the only difference between the two callers is whether a string or an int reaches the
		/// engine's Item. A null item maps to null, and anything else gets a new Report wrapper on
		/// every call.
		/// </summary>
		private BusinessObjects.Enterprise.RE.IReport GetItem(object index)
		{
			try
			{
				IReport result = (IReport)m_Impl.Item(index);
				if (result == null)
				{
					return(null);
				}
				return(new Report(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Gets the <see cref="IReport"/> with the specified id.
		/// </summary>
		/// <param name="id">The id of the report.</param>
		/// <returns>An <see cref="IReport"/> object representing the specified report id.</returns>
		public BusinessObjects.Enterprise.RE.IReport ItemByID(string id)
		{
			BusinessObjects.Enterprise.RE.IReport result = GetItem(id);
			return(result);
		}

		/// <summary>
		/// Gets the <see cref="IReport"/> at the specified index.
		/// </summary>
		/// <param name="index">The index of the <see cref="IReport"/> to get.</param>
		/// <returns>An <see cref="IReport"/> object representing the specified report index.</returns>
		public BusinessObjects.Enterprise.RE.IReport ItemByIndex(int index)
		{
			BusinessObjects.Enterprise.RE.IReport result = GetItem(index);
			return(result);
		}

		/// <summary>
		/// Same as ItemByIndex(pos). The position is passed through unchanged, so the engine's own
		/// indexing base applies.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IReport this[int pos]
		{
			get
			{
				BusinessObjects.Enterprise.RE.IReport retVal = ItemByIndex(pos);
				return(retVal);
			}
		}
	}
}
namespace BusinessObjects.Enterprise.RE.Internal
{
    /// <summary>
    /// Holds a raw view object from the engine and turns it into a typed view. The created view
    /// receives this ViewBase itself, and the raw object stays reachable through Interface.
    /// </summary>
    public class ViewBase
    {
        private object m_Impl;

        internal ViewBase(object impl)
        {
            m_Impl = impl;
        }

        public object Interface
        {
            get
            {
                return (m_Impl);
            }
        }
        /// <summary>
        /// Maps the format to a view class: Html gives HTMLView, Pdf and Xls both give BinaryView,
        /// and Xml gives XmlView. For example, Xls yields a BinaryView over the same raw object,
        /// and any other format value yields null.
        /// </summary>
        public IViewBase createView(OutputFormatType type)
        {
            IViewBase result = null;
            switch (type)
            {
                case OutputFormatType.Html: result = new HTMLView(this); break;
                case OutputFormatType.Pdf:
                case OutputFormatType.Xls: result = new BinaryView(this); break;
                case OutputFormatType.Xml: result = new XmlView(this); break;
                default: result = null; break;
            }
            return (result);
        }

    }
}
namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// <see cref="IReport"/>
	/// </summary>
	internal class Report : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IReport, System.IDisposable
	{
		 /// <summary>
		 /// The held report object; it is cleared by Dispose.
		 /// </summary>
		 private IReport m_Impl;

		internal IReport Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Creates an instance of the Report class
		/// </summary>
		internal Report(IReport impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Destructor for the Report class
		/// </summary>
		~Report()
		{
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Releases only this report's object. Wrappers it returned earlier, such as
                // PageNavigation or BlockInfo, keep their own objects until they are disposed.
                Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        
		public BusinessObjects.Enterprise.RE.PaginationMode PaginationMode
		{
			get
			{
				try
				{
					// Both directions are plain enum casts, so they depend on the public and
					// engine-side enums having matching numeric values. A value with no match
					// passes through as an unnamed enum value instead of failing.
					return((BusinessObjects.Enterprise.RE.PaginationMode)m_Impl.PaginationMode);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
			set
			{
				try
				{
					m_Impl.PaginationMode = (PaginationMode)value;
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// <see cref="IReport.GetView"/>
		/// </summary>
		public IViewBase GetView( BusinessObjects.Enterprise.RE.OutputFormatType outputFormat, int filter)
		{
			try
			{
                Object obj;
				// The view comes back as a plain object and is wrapped in ViewBase instead of
				// being cast, because the concrete view class is chosen afterwards from
				// outputFormat.
				obj = m_Impl.GetView( (OutputFormatType)outputFormat, filter);
				if (obj == null)
				{
					return(null);
				}
                ViewBase view = new ViewBase(obj);
                // For a format outside the ones createView maps, this returns null even though the
                // engine returned a view object.
                return view.createView(outputFormat);
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// <see cref="IReport.GetView"/>
		/// </summary>
		public IViewBase GetView( BusinessObjects.Enterprise.RE.OutputFormatType outputFormat)
		{
			try
			{
                Object obj;
                // Identical to the two-argument overload with filter set to 0.
                obj = m_Impl.GetView((OutputFormatType)outputFormat, 0);
                if (obj == null)
                {
                    return (null);
                }
                ViewBase view = new ViewBase(obj);
                return view.createView(outputFormat);

        }
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public String Name
		{
			get
			{
				try
				{
					return(m_Impl.Name);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}
		
		public String ID
		{
			get
			{
				try
				{
					return(m_Impl.ID);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public BusinessObjects.Enterprise.RE.ReportMode ReportMode
		{
			get
			{
				try
				{
					// Read-only enum cast that depends on the same numeric matching as
					// PaginationMode.
					return((BusinessObjects.Enterprise.RE.ReportMode)m_Impl.ReportMode);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public String Path
		{
			get
			{
				try
				{
					return(m_Impl.Path);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}
		
		public BusinessObjects.Enterprise.RE.IPageNavigation PageNavigation
		{
			get
			{
				try
				{
					// Each read creates a new PageNavigation wrapper, so two reads give two
					// separate wrapper objects.
					IPageNavigation result = (IPageNavigation)m_Impl.PageNavigation;
					if (result == null)
					{
						return(null);
					}
					return(new PageNavigation(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// Get the block info interface
		/// </summary>
		public BusinessObjects.Enterprise.RE.IBlockInfo BlockInfo
		{
			get
			{
				try
				{
					// Follows the same null-or-new-wrapper rule, here with BlockInfo.
					IBlockInfo result = (IBlockInfo)m_Impl.BlockInfo;
					if (result == null)
					{
						return(null);
					}
					return(new BlockInfo(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// Get the custom queriable interface
		/// </summary>
		public object GetNamedInterface(String name)
		{
			// Returns the engine's object as it is, with no wrapping and no try block, so a
			// COMException from this lookup reaches the caller unconverted.
			object result = (object)m_Impl.GetNamedInterface( name);
			return(result);
		}

	}
}
namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// <see cref="IPageNavigation"/>
	/// </summary>
	internal class PageNavigation : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IPageNavigation, System.IDisposable
	{
        /// <summary>
        /// The held page-navigation object; it is cleared by Dispose.
        /// </summary>
        private IPageNavigation m_Impl;

        internal IPageNavigation Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Creates an instance of the PageNavigation class
		/// </summary>
		internal PageNavigation(IPageNavigation impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Destructor for the PageNavigation class
		/// </summary>
		~PageNavigation()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        
		public int Current
		{
			get
			{
				try
				{
					// The page number is forwarded in both directions without range checks, so
					// valid values and failures are decided by the engine and surface as converted
					// exceptions.
					return(m_Impl.Current);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
			set
			{
				try
				{
					m_Impl.Current = value;
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public void First()
		{
			try
			{
				// First, Next, Previous and Last keep no position in the wrapper. Each one moves
				// the engine's own cursor, so Current read afterwards reflects the move.
				m_Impl.First();
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public bool Next()
		{
			try
			{
				// The engine's bool is returned as it is; no boundary logic is added here.
				return(m_Impl.Next());
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public bool Previous()
		{
			try
			{
				return(m_Impl.Previous());
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public void Last()
		{
			try
			{
				m_Impl.Last();
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public bool IsFirst
		{
			get
			{
				try
				{
					// IsFirst and IsLast are read fresh from the engine each time instead of being
					// derived from Current.
					return(m_Impl.IsFirst);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public bool IsLast
		{
			get
			{
				try
				{
					return(m_Impl.IsLast);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

	}
}
namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// <see cref="IBlockInfo"/>
	/// </summary>
	internal class BlockInfo : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IBlockInfo, System.IDisposable
	{
        /// <summary>
        /// The held block-info object; it is cleared by Dispose.
        /// </summary>
        private IBlockInfo m_Impl;

        internal IBlockInfo Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Creates an instance of the BlockInfo class
		/// </summary>
		internal BlockInfo(IBlockInfo impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Destructor for the BlockInfo class
		/// </summary>
		~BlockInfo()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        
		public BusinessObjects.Enterprise.RE.IBlocks Blocks
		{
			get
			{           
				// Unlike the other getters in this group, this one has no try block, so a
				// COMException here propagates unconverted. A null result still maps to null.
				IBlocks result = (IBlocks)m_Impl.Blocks;
				if (result == null)
				{
					return(null);
				}
				return(new Blocks(result));
			}
		}

	}
}
namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// <see cref="IBlocks"/>
	/// </summary>
	internal class Blocks : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IBlocks, System.IDisposable, System.Collections.IEnumerable
	{
        /// <summary>
        /// The held block collection; it is cleared by Dispose.
        /// </summary>
        private IBlocks m_Impl;

        internal IBlocks Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Creates an instance of the Blocks class
		/// </summary>
		internal Blocks(IBlocks impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Destructor for the Blocks class
		/// </summary>
		~Blocks()
        {
            Dispose();
        }

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each item of the COM enumerator is wrapped in a Block; errors are not converted.
			System.Collections.IEnumerator result = (System.Collections.IEnumerator)m_Impl.GetEnumerator();
			// As in Reports, the list is filled eagerly, so the enumerator is a snapshot of the
			// blocks at call time, with new Block wrappers on each call.
			System.Collections.ArrayList items = new System.Collections.ArrayList();
			while (result.MoveNext())
			{
				// An element that is not a block throws InvalidCastException during this fill,
				// before the caller sees any item.
				items.Add(new Block((IBlock)result.Current));
			}
			return(items.GetEnumerator());
		}

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                Marshal.ReleaseComObject(m_Impl);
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
					return(m_Impl.Count);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// The shared lookup for ItemByID and ItemByIndex. The boxed string or int goes to the
		/// engine's Item unchanged, and a non-null result becomes a new Block.
		/// </summary>
		private BusinessObjects.Enterprise.RE.IBlock GetItem(object vtIndex)
		{
			try
			{
				IBlock result = (IBlock)m_Impl.Item(vtIndex);
				if (result == null)
				{
					return(null);
				}
				return(new Block(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public BusinessObjects.Enterprise.RE.IBlock ItemByID(string id)
		{
			BusinessObjects.Enterprise.RE.IBlock result = GetItem(id);
			return(result);
		}

		public BusinessObjects.Enterprise.RE.IBlock ItemByIndex(int index)
		{
			BusinessObjects.Enterprise.RE.IBlock result = GetItem(index);
			return(result);
		}

		/// <summary>
		/// Delegates to ItemByIndex, so it shares the same lookup, null rule and exception
		/// conversion.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IBlock this[int pos]
		{
			get
			{
				BusinessObjects.Enterprise.RE.IBlock retVal = ItemByIndex(pos);
				return(retVal);
			}
		}
	}
}
namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// <see cref="IBlock"/>
	/// </summary>
	internal class Block : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IBlock, System.IDisposable
	{
        /// <summary>
        /// The held block object; it is cleared by Dispose.
        /// </summary>
        private IBlock m_Impl;

        internal IBlock Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Creates an instance of the Block class
		/// </summary>
		internal Block(IBlock impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Destructor for the Block class
		/// </summary>
		~Block()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        public String ID
        {
            get
            {
                try
                {
                    return (m_Impl.ID);
                }
                catch (COMException e) { throw REException.ConvertInteropToREException(e); }
            }
        }

        public String Name
        {
            get
            {
                try
                {
                    return (m_Impl.Name);
                }
                catch (COMException e) { throw REException.ConvertInteropToREException(e); }
            }
        }

        public BusinessObjects.Enterprise.RE.BlockType Type
        {
            get
            {
                try
                {
                    // Reads the engine's BlockType member and casts it to the public BlockType
                    // enum, so the numeric values of the two enums have to line up.
                    return ((BusinessObjects.Enterprise.RE.BlockType)m_Impl.BlockType);
                }
                catch (COMException e) { throw REException.ConvertInteropToREException(e); }
            }
        }

    }
}
namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// <see cref="IDrillInfo"/>
	/// </summary>
	internal class DrillInfo : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillInfo, System.IDisposable
	{
		/// <summary>
		/// The held drill object. Every getter below reads through it on each access, so no drill
		/// state is cached in this wrapper.
		/// </summary>
		private IDrillInfo m_Impl;

		internal IDrillInfo Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

		/// <summary>
		/// Creates an instance of the DrillInfo class
		/// </summary>
		internal DrillInfo(IDrillInfo impl)
		{
			m_Impl = impl;
		}

		/// <summary>
		/// Destructor for the DrillInfo class
		/// </summary>
		~DrillInfo()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
		/// Starts the drill operation.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IReport BeginDrill()
		{
			try
			{
				// The result is wrapped as a new Report, so it is a different wrapper object from
				// any Report reached through Reports, even when the engine returns the same
				// underlying object.
				IReport result = (IReport)m_Impl.BeginDrill();
				if (result == null)
				{
					return(null);
				}
				return(new Report(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Ends the drill operation.
		/// </summary>
		public void EndDrill()
		{
			try
			{
				// This wrapper enforces no order among BeginDrill, ExecuteDrill and EndDrill; each
				// call goes straight to the engine, and any failure comes back converted.
				m_Impl.EndDrill();
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Executes any pending drill operations.
		/// </summary>
		public void ExecuteDrill()
		{
			try
			{
				m_Impl.ExecuteDrill();
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}
		/// <summary>
		/// Get a snapshot of the current drill state.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IReport Snapshot()
		{
			try
			{
				// Follows the same null-or-new-Report rule as BeginDrill.
				IReport result = (IReport)m_Impl.Snapshot();
				if (result == null)
				{
					return(null);
				}
				return(new Report(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}
		
		/// <summary>
		/// Get hierarchies from the current report that contain the specified dimension.
		/// </summary>
		/// <param name="bstrDimID">Specifies the ID of the dimension contained with the hierarchies to return.</param>
		public BusinessObjects.Enterprise.RE.IDrillHierarchies GetContainingHierarchies(String bstrDimID)
		{
			try
			{
				// The dimension ID is forwarded unchecked, and a null collection from the engine
				// maps to null.
				IDrillHierarchies result = (IDrillHierarchies)m_Impl.GetContainingHierarchies( bstrDimID);
				if (result == null)
				{
					return(null);
				}
				return(new DrillHierarchies(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}
		
		/// <summary>
		/// Gets Drill Info block support for a block by ID
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDrillBlock GetDrillBlock(String bstrBlockID)
		{
			try
			{
				// A null result maps to null; otherwise a new DrillBlock wraps the block the
				// engine returns for that ID.
				IDrillBlock result = (IDrillBlock)m_Impl.GetDrillBlock( bstrBlockID);
				if (result == null)
				{
					return(null);
				}
				return(new DrillBlock(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public bool IsActive
		{
			get
			{
				try
				{
					// Read live from the engine, so it reflects the effect of earlier BeginDrill
					// and EndDrill calls without the wrapper tracking them.
					return(m_Impl.IsActive);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}
		
		public bool WillGoOutOfScope
		{
			get
			{
				try
				{
					return(m_Impl.WillGoOutOfScope);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}
		
		/// <summary>
		/// Gives the ID of the block that is currently being drilled.
		/// </summary>
		public String ActiveBlockID
		{
			get
			{
				try
				{
					return(m_Impl.ActiveBlockID);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// Gives a handle to the drill option object.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDrillOption DrillOption
		{
			get
			{
				try
				{
					// DrillOption, DrillPath, DrillHierarchies and DrillBar each create a new
					// wrapper on every read, and every wrapper must be disposed separately.
					IDrillOption result = (IDrillOption)m_Impl.DrillOption;
					if (result == null)
					{
						return(null);
					}
					return(new DrillOption(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}	
		}

		/// <summary>
		/// Gives a handle to the drill path object.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDrillPath DrillPath
		{
			get
			{
				try
				{
					IDrillPath result = (IDrillPath)m_Impl.DrillPath;
					if (result == null)
					{
						return(null);
					}
					return(new DrillPath(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// Gives a handle to the drill hierarchies object.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDrillHierarchies DrillHierarchies
		{
			get
			{
				try
				{
					IDrillHierarchies result = (IDrillHierarchies)m_Impl.DrillHierarchies;
					if (result == null)
					{
						return(null);
					}
					return(new DrillHierarchies(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		/// <summary>
		/// Gives a handle to the drill bar object.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDrillBar DrillBar
		{
			get
			{
				try
				{
					IDrillBar result = (IDrillBar)m_Impl.DrillBar;
					if (result == null)
					{
						return(null);
					}
					return(new DrillBar(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public BusinessObjects.Enterprise.RE.IDrillElements ExtendedScopeOfAnalysis
		{
			get
			{
				try
				{
					// ExtendedScopeOfAnalysis, AddQueryConditions and RemoveQueryConditions all
					// return the same wrapper type, DrillElements, over whatever collection the
					// engine returns for each.
					IDrillElements result = (IDrillElements)m_Impl.ExtendedScopeOfAnalysis;
					if (result == null)
					{
						return(null);
					}
					return(new DrillElements(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public BusinessObjects.Enterprise.RE.IDrillDimensions FreeDimensions
		{
			get
			{
				try
				{
					// FreeDimensions and FreeDetails use their own wrapper types but follow the
					// same null-or-new-wrapper rule.
					IDrillDimensions result = (IDrillDimensions)m_Impl.FreeDimensions;
					if (result == null)
					{
						return(null);
					}
					return(new DrillDimensions(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public BusinessObjects.Enterprise.RE.IDrillDetails FreeDetails
		{
			get
			{
				try
				{
					IDrillDetails result = (IDrillDetails)m_Impl.FreeDetails;
					if (result == null)
					{
						return(null);
					}
					return(new DrillDetails(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public BusinessObjects.Enterprise.RE.IDrillElements AddQueryConditions
		{
			get
			{
				try
				{
					// Uses the same DrillElements wrapping as ExtendedScopeOfAnalysis.
					IDrillElements result = (IDrillElements)m_Impl.AddQueryConditions;
					if (result == null)
					{
						return(null);
					}
					return(new DrillElements(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public BusinessObjects.Enterprise.RE.IDrillElements RemoveQueryConditions
		{
			get
			{
				try
				{
					// Uses the same DrillElements wrapping and conversion as AddQueryConditions.
					IDrillElements result = (IDrillElements)m_Impl.RemoveQueryConditions;
					if (result == null)
					{
						return(null);
					}
					return(new DrillElements(result));
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

	}
}
