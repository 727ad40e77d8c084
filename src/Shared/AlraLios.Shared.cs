/*
 * Provides parameter collection and parameter value types that work in one of two modes:
 * standalone, where data lives in local fields or in the inherited ArrayList, or wrapping, where
 * reads and writes are forwarded to an object from AlraLios.ReportAppServer.DataDefModel. Each
 * type picks its mode once, in its constructor, and every member then tests the wrapped reference
 * for null before doing anything. ParameterFields keeps ParameterField items, and in wrapping mode
 * many ArrayList operations throw NotSupportedException. ParameterDiscreteValue and
 * ParameterRangeValue hold single values or ranges and carry XmlSerializer attributes that map
 * each value to an element name chosen by its runtime type. Equals and GetHashCode compare local
 * state in standalone mode and hand off to the wrapped object otherwise.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Security;
using System.Runtime.InteropServices;

using System.Data;
using System.Data.Common;

using System.Resources;

using System.Web.Services;
using System.Web.Services.Protocols;

using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.Xml.Serialization;

using AlraLios.ReportAppServer.DataDefModel;

using log4net;

namespace AlraLios.Shared
{
    //This class simulates a stub ParameterFields when it is attached to a ReportDocument.
    //This is done because we might as well reflect the true state of the ParameterLists
    //that the IReportDocument maintains.
    [CLSCompliant (true)]
    [XmlInclude(typeof(ParameterField))]
    public class ParameterFields : ArrayList, IList
    {
        //Internal member to hold a IParameters if possible
        private IParameters m_Parameters = null;

        //Default empty ctor
        public ParameterFields()
        {
        }

        //copy constructor
        public ParameterFields(System.Collections.ICollection parameterFields) : base(parameterFields)
        {
            // The base constructor copies the source's items into the local list. When the source
            // is itself a ParameterFields, the new instance also takes the source's wrapped
            // IParameters reference, so both instances forward to one shared object. Every member
            // that checks m_Parameters first then ignores the local copy.
            if (parameterFields is ParameterFields)
            {
                m_Parameters = ((ParameterFields)parameterFields).m_Parameters;
            }
        }

        //Raw constructor
        public ParameterFields(IParameters fields)
        {
            // m_Parameters is assigned only in constructors, so an instance built here stays in
            // wrapping mode for its whole life and its inherited ArrayList storage stays empty.
            m_Parameters = fields;
        }

        #region public override properties
        //Capacity/Count property
        public override int Capacity
        {
            // In wrapping mode Capacity reports the wrapped count, so Capacity and Count always
            // agree there.
            get
            {
                if (m_Parameters == null)
                {
                    return base.Capacity;
                }
                else
                {
                    return m_Parameters.Count;
                }
            }
            set
            {
                // In wrapping mode the size cannot be set; the NotSupportedException message comes
                // from SharedSys.GetString, as with every other unsupported member below.
                if (m_Parameters == null)
                {
                    base.Capacity = value;
                }
                else
                {
                    throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
                }
            }
        }

        //Overriden Count property
        public override int Count
        {
            // Count bounds the loops in Equals, FindIndexOf and Merge, so in wrapping mode those
            // loops run over the wrapped items instead of the empty local list.
            get
            {
                if (m_Parameters == null)
                {
                    return base.Count;
                }
                else
                {
                    return m_Parameters.Count;
                }
            }
        }

        //Overriden IsFixedSize property
        public override bool IsFixedSize
        {
            // A wrapping list reports true here, whatever the wrapped object allows, so callers
            // that check this flag before editing will treat it as unchangeable even though Add,
            // Remove and RemoveAt still forward.
            get
            {
                if (m_Parameters == null)
                {
                    return base.IsFixedSize;
                }
                else
                {
                    return true;
                }
            }
        }

        //Overriden IsReadOnly property
        public override bool IsReadOnly
        {
            // As with IsFixedSize, a wrapping list reports read-only whatever the wrapped object
            // allows.
            get
            {
                if (m_Parameters == null)
                {
                    return base.IsReadOnly;
                }
                else
                {
                    return true;
                }
            }
        }

        //Overriden IsSynchronized property
        public override bool IsSynchronized
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base.IsSynchronized;
                }
                else
                {
                    return m_Parameters.IsSynchronized;
                }
            }
        }

        //Overriden SyncRoot property
        public override object SyncRoot
        {
            // Locking on SyncRoot in wrapping mode locks the root the wrapped object reports
            // rather than the ArrayList's own root.
            get
            {
                if (m_Parameters == null)
                {
                    return base.SyncRoot;
                }
                else
                {
                    return m_Parameters.SyncRoot;
                }
            }
        }

        //Indexer into the report parametrization.
        public ParameterField this[int index]
        {
            // This typed indexer hides ArrayList's object indexer and has no setter; assignment
            // goes through the explicit IList indexer below.
            get
            {
                if (m_Parameters == null)
                {
                    // base[index] throws ArgumentOutOfRangeException for an index outside 0 to
                    // Count - 1, and the cast throws InvalidCastException for an item that is not
                    // a ParameterField.
                    object param = base[index];
                    return ((ParameterField)param);
                }
                else
                {
                    return m_Parameters[index];
                }
            }
        }

        //Indexer for IList references, as data binding uses, in either mode. ArrayList's own
        //indexer cannot be overridden beside the typed one above.
        object IList.this[int index]
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base[index];
                }
                else
                {
                    return m_Parameters[index];
                }
            }
            // In wrapping mode the value is assigned through the wrapped object's IList indexer;
            // the cast throws InvalidCastException if that object does not implement IList. Merge
            // relies on this setter to replace fields in place.
            set
            {
                if (m_Parameters == null)
                {
                    base[index] = value;
                }
                else
                {
                    ((IList)m_Parameters)[index] = value;
                }
            }
        }

        //name only indexer
        public ParameterField this[string name]
        {
            // In standalone mode a name-only lookup passes a null report name, which FindIndexOf
            // turns into an empty string, so it matches only fields whose ReportName is null or
            // empty. For example, "Region" finds a field named "region" with no report name, but
            // not one whose ReportName is "Sub1".
            get
            {
                if (m_Parameters == null)
                {
                    return this[name, (string)null];
                }
                else
                {
                    return m_Parameters[name];
                }
            }
        }

        //name and subreport indexer
        public ParameterField this[string name, string subreportName]
        {
            get
            {
                if (m_Parameters == null)
                {
                    // Unlike Find, which returns null when nothing matches, this indexer throws
                    // ArgumentOutOfRangeException for a missing name and report pair.
                    ParameterField paramField = this.Find(name, subreportName);
                    if (paramField == null) throw (new ArgumentOutOfRangeException());
                    return paramField;
                }
                else
                {
                    return m_Parameters[name, subreportName];
                }
            }
        }
    #endregion

        #region public override methods
        /// <summary>
        /// This untyped Add is hidden from the designer and editor browsing. Calls that pass a
        /// ParameterField bind to the typed Add overload further down instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int Add(object parameterField)
        {
            // Anything that is not a ParameterField is rejected, so the local list only ever holds
            // ParameterField items, which the cast in the indexer, that FindIndexOf reads through,
            // relies on.
            if (parameterField is ParameterField)
            {
                if (m_Parameters == null)
                {
                    return base.Add(parameterField);
                }
                else
                {
                    // In wrapping mode the returned index is whatever the wrapped Add returns.
                    return m_Parameters.Add((ParameterField)parameterField);
                }
            }
            else
            {
                throw (new ArgumentException(SharedSys.GetString("IDS_INVALID_OBJECT_TYPE")));
            }
        }

        /// <summary>
        /// In standalone mode a new ParameterField is built from the four arguments, appended, and
        /// returned itself rather than its index. In wrapping mode the wrapped object creates the
        /// field.
        /// </summary>
        public virtual ParameterField Add(string name, ParameterValueKind valueType, DiscreteOrRangeKind promptingType, string reportName)
        {
            if (m_Parameters == null)
            {
                ParameterField field = new ParameterField();
                field.ParameterFieldName = name;
                field.ParameterValueType = valueType;
                field.PromptingType = promptingType;
                field.ReportName = reportName;

                base.Add(field);
                return field;
            }
            else
            {
                return m_Parameters.Add(name, valueType, promptingType, reportName);
            }
        }

        /// <summary>
        /// Same as the overload above but leaves ReportName at the ParameterField default.
        /// FindIndexOf treats a null ReportName as an empty one.
        /// </summary>
        public virtual ParameterField Add(string name, ParameterValueKind valueType, DiscreteOrRangeKind promptingType)
        {
            if (m_Parameters == null)
            {
                ParameterField field = new ParameterField();
                field.ParameterFieldName = name;
                field.ParameterValueType = valueType;
                field.PromptingType = promptingType;

                base.Add(field);
                return field;
            }
            else
            {
                return m_Parameters.Add(name, valueType, promptingType);
            }
        }

        /// <summary>
        /// Overload resolution picks this Add for ParameterField arguments, so no type check is
        /// made here.
        /// </summary>
        public virtual int Add(ParameterField parameterField)
        {
            if (m_Parameters == null)
            {
                return base.Add(parameterField);
            }
            else
            {
                return m_Parameters.Add(parameterField);
            }
        }

        /// <summary>
        /// In standalone mode the items of c go straight to the base list without the type check
        /// that Add(object) makes.
        /// </summary>
        public override void AddRange(System.Collections.ICollection c)
        {
            if (m_Parameters == null)
            {
                base.AddRange(c);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        /// <summary>
        /// All three BinarySearch overloads work only in standalone mode, with the ArrayList rules:
        /// the list must already be sorted by the same comparer.
        /// </summary>
        public override int BinarySearch(int index, int count, object value, System.Collections.IComparer comparer)
        {
            if (m_Parameters == null)
            {
                return base.BinarySearch(index, count, value, comparer);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override int BinarySearch(object value, System.Collections.IComparer comparer)
        {
            if (m_Parameters == null)
            {
                return base.BinarySearch(value, comparer);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override int BinarySearch(object value)
        {
            if (m_Parameters == null)
            {
                return base.BinarySearch(value);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        /// <summary>
        /// A wrapping list cannot be cleared in one call; Remove and RemoveAt still forward for
        /// single entries.
        /// </summary>
        public override void Clear()
        {
            if (m_Parameters == null)
            {
                base.Clear();
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        /// <summary>
        /// Cloning goes through the copy constructor. A clone of a wrapping list forwards to the
        /// same wrapped object. A clone of a standalone list holds the same ParameterField
        /// references, so changing a field through one list shows in the other.
        /// </summary>
        public override object Clone()
        {
            return new ParameterFields(this);
        }

        public override bool Contains(object item)
        {
            if (m_Parameters == null)
            {
                return base.Contains(item);
            }
            else
            {
                return m_Parameters.Contains(item);
            }
        }

        public override void CopyTo(int index, System.Array array, int arrayIndex, int count)
        {
            if (m_Parameters == null)
            {
                base.CopyTo(index, array, arrayIndex, count);
            }
            else
            {
                // Copies count items from index onward into array starting at arrayIndex. For
                // example, index 2, arrayIndex 0 and count 3 write wrapped items 2, 3 and 4 to
                // array slots 0, 1 and 2. Array.SetValue throws InvalidCastException if the
                // array's element type cannot hold a ParameterField.
                for (int outIndex = 0, inIndex = index, i = arrayIndex; outIndex < count; ++outIndex, inIndex++, i++)
                {
                    array.SetValue(m_Parameters[inIndex], i);
                }
            }
        }

        public override void CopyTo(System.Array array, int arrayIndex)
        {
            if (m_Parameters == null)
            {
                base.CopyTo(array, arrayIndex);
            }
            else
            {
                m_Parameters.CopyTo(array, arrayIndex);
            }
        }

        public override void CopyTo(System.Array array)
        {
            if (m_Parameters == null)
            {
                base.CopyTo(array);
            }
            else
            {
                // Copying to an array with no start index begins at slot 0, as the base overload
                // does.
                m_Parameters.CopyTo(array, 0);
            }
        }

        public override bool Equals(object obj)
        {
            // In standalone mode two lists are equal only when they hold Object.Equals-equal items
            // in the same positions, so [A, B] and [B, A] differ. A wrapping ParameterFields
            // argument is read through its forwarded Count and indexer.
            if (m_Parameters == null)
            {
                if (obj is ParameterFields)
                {
                    ParameterFields fields = (ParameterFields)obj;
                    // Different counts settle the result before any item is compared.
                    if (Count != fields.Count)
                    {
                        return false;
                    }

                    for (int i = 0; i < Count; ++i)
                    {
                        if (!Object.Equals(this[i], fields[i]))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                else if (obj is IParameters)
                {
                    // Against a bare IParameters, the decision is left to that object's own
                    // Equals.
                    return obj.Equals(this);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // In wrapping mode equality is entirely the wrapped object's Equals.
                return m_Parameters.Equals(obj);
            }
        }

        public override int GetHashCode()
        {
	        // The hash is the one inherited through ArrayList, which does not override
	        // Object.GetHashCode, so it depends on the instance rather than on the items Equals
	        // compares.
	        return base.GetHashCode();
        }

        public override System.Collections.IEnumerator GetEnumerator(int index, int count)
        {
            if (m_Parameters == null)
            {
                return base.GetEnumerator(index, count);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        /// <summary>
        /// In wrapping mode foreach over this list enumerates the wrapped object's items; the
        /// ranged GetEnumerator above has no such forwarding and throws.
        /// </summary>
        public override System.Collections.IEnumerator GetEnumerator()
        {
            if (m_Parameters == null)
            {
                return base.GetEnumerator();
            }
            else
            {
                return m_Parameters.GetEnumerator();
            }
        }

        /// <summary>
        /// Returns null when no field matches, which makes it the non-throwing counterpart of the
        /// two-string indexer.
        /// </summary>
        public ParameterField Find (string name, string subreportName)
        {
            if (m_Parameters == null)
            {
                int searchIndex = 0;

		        searchIndex = FindIndexOf(name, subreportName);

				if (searchIndex < 0)
				{
					return null;
				}

				// searchIndex comes from FindIndexOf, so it is at least 0 and below Count here.
				return this[searchIndex];
            }
            else
            {
                return m_Parameters[name, subreportName];
            }
        }

        // Looks up the index of the first ParameterField object that 
        // matches the inputted name and subreportName
        private int FindIndexOf (string name, string subreportName)
        {
            // Null and empty names are treated alike on both sides of the comparison, and
            // String.Compare with ignoreCase true makes matching case-insensitive. For example,
            // name "REGION" and subreport null match a field named "Region" whose ReportName is
            // null or empty.
            name = (name == null) ? String.Empty : name;
            subreportName = (subreportName == null) ? String.Empty : subreportName;
            
            // We iterate through the indexer property, which reaches the wrapped parameters
            // when there are any.
            for (int Index=0; Index < Count; ++Index)
            {
                ParameterField pf = this[Index];

                if (String.Compare(name, pf.ParameterFieldName, true) == 0)
                {
                    // Matching has a side effect: a field whose name matched and whose ReportName
                    // was null is left with String.Empty. In wrapping mode this writes to the
                    // wrapped object's field.
                    if (pf.ReportName == null) pf.ReportName = String.Empty;
                    if (String.Compare(subreportName, pf.ReportName, true) == 0)
                        return Index;
                }
            }
            
            // -1 means no field has both the name and the report name.
            return -1;
        }

        public override System.Collections.ArrayList GetRange(int index, int count)
        {
            if (m_Parameters == null)
            {
                return base.GetRange(index, count);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override int IndexOf(object value, int startIndex, int count)
        {
            if (m_Parameters == null)
            {
                return base.IndexOf(value, startIndex, count);
            }
            else
            {
                // Checks count entries starting at startIndex. For example, startIndex 1 and count
                // 2 check entries 1 and 2. Each stored item's own Equals decides the match.
                for (int outIndex = 0, inIndex = startIndex; outIndex < count; ++outIndex, ++inIndex)
                {
                    if (m_Parameters[inIndex].Equals(value))
                    {
                        return inIndex;
                    }
                }

                return -1;
            }
        }

        public override int IndexOf(object value, int startIndex)
        {
            if (m_Parameters == null)
            {
                return base.IndexOf(value, startIndex);
            }
            else
            {
                // Scans from startIndex to the end of the wrapped list and returns the first index
                // whose item equals value.
                for (int i = startIndex; i < m_Parameters.Count; ++i)
                {
                    if (m_Parameters[i].Equals(value))
                    {
                        return i;
                    }
                }

                return -1;
            }
        }

        public override int IndexOf(object value)
        {
            if (m_Parameters == null)
            {
                return base.IndexOf(value);
            }
            else
            {
                return m_Parameters.IndexOf(value);
            }
        }

        public override void Insert(int index, object value)
        {
            if (m_Parameters == null)
            {
                base.Insert(index, value);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override void InsertRange(int index, System.Collections.ICollection c)
        {
            if (m_Parameters == null)
            {
                base.InsertRange(index, c);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override int LastIndexOf(object value, int startIndex, int count)
        {
            if (m_Parameters == null)
            {
                return base.LastIndexOf(value, startIndex, count);
            }
            else
            {
                // In wrap mode a count below 1 or above the number of parameters gives -1.
                // Otherwise the scan runs backward from startIndex over count entries.
                if (count < 1 || count > m_Parameters.Count)
                {
                    return -1;
                }
                else
                {
                    // For example, startIndex 4 and count 3 check entries 4, 3 and 2, in that
                    // order, and return the highest matching index.
                    for (int i = startIndex; i > startIndex - count; --i)
                    {
                        if (m_Parameters[i].Equals(value))
                        {
                            return i;
                        }
                    }

                    return -1;
                }
            }
        }

        public override int LastIndexOf(object value, int startIndex)
        {
            if (m_Parameters == null)
            {
                return base.LastIndexOf(value, startIndex);
            }
            else
            {
                // A count of startIndex + 1 scans from startIndex down to entry 0. For example,
                // startIndex 2 checks 2, 1 and 0. With 3 entries, startIndex 3 gives count 4,
                // which is above Count, so the result is -1.
                return LastIndexOf(value, startIndex, startIndex + 1);
            }
        }

        public override int LastIndexOf(object value)
        {
            if (m_Parameters == null)
            {
                return base.LastIndexOf(value);
            }
            else
            {
                // On an empty wrapped list the count is 0, so the range check above returns -1
                // before index -1 is ever read.
                return LastIndexOf(value, m_Parameters.Count - 1, m_Parameters.Count);
            }
        }

        /// <summary>
        /// The source is read through its own Count and typed indexer, so a wrapping source
        /// supplies its wrapped fields. If the source holds two fields with the same name and
        /// report, the first is appended and the second then replaces it. For example, merging
        /// [Region, Region'] into an empty list ends with [Region'].
        /// </summary>
        public void Merge(ParameterFields sourceParamFields)
        {
            ParameterField sourceParamField = null;
            int indx = 0;
            
            for (int j=0; j < sourceParamFields.Count; j++)
            {
                sourceParamField = sourceParamFields[j];

                // The lookup uses this list's FindIndexOf, so it can also set a matching target
                // field's null ReportName to empty.
                indx = this.FindIndexOf(sourceParamField.ParameterFieldName, sourceParamField.ReportName);
                if (indx >= 0)
                {
                    // Merge replaces a field in place when a field with the same name and report
                    // already exists, ignoring case, and appends the field otherwise. Only the
                    // first match is replaced, through the IList indexer, which reaches the
                    // wrapped parameters when there are any.
                    ((IList)this)[indx] = sourceParamField;
                }
                else
                {
                    // With no match the field is appended through Add, which on a wrapping
                    // list forwards to the wrapped parameters.
                    this.Add(sourceParamField);
                }
            }
        }
        
        /// <summary>
        /// Remove, RemoveAt, the Add overloads and the IList setter are the changes that still work
        /// on a wrapping list.
        /// </summary>
        public override void Remove(object obj)
        {
            if (m_Parameters == null)
            {
                base.Remove(obj);
            }
            else
            {
                m_Parameters.Remove(obj);
            }
        }

        public override void RemoveAt(int index)
        {
            if (m_Parameters == null)
            {
                base.RemoveAt(index);
            }
            else
            {
                m_Parameters.RemoveAt(index);
            }
        }

        /// <summary>
        /// Range removal, reversing, SetRange and every Sort overload below work only in standalone
        /// mode and throw on a wrapping list.
        /// </summary>
        public override void RemoveRange(int index, int count)
        {
            if (m_Parameters == null)
            {
                base.RemoveRange(index, count);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override void Reverse(int index, int count)
        {
            if (m_Parameters == null)
            {
                base.Reverse(index, count);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override void Reverse()
        {
            if (m_Parameters == null)
            {
                base.Reverse();
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override void SetRange(int index, System.Collections.ICollection c)
        {
            if (m_Parameters == null)
            {
                base.SetRange(index, c);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override void Sort(int index, int count, System.Collections.IComparer comparer)
        {
            if (m_Parameters == null)
            {
                base.Sort(index, count, comparer);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override void Sort(System.Collections.IComparer comparer)
        {
            if (m_Parameters == null)
            {
                base.Sort(comparer);
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override void Sort()
        {
            if (m_Parameters == null)
            {
                base.Sort();
            }
            else
            {
                throw (new System.NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")));
            }
        }

        public override System.Array ToArray(Type type)
        {
            if (m_Parameters == null)
            {
                return base.ToArray(type);
            }
            else
            {
                // The wrapped items are first copied into an object array, then Array.Copy moves
                // them into a new array of the requested type. Array.Copy throws
                // InvalidCastException if an item cannot be stored as that type;
                // typeof(ParameterField) gives a ParameterField[] of Count items.
                object[] parameters = new object[m_Parameters.Count];
                m_Parameters.CopyTo(parameters, 0);

                Array dest = Array.CreateInstance(type, m_Parameters.Count);
                Array.Copy(parameters, dest, parameters.Length);

                return dest;
            }
        }

        public override object[] ToArray()
        {
            if (m_Parameters == null)
            {
                return base.ToArray();
            }
            else
            {
                // The result is a snapshot: later changes to the wrapped object are not reflected
                // in it.
                object[] parameters = new object[m_Parameters.Count];
                m_Parameters.CopyTo(parameters, 0);
                return parameters;
            }
        }
        #endregion
    }




////////////////////////

    //This class simulates a stub ParameterDiscreteValue when it is attached to a ParameterField.
    //This is done because we might as well reflect the true state of the values
    //that the IReportDocument maintains.
    [XmlRoot]
    [CLSCompliant (true)]
    public class ParameterDiscreteValue : ParameterValue, ICloneable
    {
        /// <summary>
        /// When set, Description, Value and DisplayValue read and write through this object, while
        /// Ancestors always uses the local list.
        /// </summary>
        private IParameterDiscreteValue m_ParameterValue = null;
        /// <summary>
        /// Local description used only in standalone mode; it starts empty, not null.
        /// </summary>
        private string m_Description = String.Empty;
        private object m_Value = null;
        private object m_DisplayValue = null;
        /// <summary>
        /// Null means no ancestor list at all, which is kept distinct from an empty list through
        /// the constructors and serialization.
        /// </summary>
        private IList<ParameterDiscreteValue> m_Ancestors = null;

        //Empty ctor
        public ParameterDiscreteValue()
        {
            // Kind is the base class property; a new standalone value is always discrete.
            Kind = DiscreteOrRangeKind.DiscreteValue;
        }

        //Copy ctor
        public ParameterDiscreteValue(ParameterDiscreteValue value): base()
        {
            // Every value is read through the source's properties, so a wrapping source gives its
            // current wrapped values. The copy never takes m_ParameterValue, so it is a standalone
            // snapshot.
            Kind = value.Kind;
            // Assigning the fields directly skips the SharedUtils.ConvertToDecimal step that the
            // Value and DisplayValue setters apply.
            m_Value = value.Value;
            m_DisplayValue = value.DisplayValue;
            // The ancestor list is shared by reference, so adding to it through the copy also
            // changes the source's list.
            Ancestors = value.Ancestors;
        }

        //Raw ctor
        public ParameterDiscreteValue(IParameterDiscreteValue value): base()
        {
            // The wrapped value is kept, and from here on Description, Value and DisplayValue are
            // read from it rather than from the cached fields.
            m_ParameterValue = value;
            Kind = DiscreteOrRangeKind.DiscreteValue;

            //cache the value and other properites
            m_Value = value.Value;
            m_DisplayValue = value.DisplayValue;

            //Make a copy of the IList
            IList<IParameterDiscreteValue> ancestors = value.Ancestors;
            //consistency check
            if (ancestors != null)
            {
                //We have to use this class type (ParameterDiscreteValue) rather than IParameterDiscreteValue
                m_Ancestors = new List<ParameterDiscreteValue>();
                // Each wrapped ancestor gets a new wrapping ParameterDiscreteValue, which converts
                // its own ancestors the same way. The list is built once, so ancestors added to
                // the wrapped object later do not show up here.
                foreach (IParameterDiscreteValue dv in ancestors)
                {
                    m_Ancestors.Add(new ParameterDiscreteValue(dv));
                }
            }
            else
            {
                // A null source list stays null rather than becoming an empty list.
                m_Ancestors = null;
            }
        }

        #region public properites
        public override string Description
        {
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_Description;
                }
                else
                {
                    return m_ParameterValue.Description;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    m_Description = value;
                }
                else
                {
                    m_ParameterValue.Description = value;
                }
            }
        }

        /// <summary>
        /// XmlSerializer chooses the element name from the runtime type of Value: a double is
        /// written as ValueDouble and a decimal as ValueCurrency. When reading, the element name
        /// decides the type that is created.
        /// </summary>
        [XmlElement("ValueDateTime", typeof(System.DateTime))]
        [XmlElement("ValueDouble", typeof(double))]
        [XmlElement("ValueBool", typeof(bool))]
        [XmlElement("ValueCurrency", typeof(decimal))]
        [XmlElement("ValueString", typeof(string), IsNullable = true)]
        public object Value
        {
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_Value;
                }
                else
                {
                    return m_ParameterValue.Value;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    // Only standalone storage passes through SharedUtils.ConvertToDecimal; in
                    // wrapping mode the value reaches the wrapped object unchanged.
                    m_Value = SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_ParameterValue.Value = value;
                }
            }
        }

        /// <summary>
        /// Same type-to-element mapping as Value, with DisplayValue element names.
        /// </summary>
        [XmlElement("DisplayValueDateTime", typeof(System.DateTime))]
        [XmlElement("DisplayValueBool", typeof(bool))]
        [XmlElement("DisplayValueDouble", typeof(double))]
        [XmlElement("DisplayValueString", typeof(string), IsNullable = true)]
        [XmlElement("DisplayValueCurrency", typeof(decimal))]
        public object DisplayValue
        {
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_DisplayValue;
                }
                else
                {
                    return m_ParameterValue.DisplayValue;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    // As with Value, only standalone storage passes through
                    // SharedUtils.ConvertToDecimal.
                    m_DisplayValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_ParameterValue.DisplayValue = value;
                }
            }
        }

        /// <summary>
        /// Excluded from XML; Internal_Ancestors carries the same list through serialization.
        /// </summary>
        [XmlIgnore]
        public IList<ParameterDiscreteValue> Ancestors
        {
            get
            {
                return m_Ancestors;
            }
            set
            {
                m_Ancestors = value;
            }
        }

        /// <summary>
        /// This property carries Ancestors through XML, because the Ancestors property is
        /// an IList, which XmlSerializer cannot handle. The cast returns null for any IList that is
        /// not a List&lt;ParameterDiscreteValue&gt;, so such ancestors are not written out.
        /// </summary>
        [XmlElement("Ancestors")]
        public List<ParameterDiscreteValue> Internal_Ancestors
        {
            get
            {
                return m_Ancestors as List<ParameterDiscreteValue>;
            }
            set
            {
                // On deserialization the list read from the Ancestors elements becomes the
                // Ancestors list.
                m_Ancestors = value;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// A clone of a wrapping value is a standalone snapshot taken through the copy constructor.
        /// </summary>
        public virtual Object Clone()
        {
            return new ParameterDiscreteValue(this);
        }

        public override bool Equals(object obj)
        {
            // Standalone equality compares only Value and ignores Description, DisplayValue and
            // Ancestors. Object.Equals uses the boxed type's Equals, so a boxed decimal 5 and a
            // boxed double 5 are not equal.
            if (m_ParameterValue == null)
            {
                if (obj is ParameterDiscreteValue)
                {
                    ParameterDiscreteValue value = (ParameterDiscreteValue)obj;
                    return Object.Equals(m_Value, value.Value);
                }
                else if (obj is IParameterDiscreteValue)
                {
                    // Against a bare IParameterDiscreteValue, the other object's Equals decides.
                    return obj.Equals(this);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // In wrapping mode equality is the wrapped object's.
                return m_ParameterValue.Equals(obj);
            }
        }

        public override int GetHashCode()
        {
            // The hash uses the same data Equals uses: the wrapped object in wrapping mode,
            // otherwise only m_Value, with null giving 0.
            if (m_ParameterValue != null)
            {
                return m_ParameterValue.GetHashCode();
            }
            else if (m_Value == null)
            {
                return 0;
            }
            else
            {
                return m_Value.GetHashCode();
            }
        }
        #endregion
    }





/////////////////////

    [XmlRoot]
    [CLSCompliant (true)]
    public class ParameterRangeValue : ParameterValue, ICloneable
    {
        //Internal data 
        private IParameterRangeValue m_ParameterValue = null;
        /// <summary>
        /// Local storage used only while m_ParameterValue is null. StartValue corresponds to the
        /// wrapped LowerBound and EndValue to its UpperBound.
        /// </summary>
        private object	m_StartValue = null;
        private object	m_EndValue = null;
        private object	m_DisplayStartValue = null;
        private object	m_DisplayEndValue = null;
        /// <summary>
        /// Both bounds default to inclusive for a new standalone range.
        /// </summary>
        private RangeBoundType m_UpperBoundType = RangeBoundType.BoundInclusive;
        private RangeBoundType m_LowerBoundType = RangeBoundType.BoundInclusive;
        private string	m_Description = String.Empty;

        //Empty ctor
        public ParameterRangeValue()
        {
            // Kind is the base class property; a new standalone range is always a range value.
            Kind = DiscreteOrRangeKind.RangeValue;
        }

        //Copy ctor
        public ParameterRangeValue(ParameterRangeValue value): base()
        {
            // Values are read through the source's properties, so a wrapping source gives its
            // current wrapped values. m_ParameterValue is not copied, so the result is standalone.
            // Assigning the fields directly skips ConvertToDecimal.
            Kind = value.Kind;
            m_StartValue = value.StartValue;
            m_EndValue = value.EndValue;
            m_DisplayStartValue = value.DisplayStartValue;
            m_DisplayEndValue = value.DisplayEndValue;
            // Bound kinds are copied through the int forms, which read through the enum properties.
            // A wrapping source therefore passes on the report's bound kinds.
            UUpperBoundType = value.UUpperBoundType;
            ULowerBoundType = value.ULowerBoundType;
        }

        //Raw ctor
        public ParameterRangeValue(IParameterRangeValue value): base()
        {
            // Nothing is cached in wrapping mode; every property below forwards on each access.
            Kind = DiscreteOrRangeKind.RangeValue;
            m_ParameterValue = value;
        }

        /// <summary>
        /// A clone of a wrapping range is a standalone snapshot taken through the copy constructor.
        /// </summary>
        public virtual Object Clone()
        {
            return new ParameterRangeValue(this);
        }

        #region public properties
        public override string Description
        {
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_Description;
                }
                else
                {
                    return m_ParameterValue.Description;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    m_Description = value;
                }
                else
                {
                    m_ParameterValue.Description = value;
                }
            }
        }

        /// <summary>
        /// the starting value for a ranged parameter. In the SDK, this method returns
        /// type "object" for IL language interop purposes. In .Net however, the actual value returned
        /// can be directly casted to its known system type. 
        /// For example, if this property returns the actual system type "String", it can be casted and 
        /// manipulated as a native .Net framework string 
        /// </summary>
        [XmlElement("StartValueString", typeof(string), IsNullable = true)]
        [XmlElement("StartValueDouble", typeof(double))]
        [XmlElement("StartValueBool", typeof(bool))]
        [XmlElement("StartValueDateTime", typeof(System.DateTime))]
        [XmlElement("StartValueCurrency", typeof(decimal))]
        public object StartValue
        {
            // In wrapping mode the start value is the wrapped LowerBound.
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_StartValue;
                }
                else
                {
                    return m_ParameterValue.LowerBound;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    // Only standalone storage passes through SharedUtils.ConvertToDecimal; the
                    // wrapped LowerBound gets the value unchanged.
                    m_StartValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_ParameterValue.LowerBound = value;
                }
            }
        }


        /// <summary>
        /// the ending value for a ranged parameter. In the SDK, this method returns
        /// type "object" for IL language interop purposes. In .Net however, the actual value returned
        /// can be directly casted to its known system type. 
        /// For example, if this property returns the actual system type "String", it can be casted and 
        /// manipulated as a native .Net framework string 
        /// </summary>
        [XmlElement("EndValueString", typeof(string), IsNullable = true)]
        [XmlElement("EndValueBool", typeof(bool))]
        [XmlElement("EndValueDouble", typeof(double))]
        [XmlElement("EndValueDateTime", typeof(System.DateTime))]
        [XmlElement("EndValueCurrency", typeof(decimal))]
        public object EndValue
        {
            //NOTE: the seriliazation and deserialization process consults
            //these properties.
            get
            {
                // In wrapping mode the end value is the wrapped UpperBound.
                if (m_ParameterValue == null)
                {
                    return m_EndValue;
                }
                else
                {
                    return m_ParameterValue.UpperBound;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    // Only standalone storage passes through SharedUtils.ConvertToDecimal, as in
                    // StartValue.
                    m_EndValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_ParameterValue.UpperBound = value;
                }
            }
        }

        /// <summary>
        /// the label value for the starting value for a ranged parameter. In the SDK, this method returns
        /// type "object" for IL language interop purposes. In .Net however, the actual value returned
        /// can be directly casted to its known system type. 
        /// For example, if this property returns the actual system type "String", it can be casted and 
        /// manipulated as a native .Net framework string 
        /// </summary>
        [XmlElement("DisplayStartValueString", typeof(string), IsNullable = true)]
        [XmlElement("DisplayStartValueDateTime", typeof(System.DateTime))]
        [XmlElement("DisplayStartValueCurrency", typeof(decimal))]
        [XmlElement("DisplayStartValueDouble", typeof(double))]
        [XmlElement("DisplayStartValueBool", typeof(bool))]
        public object DisplayStartValue
        {
            // The display start value forwards to the wrapped property of the same name.
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_DisplayStartValue;
                }
                else
                {
                    return m_ParameterValue.DisplayStartValue;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    // Standalone display values pass through SharedUtils.ConvertToDecimal, like
                    // StartValue.
                    m_DisplayStartValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_ParameterValue.DisplayStartValue = value;
                }
            }
        }

        /// <summary>
        /// the label value for the ending value for a ranged parameter. In the SDK, this method returns
        /// type "object" for IL language interop purposes. In .Net however, the actual value returned
        /// can be directly casted to its known system type. 
        /// For example, if this property returns the actual system type "String", it can be casted and 
        /// manipulated as a native .Net framework string 
        /// </summary>
        [XmlElement("DisplayEndValueString", typeof(string), IsNullable = true)]
        [XmlElement("DisplayEndValueDateTime", typeof(System.DateTime))]
        [XmlElement("DisplayEndValueDouble", typeof(double))]
        [XmlElement("DisplayEndValueBool", typeof(bool))]
        [XmlElement("DisplayEndValueCurrency", typeof(decimal))]
        public object DisplayEndValue
        {
            // The display end value forwards to the wrapped property of the same name.
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_DisplayEndValue;
                }
                else
                {
                    return m_ParameterValue.DisplayEndValue;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    m_DisplayEndValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_ParameterValue.DisplayEndValue = value;
                }
            }
        }

        /// <summary>
        /// DO NOT USE THIS METHOD. This method exists for marshalling and COM interop purposes. Use the sister 
        /// method that takes an enumeration as a value instead
        /// </summary>
        [XmlAttribute]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UUpperBoundType
        {
            get
            {
                // The int form reads through the enum property, so a wrapping instance reports the
                // report value's bound kind. XML serialization reads this getter.
                return (int)UpperBoundType;
            }
            // Casting an int to an enum does not check the range, so any int, including one
            // matching no RangeBoundType member, is stored or forwarded.
            set
            {
                UpperBoundType = (RangeBoundType)value;
            }
        }

        /// <summary>
        /// the range boundary type for the ending value of a ranged parameter
        /// </summary>
        [XmlIgnore]
        public RangeBoundType UpperBoundType
        {
            // XML carries this value only through UUpperBoundType, because this enum form is
            // excluded with XmlIgnore.
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_UpperBoundType;
                }
                else
                {
                    return m_ParameterValue.UpperBoundType;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    m_UpperBoundType = value;
                }
                else
                {
                    m_ParameterValue.UpperBoundType = value;
                }
            }
        }

        /// <summary>
        /// DO NOT USE THIS METHOD. This method exists for marshalling and COM interop purposes. Use the sister 
        /// method that takes an enumeration as a value instead
        /// </summary>
        [Browsable(false)]
        [XmlAttribute]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int ULowerBoundType
        {
            get
            {
                // The int form reads through the enum property, just like UUpperBoundType.
                return (int)LowerBoundType;
            }
            // As with UUpperBoundType, any int is cast to RangeBoundType without a range check.
            set
            {
                LowerBoundType = (RangeBoundType)value;
            }
        }

        /// <summary>
        /// the range boundary type for the starting value of a ranged parameter
        /// </summary>
        [XmlIgnore]
        public RangeBoundType LowerBoundType
        {
            // XML carries this value only through ULowerBoundType.
            get
            {
                if (m_ParameterValue == null)
                {
                    return m_LowerBoundType;
                }
                else
                {
                    return m_ParameterValue.LowerBoundType;
                }
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    m_LowerBoundType = value;
                }
                else
                {
                    m_ParameterValue.LowerBoundType = value;
                }
            }
        }
        #endregion

        #region public methods
        public override bool Equals (object obj)
        {
            if (m_ParameterValue == null)
            {
                if (obj is ParameterRangeValue)
                {
                    ParameterRangeValue value = (ParameterRangeValue)obj;
                    // Both bound kinds must match. A start value is compared only when the lower
                    // bound is not NoBound, and an end value only when the upper bound is not
                    // NoBound. For example, two ranges whose lower bounds are both NoBound, with
                    // start values 1 and 9 and the same inclusive end 10, are equal. The other
                    // side is read through its properties, so a wrapping argument supplies its
                    // wrapped values.
                    return (m_LowerBoundType == value.LowerBoundType) && (m_LowerBoundType == RangeBoundType.NoBound || Object.Equals(m_StartValue, value.StartValue)) && (m_UpperBoundType == value.UpperBoundType) && (m_UpperBoundType == RangeBoundType.NoBound || Object.Equals(m_EndValue, value.EndValue));
                }
                else if (obj is IParameterRangeValue)
                {
                    // Against a bare IParameterRangeValue, the other object's Equals decides.
                    return obj.Equals(this);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // In wrapping mode equality is the wrapped object's.
                return m_ParameterValue.Equals(obj);
            }
        }

        public override int GetHashCode()
        {
            if (m_ParameterValue != null)
            {
                return m_ParameterValue.GetHashCode();
            }

            // With no lower bound only the end value is hashed, and with no upper bound only the
            // start value.
            if (m_LowerBoundType == RangeBoundType.NoBound)
            {
                if (m_EndValue == null)
                {
                    return 0;
                }
                else
                {
                    return m_EndValue.GetHashCode();
                }
            }
            else if (m_UpperBoundType == RangeBoundType.NoBound)
            {
                if (m_StartValue == null)
                {
                    return 0;
                }
                else
                {
                    return m_StartValue.GetHashCode();
                }
            }
            else
            {
                // With both bounds set, a null start or end value gives 0. Otherwise the two
                // hashes are combined with XOR, so start 5 and end 5 hash to 0, and swapping the
                // start and end values gives the same hash.
                if (m_StartValue == null || m_EndValue == null)
                {
                    return 0;
                }
                else
                {
                    return m_StartValue.GetHashCode() ^ m_EndValue.GetHashCode();
                }
            }
        }
        #endregion
    }
}
