/*
 * Wraps report printer options, report hyperlinks, hyperlink resolves and processing extensions in
 * .NET classes. Each class holds one interface reference in m_Impl and forwards every property and
 * method to it. A wrapper is built in one of two ways: the internal constructor adopts a reference
 * it is handed, and the public constructor takes another wrapper of the same class and maps its
 * COM object again, so the new wrapper owns a separate runtime reference. Property accessors,
 * indexers and the Add, Merge, Delete and Count members throw ObjectDisposedException once Dispose
 * has nulled m_Impl; otherwise they make the call and then use GC.KeepAlive. The three collection
 * classes hand out each element as a new element wrapper, whether it comes from the indexer, from
 * Add or from enumeration.
 */
namespace AlraLios.Enterprise.Desktop
{
    // Generated .Net wrapper class for interface ISReportPrinterOptions
    public partial class ReportPrinterOptions : System.MarshalByRefObject, System.IDisposable, ISReportPrinterOptions
    {
        /// <summary>
        /// The only state of the wrapper. It holds either a COM runtime callable wrapper or a
        /// managed implementation of the internal interface. It is null after Dispose, and every
        /// guarded member tests that null to detect disposal.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions m_Impl;
        // Internal Object for Wrapper.
        internal ISReportPrinterOptions Interface
        {
            // Get Interface from Implementor.
            get
            {
                // Get the IUnknown interface
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Map it to a .NET object.
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
                // Release the IUnknown, since we don't need it (RPC did own AddRef)
                System.Runtime.InteropServices.Marshal.Release(unk);
                // Cast to the COM interface
                System.Object res = new ReportPrinterOptions((AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions)(obj));
                // Every read builds a new wrapper through the internal constructor, and that
                // wrapper adopts the reference mapped above. When m_Impl is not a COM object, the
                // new wrapper simply shares the same managed object. Two reads therefore give two
                // distinct IDisposable objects over one underlying instance.
                return ((AlraLios.Enterprise.Desktop.ISReportPrinterOptions)(res));
            }
        }

        /// <summary>
        /// A direct cast of m_Impl to the internal class type. It throws InvalidCastException if
        /// the held object is not of that type, and it returns null after Dispose instead of
        /// throwing.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.ReportPrinterOptions COM_CLASS
        {
            get
            {
                return ((AlraLios.Enterprise.Desktop.Internal.ReportPrinterOptions)(m_Impl));
            }
        }

        /// <summary>
        /// Returns the held reference itself without taking a new one. The caller shares this
        /// wrapper's reference, which stops being valid for use once this wrapper is disposed.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions COM_INTERFACE
        {
            get
            {
                return m_Impl;
            }
        }

        // Constructor.
        internal ReportPrinterOptions(AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions impl)
        {
            // Adopts impl as is, with no extra reference taken. This wrapper's Dispose or
            // finalizer later releases the reference the caller obtained, so the caller must not
            // release it too. A null impl yields a wrapper whose guarded members throw
            // ObjectDisposedException at once.
            m_Impl = impl;
        }

        // Constructor.
        public ReportPrinterOptions(AlraLios.Enterprise.Desktop.ISReportPrinterOptions impl)
        {
            // The cast requires the argument to be this concrete wrapper type. Any other
            // implementation of the interface throws InvalidCastException, and null throws
            // NullReferenceException. The new wrapper holds its own reference to the COM object, so
            // disposing either one leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions src = ((AlraLios.Enterprise.Desktop.ReportPrinterOptions)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                // GetIUnknownForObject adds one COM reference to the raw pointer. Mapping that
                // pointer back through GetTypedObjectForIUnknown registers one more managed
                // reference on the runtime wrapper. The Release that follows drops only the
                // temporary pointer reference, which leaves the managed one for this instance's
                // Dispose.
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                // Without this Release, the temporary COM reference taken two lines up would never
                // be dropped.
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            // For a non-COM implementation the same managed object is shared by both wrappers, and
            // no count is involved, because Dispose only calls ReleaseComObject on COM objects.
            m_Impl = src;
        }

        // Destructor.
        ~ReportPrinterOptions()
        {
            // The finalizer runs only for wrappers never disposed, because Dispose suppresses
            // finalization. A forgotten wrapper therefore still releases its COM reference when
            // the garbage collector collects it.
            Dispose();
        }

