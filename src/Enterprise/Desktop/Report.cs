/*
 * Wraps an Internal.ISReport implementation, usually a COM object reached through interop, in the
 * managed Report class built on InfoObject, and forwards each report property and method to it.
 * Each constructor stores in m_Impl the object this wrapper answers for. A COM object is fetched
 * anew through its IUnknown. Dispose releases that object with ReleaseComObject and sets the field
 * to null. Every member follows the same order: throw ObjectDisposedException when m_Impl is null,
 * call the interface, call GC.KeepAlive, and for interface-typed results return null or a new
 * wrapper of the matching managed class. Nothing is cached, so each read and write goes straight
 * to the underlying object.
 */
using System;

namespace AlraLios.Enterprise.Desktop
{


    /// <summary>
    /// Report interaces with FenraBex report (.rpt) InfoObjects.  It contains members and methods that are specific to the management and viewing of Raltanix objects within the WeltaRen framework.
    /// </summary>
    /// <remarks>
    /// 		The Report object is a superset of the InfoObject object. It provides viewing, parameter, database logon, and report format options used for viewing and processing Fenrabex (.rpt) in the WeltaRen framework. 
    /// 	</remarks>
    public class Report : InfoObject, System.IDisposable, ISReport
    {
        /// <summary>
        /// The one object every member forwards to. It is null after Dispose. It is also null when
        /// the Internal.ISReport constructor was given null, or when the Desktop.ISReport
        /// constructor was given a disposed Report. In each of those states every guarded member
        /// below throws ObjectDisposedException instead of calling through.
        /// </summary>
        private Internal.ISReport m_Impl;
        /// <summary>
        /// Returns a second Report over the same underlying object, not this instance. The result
        /// has its own m_Impl field, so disposing it does not clear this wrapper's field, and
        /// disposing this wrapper does not clear the new one's.
        /// </summary>
        public ISReport Interface
        {
            get
            {
                // GetIUnknownForObject adds a reference to the COM object's IUnknown. The Release
                // two lines down gives that reference back, so the pointer is only borrowed to
                // look up a typed object.
                System.IntPtr pUnknownInterface = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A COM object's IUnknown is turned back into a typed object of m_Impl's own
                // runtime type. A plain managed implementation is not a COM object and is passed
                // along as it is. Either way the value then goes through the Internal.ISReport
                // constructor, which repeats the same round trip on its argument.
                object interfaceValue = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnknownInterface, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(pUnknownInterface);
                // In the managed branch interfaceValue is m_Impl itself, so this cast back to
                // Internal.ISReport only restores the static type.
                return new Report(((Internal.ISReport)(interfaceValue)));
            }
        }

        /// <summary>
        /// Exposes the underlying object as the concrete Internal.Report class. The cast throws
        /// InvalidCastException when m_Impl is some other Internal.ISReport implementation. After
        /// Dispose it yields null, because casting a null reference succeeds, and no
        /// ObjectDisposedException is raised here.
        /// </summary>
        public Internal.Report COM_CLASS
        {
            get
            {
                return (Internal.Report)m_Impl;
            }
        }

        /// <summary>
        /// Hands out m_Impl itself, with no new reference taken and no disposal check, so the value
        /// is null once this wrapper is disposed. The Desktop.ISReport constructor reads this
        /// property to copy another wrapper's object. The returned reference is the same one this
        /// wrapper's Dispose passes to ReleaseComObject.
        /// </summary>
        public Internal.ISReport COM_INTERFACE
        {
            get
            {
                return m_Impl;
            }
        }

        /// <summary>
        /// Builds a Report from a PluginInterface whose COM_INTERFACE also implements
        /// Internal.ISReport. The base InfoObject is set up from the same existingObject first, and
        /// then the body takes its own typed reference for m_Impl. A null existingObject cannot get
        /// past the COM_INTERFACE read in the body.
        /// </summary>
        public Report(AlraLios.Enterprise.PluginInterface existingObject)
            : base(existingObject)
        {
            // COM_INTERFACE is read again on each of the next two lines. The pointer taken here,
            // the type looked up on the next line and the managed fallback all come from those
            // separate reads.
            System.IntPtr pUnknownInterface = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            // Only a COM object is rebuilt from its IUnknown. A managed implementation is stored
            // as the very object existingObject exposes, so the plugin and this wrapper then share
            // it.
            object interfaceValue = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnknownInterface, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            // Balances the reference added by GetIUnknownForObject. The typed object from the
            // previous line holds its own reference to the COM object.
            System.Runtime.InteropServices.Marshal.Release(pUnknownInterface);
            // A plugin whose interface is not an Internal.ISReport is rejected here with
            // InvalidCastException, after the base class has already been initialised from it.
            m_Impl = ((Internal.ISReport)(interfaceValue));
        }
        /// <summary>
        /// Casting Operator
        /// </summary>
        public static explicit operator Report(AlraLios.Enterprise.PluginInterface existingObject)
        {
            // Gives the same result as calling the PluginInterface constructor. A cast such as
            // (Report)plugin therefore allocates a new wrapper each time and throws the same
            // exceptions that constructor does.
            return new Report(existingObject);
        }


