using Xunit;

namespace Icon.DesignerFunctions.Tests
{
    public class IndicationRouteTermMappingClsTests
    {
        [Fact]
        public void EverythingMatchingGivesMinus99()
        {
            Assert.Equal(-99, IndicationRouteTermMappingCls.IndicationRouteTermMapping(
                "Aspirin", "Headache", "Oral", "Aspirin", "Headache", "Oral", "", "", 0));
        }

        [Theory]
        // Empty term map: term DoesNotMatch.
        [InlineData("Aspirin", "Headache", "Oral", "", "Headache", "Oral", "", "", 34)]
        // Term differs in case only while indication and route match.
        [InlineData("Aspirin", "Headache", "Oral", "ASPIRIN", "Headache", "Oral", "", "", 35)]
        // Term differs in case only, plain indication against another map, no route but a map.
        [InlineData("Aspirin", "Headache", "", "ASPIRIN", "Fever", "Oral", "", "", 14)]
        // Adverse event in any case checked against the AE term: indication PartlyMatch, counted downward.
        [InlineData("Aspirin", "adverse event", "Oral", "Aspirin", "Nausea", "Oral", "NAUSEA", "", 1)]
        // Adverse event without an AE term.
        [InlineData("Aspirin", "Adverse Event", "Oral", "Aspirin", "Nausea", "Oral", "", "", 27)]
        // Medical history event checked against the MH term.
        [InlineData("Aspirin", "Medical History Event", "Oral", "Aspirin", "Asthma", "Oral", "", "Diabetes", 18)]
        // No indication but a map, and the route against another map.
        [InlineData("Aspirin", "", "Oral", "Aspirin", "Headache", "IV", "", "", 21)]
        public void FoldsTermIndicationAndRouteIntoOneNumber(
            string cmTerm, string cmIndc, string cmRoute, string cmTermMap, string cmIndcMap,
            string cmRouteMap, string aeTerm, string mhTerm, int expected)
        {
            Assert.Equal(expected, IndicationRouteTermMappingCls.IndicationRouteTermMapping(
                cmTerm, cmIndc, cmRoute, cmTermMap, cmIndcMap, cmRouteMap, aeTerm, mhTerm, 0));
        }
    }
}
