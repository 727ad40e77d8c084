/*
 * Keeps a working copy of a parameter field's current or default values and writes every change
 * back to the field definition. The constructor copies each existing value into a new wrapper
 * around an InternalParameterDiscreteValue or InternalParameterRangeValue that points back here,
 * so edits to a single value also reach Apply. Apply hands the whole collection to
 * ApplyCurrentValues or ApplyDefaultValues depending on IsCurrentValue. Inserting or adding clears
 * the no-value flag and applies, and clearing applies through OnClearComplete.
 */
using System;
using System.Collections;
using AlraLios.Shared;


namespace AlraLios.FenraBex.Engine
{

	/// <summary>
	/// replacement for ParameterValues.  fieldDefinition classes will apply their
	/// value to the real report in the default and currentvalues setters
	/// </summary>
	internal class InternalParameterValues : CollectionBase, IParameterValues
	{
		
		/// <summary>
		/// Field definition that receives the whole collection on every Apply.
		/// </summary>
		private ParameterFieldDefinition fieldDefinition		= null;
		/// <summary>
		/// Chooses which set Apply writes: true for current values, false for defaults.
		/// </summary>
		private bool					m_isCurrentValue		= true;
		/// <summary>
		/// Set to true only through IsNoValue; every insert or add resets it to false.
		/// </summary>
		private bool					m_isNoValue				= false;

		public InternalParameterValues(ParameterFieldDefinition fieldDef, bool isCurrentValues)
			                          : base()
		{
			
			fieldDefinition = fieldDef;
			m_isCurrentValue = isCurrentValues;

			// A null source list leaves this collection empty.
			ParameterValues			arrayList = null;

			if (isCurrentValues)
				arrayList = fieldDef.CurrentValues;
			else
				arrayList = fieldDef.DefaultValues;

			if (arrayList != null)
			{
				// Entries are added straight to InnerList, so building the copy does not call
				// Apply.
				foreach (ParameterValue paramValue in arrayList)
				{
					// Each value is re-wrapped so its inner object points at this collection; for
					// discrete entries only value and display value are copied, and no description
					// is carried over for either kind.
					if (paramValue.IsRange)
					{
						ParameterRangeValue rangeValue = (ParameterRangeValue) (paramValue);
						InnerList.Add(new ParameterRangeValue(new InternalParameterRangeValue(rangeValue.StartValue, 
							                                                                  rangeValue.EndValue, 
							                                                                  rangeValue.DisplayStartValue,
																							  rangeValue.DisplayEndValue, 
																							  rangeValue.LowerBoundType, 
							                                                                  rangeValue.UpperBoundType, 
							                                                                  this)));					
					}
					else
					{
						ParameterDiscreteValue discreteValue = (ParameterDiscreteValue) (paramValue);
						InnerList.Add(new ParameterDiscreteValue(new InternalParameterDiscreteValue(discreteValue.Value, 
							                                                                        discreteValue.DisplayValue,
																								    this)));
					}
				}
			}
		}

		/// <summary>
		/// Returns the stored wrapper; the indexer has no setter, so entries change through the
		/// value objects or through Insert, Add and Clear.
		/// </summary>
		public virtual ParameterValue this[System.Int32 index]
		{
			get
			{
				return ((ParameterValue) (InnerList[index]));
			}
		}

		internal virtual bool IsCurrentValue
		{
			get
			{
				return m_isCurrentValue;
			}
			set
			{
				m_isCurrentValue = value;
			}
		}

		public virtual bool IsNoValue
		{
			get
			{
				return m_isNoValue;
			}
			// Setting true empties the list, and that Clear ends in OnClearComplete, which applies
			// the empty list; setting false leaves the contents alone.
			set
			{
				m_isNoValue = value;
				if (m_isNoValue)
					Clear();
			}
		}


		/// <summary>
		/// Sends the whole current list, not just the change, to the field definition.
		/// </summary>
		internal virtual void Apply()
		{
			if (IsCurrentValue == true)
				fieldDefinition.ApplyCurrentValues(this);
			else
				fieldDefinition.ApplyDefaultValues(this);
		}

		/// <summary>
		/// Anything that is not a ParameterDiscreteValue is cast to ParameterRangeValue, so any
		/// other ParameterValue type raises an InvalidCastException.
		/// </summary>
		public virtual void Insert(int index, ParameterValue parameterValue)
		{
			if (parameterValue is ParameterDiscreteValue)
			{
				ParameterDiscreteValue discreteValue = (ParameterDiscreteValue) (parameterValue);
				InnerList.Insert(index, new ParameterDiscreteValue(
					                    new InternalParameterDiscreteValue(discreteValue.Value,
					                                                       discreteValue.DisplayValue,
													                       this)));
			}
			else 
			{
				ParameterRangeValue rangeValue = (ParameterRangeValue) (parameterValue);
				InnerList.Insert(index, new ParameterRangeValue((new InternalParameterRangeValue(rangeValue.StartValue, 
					                                                                             rangeValue.EndValue, 
					                                                                             rangeValue.DisplayStartValue,
																							     rangeValue.DisplayEndValue, 
																							     rangeValue.LowerBoundType, 
					                                                                             rangeValue.UpperBoundType, 
					                                                                             this))));					
			}
			// Apply runs before the no-value flag is cleared, so during this call IsNoValue may
			// still read true.
			Apply();
			m_isNoValue = false;
		}

