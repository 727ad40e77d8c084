/*
 * Wraps one COM prompt. It forwards the entry and removal of values, reports the prompt's
 * descriptive flags and types, and hands out related objects. The list of values and the data
 * providers come back as new Lov and DataProviders wrappers, or null. Default, previous and
 * current values come back as the raw objects the implementation returns. The enum-typed
 * properties are numeric casts from the implementation's values, and COMExceptions are rethrown
 * through REException.ConvertInteropToREException. Dispose releases the m_Impl COM reference.
 */
using System;
 using System . Runtime . InteropServices ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class Prompt : MarshalByRefObject , BusinessObjects.Enterprise.RE.IPrompt
  { 
  /// <summary>
  /// The wrapped COM object. It is null after Dispose, and members do not check for that.
  /// </summary>
  private IPrompt m_Impl;
        internal IPrompt Interface 
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal Prompt ( IPrompt impl ) { m_Impl = impl ; }
        ~Prompt()
        {
            Dispose();
        }
        public virtual void Dispose ( )
        {
            // Guarded so the COM reference is released at most once across Dispose and the
            // finalizer.
            if ( null != m_Impl )
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;
            }
            GC.SuppressFinalize(this);
        }
        public void EnterValues ( Object vt )
        {
            try
            {
                // The argument is forwarded unchanged, with no conversion or check here, so what
                // it may hold is decided by the implementation.
                m_Impl . EnterValues ( vt ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public void RemoveValues ( Object vt )
        {
            try
            {
                // Forwarded unchanged, like EnterValues.
                m_Impl . RemoveValues ( vt ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public BusinessObjects.Enterprise.RE.ILov Lov
        {
            get
            {
                try
                {
                    // Each read calls GetLOV and builds a new Lov wrapper, which later releases
                    // the reference it received. A null from GetLOV is returned as null.
                    ILov impl = m_Impl . GetLOV ( ) ;
                    if ( impl == null )
                        return null ;
                    return new Lov ( impl ) ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public BusinessObjects.Enterprise.RE.IDataProviders GetDataProviders ( )
        {
            try
            {
                // A method form over the implementation's DataProviders property. It gives a fresh
                // DataProviders wrapper per call, or null.
                IDataProviders impl = m_Impl . DataProviders ;
                if ( impl == null )
                    return null ;
                return new DataProviders ( impl ) ;
            }
            catch ( COMException x )
            {
       throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public string Name
        {
            get
            {
                try
                {
                    return m_Impl . Name ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool RequireAnswer
        {
            get
            {
                try
                {
                    // This and the following flags are read from the implementation on every
                    // access.
                    return m_Impl . RequireAnswer ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool IsConstrained
        {
            get
            {
                try
                {
                    return m_Impl . IsConstrained ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool HasLov
        {
            get
            {
                try
                {
                    // The public HasLov property maps to the implementation's HasLOV member.
                    return m_Impl . HasLOV ;
                }
                catch ( COMException x )
            {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public BusinessObjects.Enterprise.RE.PromptType Type
        {
            get
            {
                try
                {
                    // A numeric enum cast: the result is the PromptType member with the same
                    // underlying number, or an unnamed PromptType value if none matches.
                    return ( BusinessObjects.Enterprise.RE.PromptType ) m_Impl . Type ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public string InputFormat
        {
            get
            {
                try
                {
                    return m_Impl . InputFormat ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public BusinessObjects.Enterprise.RE.ObjectType ObjectType
        {
            get
            {
                try
                {
                    // The same numeric cast, into ObjectType.
                    return ( BusinessObjects.Enterprise.RE.ObjectType ) m_Impl . ObjectType ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public object GetDefaultValues ( )
        {
            try
            {
                // Returned unwrapped as object, as are GetPreviousValues and GetCurrentValues, so
                // callers must check the runtime type themselves.
                return m_Impl . DefaultValues ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public object GetPreviousValues ( )
        {
            try
            {
                return m_Impl . PreviousValues ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public object GetCurrentValues ( )
        {
            try
            {
                return m_Impl . CurrentValues ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
    }
 }
