using Xunit;

namespace ObraRo.Tests
{
    // UI-side helpers: the diamond price of missing resources and the store's product list.
    public class UiTests
    {
        // Each band rounds a started step up: 1900 is 900 over 1000, two steps of 450 on top of 5.
        [Fact]
        public void CashForLackingResourceFollowsTheBands()
        {
            Assert.Equal(1, CalculationHelper.GetCashCalculationResult(100));
            Assert.Equal(7, CalculationHelper.GetCashCalculationResult(1900));
            Assert.Equal(603, CalculationHelper.GetCashCalculationResult(1010000));
            Assert.Equal(CalculationHelper.GetCashCalculationResult(55555), CalculationHelper.GetCashCalculation(55555));
        }

        // The store's description list: one product per object, with its shown price.
        [Fact]
        public void ParseReadsTheStoreProductList()
        {
            InAppMgr.Parse("[{\"pid\":\"p1\",\"formattedString\":\"$2.99\",\"currencyCode\":\"USD\",\"other\":\"x\"}]");
            Assert.Single(InAppMgr.retrievedInAppItemList);
            Assert.Equal("p1", InAppMgr.retrievedInAppItemList[0].pid);
            Assert.Equal("$2.99", InAppMgr.retrievedInAppItemList[0].strPrice);

            InAppMgr.Parse(string.Empty);
            Assert.Empty(InAppMgr.retrievedInAppItemList);
        }
    }
}

// Client-cycle UI helpers: tutorial conditions and the guild join-method cycle.
namespace ObraRo.Tests
{
    public class UiClientTests
    {
        // An object's new level names the tutorial condition; no level, no condition.
        [Fact]
        public void LevelConditionDependsOnTheLevel()
        {
            Assert.Equal(ProcConditionType.NONE, ProcConditionHelper.GetProcConditionTypeFromLevel(0));
            Assert.Equal(ProcConditionType.NIX, ProcConditionHelper.GetPCTypeByObjType(0));
            Assert.NotEqual(ProcConditionHelper.GetProcConditionTypeFromLevel(2), ProcConditionHelper.GetProcConditionTypeFromLevel(3));
        }

        // Aliases share a value: the join-method button must still move on to the next state.
        [Fact]
        public void NextJoinMethodStepsOverAliases()
        {
            Assert.Equal(GuildJoinMethodEnum.Approval, GuildHelper.GetNextEnum(GuildJoinMethodEnum.Open, 1));
            Assert.Equal(GuildJoinMethodEnum.Open, GuildHelper.GetNextEnum(GuildJoinMethodEnum.FREEZE, 1));
        }
    }
}