        public virtual Int32 Add(ParameterValue parameterValue)
		{
			// Appending is an insert at the current count: with 3 entries the value lands at index
			// 3 and 3 is returned.
			Int32 startCount = Count;
			Insert(startCount, parameterValue);
			return startCount;
		}
		
		/// <summary>
		/// Each element goes through Add, so Apply runs once per element.
		/// </summary>
		public virtual void AddRange(ICollection parameterValues)
		{
			foreach (ParameterValue param in parameterValues)
			{
				Add(param);
			}
		}
		
		/// <summary>
		/// The index advances after each insert to keep the given order; inserting [a, b] at 1 into
		/// [x, y] gives [x, a, b, y].
		/// </summary>
		public virtual void InsertRange(Int32 index, ICollection parameterValues)
		{
			foreach (ParameterValue param in parameterValues)
			{
				Insert(index, param);
				index++;
			}
		}
		
		/// <summary>
		/// The null is cast to String to select the value-and-description constructor, which leaves
		/// both the display value and the description null.
		/// </summary>
		public virtual ParameterDiscreteValue AddValue(Object value)
		{
			ParameterDiscreteValue discreteValue = new ParameterDiscreteValue(
				                                   new InternalParameterDiscreteValue(value,
				                                                                      (String)null,
				                                                                      this));
			// Adds directly to InnerList, then applies and clears the no-value flag the same way
			// Insert does.
			InnerList.Add(discreteValue);
			Apply();
			m_isNoValue = false;
			return discreteValue;
		}
		
		public virtual ParameterDiscreteValue AddValue(Object value, Object displayValue)
		{
			ParameterDiscreteValue discreteValue = new ParameterDiscreteValue(
				                                  new InternalParameterDiscreteValue(value, 
				                                                                     displayValue,
				                                                                     this));
			InnerList.Add(discreteValue);
			Apply();
			m_isNoValue = false;
			return discreteValue;
		}
		
		public virtual ParameterRangeValue AddRangeValue(Object lowerBound,
                                                         Object upperBound, 
			                                             RangeBoundType lowerBoundType, 
			                                             RangeBoundType upperBoundType)
		{
			// Display values are left null.
			ParameterRangeValue rangeValue = new ParameterRangeValue(
				                             new InternalParameterRangeValue(lowerBound, 
				                                                             upperBound, 
				                                                             null, 
				                                                             null,
				                                                             lowerBoundType,
				                                                             upperBoundType,
				                                                             this));
			
			InnerList.Add(rangeValue);
			Apply();
			m_isNoValue = false;
			return rangeValue;
		}
		
		public virtual ParameterRangeValue AddRangeValue(Object lowerBound, 
			                                             Object upperBound, 
			                                             Object displayStartValue,
			                                             Object displayEndValue,
			                                             RangeBoundType lowerBoundType, 
			                                             RangeBoundType upperBoundType) 
		{
			ParameterRangeValue rangeValue = new ParameterRangeValue(
				                             new InternalParameterRangeValue(lowerBound, 
				                                                              upperBound,
				                                                              displayStartValue,
				                                                              displayEndValue,
				                                                              lowerBoundType, 
				                                                              upperBoundType, 
				                                                              this));
			
			InnerList.Add(rangeValue);
			Apply();
			m_isNoValue = false;
			return rangeValue;
		}
		
		/// <summary>
		/// Runs after every Clear, including the one from IsNoValue, so the definition is updated
		/// with the empty list.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			Apply();
		}
		
		/// <summary>
		/// Collections match when their no-value flags and counts agree and each pair of entries at
		/// the same index is equal by Object.Equals; order matters, so [1, 2] and [2, 1] differ.
		/// </summary>
		public override Boolean Equals(Object obj)
		{
		  if (obj is InternalParameterValues)
		  {
			InternalParameterValues			internalParameterValues = (InternalParameterValues)obj;

			if (IsNoValue != internalParameterValues.IsNoValue)
				return false;

			if (Count != internalParameterValues.Count)
				return false;

			for (int i = 0; i < Count; i++)
			{
				if (!Object.Equals(this[i], internalParameterValues[i]))
					return false;
		    }
			return true;
		   }
		   else
		   {
				if (obj is ParameterValues)
				{
					// the other argument might be a normal ParameterValues
					ParameterValues			parameterValues = (ParameterValues)obj;

					if (IsNoValue != parameterValues.IsNoValue)
						return false;

					if (Count != parameterValues.Count)
						return false;

					for (int i = 0;  i<Count;i++)
					{
						// Same index-by-index check as above, against the plain collection's
						// entries.
						if (!Object.Equals(this[i], parameterValues[i]))
							return false;
					}
					return true;
				}
				else
				{
					return false;
				}
		   }
		}
		
		public override int GetHashCode()
		{
		  return base.GetHashCode();
		}
    }
}