        /// <summary>
        /// The base InfoObject receives impl cast to ISInfoObject, so impl must implement that
        /// interface too, or the cast throws InvalidCastException before the body runs. A null impl
        /// passes both that cast and the guard below.
        /// </summary>
        public Report(Internal.ISReport impl)
            : base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
        {
            // The base keeps impl itself; a COM object gets a reference of its own here, so each
            // Dispose releases only its own.
            if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
                impl = (Internal.ISReport)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            // With a null impl the wrapper starts out with m_Impl null, so every guarded member
            // reports ObjectDisposedException from its first call.
            m_Impl = impl;
        }

        /// <summary>
        /// The argument must be a Report instance, because the body reads its COM_INTERFACE. Any
        /// other ISReport implementation throws InvalidCastException. The new wrapper holds its own
        /// reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public Report(AlraLios.Enterprise.Desktop.ISReport impl)
            : base((ISInfoObject)impl)
        {
            // A null impl throws NullReferenceException on this COM_INTERFACE read. A disposed
            // Report gives null here, which leaves the new wrapper in the disposed state from the
            // start.
            Internal.ISReport src = ((Report)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (Internal.ISReport)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            // A managed implementation ends up shared between the two wrappers, since only COM
            // objects are fetched anew above.
            m_Impl = src;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose ends with SuppressFinalize. It
        /// then releases the COM reference through the same path an explicit call takes.
        /// </summary>
        ~Report()
        {
            Dispose();
        }

        /// <summary>
        /// A second call finds m_Impl already null and skips the release, but still calls
        /// base.Dispose and SuppressFinalize again. The order is: release this wrapper's own
        /// reference, clear the field so later member calls throw, let InfoObject free its part,
        /// then stop the finalizer.
        /// </summary>
        public override void Dispose()
        {
            if ((m_Impl != null))
            {
                // ReleaseComObject drops this wrapper's reference on the runtime callable wrapper.
                // A managed implementation holds no COM count and is only dropped from the field.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Clearing the field is the disposed marker every member tests. It also stops a
                // repeated Dispose from releasing a second time.
                m_Impl = null;
            }
            // The base releases its own hold. It runs even when m_Impl was already null, as on a
            // repeated call or for a wrapper built from null.
            base.Dispose();
            // Placed last, so finalization is suppressed only after both releases have run. If
            // either of them throws, the finalizer stays registered.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reads and writes go straight through to the underlying object on every access. Nothing
        /// is cached here, so the getter returns whatever the interface reports at the moment of
        /// the call.
        /// </summary>
        public bool IsPublicationJob
        {
            get
            {
                // The exception message is GetType().ToString(), the runtime type's full name, so
                // a subclass of Report reports its own name rather than Report.
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.IsPublicationJob;
                // KeepAlive reads the field after the interface call, so this wrapper stays
                // reachable until that call has returned. Its finalizer therefore cannot release
                // the COM object while the call is still running.
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                // The setter forwards the value with no range or consistency check, so any
                // rejection can only come from the underlying implementation. An exception from
                // that call reaches the caller before KeepAlive runs and leaves m_Impl as it was.
                m_Impl.IsPublicationJob = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool IsPublicationGlobalDeliveryRuleJob
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.IsPublicationGlobalDeliveryRuleJob;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.IsPublicationGlobalDeliveryRuleJob = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Any int, zero and negatives included, reaches the interface unchanged. This wrapper
        /// gives no meaning to particular values.
        /// </summary>
        public int ScopeID
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ScopeID;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ScopeID = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Typed as int rather than bool, so values other than 0 and 1 are passed through as given.
        /// The wrapper defines no set of allowed values.
        /// </summary>
        public int MultiPassBursting
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.MultiPassBursting;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.MultiPassBursting = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool MergedArtifact
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.MergedArtifact;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.MergedArtifact = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// This and the three ID properties after it are plain int pass-throughs. The
        /// ScopeBatchObjects, ScopeBatchDocObjects and SourceDocObjects collections further down
        /// are separate interface reads and are not derived here from these numbers.
        /// </summary>
        public int ScopeBatchObjectID
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ScopeBatchObjectID;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ScopeBatchObjectID = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int ScopeBatchDocumentID
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ScopeBatchDocumentID;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ScopeBatchDocumentID = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int SourceDocumentID
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.SourceDocumentID;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.SourceDocumentID = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int ArtifactParentID
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ArtifactParentID;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ArtifactParentID = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// A null or empty expression is forwarded unchanged in both directions. The wrapper
        /// neither parses nor trims the string.
        /// </summary>
        public string DeliveryRuleExpression
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                string ret = m_Impl.DeliveryRuleExpression;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.DeliveryRuleExpression = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Kept as a raw int, with no enum conversion, unlike the CeGroupChoice and CeProcType
        /// properties further down.
        /// </summary>
        public int DeliveryRuleOptions
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.DeliveryRuleOptions;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.DeliveryRuleOptions = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool DeliveryEmptyDocument
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.DeliveryEmptyDocument;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.DeliveryEmptyDocument = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool DeliverySkipped
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.DeliverySkipped;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.DeliverySkipped = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// The three DeliveryRuleResults methods all take the same int scope ID and keep no table
        /// in the wrapper. Whatever they store or look up lives in the underlying object.
        /// </summary>
        public bool GetDeliveryRuleResults(int lScopeID)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            bool ret = m_Impl.GetDeliveryRuleResults(lScopeID);
            System.GC.KeepAlive(m_Impl);
            return ret;
        }

        /// <summary>
        /// Unlike a property setter, the value arrives as a second argument beside the scope ID.
        /// Both are forwarded in the order received.
        /// </summary>
        public void SetDeliveryRuleResults(int lScopeID, bool value)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.SetDeliveryRuleResults(lScopeID, value);
            System.GC.KeepAlive(m_Impl);
        }

        /// <summary>
        /// Returns nothing, so this wrapper cannot tell the caller whether an entry existed. Any
        /// error can only surface as an exception from the interface.
        /// </summary>
        public void RemoveDeliveryRuleResults(int lScopeID)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.RemoveDeliveryRuleResults(lScopeID);
            System.GC.KeepAlive(m_Impl);
        }

        public bool PublicationKeepSavedData
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.PublicationKeepSavedData;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.PublicationKeepSavedData = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool DeliverIfAlertIsTrue
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.DeliverIfAlertIsTrue;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.DeliverIfAlertIsTrue = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool ShowAllDataForNullProfileValues
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.ShowAllDataForNullProfileValues;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ShowAllDataForNullProfileValues = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool IsDynamicRecipeintsScopeBatch
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.IsDynamicRecipeintsScopeBatch;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.IsDynamicRecipeintsScopeBatch = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// A string pass-through. Which format values are accepted is decided by the underlying
        /// object, not checked here.
        /// </summary>
        public string Format
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                string ret = m_Impl.Format;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.Format = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool EnableThumbnail
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.EnableThumbnail;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.EnableThumbnail = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Forwards a call with no arguments and no result. The wrapper holds no cached values, so
        /// there is nothing on this side for the refresh to update.
        /// </summary>
        public void RefreshProperties()
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.RefreshProperties();
            System.GC.KeepAlive(m_Impl);
        }

        /// <summary>
        /// Read-write here even though ReportLogons further down is read-only. The flag and the
        /// logon collection are separate interface members.
        /// </summary>
        public bool NeedsLogon
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.NeedsLogon;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.NeedsLogon = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// RecordFormula and GroupFormula are independent strings, and setting one never touches
        /// the other in this wrapper.
        /// </summary>
        public string RecordFormula
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                string ret = m_Impl.RecordFormula;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.RecordFormula = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public string GroupFormula
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                string ret = m_Impl.GroupFormula;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.GroupFormula = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// The CeGroupChoice value is handed over without conversion, so this wrapper and the
        /// interface share one type for it. GetFilesEx, by contrast, casts its option argument.
        /// </summary>
        public CeGroupChoice ViewingServerGroupChoice
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                CeGroupChoice ret = m_Impl.ViewingServerGroupChoice;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingServerGroupChoice = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Paired by name with ViewingServerGroupChoice, but the wrapper does not check one against
        /// the other, so the two can be set in either order.
        /// </summary>
        public int ViewingServerGroup
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ViewingServerGroup;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingServerGroup = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool EnableRepository
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.EnableRepository;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.EnableRepository = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Like RefreshProperties, a call with no arguments and no result. An exception from the
        /// interface is the only outcome a caller can observe here.
        /// </summary>
        public void QueryRepositoryOptions()
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.QueryRepositoryOptions();
            System.GC.KeepAlive(m_Impl);
        }

