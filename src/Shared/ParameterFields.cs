using System;
using log4net;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using AlraLios.Shared;

namespace AlraLios.Shared
{
    /// <summary>
    /// Works in one of two modes, fixed at construction. With m_Parameters null it is an ArrayList
    /// of ParameterField entries. Otherwise the members here forward to the wrapped IParameters or
    /// throw NotSupportedException. XmlInclude lets XmlSerializer write the ParameterField elements
    /// held in the untyped ArrayList.
    /// </summary>
    [CLSCompliant(true)]
    [XmlInclude(typeof(ParameterField))]
    public class ParameterFields : ArrayList, IList
    {
        /// <summary>
        /// Null selects own-storage mode. Only the constructors assign it, so an instance never
        /// switches mode.
        /// </summary>
        IParameters m_Parameters = null;

        public ParameterFields()
        {
        }

        /// <summary>
        /// Copies the source's entries into this list through the base constructor. When the source
        /// wraps an external parameter set, that same set is shared rather than copied, so the new
        /// instance and the source see each other's adds and removes through it.
        /// </summary>
        public ParameterFields(ICollection parameterFields) : base(parameterFields)
        {
            if (parameterFields is ParameterFields)
            	m_Parameters = ((ParameterFields)parameterFields).m_Parameters;
        }

        /// <summary>
        /// The IParameters is held by reference, so changes made through either side show in the
        /// other. Passing null gives an empty list in own mode.
        /// </summary>
        public ParameterFields(IParameters fields)
        {
            m_Parameters = fields;
        }

