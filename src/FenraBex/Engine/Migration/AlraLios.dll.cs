/*
 * Translates parameter settings and values between the AlraLios.ReportAppServer.DataDefModel types
 * and the AlraLios.Shared types, in both directions. Each enum conversion casts the incoming enum
 * to int and uses it as an index into a static array of the target enum, so each pair of arrays
 * must stay aligned entry by entry. An index outside an array surfaces as an ArgumentException.
 * Value conversions build new discrete or range objects field by field and reuse the bound-type
 * lookups for range ends. The collection methods loop over those single-value conversions, and the
 * shown code only reads the static arrays.
 */
namespace AlraLios.FenraBex.Engine.Migration {
    /// <summary>
    /// These link and inheritance demands make code access security check AspNetHostingPermission
    /// for callers that link to this class and for any class derived from it.
    /// </summary>
    [System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand)]
    [System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand)]
    public class ParameterConverter {
        /// <summary>
        /// Looks up sm_dnetDefaultValueDisplayTypes at the input's integer value, so an input whose
        /// value is 1 returns ValueDescription. Any value below 0 or above 1 fails the array bounds
        /// check.
        /// </summary>
        internal static AlraLios.Shared.DefaultValueDisplayType EROMParameterDefaultValueDisplayTypeToDNETDefaultValueDisplayType(AlraLios.ReportAppServer.DataDefModel.CrParameterDefaultValueDisplayTypeEnum eParameterDefaultValueDisplayType) {
            try {
                return sm_dnetDefaultValueDisplayTypes[(int)eParameterDefaultValueDisplayType];
            }
            catch (System.IndexOutOfRangeException) {
                // The out-of-range index is rethrown as a bare ArgumentException, so callers see
                // an argument fault and the IndexOutOfRangeException is not kept as an inner
                // exception; every table lookup below follows the same pattern.
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Reverse lookup through sm_eromParameterDefaultValueDisplayTypes: 0 yields
        /// crParameterDefaultValueDisplayTypeDescription, 1 yields
        /// crParameterDefaultValueDisplayTypeValue, and anything else throws ArgumentException.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.CrParameterDefaultValueDisplayTypeEnum DNETDefaultValueDisplayTypeToEROMParameterDefaultValueDisplayType(AlraLios.Shared.DefaultValueDisplayType eDefaultValueDisplayType) {
            try {
                return sm_eromParameterDefaultValueDisplayTypes[(int)eDefaultValueDisplayType];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Two-entry table: an input value of 0 gives DefaultOrder and 1 gives NumericalOrder;
        /// other values throw ArgumentException.
        /// </summary>
        internal static AlraLios.Shared.DefaultValueSortMethod EROMParameterSortMethodToDNETDefaultValueSortMethod(AlraLios.ReportAppServer.DataDefModel.CrParameterSortMethodEnum eParameterSortMethod) {
            try {
                return sm_dnetDefaultValueSortMethods[(int)eParameterSortMethod];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Maps back through sm_eromParameterSortMethods, so again only the integer inputs 0 and 1
        /// are valid.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.CrParameterSortMethodEnum DNETDefaultValueSortMethodToEROMParameterSortMethod(AlraLios.Shared.DefaultValueSortMethod eDefaultValueSortMethod) {
            try {
                return sm_eromParameterSortMethods[(int)eDefaultValueSortMethod];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Seven-entry lookup. An input whose integer value is 3 returns
        /// sm_dnetDefaultValueSortOrders[3], AscendingAlphabetical, while 7 runs past the end and
        /// becomes an ArgumentException.
        /// </summary>
        internal static AlraLios.Shared.DefaultValueSortOrder EROMParameterSortOrderToDNETDefaultValueSortOrder(AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum eParameterSortOrder) {
            try {
                return sm_dnetDefaultValueSortOrders[(int)eParameterSortOrder];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Inverse of the sort-order lookup; round trips hold only because both seven-entry arrays
        /// list the orders in matching positions.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum DNETDefaultValueSortOrderToEROMParameterSortOrder(AlraLios.Shared.DefaultValueSortOrder eDefaultValueSortOrder) {
            try {
                return sm_eromParameterSortOrders[(int)eDefaultValueSortOrder];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Indexes the five-entry sm_dnetParameterTypes, so valid inputs are the integer values 0
        /// through 4, and 4 gives DateTimeParameter.
        /// </summary>
        internal static AlraLios.Shared.ParameterType EROMParameterFieldTypeToDNETParameterType(AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum eParameterFieldType) {
            try {
                return sm_dnetParameterTypes[(int)eParameterFieldType];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Reverse of the parameter type lookup using sm_eromParameterFieldTypes; an input of 0
        /// gives crParameterFieldTypeString.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum DNETParameterTypeToEROMParameterFieldType(AlraLios.Shared.ParameterType eParameterType) {
            try {
                return sm_eromParameterFieldTypes[(int)eParameterType];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Three-entry lookup into sm_dnetDiscreteOrRangeKinds; the result depends only on the
        /// array position matching the input's integer value.
        /// </summary>
        internal static AlraLios.Shared.DiscreteOrRangeKind EROMParameterValueRangeKindToDNETDiscreteOrRangeKind(AlraLios.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum eParameterValueRangeKind) {
            try {
                return sm_dnetDiscreteOrRangeKinds[(int)eParameterValueRangeKind];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Looks up sm_eromParameterValueRangeKinds; an input whose integer value is 2 yields
        /// crParameterValueRangeKindDiscreteAndRange.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum DNETDiscreteOrRangeKindToEROMParameterValueRangeKind(AlraLios.Shared.DiscreteOrRangeKind eDiscreteOrRangeKind) {
            try {
                return sm_eromParameterValueRangeKinds[(int)eDiscreteOrRangeKind];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// EROMParameterFieldValueToDNETParameterValue also uses this for both ends of a range, so
        /// an unknown bound there surfaces as an ArgumentException from here.
        /// </summary>
        internal static AlraLios.Shared.RangeBoundType EROMRangeValueBoundTypeToDNETRangeBoundType(AlraLios.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum eRangeValueBoundType) {
            try {
                return sm_dnetRangeBoundTypes[(int)eRangeValueBoundType];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// DNETParameterValueToEROMParameterFieldValue uses this for both bounds; an input whose
        /// integer value is 1 yields crRangeValueBoundTypeExclusive.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum DNETRangeBoundTypeToEROMRangeValueBoundType(AlraLios.Shared.RangeBoundType eRangeBoundType) {
            try {
                return sm_eromRangeValueBoundTypes[(int)eRangeBoundType];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Unlike the plain lookups, this one fails in three ways. The unknown field type and table
        /// entries that order below NumberParameter raise NotSupportedException. Indexes past the
        /// 27-entry table raise ArgumentException.
        /// </summary>
        internal static AlraLios.Shared.ParameterValueKind EROMFieldValueTypeToDNETParameterValueKind(AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum eFieldValueType) {
            try {
                int index = (int) eFieldValueType;
                // The unknown field type is rejected before the table is read, whatever its
                // integer value.
                if (eFieldValueType == AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeUnknownField) {
                    throw new System.NotSupportedException();
                }
                // Only indexes 6 to 11, 15 and 26 hold named kinds; for example, an input whose
                // integer value is 9 returns DateParameter.
                AlraLios.Shared.ParameterValueKind kind = sm_dnetParameterValueKinds[index];
                // The comparison relies on the numeric ordering of ParameterValueKind. An
                // UnsupportedParameterValueKind slot is rejected here only when that marker orders
                // below NumberParameter.
                if (kind < AlraLios.Shared.ParameterValueKind.NumberParameter) {
                    throw new System.NotSupportedException();
                }
                return kind;
            }
            catch (System.IndexOutOfRangeException) {
                // Only index overflow reaches this handler; the NotSupportedException thrown above
                // passes through unchanged.
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Indexes the nine-entry sm_eromFieldValueTypes, so valid integer inputs are 0 through 8,
        /// and 8 yields OtherFieldValueType.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum DNETParameterValueKindToEROMFieldValueType(AlraLios.Shared.ParameterValueKind eParameterValueKind) {
            try {
                return sm_eromFieldValueTypes[(int)eParameterValueKind];
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// Chooses the discrete or range class by runtime type. Null and any other ParameterValue
        /// subtype fail both type tests and reach the ArgumentException at the end.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldValue DNETParameterValueToEROMParameterFieldValue(AlraLios.Shared.ParameterValue dnetParamValue) {
            if ((dnetParamValue is AlraLios.Shared.ParameterDiscreteValue)) {
                AlraLios.Shared.ParameterDiscreteValue dnetDiscrete = ((AlraLios.Shared.ParameterDiscreteValue)(dnetParamValue));
                AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldDiscreteValue eromDiscrete = new AlraLios.ReportAppServer.DataDefModel.ParameterFieldDiscreteValueClass();
                eromDiscrete.Description = dnetDiscrete.Description;
                eromDiscrete.Value = dnetDiscrete.Value;
                eromDiscrete.DisplayValue = dnetDiscrete.DisplayValue;
                // A null Ancestors list is skipped, and nothing is added to the new value's
                // ancestors.
                System.Collections.Generic.IList<AlraLios.Shared.ParameterDiscreteValue> ancestors = dnetDiscrete.Ancestors;
                if ((ancestors != null)) {
                    // The enumerator is walked by hand and disposed in the finally block, so it is
                    // released even if a step inside the loop throws.
                    System.Collections.Generic.IEnumerator<AlraLios.Shared.ParameterDiscreteValue> enumerator = ancestors.GetEnumerator();
                    try {
                        while (enumerator.MoveNext()) {
                            AlraLios.Shared.ParameterDiscreteValue ancestor = enumerator.Current;
                            // Each ancestor contributes only the string form of its Value,
                            // dropping its description and display value. A null Value throws
                            // NullReferenceException at the ToString call.
                            eromDiscrete.Ancestors.Add(((object)(ancestor.Value)).ToString());
                        }
                    }
                    finally {
                        if ((enumerator != null)) {
                            enumerator.Dispose();
                        }
                    }
                }
                return eromDiscrete;
            }
            // Range values copy start, end and display text as they are, even when a bound type is
            // NoBound.
            if ((dnetParamValue is AlraLios.Shared.ParameterRangeValue)) {
                AlraLios.Shared.ParameterRangeValue dnetRange = ((AlraLios.Shared.ParameterRangeValue)(dnetParamValue));
                AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldRangeValue eromRange = new AlraLios.ReportAppServer.DataDefModel.ParameterFieldRangeValueClass();
                eromRange.Description = dnetRange.Description;
                eromRange.BeginValue = dnetRange.StartValue;
                eromRange.EndValue = dnetRange.EndValue;
                eromRange.DisplayBeginValue = dnetRange.DisplayStartValue;
                eromRange.DisplayEndValue = dnetRange.DisplayEndValue;
                // Both bound types go through the table lookup, so a bound outside the three known
                // entries aborts the whole conversion with ArgumentException.
                eromRange.LowerBoundType = DNETRangeBoundTypeToEROMRangeValueBoundType(dnetRange.LowerBoundType);
                eromRange.UpperBoundType = DNETRangeBoundTypeToEROMRangeValueBoundType(dnetRange.UpperBoundType);
                return eromRange;
            }
            throw new System.ArgumentException();
        }
        
        /// <summary>
        /// Dispatches on the interface the incoming object implements. Discrete is tested first, so
        /// an object implementing both interfaces is treated as discrete, and null fails both
        /// tests.
        /// </summary>
        internal static AlraLios.Shared.ParameterValue EROMParameterFieldValueToDNETParameterValue(AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldValue eromParamFieldValue) {
            if ((eromParamFieldValue is AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldDiscreteValue)) {
                AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldDiscreteValue eromDiscrete = ((AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldDiscreteValue)(eromParamFieldValue));
                AlraLios.Shared.ParameterDiscreteValue dnetDiscrete = new AlraLios.Shared.ParameterDiscreteValue();
                dnetDiscrete.Description = eromDiscrete.Description;
                dnetDiscrete.DisplayValue = eromDiscrete.DisplayValue;
                // A DBNull value is stored as a plain null on the Shared side.
                if ((eromDiscrete.Value is System.DBNull)) {
                    dnetDiscrete.Value = null;
                }
                else {
                    dnetDiscrete.Value = eromDiscrete.Value;
                }
                // Ancestors come back as bare strings, so each is wrapped in a new discrete value
                // with only Value set. An ancestor that went out through the forward conversion as
                // a non-string returns as its ToString text.
                AlraLios.ReportAppServer.DataDefModel.Strings ancestors = eromDiscrete.Ancestors;
                if ((ancestors != null)) {
                    System.Collections.Generic.List<AlraLios.Shared.ParameterDiscreteValue> dnetAncestors = new System.Collections.Generic.List<AlraLios.Shared.ParameterDiscreteValue>();
                    foreach (string ancestor in ancestors) {
                        AlraLios.Shared.ParameterDiscreteValue foo = new AlraLios.Shared.ParameterDiscreteValue();
                        foo.Value = ancestor;
                        dnetAncestors.Add(foo);
                    }
                    // Assigned only when at least one ancestor was gathered, so an empty
                    // collection leaves dnetDiscrete.Ancestors as the constructor set it.
                    if (((dnetAncestors != null) 
                                && (dnetAncestors.Count > 0))) {
                        dnetDiscrete.Ancestors = dnetAncestors;
                    }
                }
                return dnetDiscrete;
            }
            if ((eromParamFieldValue is AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldRangeValue)) {
                AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldRangeValue eromRange = ((AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldRangeValue)(eromParamFieldValue));
                AlraLios.Shared.ParameterRangeValue dnetRange = new AlraLios.Shared.ParameterRangeValue();
                dnetRange.Description = eromRange.Description;
                // The lower bound type is converted first because it decides whether the begin
                // values are copied.
                dnetRange.LowerBoundType = EROMRangeValueBoundTypeToDNETRangeBoundType(eromRange.LowerBoundType);
                // With no lower bound, the start value and its display text are forced to null
                // whatever the source held.
                if ((dnetRange.LowerBoundType == AlraLios.Shared.RangeBoundType.NoBound)) {
                    dnetRange.StartValue = null;
                    dnetRange.DisplayStartValue = null;
                }
                else {
                    dnetRange.StartValue = eromRange.BeginValue;
                    dnetRange.DisplayStartValue = eromRange.DisplayBeginValue;
                }
                // The same rule applies to the upper end: NoBound clears EndValue and
                // DisplayEndValue.
                dnetRange.UpperBoundType = EROMRangeValueBoundTypeToDNETRangeBoundType(eromRange.UpperBoundType);
                if ((dnetRange.UpperBoundType == AlraLios.Shared.RangeBoundType.NoBound)) {
                    dnetRange.EndValue = null;
                    dnetRange.DisplayEndValue = null;
                }
                else {
                    dnetRange.EndValue = eromRange.EndValue;
                    dnetRange.DisplayEndValue = eromRange.DisplayEndValue;
                }
                return dnetRange;
            }
            throw new System.ArgumentException();
        }
        
        /// <summary>
        /// A null argument yields an empty Values whose IsNoValue is left as the new object sets
        /// it, not copied from anything.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.Values DNETParameterValuesToEROMValues(AlraLios.Shared.ParameterValues dnetParamValues) {
            AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldValue eromParamFldValue;
            AlraLios.ReportAppServer.DataDefModel.Values eromParamValues = new AlraLios.ReportAppServer.DataDefModel.ValuesClass();
            if ((dnetParamValues == null)) {
                return eromParamValues;
            }
            // IsNoValue is copied before the count check, so an empty but flagged collection keeps
            // its flag.
            eromParamValues.IsNoValue = dnetParamValues.IsNoValue;
            int valuesCount = dnetParamValues.Count;
            if ((valuesCount == 0)) {
                return eromParamValues;
            }
            // Capacity is reserved once for the known count, then values are converted and added
            // in index order. If any element throws ArgumentException, the partly filled result is
            // never returned.
            eromParamValues.EnsureCapacity(valuesCount);
            int j = 0;
            for (
            ; (j < valuesCount); 
            j = (j + 1)) {
                eromParamFldValue = DNETParameterValueToEROMParameterFieldValue(dnetParamValues[j]);
                eromParamValues.Add(eromParamFldValue);
            }
            return eromParamValues;
        }
        
        /// <summary>
        /// Same steps as the ParameterValues overload for callers holding only the IParameterValues
        /// interface; the two bodies must change together.
        /// </summary>
        internal static AlraLios.ReportAppServer.DataDefModel.Values DNETParameterValuesToEROMValues(AlraLios.Shared.IParameterValues dnetParamValues) {
            AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldValue eromParamFldValue;
            AlraLios.ReportAppServer.DataDefModel.Values eromParamValues = new AlraLios.ReportAppServer.DataDefModel.ValuesClass();
            if ((dnetParamValues == null)) {
                return eromParamValues;
            }
            eromParamValues.IsNoValue = dnetParamValues.IsNoValue;
            int valuesCount = dnetParamValues.Count;
            if ((valuesCount == 0)) {
                return eromParamValues;
            }
            eromParamValues.EnsureCapacity(valuesCount);
            int j = 0;
            for (
            ; (j < valuesCount); 
            j = (j + 1)) {
                eromParamFldValue = DNETParameterValueToEROMParameterFieldValue(dnetParamValues[j]);
                eromParamValues.Add(eromParamFldValue);
            }
            return eromParamValues;
        }
        
        /// <summary>
        /// Public reverse of DNETParameterValuesToEROMValues: null input gives an empty
        /// ParameterValues, IsNoValue is copied, and each element is converted in index order.
        /// </summary>
        public static AlraLios.Shared.ParameterValues EROMValuesToDNETParameterValues(AlraLios.ReportAppServer.DataDefModel.Values eromValues) {
            AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldValue eromParamFieldValue;
            AlraLios.Shared.ParameterValue dnetParamValue;
            AlraLios.Shared.ParameterValues dnetParamValues = new AlraLios.Shared.ParameterValues();
            if ((eromValues == null)) {
                return dnetParamValues;
            }
            dnetParamValues.IsNoValue = eromValues.IsNoValue;
            int valuesCount = eromValues.Count;
            if ((valuesCount == 0)) {
                return dnetParamValues;
            }
            // Setting Capacity to the count avoids regrowth while the loop adds exactly
            // valuesCount items.
            dnetParamValues.Capacity = valuesCount;
            int j = 0;
            for (
            ; (j < valuesCount); 
            j = (j + 1)) {
                // The explicit cast throws InvalidCastException, not ArgumentException, for an
                // element that does not implement ISCRParameterFieldValue.
                eromParamFieldValue = ((AlraLios.ReportAppServer.DataDefModel.ISCRParameterFieldValue)(eromValues[j]));
                dnetParamValue = EROMParameterFieldValueToDNETParameterValue(eromParamFieldValue);
                dnetParamValues.Add(dnetParamValue);
            }
            return dnetParamValues;
        }
        
        /// <summary>
        /// Maps by an explicit switch rather than a table. Output, input and imbedded map by name,
        /// and every other value returns Unknown instead of failing.
        /// </summary>
        [System.Obsolete("EROMParameterFieldUsageToDNETParameterFieldUsage has been deprecated.  Please use EROMPa" +
            "rameterFieldUsageToDNETParameterFieldUsage2.")]
        internal static AlraLios.Shared.ParameterFieldUsage EROMParameterFieldUsageToDNETParameterFieldUsage(AlraLios.ReportAppServer.DataDefModel.CrParameterFieldUsageEnum eParameterFieldUsage) {
            try {
                switch (eParameterFieldUsage) {
                    case AlraLios.ReportAppServer.DataDefModel.CrParameterFieldUsageEnum.crParameterFieldUsageOutput:
                        return AlraLios.Shared.ParameterFieldUsage.Output;
                    case AlraLios.ReportAppServer.DataDefModel.CrParameterFieldUsageEnum.crParameterFieldUsageInput:
                        return AlraLios.Shared.ParameterFieldUsage.Input;
                    case AlraLios.ReportAppServer.DataDefModel.CrParameterFieldUsageEnum.crParameterFieldUsageImbedded:
                        return AlraLios.Shared.ParameterFieldUsage.Imbedded;
                    default:
                        return AlraLios.Shared.ParameterFieldUsage.Unknown;
                }
            }
            catch (System.IndexOutOfRangeException) {
                throw new System.ArgumentException();
            }
        }
        
        /// <summary>
        /// A straight numeric cast with no table or check, so any integer value passes through
        /// unchanged. The two enums need the same numeric layout for the result to mean anything.
        /// </summary>
        internal static AlraLios.Shared.ParameterFieldUsage2 EROMParameterFieldUsageToDNETParameterFieldUsage2(AlraLios.ReportAppServer.DataDefModel.CrParameterFieldUsageEnum eParameterFieldUsage) {
            return ((AlraLios.Shared.ParameterFieldUsage2)(eParameterFieldUsage));
        }
        
        /// <summary>
        /// Fills every slot of sm_dnetParameterValueKinds that has no Shared kind; the field-type
        /// lookup's NumberParameter comparison is what screens these slots.
        /// </summary>
        private const AlraLios.Shared.ParameterValueKind UnsupportedParameterValueKind = (AlraLios.Shared.ParameterValueKind)(-1);
        
        /// <summary>
        /// Held in the last slot of sm_dnetParameterValueKinds, index 26. Its integer value 8 is
        /// the index of OtherFieldValueType in sm_eromFieldValueTypes.
        /// </summary>
        private const AlraLios.Shared.ParameterValueKind OtherParameterValueKind = (AlraLios.Shared.ParameterValueKind)8;
        
        /// <summary>
        /// Its integer value 26 is the index of OtherParameterValueKind in
        /// sm_dnetParameterValueKinds, so the two Other constants map onto each other in both
        /// directions.
        /// </summary>
        private const AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum OtherFieldValueType = (AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum)26;
        
        /// <summary>
        /// Paired with sm_dnetDefaultValueDisplayTypes: entry i of each array is the counterpart of
        /// entry i of the other, so both must keep the same length and order.
        /// </summary>
        private static AlraLios.ReportAppServer.DataDefModel.CrParameterDefaultValueDisplayTypeEnum[] sm_eromParameterDefaultValueDisplayTypes = new AlraLios.ReportAppServer.DataDefModel.CrParameterDefaultValueDisplayTypeEnum[] {
                AlraLios.ReportAppServer.DataDefModel.CrParameterDefaultValueDisplayTypeEnum.crParameterDefaultValueDisplayTypeDescription, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterDefaultValueDisplayTypeEnum.crParameterDefaultValueDisplayTypeValue};
        
        /// <summary>
        /// Indexed by the report-app-server display type's integer value; reordering it changes
        /// every conversion with no error.
        /// </summary>
        private static AlraLios.Shared.DefaultValueDisplayType[] sm_dnetDefaultValueDisplayTypes = new AlraLios.Shared.DefaultValueDisplayType[] {
                AlraLios.Shared.DefaultValueDisplayType.DescriptionValue, 
                AlraLios.Shared.DefaultValueDisplayType.ValueDescription};
        
        /// <summary>
        /// Paired by position with sm_dnetDefaultValueSortMethods; both hold two entries.
        /// </summary>
        private static AlraLios.ReportAppServer.DataDefModel.CrParameterSortMethodEnum[] sm_eromParameterSortMethods = new AlraLios.ReportAppServer.DataDefModel.CrParameterSortMethodEnum[] {
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortMethodEnum.crParameterSortMethodNone, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortMethodEnum.crParameterSortMethodNumerical};
        
        private static AlraLios.Shared.DefaultValueSortMethod[] sm_dnetDefaultValueSortMethods = new AlraLios.Shared.DefaultValueSortMethod[] {
                AlraLios.Shared.DefaultValueSortMethod.DefaultOrder, 
                AlraLios.Shared.DefaultValueSortMethod.NumericalOrder};
        
        private static AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum[] sm_eromParameterSortOrders = new AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum[] {
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum.crParameterSortOrderNone, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum.crParameterSortOrderAscendingOrder, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum.crParameterSortOrderDescendingOrder, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum.crParameterSortOrderAscendingAlphabetical, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum.crParameterSortOrderDecendingAlphabetical, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum.crParameterSortOrderAscendingNumerical, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterSortOrderEnum.crParameterSortOrderDescendingNumerical};
        
        /// <summary>
        /// Must keep the seven positions of sm_eromParameterSortOrders; a new order has to be added
        /// at the same index in both arrays.
        /// </summary>
        private static AlraLios.Shared.DefaultValueSortOrder[] sm_dnetDefaultValueSortOrders = new AlraLios.Shared.DefaultValueSortOrder[] {
                AlraLios.Shared.DefaultValueSortOrder.None, 
                AlraLios.Shared.DefaultValueSortOrder.AscendingOrder, 
                AlraLios.Shared.DefaultValueSortOrder.DescendingOrder, 
                AlraLios.Shared.DefaultValueSortOrder.AscendingAlphabetical, 
                AlraLios.Shared.DefaultValueSortOrder.DescendingAlphabetical, 
                AlraLios.Shared.DefaultValueSortOrder.AscendingNumerical, 
                AlraLios.Shared.DefaultValueSortOrder.DescendingNumerical};
        
        /// <summary>
        /// Lists five field types in the same order as sm_dnetParameterTypes; adding a type means
        /// adding it at the same position in both arrays.
        /// </summary>
        private static AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum[] sm_eromParameterFieldTypes = new AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum[] {
                AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum.crParameterFieldTypeString, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum.crParameterFieldTypeNumber, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum.crParameterFieldTypeCurrency, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum.crParameterFieldTypeBoolean, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterFieldTypeEnum.crParameterFieldTypeDateTime};
        
        private static AlraLios.Shared.ParameterType[] sm_dnetParameterTypes = new AlraLios.Shared.ParameterType[] {
                AlraLios.Shared.ParameterType.StringParameter, 
                AlraLios.Shared.ParameterType.NumberParameter, 
                AlraLios.Shared.ParameterType.CurrencyParameter, 
                AlraLios.Shared.ParameterType.BooleanParameter, 
                AlraLios.Shared.ParameterType.DateTimeParameter};
        
        private static AlraLios.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum[] sm_eromParameterValueRangeKinds = new AlraLios.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum[] {
                AlraLios.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum.crParameterValueRangeKindDiscrete, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum.crParameterValueRangeKindRange, 
                AlraLios.ReportAppServer.DataDefModel.CrParameterValueRangeKindEnum.crParameterValueRangeKindDiscreteAndRange};
        
        /// <summary>
        /// Position i here is what EROMParameterValueRangeKindToDNETDiscreteOrRangeKind returns for
        /// an input of integer value i, so the order of entries decides the mapping, not their
        /// names.
        /// </summary>
        private static AlraLios.Shared.DiscreteOrRangeKind[] sm_dnetDiscreteOrRangeKinds = new AlraLios.Shared.DiscreteOrRangeKind[] {
                AlraLios.Shared.DiscreteOrRangeKind.RangeValue, 
                AlraLios.Shared.DiscreteOrRangeKind.DiscreteValue, 
                AlraLios.Shared.DiscreteOrRangeKind.DiscreteAndRangeValue};
        
        private static AlraLios.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum[] sm_eromRangeValueBoundTypes = new AlraLios.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum[] {
                AlraLios.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum.crRangeValueBoundTypeNoBound, 
                AlraLios.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum.crRangeValueBoundTypeExclusive, 
                AlraLios.ReportAppServer.DataDefModel.CrRangeValueBoundTypeEnum.crRangeValueBoundTypeInclusive};
        
        /// <summary>
        /// Serves both ends of range values and keeps the same order as
        /// sm_eromRangeValueBoundTypes.
        /// </summary>
        private static AlraLios.Shared.RangeBoundType[] sm_dnetRangeBoundTypes = new AlraLios.Shared.RangeBoundType[] {
                AlraLios.Shared.RangeBoundType.NoBound, 
                AlraLios.Shared.RangeBoundType.BoundExclusive, 
                AlraLios.Shared.RangeBoundType.BoundInclusive};
        
        /// <summary>
        /// Indexed by ParameterValueKind's integer value. crFieldValueTypeStringField sits at both
        /// index 4 and index 7, so two kinds map to it, while the reverse table gives
        /// StringParameter for it.
        /// </summary>
        private static AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum[] sm_eromFieldValueTypes = new AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum[] {
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeNumberField, 
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeCurrencyField, 
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeBooleanField, 
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeDateField, 
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeStringField, 
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeDateTimeField, 
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeTimeField, 
                AlraLios.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeStringField, 
                OtherFieldValueType};
        
        /// <summary>
        /// Indexed by the field value type's integer value, with 27 entries for indexes 0 to 26.
        /// Slots without a counterpart hold UnsupportedParameterValueKind, and index 26 holds
        /// OtherParameterValueKind.
        /// </summary>
        private static AlraLios.Shared.ParameterValueKind[] sm_dnetParameterValueKinds = new AlraLios.Shared.ParameterValueKind[] {
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                AlraLios.Shared.ParameterValueKind.NumberParameter, 
                AlraLios.Shared.ParameterValueKind.CurrencyParameter, 
                AlraLios.Shared.ParameterValueKind.BooleanParameter, 
                AlraLios.Shared.ParameterValueKind.DateParameter, 
                AlraLios.Shared.ParameterValueKind.TimeParameter, 
                AlraLios.Shared.ParameterValueKind.StringParameter, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                AlraLios.Shared.ParameterValueKind.DateTimeParameter, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                UnsupportedParameterValueKind, 
                OtherParameterValueKind};
    }
}
