/*
 * Holds one range parameter value: lower and upper bounds, their display counterparts, a bound
 * type for each end and a description. Every setter stores its field and then calls the owning
 * InternalParameterValues' Apply, so edits reach the field definition at once. Equality compares
 * the bound types and, for ends that have a bound, the bound values, against either this type or a
 * ParameterRangeValue; display values and description are ignored.
 */
using System;

using AlraLios.Shared;



namespace AlraLios.FenraBex.Engine
{
    internal class InternalParameterRangeValue : IParameterRangeValue, IParameterValue
    {
        /// <summary>
        /// Owner set once by the constructor; each setter calls its Apply, so a null owner makes
        /// any setter throw.
        /// </summary>
        private InternalParameterValues m_Parent = null;

        private Object m_LowerBound;
        private Object m_UpperBound;
        private Object m_DisplayStartValue;
        private Object m_DisplayEndValue;
        /// <summary>
        /// A bound type of RangeBoundType.NoBound makes the matching bound value irrelevant to
        /// Equals.
        /// </summary>
        private RangeBoundType m_LowerBoundType;
        private RangeBoundType m_UpperBoundType;

        /// <summary>
        /// No constructor sets this, so Description reads null until it is assigned.
        /// </summary>
        private String m_Description;

        /// <summary>
        /// Leaves both display values null.
        /// </summary>
        internal InternalParameterRangeValue(Object lowerBound, Object upperBound, RangeBoundType lowerBoundType, RangeBoundType upperBoundType, InternalParameterValues values)
            : this(lowerBound, upperBound, null, null, lowerBoundType, upperBoundType, values)
        {
        }

        /// <summary>
        /// Bounds are stored as given; nothing here checks that the lower bound is below the upper
        /// one or that the types match.
        /// </summary>
        internal InternalParameterRangeValue(Object lowerBound, Object upperBound, Object displayStartValue, Object displayEndValue, RangeBoundType lowerBoundType, RangeBoundType upperBoundType, InternalParameterValues values)
        {
            m_LowerBound = lowerBound;
            m_UpperBound = upperBound;
            m_DisplayStartValue = displayStartValue;
            m_DisplayEndValue = displayEndValue;
            m_LowerBoundType = lowerBoundType;
            m_UpperBoundType = upperBoundType;

            m_Parent = values;
        }

        #region IParameterRangeValue Members

        public virtual String Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
                m_Parent.Apply();
            }
        }

        public virtual Object LowerBound
        {
            get
            {
                return m_LowerBound;
            }
            set
            {
                m_LowerBound = value;
                m_Parent.Apply();
            }
        }

        public virtual Object DisplayStartValue
        {
            get
            {
                return m_DisplayStartValue;
            }
            set
            {
                m_DisplayStartValue = value;
                m_Parent.Apply();
            }
        }

        /// <summary>
        /// Changing only a bound type still triggers a full Apply of the owner's list.
        /// </summary>
        public virtual RangeBoundType LowerBoundType
        {
            get
            {
                return m_LowerBoundType;
            }
            set
            {
                m_LowerBoundType = value;
                m_Parent.Apply();
            }
        }

        public virtual Object UpperBound
        {
            get
            {
                return m_UpperBound;
            }
            set
            {
                m_UpperBound = value;
                m_Parent.Apply();
            }
        }

        public virtual Object DisplayEndValue
        {
            get
            {
                return m_DisplayEndValue;
            }
            set
            {
                m_DisplayEndValue = value;
                m_Parent.Apply();
            }
        }

        public virtual RangeBoundType UpperBoundType
        {
            get
            {
                return m_UpperBoundType;
            }
            set
            {
                m_UpperBoundType = value;
                m_Parent.Apply();
            }
        }

        #endregion

        /// <summary>
        /// Both bound types must match, and a bound value is compared with Object.Equals only when
        /// its end has a bound. Example: two ranges with lower type NoBound and lower bounds 1 and
        /// 7, but the same upper type and upper bound, compare equal because the lower values are
        /// skipped.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (obj is InternalParameterRangeValue)
            {
                InternalParameterRangeValue internalParameterRangeValue = (InternalParameterRangeValue)obj;

                return ((m_LowerBoundType == internalParameterRangeValue.LowerBoundType) &&
                        ((m_LowerBoundType == RangeBoundType.NoBound) || (Object.Equals(m_LowerBound, internalParameterRangeValue.LowerBound))) &&
                        (m_UpperBoundType == internalParameterRangeValue.UpperBoundType) &&
                        ((m_UpperBoundType == RangeBoundType.NoBound) || (Object.Equals(m_UpperBound, internalParameterRangeValue.UpperBound))));
            }
            else
            {
                // A ParameterRangeValue exposes its bounds as StartValue and EndValue; they are
                // matched against LowerBound and UpperBound under the same rules.
                if (obj is ParameterRangeValue)
                {
                    ParameterRangeValue parameterRangeValue = (ParameterRangeValue)obj;

                    return ((m_LowerBoundType == parameterRangeValue.LowerBoundType) &&
                            ((m_LowerBoundType == RangeBoundType.NoBound) || (Object.Equals(m_LowerBound, parameterRangeValue.StartValue))) &&
                            (m_UpperBoundType == parameterRangeValue.UpperBoundType) &&
                            ((m_UpperBoundType == RangeBoundType.NoBound) || (Object.Equals(m_UpperBound, parameterRangeValue.EndValue))));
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
