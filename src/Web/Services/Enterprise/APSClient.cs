/*
 * Reads one report's metadata from an Enterprise info store and copies it into a ReportInfo:
 * title, file name, record selection formula, database logon entries, and parameter fields with
 * their default and current values. Login passes the location to EnterpriseClient to get a
 * session. GetReportInfo takes that session, asks it for the InfoStore service, queries the object
 * by numeric ID, and walks the report plugin's logon and parameter collections. Parameter values
 * arrive as strings and go through paramValueFromCEParamValue, which builds discrete or range
 * values and calls convertParamValue to parse each string by the parameter's kind. GetReportInfo
 * does not dispose the session it is given.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Services;

using AlraLios.Shared;
using AlraLios.Enterprise;
using AlraLios.ReportSource;
using AlraLios.Enterprise.Viewing;

namespace AlraLios.Web.Services.Enterprise
{
    /// <summary>
    /// Only static members; no state is kept between calls, so each call needs its own session from
    /// Login.
    /// </summary>
    public class APSClient
    {
        /// <summary>
        /// Passes the report location straight to EnterpriseClient.Login. The callers shown dispose
        /// the returned session once they are done with it.
        /// </summary>
        public static EnterpriseSession Login(EnterpriseReport entRptLoc)
        {
            return EnterpriseClient.Login(entRptLoc);
        }

        /// <summary>
        /// Turns the string form of one parameter value into a typed object chosen by kind. Kinds
        /// without a case, StringParameter among them, reach default and return the string
        /// unchanged. Text that does not parse makes Convert or the DateTime constructor throw, and
        /// that exception goes to the caller.
        /// </summary>
        private static object convertParamValue(string ceValue,
                            ParameterValueKind kind)
        {
            object oRetVal = null;
            switch (kind)
            {
                case ParameterValueKind.BooleanParameter:
                {
                    oRetVal = Convert.ToBoolean(ceValue);
                    break;
                }
                case AlraLios.Shared.ParameterValueKind.CurrencyParameter:
                {
                    oRetVal = Convert.ToDecimal(ceValue);
                    break;
                }
                case AlraLios.Shared.ParameterValueKind.DateParameter:
                {
                    // Expects text such as "Date(2004,5,17)". The first '(' is at 4, so cutIndex
                    // becomes 5. The first ',' is at 9, so year is "2004". Month is read up to the
                    // next comma and day up to ')', giving 17 May 2004. The first comma is
                    // searched from the start of the string, so no comma may appear before '('.
                    int cutIndex = ceValue.IndexOf('(');
                    cutIndex++;
                    int nextPart = ceValue.IndexOf(',');
                    int year = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(',', cutIndex);
                    int month = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(')', cutIndex);
                    int day = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    oRetVal = new DateTime(year, month, day);
                    break;
                }
                case AlraLios.Shared.ParameterValueKind.DateTimeParameter:
                {
                    // Same scan with six comma-separated fields. For example,
                    // "DateTime(2004,5,17,13,45,0)" gives 17 May 2004 13:45:00. Only the last
                    // field ends at ')'.
                    int cutIndex = ceValue.IndexOf('(');
                    cutIndex++;
                    int nextPart = ceValue.IndexOf(',');
                    int year = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(',', cutIndex);
                    int month = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(',', cutIndex);
                    int day = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(',', cutIndex);
                    int hour = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(',', cutIndex);
                    int min = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(')', cutIndex);
                    int sec = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    oRetVal = new DateTime(year, month, day, hour, min, sec);
                    break;
                }
                // Case labels in a C# switch are matched by value, not by position, so
                // NumberParameter and TimeParameter below are still reached.
                default:
                {
                    oRetVal = ceValue;
                    break;
                }
                case AlraLios.Shared.ParameterValueKind.NumberParameter:
                {
                    oRetVal = Convert.ToDouble(ceValue);
                    break;
                }
                case AlraLios.Shared.ParameterValueKind.TimeParameter:
                {
                    // Expects text such as "Time(13,45,0)" with three fields. The date part is
                    // fixed at 1 January of year 1, which gives 0001-01-01 13:45:00.
                    int cutIndex = ceValue.IndexOf('(');
                    cutIndex++;
                    int nextPart = ceValue.IndexOf(',');
                    int hour = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(',', cutIndex);
                    int min = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    cutIndex = nextPart + 1;
                    nextPart = ceValue.IndexOf(')', cutIndex);
                    int sec = Convert.ToInt32(ceValue.Substring(cutIndex, nextPart - cutIndex));
                    oRetVal = new DateTime(1, 1, 1, hour, min, sec);
                    break;
                }
            }
            return oRetVal;
        }

        /// <summary>
        /// Builds a ParameterDiscreteValue when the source holds a single value and a
        /// ParameterRangeValue when it holds a range. If neither flag is set, it returns null, and
        /// the caller adds that null to its list unchanged.
        /// </summary>
        private static ParameterValue paramValueFromCEParamValue(
            AlraLios.Enterprise.Desktop.ReportParameterValue ceValue,
                            ParameterValueKind kind)
        {
            ParameterValue oRetVal = null;
            if (ceValue.IsSingleValue)
            {
                ParameterDiscreteValue singleVal =
                    new ParameterDiscreteValue();
                AlraLios.Enterprise.Desktop.ReportParameterSingleValue ceSingleValue =
                                    ceValue.SingleValue;
                // The inner value is read and converted before the inner object is disposed below.
                singleVal.Value = convertParamValue(ceSingleValue.Value,
                                                kind);
                if (ceSingleValue != null)
                    ((AlraLios.Enterprise.Desktop.ReportParameterValue)
                                ceSingleValue).Dispose();
                oRetVal = singleVal;
            }
            else if (ceValue.IsRangeValue)
            {
                ParameterRangeValue inclusiveValue = new ParameterRangeValue();
                AlraLios.Enterprise.Desktop.ReportParameterRangeValue ceInclusiveValue =
                            ceValue.RangeValue;
                AlraLios.Enterprise.Desktop.ReportParameterSingleValue ceStart =
                            ceInclusiveValue.FromValue;
                AlraLios.Enterprise.Desktop.ReportParameterSingleValue ceEnd =
                            ceInclusiveValue.ToValue;
                // Both ends are converted with the same kind, so a range of dates yields two
                // DateTime values.
                inclusiveValue.StartValue = convertParamValue(ceStart.Value,
                                                            kind);
                inclusiveValue.EndValue = convertParamValue(ceEnd.Value,
                                                          kind);
                if (ceStart != null)
                    ((AlraLios.Enterprise.Desktop.ReportParameterValue)
                                ceStart).Dispose();
                if (ceEnd != null)
                    ((AlraLios.Enterprise.Desktop.ReportParameterValue)
                                ceEnd).Dispose();
                // Both bounds start as exclusive. The include flags then raise them to inclusive,
                // and the no-bound checks run last so they win. For example, IncludesLowerBound
                // and HasNoLowerBound both true give a lower bound of NoBound.
                inclusiveValue.UpperBoundType = RangeBoundType.BoundExclusive;
                inclusiveValue.LowerBoundType = RangeBoundType.BoundExclusive;
                if (ceInclusiveValue.IncludesUpperBound)
                    inclusiveValue.UpperBoundType = RangeBoundType.BoundInclusive;
                if (ceInclusiveValue.IncludesLowerBound)
                    inclusiveValue.LowerBoundType = RangeBoundType.BoundInclusive;
                if (ceInclusiveValue.HasNoUpperBound)
                    inclusiveValue.UpperBoundType = RangeBoundType.NoBound;
                if (ceInclusiveValue.HasNoLowerBound)
                    inclusiveValue.LowerBoundType = RangeBoundType.NoBound;
                oRetVal = inclusiveValue;
            }
            return oRetVal;
        }

        /// <summary>
        /// Returns an empty ReportInfo when ObjectID is not an integer or when no object matches.
        /// reqContext is not read.
        /// </summary>
        public static ReportInfo GetReportInfo(EnterpriseReport objLoc,
                                EnterpriseSession session,
                                RequestContext reqContext)
        {
            ReportInfo oRetVal = new ReportInfo();

            int objectId;
            // Parsing first also means only an integer value is joined into the query text below.
            if (!Int32.TryParse(objLoc.ObjectID, out objectId))
                return oRetVal;

            InfoStore store = (InfoStore)session.GetService("",
                                                        "InfoStore");
            // Selects only the properties read below: name, files, prompts, logon needs and info,
            // and record formula.
            InfoObjects objs = store.Query("SELECT SI_ID, SI_PROGID, "
                             + "SI_NAME, SI_FILES, SI_PROCESSINFO.SI_PROMPTS, "
                             + "SI_PROCESSINFO.SI_DBNEEDLOGON, "
                             + "SI_PROCESSINFO.SI_LOGON_INFO, "
                             + "SI_PROCESSINFO.SI_RECORD_FORMULA "
                             + " FROM CI_INFOOBJECTS WHERE SI_ID = "
                             + objectId);
            // On this early exit, only the store and the query result have been created, so only
            // those two are disposed.
            if (objs.Count < 1)
            {
                store.Dispose();
                objs.Dispose();
                return oRetVal;
            }
            // These collections are 1-based: index 1 is the first object, and the loops below run
            // from 1 to Count inclusive.
            InfoObject infoObj = objs[1];
            oRetVal.ReportTitle = infoObj.Title;
            AlraLios.Enterprise.Desktop.Report rep =
                    (AlraLios.Enterprise.Desktop.Report)
                            infoObj.PluginInterface;
            oRetVal.RecordSelectionFormula = rep.RecordFormula;
            oRetVal.ReportFileName = rep.ReportFileName;
            AlraLios.Enterprise.Desktop.ReportLogons logons =
                        rep.ReportLogons;
            int lCount = logons.Count;
            // Adds one TableLogOnInfo per stored logon, carrying database, server, user and
            // password. TableName is empty and ReportName is the report title.
            for (int i = 1;i<= lCount;i++)
            {
                AlraLios.Enterprise.Desktop.ReportLogon logon =
                                            logons[i];
                TableLogOnInfo info = new TableLogOnInfo();
                AlraLios.Shared.ConnectionInfo cinfo =
                            info.ConnectionInfo;
                cinfo.DatabaseName = logon.DatabaseName;
                cinfo.ServerName = logon.ServerName;
                cinfo.UserID = logon.UserName;
                cinfo.Password = logon.Password;
                info.ReportName = oRetVal.ReportTitle;
                info.TableName = "";
                ((ArrayList)oRetVal.LogOnInfo).Add(info);
                if (logon != null)
                {
                    logon.Dispose();
                }
            }

            AlraLios.Enterprise.Desktop.ReportParameters parameters =
                                    rep.ReportParameters;
            int lParamCount = parameters.Count;
            for (int i=1;i<=lParamCount;i++)
            {
                AlraLios.Enterprise.Desktop.ReportParameter parameter =
                        parameters[i];
                ParameterField oParamField = new ParameterField();
                oParamField.ParameterFieldName = parameter.ParameterName;
                oParamField.EditMask = parameter.EditMask;
                oParamField.PromptText = parameter.Prompt;
                oParamField.ReportName = oRetVal.ReportTitle;
                oParamField.HasCurrentValue = parameter.IsCurrentValueSet;
                oParamField.EnableAllowEditingDefaultValue =
                                    !parameter.DisallowEditing;
                oParamField.EnableAllowMultipleValue =
                                    parameter.EnableMultipleValues;
                oParamField.EnableNullValue = parameter.EnableNullValue;
                oParamField.ParameterType = ParameterType.ReportParameter;
                // Maps the stored value type to ParameterValueKind. A type not listed leaves the
                // kind as the new ParameterField set it, and convertParamValue then returns raw
                // strings for it.
                switch (parameter.ValueType)
                {
                    case AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVBoolean:
                    {
                        oParamField.ParameterValueKind =
                                ParameterValueKind.BooleanParameter;
                        break;
                    }
                    case AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVCurrency:
                    {
                        oParamField.ParameterValueKind =
                                ParameterValueKind.CurrencyParameter;
                        break;
                    }
                    case AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVDateTime:
                    {
                        oParamField.ParameterValueKind =
                                ParameterValueKind.DateTimeParameter;
                        break;
                    }
                    case AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVNumber:
                    {
                        oParamField.ParameterValueKind =
                                ParameterValueKind.NumberParameter;
                        break;
                    }
                    case AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVString:
                    {
                        oParamField.ParameterValueKind =
                                ParameterValueKind.StringParameter;
                        break;
                    }
                    case AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVDate:
                    {
                        oParamField.ParameterValueKind =
                                ParameterValueKind.DateParameter;
                        break;
                    }
                    case AlraLios.Enterprise.Desktop.CeReportVariableValueType.ceRVTime:
                    {
                        oParamField.ParameterValueKind =
                                ParameterValueKind.TimeParameter;
                        break;
                    }
                }
                // If the parameter supports neither discrete nor range values, DiscreteOrRangeKind
                // keeps its initial value.
                if (parameter.SupportsDiscreteValues && parameter.SupportsRangeValues)
                    oParamField.DiscreteOrRangeKind =
                            DiscreteOrRangeKind.DiscreteAndRangeValue;
                else if (parameter.SupportsDiscreteValues)
                    oParamField.DiscreteOrRangeKind =
                            DiscreteOrRangeKind.DiscreteValue;
                else if (parameter.SupportsRangeValues)
                    oParamField.DiscreteOrRangeKind =
                            DiscreteOrRangeKind.RangeValue;
                // Sort order is always NoSort. Only the sort method depends on the stored flag.
                oParamField.DefaultValueSortOrder =
                        DefaultValueSortOrder.NoSort;
                if (parameter.EnableSortBasedOnDesc)
                    oParamField.DefaultValueSortMethod =
                        DefaultValueSortMethod.BasedOnDescription;
                else
                    oParamField.DefaultValueSortMethod =
                        DefaultValueSortMethod.BasedOnValue;

                // Default values are converted with the kind chosen by the switch above, so that
                // switch must run before this loop. Each source value is disposed once it has been
                // copied.
                AlraLios.Enterprise.Desktop.ReportParameterValues prms =
                            parameter.DefaultValues;
                int lPrmsCount = prms.Count;
                for(int j=1;j<=lPrmsCount;j++)
                {
                    AlraLios.Enterprise.Desktop.ReportParameterValue prmVal =
                            prms[j];
                    oParamField.DefaultValues.Add(
                        paramValueFromCEParamValue(prmVal,
                                oParamField.ParameterValueKind));
                    if ((object)prmVal != null)
                        prmVal.Dispose();
                }
                if (prms != null)
                {
                    prms.Dispose();
                }
                // Current values are copied the same way as the defaults, and the count variable
                // is reused.
                AlraLios.Enterprise.Desktop.ReportParameterValues cprms =
                            parameter.CurrentValues;
                lPrmsCount = cprms.Count;
                for(int j=1;j<=lPrmsCount;j++)
                {
                    AlraLios.Enterprise.Desktop.ReportParameterValue prmVal =
                            cprms[j];
                    oParamField.CurrentValues.Add(
                        paramValueFromCEParamValue(prmVal,
                                oParamField.ParameterValueKind));
                    if ((object)prmVal != null)
                        prmVal.Dispose();
                }
                if (cprms != null)
                {
                    cprms.Dispose();
                }
                oRetVal.ParameterFieldInfo.Add(oParamField);
                if (parameter != null)
                {
                    parameter.Dispose();
                }
            }

            // Fixed page size in twips, at 1440 per inch: 10800 by 13680 is 7.5 by 9.5 inches,
            // whatever the report.
            oRetVal.PageContentSize = new TwipSize(10800, 13680);

            // The enterprise objects are disposed only after every value has been copied out of
            // them. The report is disposed through its InfoObject type.
            if (store != null)
            {
                store.Dispose();
            }
            if (objs != null)
            {
                objs.Dispose();
            }
            if (rep != null)
            {
                ((AlraLios.Enterprise.InfoObject) rep).Dispose();
            }
            if (parameters != null)
            {
                parameters.Dispose();
            }
            if (logons != null)
            {
                logons.Dispose();
            }

            return oRetVal;
        }
    }
}
