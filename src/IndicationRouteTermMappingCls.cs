/*
 * Compares a treatment record's term, indication and route against their mapped values and folds
 * the three outcomes into one integer code. Each check yields an outcome string: match, case-only
 * match, mismatch or invalid data. The checks run independently of one another, so their order
 * does not matter. A nested switch then turns the combination into a number from 1 to 35, or -99
 * when all three match exactly. When the indication names an adverse event or a medical history
 * event, the AE or MH term argument stands in for the indication text in the comparison.
 */
using System;

using PhaseForward.Designer.Shared.Functions;

namespace Icon.DesignerFunctions
{
    public class IndicationRouteTermMappingCls
    {
        /// <summary>
        /// These text constants are passed to the designer attributes on the method as its
        /// category, description and parameter labels, so editing one changes the label it feeds.
        /// </summary>
        private const string FuncClassStringManip = "Text Manipulation Functions";

        private const string FuncDescrFuncDes = "Indication, Route and Term Mapping and Coding clearance";

        private const string FuncParCMTerm = "Treatment Name";

        private const string FuncParIndc = "Indication";

        private const string FuncParRoute = "Route of Admin";

        private const string FuncParAENO = "Route of Admin";

        private const string FuncParMHNO = "Route of Admin";

        private const string FuncParCMTermMap = "Map - Treatment Name";

        private const string FuncParIndcMap = "Map - Indication";

        private const string FuncParRouteMap = "Map - Route of Admin";

        private const string FuncParAETermObj = "AE Term";

        private const string FuncParMHTermObj = "MH Term";

        private const string FuncParDummy = "Dummy Count";

        /// <summary>
        /// Outcome strings for the three checks. Term, indication and route share the same text for
        /// Match and DoesNotMatch, and indication and route share InvalidData. This lets the switch
        /// below test a route or term result against any constant with the same text.
        /// </summary>
        private const string IndicationExactMatch = "Match";

        private const string IndicationDoesNotMatch = "DoesNotMatch";

        private const string IndicationPartlyMatch = "PartlyMatch";

        private const string IndicationInvalidData = "InvalidData";

        private const string TermCodeDoesNotMatch = "DoesNotMatch";

        private const string TermCodeMatch = "Match";

        private const string TermCodePartlyMatch = "PartlyMatch";

        private const string RouteCodeDoesNotMatch = "DoesNotMatch";

        private const string RouteCodeMatch = "Match";

        private const string RouteCodeInvalidData = "InvalidData";

        /// <summary>
        /// Indication values are compared after ToUpper, so "Adverse Event" in any casing selects
        /// the AE branch below.
        /// </summary>
        private const string IndicationAE = "ADVERSE EVENT";

        private const string IndicationMH = "MEDICAL HISTORY EVENT";

