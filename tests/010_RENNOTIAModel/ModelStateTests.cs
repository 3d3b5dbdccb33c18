using System;
using System.Collections.Generic;
using System.ComponentModel;
using RENNOTIA.Model;
using Xunit;

namespace Tests.RENNOTIAModel
{
    /// <summary>
    /// The edit-state rule of the models: a Tag setter marks IsEnabled_Tag (the DAL writes only
    /// flagged columns) and raises a change notice only on a real change; the backup state is kept
    /// apart from the live one.
    /// </summary>
    public class ModelStateTests
    {
        [Theory]
        [InlineData(typeof(MPlan), true)]
        [InlineData(typeof(MGroup), true)]
        [InlineData(typeof(MKeyWord), true)]
        [InlineData(typeof(MIdea), true)]
        [InlineData(typeof(MExtraidea), false)]
        public void TagMarksItsFlagAndNotifiesOnlyOnChange(Type modelType, bool hasBackup)
        {
            object model = Activator.CreateInstance(modelType);
            var notices = new List<string>();
            ((INotifyPropertyChanged)model).PropertyChanged += (s, e) => notices.Add(e.PropertyName);

            modelType.GetProperty("Tag").SetValue(model, MelrorixEnum.OnlineType.Update);
            modelType.GetProperty("Tag").SetValue(model, MelrorixEnum.OnlineType.Update);

            Assert.True((bool)modelType.GetProperty("IsEnabled_Tag").GetValue(model));
            Assert.Equal(new[] { "Tag" }, notices);
            if (hasBackup)
            {
                Assert.Equal(MelrorixEnum.OnlineType.Default, modelType.GetProperty("TagBackup").GetValue(model));
                Assert.False((bool)modelType.GetProperty("IsEnabled_TagBackup").GetValue(model));
            }
        }

        [Theory]
        [InlineData("12,345.60", "1.5%", "3", 12345.6, 1500000)]
        [InlineData("-", "", "x", 0.0, 0)]
        public void ReportDayReadsFiguresAsTheReportWritesThem(string cost, string ctr, string click, double expectedCost, long expectedCtr)
        {
            var day = new MReportDay();
            day.SetRCost(cost);
            day.SetRCtr(ctr);
            day.SetRClick(click);
            Assert.Equal(expectedCost, day.RCost, 6);
            Assert.Equal(expectedCtr, day.RCtr);
            Assert.True(day.IsEnabled_RCost);
        }

        [Fact]
        public void ReportDaysOfOneItemAddUp()
        {
            var a = new MReportDay { RCost = 10, RClick = 4, RCpc = 2.5, RImpression = 100, RCtr = 4 };
            var b = new MReportDay { RCost = 6, RClick = 4, RCpc = 1.5, RImpression = 300, RCtr = 1 };
            a.Add(b);
            Assert.Equal(16, a.RCost, 6);
            Assert.Equal(8, a.RClick);
            Assert.Equal(400, a.RImpression);
            Assert.Equal(2.0, a.RCpc, 6);
            Assert.Equal(2, a.RCtr);
        }
    }
}