        /// <summary>
        /// CeProcType, like CeGroupChoice, passes through in both directions with no cast.
        /// </summary>
        public CeProcType ReportAddProcType
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                CeProcType ret = m_Impl.ReportAddProcType;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ReportAddProcType = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool ViewingUseReportSharingSettings
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.ViewingUseReportSharingSettings;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingUseReportSharingSettings = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool ViewingShareReport
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.ViewingShareReport;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingShareReport = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// ViewingShareInterval and ViewingLOVShareInterval further down are plain ints. The
        /// wrapper applies no unit conversion or bounds.
        /// </summary>
        public int ViewingShareInterval
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ViewingShareInterval;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingShareInterval = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool ViewingShareHitDbOnRefresh
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.ViewingShareHitDbOnRefresh;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingShareHitDbOnRefresh = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool ViewingUseLOVCustomSharingSettings
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.ViewingUseLOVCustomSharingSettings;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingUseLOVCustomSharingSettings = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int ViewingLOVShareInterval
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ViewingLOVShareInterval;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ViewingLOVShareInterval = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Separate from PublicationKeepSavedData above, because each forwards to its own interface
        /// member.
        /// </summary>
        public bool KeepSavedData
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.KeepSavedData;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.KeepSavedData = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool UseOldPromptStyle
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.UseOldPromptStyle;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.UseOldPromptStyle = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// The processing and cache server group properties repeat the paired choice-and-group
        /// shape of the viewing server group pair, with the same lack of cross-checks.
        /// </summary>
        public CeGroupChoice ProcessingServerGroupChoice
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                CeGroupChoice ret = m_Impl.ProcessingServerGroupChoice;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ProcessingServerGroupChoice = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int ProcessingServerGroup
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ProcessingServerGroup;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ProcessingServerGroup = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public CeGroupChoice CacheServerGroupChoice
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                CeGroupChoice ret = m_Impl.CacheServerGroupChoice;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.CacheServerGroupChoice = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public int CacheServerGroup
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.CacheServerGroup;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.CacheServerGroup = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// The four Scheduling properties are forwarded one at a time. Writing several of them
        /// means several separate interface calls, with no batching, and no undo if a later one
        /// throws.
        /// </summary>
        public bool SchedulingUseReportPageCountSettings
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.SchedulingUseReportPageCountSettings;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.SchedulingUseReportPageCountSettings = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool SchedulingEnableTotalPageCount
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.SchedulingEnableTotalPageCount;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.SchedulingEnableTotalPageCount = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        public bool SchedulingUseReportGenerateCacheSettings
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.SchedulingUseReportGenerateCacheSettings;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.SchedulingUseReportGenerateCacheSettings = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Any int, zero and negative included, is accepted on this side.
        /// </summary>
        public int SchedulingNumPagesToGenerate
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.SchedulingNumPagesToGenerate;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.SchedulingNumPagesToGenerate = value;
                System.GC.KeepAlive(m_Impl);
            }
        }

        /// <summary>
        /// Calls the interface's get_DeltaEx accessor, a property that takes an argument, and
        /// exposes it as a method. nDeltaFlags is forwarded as a raw int with no flag checking.
        /// </summary>
        public string GetDeltaEx(int nDeltaFlags)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            string ret = m_Impl.get_DeltaEx(nDeltaFlags);
            System.GC.KeepAlive(m_Impl);
            return ret;
        }

        /// <summary>
        /// The locale value is an int forwarded unchanged. The Ex form below adds a bFallBack flag,
        /// which is also forwarded as given.
        /// </summary>
        public string GetMLTitle(int lLocaleVal)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            string ret = m_Impl.get_MLTitle(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
            return ret;
        }

        /// <summary>
        /// Differs from GetMLTitle only by passing bFallBack through. The wrapper performs no
        /// fallback of its own.
        /// </summary>
        public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            string ret = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
            return ret;
        }

        /// <summary>
        /// Mirrors GetMLTitle, reading the description accessor instead. The locale value is passed
        /// as given.
        /// </summary>
        public string GetMLDescription(int lLocaleVal)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            string ret = m_Impl.get_MLDescription(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
            return ret;
        }

        public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            string ret = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
            return ret;
        }

        /// <summary>
        /// The only member here that converts an argument: locOptions is cast to
        /// Internal.CeLocaleOptions before the call. bstrLocale goes through as given, null
        /// included.
        /// </summary>
        public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            AlraLios.Enterprise.Internal.ISFiles ret = m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            System.GC.KeepAlive(m_Impl);
            // A null from the interface is returned as null rather than as an empty Files.
            // Otherwise a new Files wrapper is built on every call, so two calls give two distinct
            // objects.
            if ((ret == null))
                return null;
            else
                return new Files(ret);
        }

        /// <summary>
        /// Handles the result in the same way as GetFilesEx, with the locale options cast but no
        /// locale string.
        /// </summary>
        public Files GetSourceFiles(CeLocaleOptions locOptions)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            AlraLios.Enterprise.Internal.ISFiles ret = m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            System.GC.KeepAlive(m_Impl);
            if ((ret == null))
                return null;
            else
                return new Files(ret);
        }

        /// <summary>
        /// Each read builds a new ReportParameters around whatever the interface returns. A caller
        /// that needs many accesses can keep one instance instead of reading the property again.
        /// </summary>
        public ReportParameters ReportParameters
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportParameters ret = m_Impl.ReportParameters;
                System.GC.KeepAlive(m_Impl);
                // The null check comes after KeepAlive, so the wrapper is kept alive through the
                // interface call whether or not a collection came back.
                if ((ret == null))
                    return null;
                else
                    return new ReportParameters(ret);
            }
        }

        public ReportLogons ReportLogons
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportLogons ret = m_Impl.ReportLogons;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportLogons(ret);
            }
        }

        public ReportFormatOptions ReportFormatOptions
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportFormatOptions ret = m_Impl.ReportFormatOptions;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportFormatOptions(ret);
            }
        }

        public ReportPrinterOptions ReportPrinterOptions
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportPrinterOptions ret = m_Impl.ReportPrinterOptions;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportPrinterOptions(ret);
            }
        }

        public ProcessingExtensions ProcessingSecurityExtensions
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISProcessingExtensions ret = m_Impl.ProcessingSecurityExtensions;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ProcessingExtensions(ret);
            }
        }

        /// <summary>
        /// This property and every other property from here to the end of the class have no setter.
        /// </summary>
        public string MimeType
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                string ret = m_Impl.MimeType;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        public ReportAlerts ReportAlerts
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportAlerts ret = m_Impl.ReportAlerts;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportAlerts(ret);
            }
        }

        public ReportHyperlinks ReportHyperlinks
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportHyperlinks ret = m_Impl.ReportHyperlinks;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportHyperlinks(ret);
            }
        }

        public ReportRefreshOptions ReportRefreshOptions
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportRefreshOptions ret = m_Impl.ReportRefreshOptions;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportRefreshOptions(ret);
            }
        }

        public ReportHyperlinkResolves HyperlinkResolves
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportHyperlinkResolves ret = m_Impl.HyperlinkResolves;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportHyperlinkResolves(ret);
            }
        }

        /// <summary>
        /// BusinessViews, Universes, the two category lists and the three scope batch lists all
        /// come back as ObjectRelativeIDs. Each is read from its own interface member, and a null
        /// from any of them is returned as null.
        /// </summary>
        public ObjectRelativeIDs BusinessViews
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISObjectRelativeIDs ret = m_Impl.BusinessViews;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ObjectRelativeIDs(ret);
            }
        }

        public bool HasDynamicCascadePrompt
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.HasDynamicCascadePrompt;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        /// <summary>
        /// Looks up members by a string group ID and returns them in the same ReportParameters
        /// wrapper the ReportParameters property uses. A null from the interface becomes null here.
        /// </summary>
        public ReportParameters GetPromptGroupMembers(string groupID)
        {
            if ((m_Impl == null))
                throw new System.ObjectDisposedException(GetType().ToString());
            Internal.ISReportParameters ret = m_Impl.get_PromptGroupMembers(groupID);
            System.GC.KeepAlive(m_Impl);
            if ((ret == null))
                return null;
            else
                return new ReportParameters(ret);
        }

        public ObjectRelativeIDs Universes
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISObjectRelativeIDs ret = m_Impl.Universes;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ObjectRelativeIDs(ret);
            }
        }

        /// <summary>
        /// The property is named ReportXMLInfo but its type is ReportXSLTInfo, matching the
        /// interface member it reads.
        /// </summary>
        public ReportXSLTInfo ReportXMLInfo
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISReportXSLTInfo ret = m_Impl.ReportXMLInfo;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ReportXSLTInfo(ret);
            }
        }

        /// <summary>
        /// Both export selections are returned as raw ints, and the wrapper maps neither to an
        /// enum.
        /// </summary>
        public int ReportDefaultXMLExportSelection
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ReportDefaultXMLExportSelection;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        public int ReportSavedXMLExportSelection
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.ReportSavedXMLExportSelection;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        /// <summary>
        /// CeReportEngineType is returned without conversion.
        /// </summary>
        public CeReportEngineType ReportEngineType
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                CeReportEngineType ret = m_Impl.ReportEngineType;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        public bool IsRPTR
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.IsRPTR;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        public bool DisplayCustomDBConfiguration
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.DisplayCustomDBConfiguration;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        public bool DisplayOriginalDBConfiguration
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool ret = m_Impl.DisplayOriginalDBConfiguration;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        /// <summary>
        /// VisibleLocales, ProcessedLocales and RunLocales each make their own interface call and
        /// wrap the result in a new Locales. None of them is computed from another here.
        /// </summary>
        public Locales VisibleLocales
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISLocales ret = m_Impl.VisibleLocales;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new Locales(ret);
            }
        }

        public Locales ProcessedLocales
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISLocales ret = m_Impl.ProcessedLocales;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new Locales(ret);
            }
        }

        public Locales RunLocales
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                Internal.ISLocales ret = m_Impl.RunLocales;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new Locales(ret);
            }
        }

        /// <summary>
        /// An int read on demand. Nothing in this wrapper ties it to SchedulingEnableTotalPageCount
        /// above.
        /// </summary>
        public int TotalPageCount
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                int ret = m_Impl.TotalPageCount;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }

        public ObjectRelativeIDs CorporateCategories
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISObjectRelativeIDs ret = m_Impl.CorporateCategories;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ObjectRelativeIDs(ret);
            }
        }

        public ObjectRelativeIDs PersonalCategories
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISObjectRelativeIDs ret = m_Impl.PersonalCategories;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ObjectRelativeIDs(ret);
            }
        }

        public ObjectRelativeIDs ScopeBatchObjects
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISObjectRelativeIDs ret = m_Impl.ScopeBatchObjects;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ObjectRelativeIDs(ret);
            }
        }

        public ObjectRelativeIDs ScopeBatchDocObjects
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISObjectRelativeIDs ret = m_Impl.ScopeBatchDocObjects;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ObjectRelativeIDs(ret);
            }
        }

        public ObjectRelativeIDs SourceDocObjects
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISObjectRelativeIDs ret = m_Impl.SourceDocObjects;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ObjectRelativeIDs(ret);
            }
        }

        public FormatInfos FormatInfos
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISFormatInfos ret = m_Impl.FormatInfos;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new FormatInfos(ret);
            }
        }

        /// <summary>
        /// Like the other collection getters, this allocates a new wrapper per read and maps a null
        /// result to null.
        /// </summary>
        public ScopeBatchScopes ScopeBatchScopes
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISScopeBatchScopes ret = m_Impl.ScopeBatchScopes;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new ScopeBatchScopes(ret);
            }
        }

        public DynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings ret = m_Impl.DynamicRecipientProfileValueMappings;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new DynamicRecipientProfileValueMappings(ret);
            }
        }

        public PubDocumentVariableMappings PublicationDocumentVariableMappings
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings ret = m_Impl.PublicationDocumentVariableMappings;
                System.GC.KeepAlive(m_Impl);
                if ((ret == null))
                    return null;
                else
                    return new PubDocumentVariableMappings(ret);
            }
        }

        /// <summary>
        /// The last member: a string forwarded as is, null included.
        /// </summary>
        public string ReportFileName
        {
            get
            {
                if ((m_Impl == null))
                    throw new System.ObjectDisposedException(GetType().ToString());
                string ret = m_Impl.ReportFileName;
                System.GC.KeepAlive(m_Impl);
                return ret;
            }
        }
    }
}
