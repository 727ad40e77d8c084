/*
 * Presents a COM prompt collection as Prompt wrappers. It offers a count, plus lookups by id, by
 * index and through an indexer, which all go through GetItem. It also offers enumeration, which
 * copies and wraps every element up front. COMExceptions from the lookups and Count are rethrown
 * through REException.ConvertInteropToREException. Dispose releases the m_Impl COM reference, and
 * the finalizer does so if Dispose was never called.
 */
using System;
 using System . Runtime . InteropServices ;
 using System . Collections ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class Prompts : MarshalByRefObject, BusinessObjects.Enterprise.RE.IPrompts
  { 
  /// <summary>
  /// The wrapped COM object. It is cleared by Dispose, after which the members below cannot be
  /// used.
  /// </summary>
  private IPrompts m_Impl;
        internal IPrompts Interface
        {
            get
            {
                return m_Impl; 
            }
        }
  internal Prompts ( IPrompts impl ) { m_Impl = impl; }
        ~Prompts()
        {
            Dispose();
        }
        public IEnumerator GetEnumerator ( )
        {
            // The elements are materialised into an ArrayList of Prompt wrappers, and each wrapper
            // later releases its element's COM reference through its own Dispose or finalizer.
            IEnumerator enumerator = m_Impl . GetEnumerator ( ); 
            ArrayList items = new ArrayList ( ) ;
            while ( enumerator . MoveNext ( ) )
            {
                items . Add ( new Prompt ( ( IPrompt ) enumerator . Current ) ) ;
            }
            return items . GetEnumerator ( ) ;
        }
        public virtual void Dispose ( )
        {
            // The null check keeps repeated Dispose calls from releasing twice.
            if ( null != m_Impl ) 
            {
                Marshal . ReleaseComObject ( m_Impl ); 
                m_Impl = null;  
            }
            GC . SuppressFinalize ( this ) ;
        }
        public int Count
        {
            get
            {
                try
                {
                    return m_Impl . Count ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        /// <summary>
        /// Accepts a string id or a boxed int index as Object and forwards it unchanged. A null
        /// result stays null; otherwise a new Prompt is returned per call.
        /// </summary>
        private BusinessObjects.Enterprise.RE.IPrompt GetItem ( Object index )
        {
            try
            {
                IPrompt impl = m_Impl.Item( index );
                if ( impl == null )
                    return null;
                return new Prompt( impl ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public BusinessObjects.Enterprise.RE.IPrompt ItemByID ( string id )
        {
            return GetItem( id );
        }
        public BusinessObjects.Enterprise.RE.IPrompt ItemByIndex ( int index )
        {
            return GetItem( index );
        }
        /// <summary>
        /// The indexer forwards to ItemByIndex and inherits its behaviour.
        /// </summary>
        public BusinessObjects.Enterprise.RE.IPrompt this [ Int32 pos ]
        {
            get
            {
                return ItemByIndex( pos ) ;
            }
        }
    }
 }