        /// <summary>
        /// Returns a combined status code for one treatment row. Blank values are expected as empty
        /// strings, because most checks call ToUpper on their inputs and a null reaching that call
        /// throws NullReferenceException.
        /// </summary>
        [DesignerFunctionClassificationAttribute(FuncClassStringManip)]
        [DesignerFunctionAttribute(FuncDescrFuncDes)]
        public static int IndicationRouteTermMapping(
                    [DesignerParameterAttribute(FuncParCMTerm)] string cmTerm,
                    [DesignerParameterAttribute(FuncParIndc)] string cmIndc,
                    [DesignerParameterAttribute(FuncParRoute)] string cmRoute,
                    [DesignerParameterAttribute(FuncParCMTermMap)] string cmTermMap,
                    [DesignerParameterAttribute(FuncParIndcMap)] string cmIndcMap,
                    [DesignerParameterAttribute(FuncParRouteMap)] string cmRouteMap,
                    [DesignerParameterAttribute(FuncParAETermObj)] string aeTerm,
                    [DesignerParameterAttribute(FuncParMHTermObj)] string mhTerm,
                    [DesignerParameterAttribute(FuncParDummy)] int dummyCount)
        {
            // This default survives only when indication, route and term all end as exact matches;
            // every other combination overwrites it in the switch.
            int returnValue = -99;

            // Each result starts as Match and only the checks below can downgrade it, so an input
            // that passes every test keeps its match value.
            string termCodeReturnValue = TermCodeMatch;

            string indcCodeReturnValue = IndicationExactMatch;

            string routeCodeReturnValue = RouteCodeMatch;

            //Check for Term Match

            if (cmTermMap == "" || cmTermMap.ToUpper() != cmTerm.ToUpper())
            {
                // An empty map or a case-insensitive difference counts as a mismatch; for example,
                // term "Aspirin" with map "Ibuprofen" lands here.
                termCodeReturnValue = TermCodeDoesNotMatch;
            }
            else if (cmTermMap != "" && cmTermMap != cmTerm)
            {
                // Reached only when the texts are equal ignoring case, so this flags a case-only
                // difference such as "Aspirin" mapped as "ASPIRIN". Identical text falls through
                // and stays Match.
                termCodeReturnValue = TermCodePartlyMatch;
            }

            //Check for Indication Match
            if (cmIndc != "")
            {
                // For an adverse event indication the mapped value is checked against the AE term
                // rather than the indication text itself. The MH branch below does the same with
                // the MH term, including the case-only PartlyMatch outcome.
                if (cmIndc.ToUpper() == IndicationAE)
                {
                    if (aeTerm != "")
                    {
                        if (cmIndcMap == "" || aeTerm.ToUpper() != cmIndcMap.ToUpper())
                        {
                            indcCodeReturnValue = IndicationDoesNotMatch;
                        }
                        else if (aeTerm != cmIndcMap)
                        {
                            indcCodeReturnValue = IndicationPartlyMatch;
                        }
                    }
                    else
                    {
                        // A missing AE term makes the indication InvalidData whatever the map
                        // holds; the MH branch treats a missing MH term the same way.
                        indcCodeReturnValue = IndicationInvalidData;
                    }
                }
                else if (cmIndc.ToUpper() == IndicationMH)
                {
                    if (mhTerm != "")
                    {
                        if (cmIndcMap == "" || mhTerm.ToUpper() != cmIndcMap.ToUpper())
                        {
                            indcCodeReturnValue = IndicationDoesNotMatch;
                        }
                        else if (mhTerm != cmIndcMap)
                        {
                            indcCodeReturnValue = IndicationPartlyMatch;
                        }
                    }
                    else
                    {
                        indcCodeReturnValue = IndicationInvalidData;
                    }
                }
                else if (cmIndcMap == "" || cmIndc.ToUpper() != cmIndcMap.ToUpper())
                {
                    // For any other indication, only an empty map or a case-insensitive mismatch
                    // downgrades the result. A case-only difference such as "Headache" mapped as
                    // "HEADACHE" stays Match here, unlike in the AE and MH branches.
                    indcCodeReturnValue = IndicationDoesNotMatch;
                }
            }
            else if (cmIndcMap != "")
            {
                // A filled map with a blank indication is InvalidData; when both are empty the
                // result stays Match.
                indcCodeReturnValue = IndicationInvalidData;
            }

            //Check for Route Match

            if (cmRoute != "")
            {
                // Route has no partial outcome: the case-insensitive comparison either matches or
                // not, so "Oral" mapped as "ORAL" stays Match.
                if (cmRouteMap == "" || cmRouteMap.ToUpper() != cmRoute.ToUpper())
                {
                    routeCodeReturnValue = RouteCodeDoesNotMatch;
                }
            }
            else if (cmRoute == "" && cmRouteMap != "")
            {
                // This mirrors the indication rule: a filled map with a blank route is
                // InvalidData, and both empty stays Match.
                routeCodeReturnValue = RouteCodeInvalidData;
            }

            // Each indication outcome owns a band of nine codes: PartlyMatch 1 to 9, DoesNotMatch
            // 10 to 18, InvalidData 19 to 27, and ExactMatch 28 to 35 plus -99. Within a band the
            // route result picks a group of three and the term result picks the position in it.
            // For example, indication DoesNotMatch with route InvalidData and term PartlyMatch
            // gives 14.
            switch (indcCodeReturnValue)
            {
                // In this band the codes run downward: route Match with term Match is 1, and route
                // and term both mismatched is 9. This is the reverse of the ordering used by the
                // other three bands.
                case IndicationPartlyMatch:
                    if (routeCodeReturnValue == RouteCodeDoesNotMatch)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 9;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 8;
                        }
                        else
                        {
                            returnValue = 7;
                        }
                    }
                    else if (routeCodeReturnValue == RouteCodeInvalidData)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 6;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 5;
                        }
                        else
                        {
                            returnValue = 4;
                        }
                    }
                    else
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 3;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 2;
                        }
                        else
                        {
                            returnValue = 1;
                        }
                    }
                    break;

                // Codes rise from 10, where route and term both mismatch, to 18, where route and
                // term both match.
                case IndicationDoesNotMatch:
                    if (routeCodeReturnValue == RouteCodeDoesNotMatch)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 10;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 11;
                        }
                        else
                        {
                            returnValue = 12;
                        }
                    }
                    else if (routeCodeReturnValue == RouteCodeInvalidData)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 13;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 14;
                        }
                        else
                        {
                            returnValue = 15;
                        }
                    }
                    else
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 16;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 17;
                        }
                        else
                        {
                            returnValue = 18;
                        }
                    }

                    break;

                // Same layout as the band above, offset by nine: 19 when route and term both
                // mismatch, through 27 when both match.
                case IndicationInvalidData:
                    if (routeCodeReturnValue == RouteCodeDoesNotMatch)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 19;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 20;
                        }
                        else
                        {
                            returnValue = 21;
                        }
                    }
                    else if (routeCodeReturnValue == RouteCodeInvalidData)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 22;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 23;
                        }
                        else
                        {
                            returnValue = 24;
                        }
                    }
                    else
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 25;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 26;
                        }
                        else
                        {
                            returnValue = 27;
                        }
                    }
                    break;

                // Same layout starting at 28. The last cell, where route and term also match
                // exactly, gives -99 instead of a 36th code.
                case IndicationExactMatch:
                    if (routeCodeReturnValue == RouteCodeDoesNotMatch)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 28;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 29;
                        }
                        else
                        {
                            returnValue = 30;
                        }
                    }
                    else if (routeCodeReturnValue == RouteCodeInvalidData)
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 31;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 32;
                        }
                        else
                        {
                            returnValue = 33;
                        }
                    }
                    else
                    {
                        if (termCodeReturnValue == TermCodeDoesNotMatch)
                        {
                            returnValue = 34;
                        }
                        else if (termCodeReturnValue == TermCodePartlyMatch)
                        {
                            returnValue = 35;
                        }
                        else
                        {
                            // -99 signals that none of the three checks found a discrepancy.
                            returnValue = -99;
                        }
                    }
                    break;

                // indcCodeReturnValue is only ever set to one of the four cases above, so this
                // branch is not reached; if it were, the method would return -99.
                default:
                    break;
            }

            return returnValue;
        }
    }
}
