/*
 * A list of ParameterValue items that works in one of two modes, fixed when the instance is
 * constructed. If it is built from an IParameterValues, nearly every member forwards to that
 * wrapped store and the inherited list storage is ignored. Otherwise it uses the inherited
 * ArrayList storage together with a local no-value flag. In local mode, adding or inserting items
 * clears that flag, and setting the flag to true empties the list. Operations the wrapped store
 * cannot express throw NotSupportedException in wrapping mode.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
	[XmlInclude(typeof(ParameterValue))]
	[CLSCompliant(true)]
	[XmlRoot]
	public class ParameterValues: System.Collections.ArrayList
	{
		/// <summary>
		/// The mode switch: null means local mode, and non-null means forward to this store. Only
		/// the constructors assign it, so an instance never changes mode.
		/// </summary>
		private IParameterValues m_ParameterValues = null;
		/// <summary>
		/// Read only in local mode. Every add, insert and Clear resets it to false, so it is true
		/// only while the list is empty.
		/// </summary>
		private bool m_IsNoValue = false;

		public ParameterValues()
		{ }

		/// <summary>
		/// The base constructor reads Count and CopyTo from the source, which may themselves
		/// forward to a wrapped store. Copying the wrapped reference and the flag makes a clone of
		/// a wrapping instance forward to the same store, not to a separate copy.
		/// </summary>
		public ParameterValues(ICollection values):base(values)
		{
			//this is for cloning 
			if(values is ParameterValues)
			{
				this.m_ParameterValues = ((ParameterValues)values).m_ParameterValues;
				this.m_IsNoValue = ((ParameterValues)values).m_IsNoValue;
			}
		}

		public ParameterValues(IParameterValues values)
		{
			m_ParameterValues = values;
		}

		/// <summary>
		/// This indexer hides ArrayList's indexer rather than overriding it, and it is read-only.
		/// Code that indexes through an ArrayList or IList reference reaches the base indexer
		/// instead.
		/// </summary>
		public new ParameterValue this[int index]
		{
			get
			{
				if(this.m_ParameterValues == null)
				{
					object parameterValue = base[index];
					return (ParameterValue)(parameterValue);
				}
				else
				{
					return this.m_ParameterValues[index];
				}
			}
		}

		/// <summary>
		/// In wrapping mode the capacity is reported as the store's Count, and setting it is
		/// refused.
		/// </summary>
		public override int Capacity
		{
			get
			{
				if(this.m_ParameterValues == null)
				{
					return base.Capacity;
				}
				else
				{
					return this.m_ParameterValues.Count;
				}
			}
			set
			{
				if(this.m_ParameterValues == null)
				{
					base.Capacity = value;
				}
				else
				{
					throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
				}
			}
		}
		
		public override int Count
		{
			get
			{
				if(this.m_ParameterValues == null)
				{
					return base.Count;
				}
				else
				{
					return this.m_ParameterValues.Count;
				}
			}
		}
		
		public bool IsNoValue
		{
			get
			{
				if(this.m_ParameterValues == null)
				{
					return this.m_IsNoValue;
				}
				else
				{
					return this.m_ParameterValues.IsNoValue;
				}
			}
			set
			{
				if(this.m_ParameterValues == null)
				{
					if(value)
					{
						// Clear resets m_IsNoValue to false, so the requested value must be
						// assigned after it. The reverse order would lose the true setting.
						this.Clear();
					}
					this.m_IsNoValue = value;
				}
				else
				{
					this.m_ParameterValues.IsNoValue = value;
				}
			}
		}

		/// <summary>
		/// The object overload only checks the type and routes to the typed Add. Anything that is
		/// not a ParameterValue is rejected with ArgumentException.
		/// </summary>
		public override int Add(object parameterValue)
		{
			if(parameterValue is ParameterValue)
				return this.Add((ParameterValue)parameterValue);
			else
				throw new ArgumentException(SharedSys.GetString("IDS_INVALID_OBJECT_TYPE"));
		}
		
		public virtual int Add(ParameterValue parameterValue)
		{
			if(this.m_ParameterValues == null)
			{
				this.m_IsNoValue = false;
				return base.Add(parameterValue);
			}
			else
			{
				return this.m_ParameterValues.Add(parameterValue);
			}
		}

		/// <summary>
		/// Builds a discrete value holding only Value. In wrapping mode the display value is passed
		/// to the store as null.
		/// </summary>
		public virtual ParameterDiscreteValue AddValue(object value)
		{
			if(this.m_ParameterValues == null)
			{
				ParameterDiscreteValue parameterValue = new ParameterDiscreteValue();
				parameterValue.Value = value;
				base.Add(parameterValue);
				this.m_IsNoValue = false;
				return parameterValue;
			}
			else
			{
				return this.m_ParameterValues.AddValue(value, null);
			}
		}
		
		public virtual ParameterDiscreteValue AddValue(object value, object displayValue)
		{
			if(this.m_ParameterValues == null)
			{
				ParameterDiscreteValue parameterValue = new ParameterDiscreteValue();
				parameterValue.Value = value;
				parameterValue.DisplayValue = displayValue;
				base.Add(parameterValue);
				this.m_IsNoValue = false;
				return parameterValue;
			}
			else
			{
				return this.m_ParameterValues.AddValue(value, displayValue);
			}
		}
		
		public override void AddRange( ICollection c)
		{
			if(this.m_ParameterValues == null)
			{
				base.AddRange(c);
				this.m_IsNoValue = false;
			}
			else
			{
				this.m_ParameterValues.AddRange(c);
			}
		}
		
		/// <summary>
		/// The range is built from both bounds and their bound types. In wrapping mode the display
		/// start and end values are passed as null.
		/// </summary>
		public virtual ParameterRangeValue AddRange(object lowerBound, object upperBound, RangeBoundType lowerBoundType, RangeBoundType upperBoundType)
		{
			if(this.m_ParameterValues == null)
			{
				ParameterRangeValue parameterValue = new ParameterRangeValue();
				parameterValue.StartValue = lowerBound;
				parameterValue.EndValue = upperBound;
				parameterValue.LowerBoundType = lowerBoundType;
				parameterValue.UpperBoundType = upperBoundType;
				base.Add(parameterValue);
				this.m_IsNoValue = false;
				return parameterValue;
			}
			else
			{
				return this.m_ParameterValues.AddRangeValue(lowerBound, upperBound, null, null, lowerBoundType, upperBoundType);
			}
		}
		
		public virtual ParameterRangeValue AddRange(object lowerBound, object upperBound, object displayStartValue, object displayEndValue, RangeBoundType lowerBoundType, RangeBoundType upperBoundType)
		{
			if(this.m_ParameterValues == null)
			{
				ParameterRangeValue parameterValue = new ParameterRangeValue();
				parameterValue.StartValue = lowerBound;
				parameterValue.EndValue = upperBound;
				parameterValue.DisplayStartValue = displayStartValue;
				parameterValue.DisplayEndValue = displayEndValue;
				parameterValue.LowerBoundType = lowerBoundType;
				parameterValue.UpperBoundType = upperBoundType;
				base.Add(parameterValue);
				this.m_IsNoValue = false;
				return parameterValue;
			}
			else
			{
				return this.m_ParameterValues.AddRangeValue(lowerBound, upperBound, displayStartValue, displayEndValue, lowerBoundType, upperBoundType);
			}
		}
		
		public override int BinarySearch(int index, int count, object value, IComparer comparer)
		{
			if(this.m_ParameterValues == null)
			{
				return base.BinarySearch(index, count, value, comparer);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override int BinarySearch(object value, System.Collections.IComparer comparer)
		{
			if(this.m_ParameterValues == null)
			{
				return base.BinarySearch(value, comparer);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override int BinarySearch(object value)
		{
			if(this.m_ParameterValues == null)
			{
				return base.BinarySearch(value);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		/// <summary>
		/// Both branches leave the no-value flag false after emptying the values.
		/// </summary>
		public override void Clear()
		{
			if(this.m_ParameterValues == null)
			{
				base.Clear();
				this.m_IsNoValue = false;
			}
			else
			{
				this.m_ParameterValues.Clear();
				this.m_ParameterValues.IsNoValue = false;
			}
		}
		
		/// <summary>
		/// Goes through the ICollection constructor, so a clone in wrapping mode shares the wrapped
		/// store.
		/// </summary>
		public override object Clone()
		{
			return new ParameterValues(this);
		}
		
		public override bool Contains(object item)
		{
			if(this.m_ParameterValues == null)
			{
				return base.Contains(item);
			}
			else
			{
				return this.m_ParameterValues.Contains(item);;
			}
		}
		
		/// <summary>
		/// In wrapping mode, count items are copied one at a time, starting at store position
		/// index, into the array from arrayIndex. For example, index 2, arrayIndex 0 and count 3
		/// copy store items 2, 3 and 4 into slots 0, 1 and 2.
		/// </summary>
		public override void CopyTo( int index,  System.Array array, int arrayIndex, int count)
		{
			if(this.m_ParameterValues == null)
			{
				base.CopyTo(index, array, arrayIndex, count);
			}
			else
			{
				//There is no direct way to implement this method. Will have to do it manually.

				for(int i = 0, j = index, k = arrayIndex; i < count; i++, j++, k++)
				{
					array.SetValue(this.m_ParameterValues[j], k);
				}
			}
		}
		
		public override void CopyTo(System.Array array, int arrayIndex)
		{
			if(this.m_ParameterValues == null)
			{
				base.CopyTo(array, arrayIndex);
			}
			else
			{
				this.m_ParameterValues.CopyTo(array, arrayIndex);
			}
		}

		public override void CopyTo(System.Array array)
		{
			if(this.m_ParameterValues == null)
			{
				base.CopyTo(array);
			}
			else
			{
				this.m_ParameterValues.CopyTo(array, 0);
			}
		}

		/// <summary>
		/// In local mode, the flags are compared first, then the counts, then each position with
		/// Object.Equals. If obj is not a ParameterValues but an IParameterValues, the comparison
		/// is handed to obj's own Equals with this instance.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(this.m_ParameterValues == null)
			{
				if(obj is ParameterValues)
				{
					ParameterValues values = (ParameterValues)obj;
					if(this.IsNoValue != values.IsNoValue)
						return false;
					if(this.Count != values.Count)
						return false;
					for(int i = 0; i < this.Count; i++)
					{
						if (!System.Object.Equals(this[i], values[i]))
							return false;
					}
					return true;
				}
				else if(obj is IParameterValues)
				{
					return obj.Equals(this);
				}
				else
				{
					return false;
				}
			}
			else
			{
				return this.m_ParameterValues.Equals(obj);
			}
		}
		
		/// <summary>
		/// Ranged enumeration has no counterpart on the wrapped store, so only local mode supports
		/// it.
		/// </summary>
		public override IEnumerator GetEnumerator( int index, int count)
		{
			if(this.m_ParameterValues == null)
			{
				return base.GetEnumerator(index, count);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		} 
		
		public override IEnumerator GetEnumerator()
		{
			if(this.m_ParameterValues == null)
			{
				return base.GetEnumerator();
			}
			else
			{
				return this.m_ParameterValues.GetEnumerator();
			}
		}
		
		public override ArrayList GetRange(int index, int count)
		{
			if(this.m_ParameterValues == null)
			{
				return base.GetRange(index, count);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override int IndexOf(object value, int startIndex, int count)
		{
			if(this.m_ParameterValues == null)
			{
				return base.IndexOf(value, startIndex, count);
			}
			else
			{
				// Checks count positions from startIndex upward and calls Equals on the stored
				// item with value as the argument. For example, startIndex 1 and count 2 check
				// positions 1 and 2.
				for(int i = 0, j = startIndex; i < count; i++, j++)
				{
					if(m_ParameterValues[j].Equals(value))
						return j;
				}
				return -1;
			}
		}
		
		public override int IndexOf(object value, int startIndex)
		{
			if(this.m_ParameterValues == null)
			{
				return base.IndexOf(value, startIndex);
			}
			else
			{
				for(int i = startIndex; i < m_ParameterValues.Count; i++)
				{
					if(m_ParameterValues[i].Equals(value))
						return i;
				}
				return -1;
			}
		}
		
		public override int IndexOf(object value)
		{
			if(this.m_ParameterValues == null)
			{
				return base.IndexOf(value);
			}
			else
			{
				return m_ParameterValues.IndexOf(value);
			}
		}

		public override void Insert(int index, object parameterValue)
		{
			if(parameterValue is ParameterValue)
				this.Insert(index, (ParameterValue)parameterValue);
			else
				throw new ArgumentException(SharedSys.GetString("IDS_INVALID_OBJECT_TYPE"));
		}
		
		public void Insert(int index,  ParameterValue value)
		{
			if(this.m_ParameterValues == null)
			{
				base.Insert(index, value);
				this.m_IsNoValue = false;
			}
			else
			{
				this.m_ParameterValues.Insert(index, value);
			}
		}

		public override void InsertRange(int index, ICollection c)
		{
			if(this.m_ParameterValues == null)
			{
				base.InsertRange(index, c);
				this.m_IsNoValue = false;
			}
			else
			{
				this.m_ParameterValues.InsertRange(index, c);
			}
		}
		
		public override int LastIndexOf(object value, int startIndex, int count)
		{
			if(this.m_ParameterValues == null)
			{
				return base.LastIndexOf(value, startIndex, count);
			}
			else
			{
				// In wrapping mode, a count below 1 or above the store's Count returns -1 without
				// searching.
				if(count < 1 || count > m_ParameterValues.Count)
				{
					return -1;
				}
				else
				{
					// The loop runs from startIndex down over count items.
					for(int i = startIndex; i > startIndex - count; i--)
					{
						// For example, startIndex 4 and count 3 check positions 4, 3 and 2.
						if(m_ParameterValues[i].Equals(value))
							return i;
					}
					return -1;
				}
			}
		}
		
		/// <summary>
		/// In wrapping mode a count of startIndex + 1 covers every position down to 0. For example,
		/// startIndex 2 gives count 3 and checks positions 2, 1 and 0.
		/// </summary>
		public override int LastIndexOf(object value, int startIndex)
		{
			if(this.m_ParameterValues == null)
			{
				return base.LastIndexOf(value, startIndex);
			}
			else
			{
				// Searches from startIndex back to the start of the store.
				return LastIndexOf(value, startIndex, startIndex + 1);
					
			}
		}
		
		public override int LastIndexOf(object value)
		{
			if(this.m_ParameterValues == null)
			{
				return base.LastIndexOf(value);
			}
			else
			{
				// Starts at the last position and covers the whole store. An empty store gives
				// count 0, which the range check in the three-argument overload turns into -1.
				return LastIndexOf(value, m_ParameterValues.Count - 1, m_ParameterValues.Count);
			}
		}
		
		public override void Remove(object obj)
		{
			if(this.m_ParameterValues == null)
			{
				base.Remove(obj);
			}
			else
			{
				this.m_ParameterValues.Remove(obj);
			}
		}
		
		public override void RemoveAt(int index)
		{
			if(this.m_ParameterValues == null)
			{
				base.RemoveAt(index);
			}
			else
			{
				this.m_ParameterValues.RemoveAt(index);
			}
		}
		
		public override void RemoveRange(int index, int count)
		{
			if(this.m_ParameterValues == null)
			{
				base.RemoveRange(index, count);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED")); 
			}
		}
		
		public override void Reverse(int index, int count)
		{
			if(this.m_ParameterValues == null)
			{
				base.Reverse(index, count);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override void Reverse()
		{
			if(this.m_ParameterValues == null)
			{
				base.Reverse();
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			} 
		}
		
		public override void SetRange(int index, ICollection c)
		{
			if(this.m_ParameterValues == null)
			{
				base.SetRange(index, c);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override void Sort(int index, int count, IComparer comparer)
		{
			if(this.m_ParameterValues == null)
			{
				base.Sort(index, count, comparer);
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override void Sort(IComparer comparer)
		{
			if(this.m_ParameterValues == null)
			{
				base.Sort(comparer);
			}
			else 
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override void Sort()
		{
			if(this.m_ParameterValues == null)
			{
				base.Sort();
			}
			else
			{
				throw new NotSupportedException(SharedSys.GetString("IDS_PARAMETER_NOT_IMPLEMENTED"));
			}
		}
		
		public override System.Array ToArray(System.Type type)
		{
			if(this.m_ParameterValues == null)
			{
				return base.ToArray(type);
			}
			else
			{
				// Copies the items into an object array first, then Array.Copy moves them into an
				// array of the requested element type. Array.Copy throws if an item cannot be
				// stored as that type.
				object[] tempArray = new object[m_ParameterValues.Count];
				this.m_ParameterValues.CopyTo(tempArray, 0);
				Array output = Array.CreateInstance(type, m_ParameterValues.Count);
				Array.Copy(tempArray, output, tempArray.Length);
				return output;
			}
		}
		
		public override object[] ToArray()
		{
			if(this.m_ParameterValues == null)
			{
				return base.ToArray();
			}
			else
			{
				object[] tempArray = new object[m_ParameterValues.Count];
				this.m_ParameterValues.CopyTo(tempArray, 0);
				return tempArray;
			}
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
