/*
 * Checks on a SQLite account database that deleting one plan negative word through BPlan touches
 * only the broad list. A plan is stored with broad words a and b and exact word b. After broad b
 * is deleted, exact b stays. Both the broad-list column tag and the plan's online tag are expected
 * to record the change.
 */
using System.Collections.Generic;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using Xunit;
using ColumnState = RENNOTIA.Model.MelrorixEnum.ColumnState;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;

namespace Tests.Bll
{
    public class BllPlanNegativeWordsTests
    {
        private readonly DBKey key = BllDb.NewKey();

        [Fact]
        public void DeletingANegativeWordKeepsTheExactOneOfTheSameTextAndMarksThePlan()
        {
            string[] negs = { "a", "b" }, exacts = { "b" };
            var plan = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanName = "p", MobilePriceRate = 1, Tag = OnlineType.Default,
                NegativeWords = negs, NegativeWordsBackup = negs, ExactNegativeWords = exacts, ExactNegativeWordsBackup = exacts };
            BPlan.Insert(key, plan);
            // Three rows are expected, one for each broad word and one for the exact word, so the
            // shared text b counts once in each list.
            Assert.Equal(3, BPlan.GetNegativeDataTablebyUuids(key, null).Rows.Count);

            // The inner map is keyed by word text, yet the test expects only the broad list to
            // lose b.
            BPlan.DeleteNegatives(key, new Dictionary<string, Dictionary<string, bool>> { { plan.Planuuid, new Dictionary<string, bool> { { "b", true } } } });

            MPlan stored = BPlan.GetPlanByID(key, plan.Planuuid);
            Assert.Equal(new[] { "a" }, stored.NegativeWords);
            Assert.Equal(new[] { "b" }, stored.ExactNegativeWords);
            Assert.Equal(ColumnState.Changed, stored.NegativeWordsTag);
            Assert.Equal(ColumnState.UnChanged, stored.ExactNegativeWordsTag);
            Assert.Equal(OnlineType.Update, stored.Tag);
        }
    }
}