        // Summary:
        //     Gets or sets the number of elements that the System.Collections.ArrayList
        //     can contain.
        //
        // Returns:
        //     The number of elements that the System.Collections.ArrayList can contain.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     Capacity is set to a value that is less than System.Collections.ArrayList.Count.
        //
        //   System.OutOfMemoryException:
        //     There is not enough memory available on the system.
        public override int Capacity 
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base.Capacity;
                }
                // In wrapped mode capacity always equals Count, and setting it throws.
                return this.m_Parameters.Count;
            }
            set
            {
                if (m_Parameters == null)
                {
                    base.Capacity = value;
                }
                else
                {
                    throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
                }
            }
        }
        //
        // Summary:
        //     Gets the number of elements actually contained in the System.Collections.IList.
        //
        // Returns:
        //     The number of elements actually contained in the System.Collections.ArrayList.
        public override int Count 
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base.Count;
                }
                return m_Parameters.Count;
            }
        }
        //
        // Summary:
        //     Gets a value indicating whether the System.Collections.IList has a fixed
        //     size.
        //
        // Returns:
        //     true if the System.Collections.ArrayList has a fixed size; otherwise, false.
        public override bool IsFixedSize 
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base.IsFixedSize;
                }
                // Wrapped mode always reports a fixed size, yet Add, Remove and RemoveAt still
                // pass through to the wrapped set. Code that checks this flag before adding will
                // not add to a wrapped list.
                return true;
            }
        }
        //
        // Summary:
        //     Gets a value indicating whether the System.Collections.IList is read-only.
        //
        // Returns:
        //     true if the System.Collections.ArrayList is read-only; otherwise, false.
        public override bool IsReadOnly 
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base.IsReadOnly;
                }
                // Wrapped mode always reports read-only, with the same pass-through caveat as
                // IsFixedSize.
                return true;
            }
        }
        //
        // Summary:
        //     Gets a value indicating whether access to the System.Collections.IList is
        //     synchronized (thread safe).
        //
        // Returns:
        //     true if access to the System.Collections.ArrayList is synchronized (thread
        //     safe); otherwise, false. In the default implementation of System.Collections.ArrayList,
        //     this property always returns false.
        public override  bool IsSynchronized 
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base.IsSynchronized;
                }
                return m_Parameters.IsSynchronized;
            }
        }
        //
        // Summary:
        //     Gets an object that can be used to synchronize access to the System.Collections.IList.
        //
        // Returns:
        //     An object that can be used to synchronize access to the System.Collections.ArrayList.
        //     In the default implementation of System.Collections.ArrayList, this property
        //     always returns the current instance.
        public override object SyncRoot 
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base.SyncRoot;
                }
                return m_Parameters.SyncRoot;
            }
        }

        //
        // Summary:
        //     Gets the element at the specified index.
        //
        // Parameters:
        //   index:
        //     The zero-based index of the element to get.
        //
        // Returns:
        //     The element at the specified index.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     index is outside the range of valid indexes for the System.Collections.ArrayList.
        public ParameterField this[int index] 
        {
            get
            {
                if (m_Parameters == null)
                {
                    object value = base[index];
                    // Only the Add overloads check element types. Insert, AddRange and SetRange
                    // accept any object, and reading such an entry here throws
                    // InvalidCastException. A null entry returns null.
                    return (ParameterField)value;
                }
                return m_Parameters[index];
            }
        }

        /// <summary>
        /// Reads and writes by index through an IList reference, as data binding does, in either
        /// mode. ArrayList's own indexer cannot be overridden beside the typed one above.
        /// </summary>
        object IList.this[int index]
        {
            get
            {
                if (m_Parameters == null)
                {
                    return base[index];
                }
                return m_Parameters[index];
            }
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

        //
        // Summary:
        //     Gets the parameter field with the specified name.
        //
        // Parameters:
        //   name:
        //     The name of the parameter field.
        //
        // Returns:
        //     The parameter field with the specified name.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     No parameter field with the specified name was found.
        public ParameterField this[string name] 
        {
            get
            {
                if (m_Parameters == null)
                {
                    // With no subreport name, only fields whose ReportName is null or empty match,
                    // so this finds main-report parameters only.
                    return this[name, null];
                }
                return m_Parameters[name];
            }
        }

        //
        // Summary:
        //     Gets the parameter field with the specified name in the specified subreport.
        //
        // Parameters:
        //   name:
        //     The name of the parameter field.
        //
        //   subreportName:
        //     The name of the subreport that holds the parameter field.
        //
        // Returns:
        //     The parameter field with the specified name.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     No matching parameter field was found.
        public ParameterField this[string name, string subreportName] 
        {
            get
            {
                if (m_Parameters == null)
                {
                    ParameterField field = Find(name, subreportName);
                    if (field == null)
                    {
                        // Find returns null on no match, and this indexer turns that into
                        // ArgumentOutOfRangeException. Call Find when absence is expected.
                        throw new ArgumentOutOfRangeException();
                    }
                    return field;
                }
                return m_Parameters[name, subreportName];
            }
        }


        //
        // Summary:
        //     Adds an object to the end of the System.Collections.ArrayList.
        //
        // Parameters:
        //   value:
        //     The System.Object to be added to the end of the System.Collections.ArrayList.
        //
        // Returns:
        //     The System.Collections.ArrayList index at which the value has been added.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     value is not a ParameterField.
        //
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int Add(object parameterField)
        {
            // Only calls whose argument is typed object reach this check. A null or ParameterField
            // argument binds to Add(ParameterField), which stores it without checking. A null
            // passed as object is not a ParameterField and is rejected here.
            if (parameterField is ParameterField)
            {
                if (m_Parameters == null)
                {
                    return base.Add(parameterField);
                }
                return this.m_Parameters.Add((ParameterField)parameterField);
            }
            throw new ArgumentException(SharedSys.GetString("IDS_INVALID_OBJECT_TYPE"));
        }

        /// <summary>
        /// Own mode builds and appends a new field without looking for an existing one with the
        /// same name and report, so duplicates can arise and lookups return the first.
        /// </summary>
        public virtual ParameterField Add(string name, ParameterValueKind valueType, DiscreteOrRangeKind promptingType, string reportName)
        {
            if (m_Parameters == null)
            {
                ParameterField parameterField = new ParameterField();
                parameterField.ParameterFieldName = name;
                parameterField.ParameterValueType = valueType;
                parameterField.PromptingType = promptingType;
                parameterField.ReportName = reportName;
                base.Add(parameterField);
                return parameterField;
            }
            return m_Parameters.Add(name, valueType, promptingType, reportName);
        }

        /// <summary>
        /// Same as the four-argument overload except that ReportName is left as ParameterField's
        /// constructor sets it. If that is null, FindIndexOf treats it as the main report.
        /// </summary>
        public virtual ParameterField Add(string name, ParameterValueKind valueType, DiscreteOrRangeKind promptingType)
        {
            if (m_Parameters == null)
            {
                ParameterField parameterField = new ParameterField();
                parameterField.ParameterFieldName = name;
                parameterField.ParameterValueType = valueType;
                parameterField.PromptingType = promptingType;
                base.Add(parameterField);
                return parameterField;
            }
            return m_Parameters.Add(name, valueType, promptingType);
        }

        /// <summary>
        /// Stores the field reference, not a copy. In own mode null is stored as well.
        /// </summary>
        public virtual int Add(ParameterField parameterField)
        {
            if (m_Parameters == null)
            {
                return base.Add(parameterField);
            }
            return this.m_Parameters.Add(parameterField);
        }


        //
        // Summary:
        //     Adds the elements of an System.Collections.ICollection to the end of the System.Collections.ArrayList.
        //
        // Parameters:
        //   c:
        //     The System.Collections.ICollection whose elements should be added to the
        //     end of the System.Collections.ArrayList. The collection itself cannot be
        //     null, but it can contain elements that are null.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     c is null.
        //
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
        public override void AddRange(ICollection c)
        {
            // This member and the others that throw in wrapped mode (BinarySearch, Clear,
            // GetRange, Insert, InsertRange, RemoveRange, Reverse, SetRange, Sort and
            // GetEnumerator(int, int)) have no pass-through to the wrapped set. They throw
            // NotSupportedException there instead of touching the local list.
            if (m_Parameters == null)
            {
                base.AddRange(c);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Searches a range of elements in the sorted System.Collections.ArrayList for
        //     an element using the specified comparer and returns the zero-based index
        //     of the element.
        //
        // Parameters:
        //   index:
        //     The zero-based starting index of the range to search.
        //
        //   count:
        //     The length of the range to search.
        //
        //   value:
        //     The System.Object to locate. The value can be null.
        //
        //   comparer:
        //     The System.Collections.IComparer implementation to use when comparing elements.
        //     -or- null to use the System.IComparable implementation of each element.
        //
        // Returns:
        //     The zero-based index of value in the sorted System.Collections.ArrayList,
        //     if value is found; otherwise, a negative number, which is the bitwise complement
        //     of the index of the next element that is larger than value or, if there
        //     is no larger element, the bitwise complement of System.Collections.ArrayList.Count.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     comparer is null, and value does not implement the System.IComparable interface.
        //
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     index and count do not denote a valid range in the System.Collections.ArrayList.
        //
        //   System.InvalidOperationException:
        //     The System.Collections.IComparer implementation calls the ReadOnly method
        //     of the ArrayList.
        public override int BinarySearch(int index, int count, object value, IComparer comparer)
        {
            if (m_Parameters == null)
            {
                return base.BinarySearch(index, count, value, comparer);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
       }
        //
        // Summary:
        //     Searches the entire sorted System.Collections.ArrayList for an element using
        //     the specified comparer and returns the zero-based index of the element.
        //
        // Parameters:
        //   value:
        //     The System.Object to locate. The value can be null.
        //
        //   comparer:
        //     The System.Collections.IComparer implementation to use when comparing elements.
        //     -or- null to use the System.IComparable implementation of each element.
        //
        // Returns:
        //     The zero-based index of value in the sorted System.Collections.ArrayList,
        //     if value is found; otherwise, a negative number, which is the bitwise complement
        //     of the index of the next element that is larger than value or, if there
        //     is no larger element, the bitwise complement of System.Collections.ArrayList.Count.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     comparer is null, and value does not implement the System.IComparable interface.
        //
        //   System.InvalidOperationException:
        //     The System.Collections.IComparer implementation calls the ReadOnly method
        //     of the ArrayList.
        public override int BinarySearch(object value, IComparer comparer)
        {
            if (m_Parameters == null)
            {
                return base.BinarySearch(value, comparer);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Searches the entire sorted System.Collections.ArrayList for an element using
        //     the System.IComparable interface implemented by each element of the System.Collections.ArrayList
        //     and by the specified object.
        //
        // Parameters:
        //   value:
        //     The System.Object to locate. The value can be null.
        //
        // Returns:
        //     The zero-based index of value in the sorted System.Collections.ArrayList,
        //     if value is found; otherwise, a negative number, which is the bitwise complement
        //     of the index of the next element that is larger than value or, if there
        //     is no larger element, the bitwise complement of System.Collections.ArrayList.Count.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     value does not implement the System.IComparable interface, and the search
        //     encounters an element that does not implement the System.IComparable interface.
        //
        //   System.InvalidOperationException:
        //     value is null, and the search encounters an element that does not implement
        //     the System.IComparable interface.
        public override int BinarySearch(object value)
        {
            if (m_Parameters == null)
            {
                return base.BinarySearch(value);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Removes all elements from the System.Collections.ArrayList.
        //
        // Exceptions:
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
        public override void Clear()
        {
            if (m_Parameters == null)
            {
                base.Clear();
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Creates a shallow copy of the System.Collections.ArrayList.
        //
        // Returns:
        //     A shallow copy of the System.Collections.ArrayList.
        public override object Clone()
        {
            // In own mode this yields a new list holding the same ParameterField objects, so edits
            // to a field show in both lists while adds and removes do not. In wrapped mode it
            // yields a second wrapper over the same external set.
            return new ParameterFields(this);
        }
        //
        // Summary:
        //     Determines whether an element is in the System.Collections.ArrayList.
        //
        // Parameters:
        //   item:
        //     The System.Object to locate in the System.Collections.ArrayList. The value
        //     can be null.
        //
        // Returns:
        //     true if item is found in the System.Collections.ArrayList; otherwise, false.
        public override bool Contains(object item)
        {
            if (m_Parameters == null)
            {
                return base.Contains(item);
            }
            return m_Parameters.Contains(item);
        }
        //
        // Summary:
        //     Copies a range of elements from the System.Collections.ArrayList to a compatible
        //     one-dimensional System.Array, starting at the specified index of the target
        //     array.
        //
        // Parameters:
        //   index:
        //     The zero-based index in the source System.Collections.ArrayList at which
        //     copying begins.
        //
        //   array:
        //     The one-dimensional System.Array that is the destination of the elements
        //     copied from System.Collections.ArrayList. The System.Array must have zero-based
        //     indexing.
        //
        //   arrayIndex:
        //     The zero-based index in array at which copying begins.
        //
        //   count:
        //     The number of elements to copy.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- arrayIndex is less than zero.-or- count is less
        //     than zero.
        //
        //   System.ArgumentException:
        //     index is equal to or greater than the System.Collections.ArrayList.Count
        //     of the source System.Collections.ArrayList.-or- The number of elements from
        //     index to the end of the source System.Collections.ArrayList is greater than
        //     the available space from arrayIndex to the end of the destination array.
        public override void CopyTo(int index, Array array, int arrayIndex, int count)
        {
            if (m_Parameters == null)
            {
                base.CopyTo(index, array, arrayIndex, count);
            }
            else
            {
                // Copies count wrapped entries, starting at index, into array starting at
                // arrayIndex, one SetValue per entry. For example, index 2, arrayIndex 0 and count
                // 3 copy entries 2, 3 and 4 into slots 0, 1 and 2. There are no up-front checks:
                // range errors come from the wrapped indexer or SetValue, and entries copied
                // before the error stay in the array.
                for (int i = 0, m = index, n = arrayIndex; i < count; i++, m++, n++)
                    array.SetValue(m_Parameters[m], n);
            }
        }
        //
        // Summary:
        //     Copies the entire System.Collections.ArrayList to a compatible one-dimensional
        //     System.Array, starting at the specified index of the target array.
        //
        // Parameters:
        //   array:
        //     The one-dimensional System.Array that is the destination of the elements
        //     copied from System.Collections.ArrayList. The System.Array must have zero-based
        //     indexing.
        //
        //   arrayIndex:
        //     The zero-based index in array at which copying begins.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     arrayIndex is less than zero.
        //
        //   System.ArgumentException:
        //     The number of elements in the source System.Collections.ArrayList is greater
        //     than the available space from arrayIndex to the end of the destination array.
        public override void CopyTo(Array array, int arrayIndex)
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
        //
        // Summary:
        //     Copies the entire System.Collections.ArrayList to a compatible one-dimensional
        //     System.Array, starting at the beginning of the target array.
        //
        // Parameters:
        //   array:
        //     The one-dimensional System.Array that is the destination of the elements
        //     copied from System.Collections.ArrayList. The System.Array must have zero-based
        //     indexing.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     The number of elements in the source System.Collections.ArrayList is greater
        //     than the number of elements that the destination array can contain.
        public override void CopyTo(Array array)
        {
            if (m_Parameters == null)
            {
                base.CopyTo(array);
            }
            else
            {
                m_Parameters.CopyTo(array, 0);
            }            
        }
        //
        // Summary:
        //     Overridden. Determines whether the specified System.Object is equal to the
        //     current instance.
        //
        // Parameters:
        //   obj:
        //     The System.Object to compare with the current System.Object.
        //
        // Returns:
        //     true if the specified System.Object is equal to the current System.Object;
        //     otherwise, false.
        public override bool Equals(object obj)
        {
            if (m_Parameters == null)
            {
                // Lists are equal when they hold equal fields in the same order, so the same
                // fields in another order compare unequal. fields.Count and fields[i] go through
                // the other instance's own mode, so an own-mode list can equal a wrapped one.
                if (obj is ParameterFields)
                {
                    ParameterFields fields = (ParameterFields)obj;
                    if (Count != fields.Count)
                    {
                        return false;
                    }
                    for (int i = 0; i < Count; i++)
                    {
                        if (!Object.Equals(this[i], fields[i]))
                            return false;
                    }
                    return true;
                }
                else if (obj is IParameters)
                {
                    // Hands the comparison to the IParameters side so both directions use its
                    // rules.
                    return obj.Equals(this);
                }
                else
                {
                    return false;
                }
            }
            return m_Parameters.Equals(obj);
        }
        //
        // Summary:
        //     Serves as a hash function for a particular type, suitable for use in hashing
        //     algorithms and data structures like a hash table.
        //
        // Returns:
        //     A hash code for the current System.Object.
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        //
        // Summary:
        //     Returns an System.Collections.IEnumerator for a range of elements in the
        //     System.Collections.ArrayList.
        //
        // Parameters:
        //   index:
        //     The zero-based starting index of the System.Collections.ArrayList section
        //     that the enumerator should refer to.
        //
        //   count:
        //     The number of elements in the System.Collections.ArrayList section that
        //     the enumerator should refer to.
        //
        // Returns:
        //     An System.Collections.IEnumerator for the specified range of elements in
        //     the System.Collections.ArrayList.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     index and count do not denote a valid range of elements in the System.Collections.ArrayList.
        public override IEnumerator GetEnumerator(int index, int count)
        {
            if (m_Parameters == null)
            {
                return base.GetEnumerator(index, count);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }

        //
        // Summary:
        //     Returns an System.Collections.IEnumerator for the entire System.Collections.ArrayList.
        //
        // Returns:
        //     An System.Collections.IEnumerator for the entire System.Collections.ArrayList.
        public override IEnumerator GetEnumerator()
        {
            if (m_Parameters == null)
            {
                return base.GetEnumerator();
            }
            // Enumerates the external set, so foreach over a wrapped list sees its current
            // entries.
            return m_Parameters.GetEnumerator();
        }


        /// <summary>
        /// In own mode this returns null when nothing matches. The wrapped branch uses the two-key
        /// IParameters indexer, so what a missing name yields there depends on that implementation.
        /// </summary>
        public ParameterField Find(string name, string subreportName)
        {
            if (null == m_Parameters)
            {
                int index = 0;
                index = FindIndexOf(name, subreportName);
                if (index < 0) return null;

                return this [index];
            }
            else
            {
                return m_Parameters[name, subreportName];
            }
        }

        /// <summary>
        /// The search is not case sensitive.
        /// </summary>
        private int FindIndexOf(string name, string subreportName)
        {
            // A null name or subreport name is treated as empty.
            if (null == name)
                name = String.Empty;
            if (null == subreportName)
                subreportName = String.Empty;
            // Scans in list order and returns the first match. Add performs no duplicate check, so
            // when duplicates exist the later ones are never found by name.
            for (int i = 0 ; i < Count ; ++i)
            {
                ParameterField field = this[i];
                // String.Compare with ignoreCase true compares under the current culture.
                if (String.Compare(name, field.ParameterFieldName, true) == 0)
                {
                    // A null ReportName is overwritten with String.Empty on the stored field
                    // itself, so a lookup can change the fields it scans. Either way, null and
                    // empty both mean the main report.
                    if (null == field.ReportName)
                        field.ReportName = String.Empty;

                    if (String.Compare(subreportName, field.ReportName, true) == 0)
                        return i;
                }
            }
            return -1;
        }

        //
        // Summary:
        //     Creates a shallow copy of a range of elements in the source System.Collections.ArrayList.
        //
        // Parameters:
        //   index:
        //     The zero-based System.Collections.ArrayList index at which the range to
        //     be copied begins.
        //
        //   count:
        //     The number of elements in the range to copy.
        //
        // Returns:
        //     A shallow copy of a range of elements in the source System.Collections.ArrayList.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     index and count do not denote a valid range in the System.Collections.ArrayList.
        public override ArrayList GetRange(int index, int count)
        {
            if (m_Parameters == null)
            {
                return base.GetRange(index, count);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Searches a range of elements in the System.Collections.ArrayList for the
        //     specified value using the System.Object.Equals(System.Object) method of
        //     each element, starting at the specified index.
        //
        // Parameters:
        //   value:
        //     The System.Object to locate in the System.Collections.ArrayList. The value
        //     can be null.
        //
        //   startIndex:
        //     The zero-based starting index of the search.
        //
        //   count:
        //     The number of elements to examine.
        //
        // Returns:
        //     The zero-based index of the first occurrence of value within the range of
        //     elements in the System.Collections.ArrayList that starts at startIndex and
        //     contains count elements, if found; otherwise, -1.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     startIndex is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     startIndex and count do not denote a valid range of elements in the System.Collections.ArrayList.
        public override int IndexOf(object value, int startIndex, int count)
        {
            if (m_Parameters == null)
            {
                return base.IndexOf(value, startIndex, count);
            }
            else
            {
                // There is no range check. startIndex 3 with count 2 tests entries 3 and 4, and an
                // index past the end fails in the wrapped indexer. Each entry's Equals is called
                // with value as its argument.
                for (int i = 0, index = startIndex;i < count; i++, index++)
                {
                    if (m_Parameters[index].Equals(value))
                    {
                        return index;
                    }
                }
            }
            return -1;
        }
        //
        // Summary:
        //     Searches for the specified System.Object and returns the zero-based index
        //     of the first occurrence within the range of elements in the System.Collections.ArrayList
        //     that extends from the specified index to the last element.
        //
        // Parameters:
        //   value:
        //     The System.Object to locate in the System.Collections.ArrayList. The value
        //     can be null.
        //
        //   startIndex:
        //     The zero-based starting index of the search.
        //
        // Returns:
        //     The zero-based index of the first occurrence of value within the range of
        //     elements in the System.Collections.ArrayList that extends from startIndex
        //     to the last element, if found; otherwise, -1.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     startIndex is outside the range of valid indexes for the System.Collections.ArrayList.
        public override int IndexOf(object value, int startIndex)
        {
            if (m_Parameters == null)
            {
                return base.IndexOf(value, startIndex);
            }
            else
            {
                // A startIndex at or past Count returns -1 without an error.
                for (int i = startIndex; i < m_Parameters.Count; i++)
                {
                    if (m_Parameters[i].Equals(value))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        //
        // Summary:
        //     Searches for the specified System.Object and returns the zero-based index
        //     of the first occurrence within the entire System.Collections.ArrayList.
        //
        // Parameters:
        //   value:
        //     The System.Object:to locate in the System.Collections.ArrayList. The value
        //     can be null.
        //
        // Returns:
        //     The zero-based index of the first occurrence of value within the entire
        //     System.Collections.ArrayList, if found; otherwise, -1.
        public override int IndexOf(object value)
        {
            if (m_Parameters == null)
            {
                return base.IndexOf(value);
            }
            return m_Parameters.IndexOf(value);
        }
        //
        // Summary:
        //     Inserts an element into the System.Collections.ArrayList at the specified
        //     index.
        //
        // Parameters:
        //   index:
        //     The zero-based index at which value should be inserted.
        //
        //   value:
        //     The System.Object to insert. The value can be null.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- index is greater than System.Collections.ArrayList.Count.
        //
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
        public override void Insert(int index, object value)
        {
            if (m_Parameters == null)
            {
                base.Insert(index, value);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Inserts the elements of a collection into the System.Collections.ArrayList
        //     at the specified index.
        //
        // Parameters:
        //   index:
        //     The zero-based index at which the new elements should be inserted.
        //
        //   c:
        //     The System.Collections.ICollection whose elements should be inserted into
        //     the System.Collections.ArrayList. The collection itself cannot be null,
        //     but it can contain elements that are null.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     c is null.
        //
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- index is greater than System.Collections.ArrayList.Count.
        //
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
        public override void InsertRange(int index, ICollection c)
        {
            if (m_Parameters == null)
            {
                base.InsertRange(index, c);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Searches for the specified System.Object and returns the zero-based index
        //     of the last occurrence within the range of elements in the System.Collections.ArrayList
        //     that contains the specified number of elements and ends at the specified
        //     index.
        //
        // Parameters:
        //   value:
        //     The System.Object to locate in the System.Collections.ArrayList. The value
        //     can be null.
        //
        //   startIndex:
        //     The zero-based starting index of the backward search.
        //
        //   count:
        //     The number of elements in the section to search.
        //
        // Returns:
        //     The zero-based index of the last occurrence of value within the range of
        //     elements in the System.Collections.ArrayList that contains the number of
        //     elements specified in count and ends at startIndex, if found; otherwise,
        //     -1.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     startIndex is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     index and count do not specify a valid section in the System.Collections.ArrayList.
        public override int LastIndexOf(object value, int startIndex, int count)
        {
            if (m_Parameters == null)
            {
                return base.LastIndexOf(value, startIndex, count);
            }
            else
            {
                // A count below 1 or above the wrapped Count yields -1 instead of throwing.
                if ((count < 1) || (count > m_Parameters.Count))
                {
                    return -1;
                }

                for (int i = startIndex; i > startIndex - count; i--)
                {
                    if (m_Parameters[i].Equals(value))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        //
        // Summary:
        //     Searches for the specified System.Object and returns the zero-based index
        //     of the last occurrence within the range of elements in the System.Collections.ArrayList
        //     that extends from the first element to the specified index.
        //
        // Parameters:
        //   value:
        //     The System.Object to locate in the System.Collections.ArrayList. The value
        //     can be null.
        //
        //   startIndex:
        //     The zero-based starting index of the backward search.
        //
        // Returns:
        //     The zero-based index of the last occurrence of value within the range of
        //     elements in the System.Collections.ArrayList that extends from the first
        //     element to startIndex, if found; otherwise, -1.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     startIndex is outside the range of valid indexes for the System.Collections.ArrayList.
        public override int LastIndexOf(object value, int startIndex)
        {
            if (m_Parameters == null)
            {
                return base.LastIndexOf(value, startIndex);
            }
            else
            {
                return LastIndexOf(value, startIndex, startIndex + 1);
            }
        }
        //
        // Summary:
        //     Searches for the specified System.Object and returns the zero-based index
        //     of the last occurrence within the entire System.Collections.ArrayList.
        //
        // Parameters:
        //   value:
        //     The System.Object to locate in the System.Collections.ArrayList. The value
        //     can be null.
        //
        // Returns:
        //     The zero-based index of the last occurrence of value within the entire System.Collections.ArrayList,
        //     if found; otherwise, -1.
        public override int LastIndexOf(object value)
        {
            if (m_Parameters == null)
            {
                return base.LastIndexOf(value);
            }
            else
            {
                return LastIndexOf(value, m_Parameters.Count - 1, m_Parameters.Count);
            }
        }

        /// <summary>
        /// Matches source fields to existing ones by parameter name and report name, ignoring case.
        /// A match is replaced in place and keeps its position. Anything else is appended at the
        /// end in source order. The source's ParameterField objects are stored themselves, not
        /// copies, so later edits to them show in both lists. A null source throws
        /// NullReferenceException.
        /// </summary>
        public void Merge(ParameterFields sourceParamFields)
        {
            ParameterField sourceField = null;
            int index = 0;

            for (int ii = 0; ii < sourceParamFields.Count; ii++)
            {
                sourceField = sourceParamFields[ii];

                // Fields appended earlier in this loop take part in later lookups. If the source
                // holds the same name and report twice, the second replaces the first: merging [A,
                // a] into an empty list leaves one entry, the second.
                index = FindIndexOf(sourceField.ParameterFieldName, sourceField.ReportName);

                // If it doesn't exist, add it
                if (index < 0)
                {
                    Add(sourceField);
                }

                // If it does exist, replace it
                else
                {
                    // Writes through the IList indexer, which reaches the wrapped set in wrapped mode.
                    ((IList)this)[index] = sourceField;
                }
            }
        }

        //
        // Summary:
        //     Removes the first occurrence of a specific object from the System.Collections.ArrayList.
        //
        // Parameters:
        //   obj:
        //     The System.Object:to remove from the System.Collections.ArrayList. The value
        //     can be null.
        //
        // Exceptions:
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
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

        //
        // Summary:
        //     Removes the element at the specified index of the System.Collections.ArrayList.
        //
        // Parameters:
        //   index:
        //     The zero-based index of the element to remove.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- index is equal to or greater than System.Collections.ArrayList.Count.
        //
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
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
        //
        // Summary:
        //     Removes a range of elements from the System.Collections.ArrayList.
        //
        // Parameters:
        //   index:
        //     The zero-based starting index of the range of elements to remove.
        //
        //   count:
        //     The number of elements to remove.
        //
        // Exceptions:
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     index and count do not denote a valid range of elements in the System.Collections.ArrayList.
        //
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.-or- The System.Collections.ArrayList
        //     has a fixed size.
        public override void RemoveRange(int index, int count)
        {
            if (m_Parameters == null)
            {
                base.RemoveRange(index, count);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Reverses the order of the elements in a range of the System.Collections.ArrayList.
        //
        // Parameters:
        //   index:
        //     The zero-based starting index of the range to reverse.
        //
        //   count:
        //     The number of elements in the range to reverse.
        //
        // Exceptions:
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.
        //
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     index and count do not denote a valid range of elements in the System.Collections.ArrayList.
        public override void Reverse(int index, int count)
        {
            if (m_Parameters == null)
            {
                base.Reverse(index, count);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Reverses the order of the elements in the entire System.Collections.ArrayList.
        public override void Reverse()
        {
            if (m_Parameters == null)
            {
                base.Reverse();
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Copies the elements of a collection over a range of elements in the System.Collections.ArrayList.
        //
        // Parameters:
        //   index:
        //     The zero-based System.Collections.ArrayList index at which to start copying
        //     the elements from c.
        //
        //   c:
        //     The System.Collections.ICollection whose elements should be copied over
        //     a range of elements in the System.Collections.ArrayList. The collection
        //     itself cannot be null, but it can contain elements that are null.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     c is null.
        //
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- c exceeds the number of elements from index
        //     to the end of System.Collections.ArrayList.
        public override void SetRange(int index, ICollection c)
        {
            if (m_Parameters == null)
            {
                base.SetRange(index, c);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Sorts the elements in a range of elements in System.Collections.ArrayList
        //     using the specified System.Collections.IComparer.
        //
        // Parameters:
        //   index:
        //     The zero-based starting index of the range to sort.
        //
        //   count:
        //     The number of elements in the range to sort.
        //
        //   comparer:
        //     The System.Collections.IComparer implementation to use when comparing elements.
        //     -or- null to use the System.IComparable implementation of each element.
        //
        // Exceptions:
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.
        //
        //   System.ArgumentOutOfRangeException:
        //     index is less than zero.-or- count is less than zero.
        //
        //   System.ArgumentException:
        //     index and count do not specify a valid range in the System.Collections.ArrayList.
        //
        //   System.InvalidOperationException:
        //     The System.Collections.IComparer implementation calls the ReadOnly method
        //     of the ArrayList.
        public override void Sort(int index, int count, IComparer comparer)
        {
            if (m_Parameters == null)
            {
                base.Sort(index, count, comparer);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Sorts the elements in the entire System.Collections.ArrayList using the
        //     specified comparer.
        //
        // Parameters:
        //   comparer:
        //     The System.Collections.IComparer implementation to use when comparing elements.
        //     -or- null to use the System.IComparable implementation of each element.
        //
        // Exceptions:
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.
        //
        //   System.InvalidOperationException:
        //     The System.Collections.IComparer implementation calls the ReadOnly method
        //     of the ArrayList.
        public override void Sort(IComparer comparer)
        {
            if (m_Parameters == null)
            {
                base.Sort(comparer);
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Sorts the elements in the entire System.Collections.ArrayList.
        //
        // Exceptions:
        //   System.NotSupportedException:
        //     The System.Collections.ArrayList is read-only.
        //
        //   System.InvalidOperationException:
        //     One or more elements in the System.Collections.ArrayList do not implement
        //     the System.IComparable interface.
        public override void Sort()
        {
            if (m_Parameters == null)
            {
                base.Sort();
            }
            else
            {            
                throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
            }
        }
        //
        // Summary:
        //     Copies the elements of the System.Collections.ArrayList to a new array of
        //     a specified element type.
        //
        // Parameters:
        //   type:
        //     The System.Array element type to which to copy the elements of the System.Collections.ArrayList.
        //
        // Returns:
        //     An System.Array of the specified element type containing copies of the elements
        //     of the System.Collections.ArrayList.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     type is null.
        //
        //   System.InvalidCastException:
        //     The elements of the System.Collections.ArrayList cannot be cast automatically
        //     to the specified type.
        public override Array ToArray(Type type)
        {
            if (m_Parameters == null)
            {
                return base.ToArray(type);
            }
            else
            {
                // Copies into an object array first, then uses Array.Copy into an array of the
                // requested type. Array.Copy throws InvalidCastException when an entry is not
                // assignable, for example with ToArray(typeof(string)).
                object[] intArray = new object[m_Parameters.Count];
                m_Parameters.CopyTo(intArray, 0);
                Array returnValue = Array.CreateInstance(type, m_Parameters.Count);
                Array.Copy(intArray, returnValue, intArray.Length);
                return returnValue;
            }
        }
        //
        // Summary:
        //     Copies the elements of the System.Collections.ArrayList to a new System.Object
        //     array.
        //
        // Returns:
        //     A System.Object array containing copies of the elements of the System.Collections.ArrayList.
        public override object[] ToArray()
        {
            if (m_Parameters == null)
            {
                return base.ToArray();
            }
            else
            {
                // A fresh array is built on each call, so changing it leaves the wrapped set
                // untouched.
                object[] intArray = new object[m_Parameters.Count];
                m_Parameters.CopyTo(intArray, 0);
                return intArray;
            }
        }
    }
}