        public virtual void Dispose()
        {
            // The null test makes a second Dispose, or a finalizer run after a manual Dispose, a
            // no-op for the COM reference.
            if ((m_Impl != null))
            {
                // ReleaseComObject lowers the wrapper's reference count by this wrapper's reference;
                // wrappers built by the public constructor hold their own.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Clearing the field is what every guarded member tests, so any later property
                // access throws ObjectDisposedException instead of calling a released object.
                m_Impl = null;
            }
            // This runs whether or not a reference was held, so even a wrapper built around null
            // is removed from the finalization queue.
            System.GC.SuppressFinalize(this);
        }

        // Properties
        public bool Enabled
        {
            get
            {
                // The disposal guard. The exception message is the runtime type name, which for a
                // derived class is the derived name.
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The value comes straight from the COM property, with no caching, so every read
                // makes a fresh cross-boundary call.
                System.Boolean rc = m_Impl.Enabled;
                // KeepAlive holds m_Impl reachable until the COM call has returned, so the
                // finalizer cannot release the object during the call.
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Writes are passed through at once, with no local copy, so a later read reflects
                // whatever the COM object stored.
                m_Impl.Enabled = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public string PrinterName
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // A null or empty name from the COM side is returned unchanged; the wrapper adds
                // no default.
                System.String rc = m_Impl.PrinterName;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.PrinterName = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int Copies
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The wrapper does no range check on Copies, so zero or negative counts reach the
                // COM object unchanged.
                System.Int32 rc = m_Impl.Copies;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.Copies = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int FromPage
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.Int32 rc = m_Impl.FromPage;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // FromPage and ToPage are set independently, with no ordering check here. For
                // example, FromPage 5 with ToPage 2 is accepted by the wrapper as written.
                m_Impl.FromPage = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int ToPage
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.Int32 rc = m_Impl.ToPage;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.ToPage = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public AlraLios.Enterprise.Desktop.CeReportLayout PageLayout
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // An enum cast in C# never validates, so a numeric value from the COM side that
                // matches no named CeReportLayout member still comes back as that number.
                AlraLios.Enterprise.Desktop.CeReportLayout rc = (AlraLios.Enterprise.Desktop.CeReportLayout)(m_Impl.PageLayout);
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The public enum value is handed to the COM property directly, with no conversion
                // step beyond what the compiler applies for the assignment.
                m_Impl.PageLayout = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool LandscapeMode
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.Boolean rc = m_Impl.LandscapeMode;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.LandscapeMode = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public AlraLios.Enterprise.Desktop.CePageSize PageSize
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // As with PageLayout, the cast to CePageSize accepts any underlying number without
                // checking it against the named members.
                AlraLios.Enterprise.Desktop.CePageSize rc = (AlraLios.Enterprise.Desktop.CePageSize)(m_Impl.PageSize);
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.PageSize = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public short PageWidth
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Page dimensions are 16-bit, so values are limited to -32768 through 32767; the
                // wrapper adds no narrower bounds.
                System.Int16 rc = m_Impl.PageWidth;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.PageWidth = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public short PageHeight
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.Int16 rc = m_Impl.PageHeight;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.PageHeight = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public AlraLios.Enterprise.Desktop.CePrintCollateType PrintCollationType
		{
            get
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Same unchecked enum cast pattern as the other enum-typed options.
                AlraLios.Enterprise.Desktop.CePrintCollateType rc = (AlraLios.Enterprise.Desktop.CePrintCollateType)(m_Impl.PrintCollationType);
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.PrintCollationType = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int PrintScaleOption
        {
            get {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Unlike the layout and page-size options, this scale option is exposed as a plain
                // int rather than an enum, so no cast happens in either direction.
                System.Int32 rc = m_Impl.PrintScaleOption;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.PrintScaleOption = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool PrintCenter
        {
            get
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.Boolean rc = m_Impl.PrintCenter;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.PrintCenter = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool FitHorizontalPages
        {
            get
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.Boolean rc = m_Impl.FitHorizontalPages;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                m_Impl.FitHorizontalPages = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool AlwaysPrintToPDF
        {
            get
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.Boolean rc = m_Impl.AlwaysPrintToPDF;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Like every setter here, this one is guarded against use after Dispose and
                // otherwise forwards the bool unchanged.
                m_Impl.AlwaysPrintToPDF = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
    }

    // Generated .Net wrapper class for interface ISReportHyperlink
    public partial class ReportHyperlink : System.MarshalByRefObject, System.IDisposable, ISReportHyperlink
    {
        /// <summary>
        /// The held hyperlink reference. This class exposes only read-only properties over it.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink m_Impl;
        // Internal Object for Wrapper.
        internal ISReportHyperlink Interface
        {
            // Get Interface from Implementor.
            get
            {
                // Get the IUnknown interface
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Map it to a .NET object.
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
                // Release the IUnknown, since we don't need it (RPC did own AddRef)
                System.Runtime.InteropServices.Marshal.Release(unk);
                // Cast to the COM interface
                System.Object res = new ReportHyperlink((AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink)(obj));
                // Each access yields a separate hyperlink wrapper sharing the underlying object,
                // and that wrapper is disposed independently of this one.
                return ((AlraLios.Enterprise.Desktop.ISReportHyperlink)(res));
            }
        }

        // Get CLASS object.
        public AlraLios.Enterprise.Desktop.Internal.ReportHyperlink COM_CLASS
        {
            get
            {
                // The cast throws InvalidCastException when m_Impl is a different implementation
                // of the interface than the internal class.
                return ((AlraLios.Enterprise.Desktop.Internal.ReportHyperlink)(m_Impl));
            }
        }
        
        public AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink COM_INTERFACE
        {
            get
            {
                // This property is what the hyperlink-resolve and extension collections read when
                // a wrapper is passed to Delete. Here it gives callers the raw interface for
                // interop calls.
                return m_Impl;
            }
        }

        // Constructor.
        internal ReportHyperlink(AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink impl)
        {
            // The indexer and enumerator of the hyperlink collection below use this constructor:
            // the element reference returned by COM becomes owned by the new wrapper.
            m_Impl = impl;
        }

        // Constructor.
        public ReportHyperlink(AlraLios.Enterprise.Desktop.ISReportHyperlink impl)
        {
            // Only a ReportHyperlink can be copied this way. Another implementation of the public
            // interface fails this cast, and a null argument fails when COM_INTERFACE is read.
            AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink src = ((AlraLios.Enterprise.Desktop.ReportHyperlink)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        // Destructor.
        ~ReportHyperlink()
        {
            // The finalizer path relies on Dispose, which can run on the finalizer thread, so the
            // release happens there for wrappers that were never disposed.
            Dispose();
        }

        public virtual void Dispose()
        {
            if ((m_Impl != null))
            {
                // ReleaseComObject is skipped for managed implementations, which have no COM
                // reference count to lower.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            // Suppressing finalization after an explicit Dispose avoids a second, redundant pass
            // through this method.
            System.GC.SuppressFinalize(this);
        }

        // Properties
        public string HyperlinkString
        {
            get
            {
                if ((m_Impl == null)) 
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Returns the string exactly as the COM object reports it, without trimming or
                // null substitution.
                System.String rc = m_Impl.HyperlinkString;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }

        public AlraLios.Enterprise.Desktop.CeHyperlinkType Type
        {
            get
            {
                if ((m_Impl == null)) 
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // An unchecked cast: any numeric hyperlink type the COM side returns passes
                // through even if CeHyperlinkType has no member for it.
                AlraLios.Enterprise.Desktop.CeHyperlinkType rc = (AlraLios.Enterprise.Desktop.CeHyperlinkType)(m_Impl.Type);
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }

        public bool IsFormula
        {
            get
            {
                if ((m_Impl == null)) 
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Read-only flag from the COM object; there is no setter, so the wrapper cannot
                // change it.
                System.Boolean rc = m_Impl.IsFormula;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }
    }

    // Generated .Net wrapper class for interface ISReportHyperlinks
    public partial class ReportHyperlinks : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISReportHyperlinks
    {
        /// <summary>
        /// The held collection reference. Elements read from it are wrapped one by one as they are
        /// accessed, not cached.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks m_Impl;
        // Internal Object for Wrapper.
        internal ISReportHyperlinks Interface
        {
            // Get Interface from Implementor.
            get
            {
                // Get the IUnknown interface
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Map it to a .NET object.
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
                // Release the IUnknown, since we don't need it (RPC did own AddRef)
                System.Runtime.InteropServices.Marshal.Release(unk);
                // Cast to the COM interface
                System.Object res = new ReportHyperlinks((AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks)(obj));
                // Returns a new collection wrapper over the same COM collection, which the caller
                // disposes separately from this one.
                return ((AlraLios.Enterprise.Desktop.ISReportHyperlinks)(res));
            }
        }

        // Get CLASS object.
        public AlraLios.Enterprise.Desktop.Internal.ReportHyperlinks COM_CLASS
        {
            get
            {
                // Returns null after Dispose and throws InvalidCastException for a non-class
                // implementation, the same as the other wrappers' COM_CLASS.
                return ((AlraLios.Enterprise.Desktop.Internal.ReportHyperlinks)(m_Impl));
            }
        }

        // Wrapper object for INTERFACE
        public AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks COM_INTERFACE
        {
            get
            {
                // Hands out the shared reference without adding one; using it after this wrapper
                // is disposed reaches a released object.
                return m_Impl;
            }
        }

        // Constructor.
        internal ReportHyperlinks(AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks impl)
        {
            // Adopts impl without adding a reference; Dispose later releases it.
            m_Impl = impl;
        }

        // Constructor.
        public ReportHyperlinks(AlraLios.Enterprise.Desktop.ISReportHyperlinks impl)
        {
            // The argument must be a ReportHyperlinks instance; the cast rejects any other
            // implementation of the public interface.
            AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks src = ((AlraLios.Enterprise.Desktop.ReportHyperlinks)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        // Destructor.
        ~ReportHyperlinks()
        {
            // Releases the collection reference for instances that were never disposed explicitly.
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // This method requires an undisposed collection, since m_Impl is dereferenced with no
            // guard. It wraps the COM enumerator so each element comes out as a public
            // ReportHyperlink rather than the internal interface.
            System.Collections.IEnumerator rc = new ReportHyperlinks.ReportHyperlinksEnum(m_Impl.GetEnumerator());
            System.GC.KeepAlive(m_Impl);
            return rc;
        }

        public virtual void Dispose()
        {
            if ((m_Impl != null))
            {
                // Releasing the collection does not touch element wrappers already handed out;
                // each of those holds and releases its own reference.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public AlraLios.Enterprise.Desktop.ReportHyperlink this[object index]
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The index object goes to the COM collection as is, so the collection itself
                // decides which key types it accepts.
                AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink rc = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                // A null from the COM side is returned as null rather than as a wrapper around
                // null, so callers must check for null before using the result.
                if ((rc == null))
                {
                    return null;
                }
                else
                {
                    // Every indexer read creates a new wrapper, so reading the same index twice
                    // yields two wrappers that each need disposing.
                    return new AlraLios.Enterprise.Desktop.ReportHyperlink(rc);
                }
            }
        }

        public int Count
        {
            get
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The count is read live from the COM collection on each access.
                System.Int32 rc = m_Impl.Count;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }

        // COM Server wrapper for Collection Enumerator.
        private class ReportHyperlinksEnum : System.Collections.IEnumerator
        {
            /// <summary>
            /// The COM collection's enumerator. It is used only through the IEnumerator methods.
            /// </summary>
            private System.Collections.IEnumerator m_Impl;

            // Constructor
            internal ReportHyperlinksEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }
            public bool MoveNext()
            {
                // MoveNext forwards directly to COM; end of sequence is whatever the COM
                // enumerator reports, returned unchanged.
                System.Boolean rc = m_Impl.MoveNext();
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            public void Reset()
            {
                // Reset is forwarded as is; if the COM enumerator does not support it, its
                // exception propagates to the caller.
                m_Impl.Reset();
                System.GC.KeepAlive(m_Impl);
            }
            public object Current
            {
                get
                {
                    // Each read of Current builds a fresh wrapper via the internal constructor, so
                    // foreach, which reads Current once per step, yields one wrapper per element.
                    // A null element becomes a wrapper whose properties throw
                    // ObjectDisposedException; a non-hyperlink element throws InvalidCastException
                    // here.
                    System.Object rc = new AlraLios.Enterprise.Desktop.ReportHyperlink((AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink)(m_Impl.Current));
                    System.GC.KeepAlive(m_Impl);
                    return rc;
                }
            }
        }
    }

    // Generated .Net wrapper class for interface ISReportHyperlinkResolve
    public partial class ReportHyperlinkResolve : System.MarshalByRefObject, System.IDisposable, ISReportHyperlinkResolve
    {
        /// <summary>
        /// The held resolve-entry reference. It exposes three read-only values.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve m_Impl;
        // Internal Object for Wrapper.
        internal ISReportHyperlinkResolve Interface
        {
            // Get Interface from Implementor.
            get
            {
                // Get the IUnknown interface
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Map it to a .NET object.
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
                // Release the IUnknown, since we don't need it (RPC did own AddRef)
                System.Runtime.InteropServices.Marshal.Release(unk);
                // Cast to the COM interface
                System.Object res = new ReportHyperlinkResolve((AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve)(obj));
                // A separate wrapper over the same entry, owned and disposed by whoever reads this
                // property.
                return ((AlraLios.Enterprise.Desktop.ISReportHyperlinkResolve)(res));
            }
        }

        // Get CLASS object.
        public AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolve COM_CLASS
        {
            get
            {
                // Cast to the internal class type; the result is null once this wrapper is
                // disposed.
                return ((AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolve)(m_Impl));
            }
        }
        
        public AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve COM_INTERFACE
        {
            get
            {
                return m_Impl;
            }
        }

        // Constructor.
        internal ReportHyperlinkResolve(AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve impl)
        {
            // Used by the resolve collection's indexer, Add and enumerator to take ownership of
            // returned entries.
            m_Impl = impl;
        }

        // Constructor.
        public ReportHyperlinkResolve(AlraLios.Enterprise.Desktop.ISReportHyperlinkResolve impl)
        {
            // A non-ReportHyperlinkResolve argument fails this cast before any COM call is made.
            AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve src = ((AlraLios.Enterprise.Desktop.ReportHyperlinkResolve)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        // Destructor.
        ~ReportHyperlinkResolve()
        {
            // This ensures that a resolve entry left undisposed still gives back its COM reference
            // at collection time.
            Dispose();
        }

        public virtual void Dispose()
        {
            if ((m_Impl != null))
            {
                // The COM reference is released at most once per instance, because m_Impl is
                // cleared right after.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // Properties
        public string HyperlinkName
        {
            get
            {
                if ((m_Impl == null)) 
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Values come straight from the COM entry on each read; nothing is stored in the
                // wrapper.
                System.String rc = m_Impl.HyperlinkName;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }

        public string ResolveID
        {
            get
            {
                if ((m_Impl == null)) 
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The resolve identifier string is returned unaltered from the COM side.
                System.String rc = m_Impl.ResolveID;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }

        public bool IsCuid
        {
            get
            {
                if ((m_Impl == null)) 
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // This flag is fixed from the wrapper's side: it is set only through the isCuid
                // argument of the collection's Add.
                System.Boolean rc = m_Impl.IsCuid;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }
    }

    // Generated .Net wrapper class for interface ISReportHyperlinkResolves
    public partial class ReportHyperlinkResolves : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISReportHyperlinkResolves
    {
        /// <summary>
        /// The held resolve-collection reference. Add, Merge and Delete all mutate it in place on
        /// the COM side.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves m_Impl;
        // Internal Object for Wrapper.
        internal ISReportHyperlinkResolves Interface
        {
            // Get Interface from Implementor.
            get
            {
                // Get the IUnknown interface
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Map it to a .NET object.
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
                // Release the IUnknown, since we don't need it (RPC did own AddRef)
                System.Runtime.InteropServices.Marshal.Release(unk);
                // Cast to the COM interface
                System.Object res = new ReportHyperlinkResolves((AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves)(obj));
                // Each read returns a new wrapper over the same collection; changes made through
                // either one are visible through both.
                return ((AlraLios.Enterprise.Desktop.ISReportHyperlinkResolves)(res));
            }
        }

        // Get CLASS object.
        public AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolves COM_CLASS
        {
            get
            {
                return ((AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolves)(m_Impl));
            }
        }

        // Wrapper object for INTERFACE
        public AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves COM_INTERFACE
        {
            get
            {
                return m_Impl;
            }
        }

        // Constructor.
        internal ReportHyperlinkResolves(AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves impl)
        {
            m_Impl = impl;
        }

        // Constructor.
        public ReportHyperlinkResolves(AlraLios.Enterprise.Desktop.ISReportHyperlinkResolves impl)
        {
            // Copy construction accepts only another ReportHyperlinkResolves wrapper, and the new
            // instance gets its own COM reference.
            AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves src = ((AlraLios.Enterprise.Desktop.ReportHyperlinkResolves)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        // Destructor.
        ~ReportHyperlinkResolves()
        {
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Like the hyperlink collection, this method requires an undisposed wrapper and
            // converts every enumerated item into a ReportHyperlinkResolve wrapper.
            System.Collections.IEnumerator rc = new ReportHyperlinkResolves.ReportHyperlinkResolvesEnum(m_Impl.GetEnumerator());
            System.GC.KeepAlive(m_Impl);
            return rc;
        }

        public virtual void Dispose()
        {
            if ((m_Impl != null))
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public AlraLios.Enterprise.Desktop.ReportHyperlinkResolve this[object index]
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The index is forwarded unchanged, and a null result from COM becomes a null
                // return below.
                AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve rc = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                if ((rc == null))
                {
                    return null;
                }
                else
                {
                    return new AlraLios.Enterprise.Desktop.ReportHyperlinkResolve(rc);
                }
            }
        }

        public AlraLios.Enterprise.Desktop.ReportHyperlinkResolve Add(string hyperlinkName, string resolveID, bool isCuid)
		{
            if ((m_Impl == null))
			{
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
            // The three arguments go to COM exactly as given. The returned entry, when not null,
            // is wrapped so the caller owns a disposable handle to it.
            AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve rc = m_Impl.Add(hyperlinkName, resolveID, isCuid);
            System.GC.KeepAlive(m_Impl);
            // A null from Add is passed back as null, so callers cannot assume that a wrapper
            // comes back.
            if ((rc == null))
            {
                return null;
            }
            else
            {
                return new AlraLios.Enterprise.Desktop.ReportHyperlinkResolve(rc);
            }
        }

        public void Merge(AlraLios.Enterprise.Desktop.ReportHyperlinkResolves pHyperlinkResolves)
		{
            if ((m_Impl == null))
			{
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
            // The argument's underlying class object is passed, not the wrapper. A null argument
            // throws NullReferenceException before COM is called, and a disposed argument passes
            // null to COM. The argument's reference is neither added to nor released by this call.
            m_Impl.Merge(pHyperlinkResolves.COM_CLASS);
            System.GC.KeepAlive(m_Impl);
        }

        public void Delete(object index)
		{
            if ((m_Impl == null))
			{
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
            // A wrapper passed as the index is unwrapped so the COM side receives the underlying
            // entry rather than the .NET wrapper object.
            if ((index is AlraLios.Enterprise.Desktop.ReportHyperlinkResolve))
			{
                // After deletion, the caller's wrapper still holds its reference and should still
                // be disposed.
                m_Impl.Delete(((AlraLios.Enterprise.Desktop.ReportHyperlinkResolve)(index)).COM_INTERFACE);
            }
            else
			{
                // Any value other than a ReportHyperlinkResolve wrapper is passed unchanged, for
                // the COM collection to interpret.
                m_Impl.Delete(index);
            }
            System.GC.KeepAlive(m_Impl);
        }

        public int Count
        {
            get
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Count is read live, so it reflects earlier Add, Merge and Delete calls at once.
                System.Int32 rc = m_Impl.Count;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }

        // COM Server wrapper for Collection Enumerator.
        private class ReportHyperlinkResolvesEnum : System.Collections.IEnumerator
        {
            /// <summary>
            /// The wrapped COM enumerator for the resolve collection.
            /// </summary>
            private System.Collections.IEnumerator m_Impl;

            // Constructor
            internal ReportHyperlinkResolvesEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }
            public bool MoveNext()
            {
                System.Boolean rc = m_Impl.MoveNext();
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            public void Reset()
            {
                m_Impl.Reset();
                System.GC.KeepAlive(m_Impl);
            }
            public object Current
            {
                get
                {
                    // A fresh ReportHyperlinkResolve wrapper is made on every Current read; an
                    // element that is not the internal resolve interface throws
                    // InvalidCastException.
                    System.Object rc = new AlraLios.Enterprise.Desktop.ReportHyperlinkResolve((AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve)(m_Impl.Current));
                    System.GC.KeepAlive(m_Impl);
                    return rc;
                }
            }
        }
    }

    // Generated .Net wrapper class for interface ISProcessingExtension
    public partial class ProcessingExtension : System.MarshalByRefObject, System.IDisposable, ISProcessingExtension
    {
        /// <summary>
        /// The held extension reference. Path and Description can be written through it, while Name
        /// is read-only.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension m_Impl;
        // Internal Object for Wrapper.
        internal ISProcessingExtension Interface
        {
            // Get Interface from Implementor.
            get
            {
                // Get the IUnknown interface
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Map it to a .NET object.
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
                // Release the IUnknown, since we don't need it (RPC did own AddRef)
                System.Runtime.InteropServices.Marshal.Release(unk);
                // Cast to the COM interface
                System.Object res = new ProcessingExtension((AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension)(obj));
                // The returned wrapper shares the same extension object but is a distinct
                // IDisposable.
                return ((AlraLios.Enterprise.Desktop.ISProcessingExtension)(res));
            }
        }

        // Get CLASS object.
        public AlraLios.Enterprise.Desktop.Internal.ProcessingExtension COM_CLASS
        {
            get
            {
                // Null after Dispose; otherwise a cast that can throw InvalidCastException for
                // non-class implementations.
                return ((AlraLios.Enterprise.Desktop.Internal.ProcessingExtension)(m_Impl));
            }
        }

        // Wrapper object for INTERFACE
        public AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension COM_INTERFACE
        {
            get
            {
                return m_Impl;
            }
        }

        // Constructor.
        internal ProcessingExtension(AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension impl)
        {
            m_Impl = impl;
        }

        // Constructor.
        public ProcessingExtension(AlraLios.Enterprise.Desktop.ISProcessingExtension impl)
        {
            // The argument must be a ProcessingExtension wrapper. COM objects are mapped again so
            // that disposing either wrapper leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension src = ((AlraLios.Enterprise.Desktop.ProcessingExtension)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        // Destructor.
        ~ProcessingExtension()
        {
            // The fallback release path for extensions that were never disposed explicitly.
            Dispose();
        }

        public virtual void Dispose()
        {
            if ((m_Impl != null))
            {
                // Managed implementations are only dropped, never passed to ReleaseComObject,
                // because they carry no COM count.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // Properties
        public string Path
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Path is read from COM on every access, so a change made through another wrapper
                // over the same object shows up here.
                System.String rc = m_Impl.Path;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The new path is stored on the COM object at once; the wrapper does not validate
                // it.
                m_Impl.Path = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public string Description
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                System.String rc = m_Impl.Description;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            set
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The description is forwarded unchanged, and null is not replaced before the
                // call.
                m_Impl.Description = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public string Name
        {
            get
            {
                if ((m_Impl == null)) {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Name has only a getter, so the name is fixed by whatever Add was given.
                System.String rc = m_Impl.Name;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }
    }

    // Generated .Net wrapper class for interface ISProcessingExtensions
    public partial class ProcessingExtensions : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISProcessingExtensions
    {
        /// <summary>
        /// The held extension-collection reference, shared by Add, Delete, the indexer and
        /// enumeration.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions m_Impl;
        // Internal Object for Wrapper.
        internal ISProcessingExtensions Interface
        {
            // Get Interface from Implementor.
            get
            {
                // Get the IUnknown interface
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // Map it to a .NET object.
                System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, m_Impl.GetType()) : m_Impl);
                // Release the IUnknown, since we don't need it (RPC did own AddRef)
                System.Runtime.InteropServices.Marshal.Release(unk);
                // Cast to the COM interface
                System.Object res = new ProcessingExtensions((AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions)(obj));
                // Gives back an additional collection wrapper over the same COM collection, to be
                // disposed by its reader.
                return ((AlraLios.Enterprise.Desktop.ISProcessingExtensions)(res));
            }
        }

        // Get CLASS object.
        public AlraLios.Enterprise.Desktop.Internal.ProcessingExtensions COM_CLASS
        {
            get
            {
                return ((AlraLios.Enterprise.Desktop.Internal.ProcessingExtensions)(m_Impl));
            }
        }

        // Wrapper object for INTERFACE
        public AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions COM_INTERFACE
        {
            get
            {
                return m_Impl;
            }
        }

        // Constructor.
        internal ProcessingExtensions(AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions impl)
        {
            m_Impl = impl;
        }

        // Constructor.
        public ProcessingExtensions(AlraLios.Enterprise.Desktop.ISProcessingExtensions impl)
        {
            // Only another ProcessingExtensions instance is accepted; the cast throws for any
            // other implementation.
            AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions src = ((AlraLios.Enterprise.Desktop.ProcessingExtensions)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        // Destructor.
        ~ProcessingExtensions()
        {
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // The collection must not be disposed, since m_Impl is used without a guard. Items
            // come out as ProcessingExtension wrappers.
            System.Collections.IEnumerator rc = new ProcessingExtensions.ProcessingExtensionsEnum(m_Impl.GetEnumerator());
            System.GC.KeepAlive(m_Impl);
            return rc;
        }

        public virtual void Dispose()
        {
            if ((m_Impl != null))
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public AlraLios.Enterprise.Desktop.ProcessingExtension this[object index]
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // The index is passed straight to COM, and a null result comes back as null
                // instead of a wrapper.
                AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension rc = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                if ((rc == null))
                {
                    return null;
                }
                else
                {
                    return new AlraLios.Enterprise.Desktop.ProcessingExtension(rc);
                }
            }
        }

        public AlraLios.Enterprise.Desktop.ProcessingExtension Add(string name, string path, string description)
		{
            if ((m_Impl == null))
			{
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
            // The full form: all three strings are passed unchanged, and a non-null result is
            // wrapped for the caller to own.
            AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension rc = m_Impl.Add(name, path, description);
            System.GC.KeepAlive(m_Impl);
            if ((rc == null))
            {
                return null;
            }
            else
            {
                return new AlraLios.Enterprise.Desktop.ProcessingExtension(rc);
            }
        }

        public AlraLios.Enterprise.Desktop.ProcessingExtension Add(string name, string path)
		{
            if ((m_Impl == null))
			{
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
            // Identical to the three-argument Add with an empty string for description. For
            // example, Add("n", "p") calls COM as Add("n", "p", "").
            AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension rc = m_Impl.Add(name, path, "");
            System.GC.KeepAlive(m_Impl);
            if ((rc == null))
            {
                return null;
            }
            else
            {
                return new AlraLios.Enterprise.Desktop.ProcessingExtension(rc);
            }
        }

        public AlraLios.Enterprise.Desktop.ProcessingExtension Add(string name)
		{
            if ((m_Impl == null))
			{
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
            // Identical to the three-argument Add with empty strings for both path and
            // description. For example, Add("n") calls COM as Add("n", "", "").
            AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension rc = m_Impl.Add(name, "", "");
            System.GC.KeepAlive(m_Impl);
            if ((rc == null))
            {
                return null;
            }
            else
            {
                return new AlraLios.Enterprise.Desktop.ProcessingExtension(rc);
            }
        }

        public void Delete(object index)
		{
            if ((m_Impl == null))
			{
                throw new System.ObjectDisposedException(this.GetType().ToString());
            }
            // A ProcessingExtension wrapper is unwrapped to its underlying interface, so COM
            // receives the element itself.
            if ((index is AlraLios.Enterprise.Desktop.ProcessingExtension))
			{
                m_Impl.Delete(((AlraLios.Enterprise.Desktop.ProcessingExtension)(index)).COM_INTERFACE);
            }
            else
			{
                // Other index values go to COM untouched, and the caller's wrapper of a deleted
                // element still needs disposing.
                m_Impl.Delete(index);
            }
            System.GC.KeepAlive(m_Impl);
        }

        public int Count
        {
            get
            {
                if ((m_Impl == null))
				{
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                }
                // Read live from COM, so the count changes at once after Add or Delete.
                System.Int32 rc = m_Impl.Count;
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
        }

        // COM Server wrapper for Collection Enumerator.
        private class ProcessingExtensionsEnum : System.Collections.IEnumerator
        {
            /// <summary>
            /// The COM enumerator that MoveNext, Reset and Current forward to.
            /// </summary>
            private System.Collections.IEnumerator m_Impl;

            // Constructor
            internal ProcessingExtensionsEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }
            public bool MoveNext()
            {
                System.Boolean rc = m_Impl.MoveNext();
                System.GC.KeepAlive(m_Impl);
                return rc;
            }
            public void Reset()
            {
                m_Impl.Reset();
                System.GC.KeepAlive(m_Impl);
            }
            public object Current
            {
                get
                {
                    // Each Current read creates a new ProcessingExtension wrapper, so enumerating
                    // N elements yields N wrappers, each holding its own element reference until
                    // it is disposed.
                    System.Object rc = new AlraLios.Enterprise.Desktop.ProcessingExtension((AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension)(m_Impl.Current));
                    System.GC.KeepAlive(m_Impl);
                    return rc;
                }
            }
        }
    }
}
