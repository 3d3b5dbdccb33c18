using System;
using System.Collections.Generic;
using RENNOTIA.Model;
using Tests.Dal;
using Xunit;
using Xunit.Abstractions;
namespace Tests.Bll
{
    public class ZzDebug
    {
        private readonly ITestOutputHelper o; public ZzDebug(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Dbg()
        {
            var key = DalDb.NewKey();
            var dal = new RENNOTIA.DalSqlite.DPlan();
            dal.Insert(key, new List<MPlan> { new MPlan { CpcPlanName = "a", Budget = 10, CreateTime = DateTime.Now, UpdateTime = DateTime.Now } }, r => o.WriteLine("cb1 " + ((MyAsyncCallbackModel)r.AsyncState).State));
            var g = new RENNOTIA.DalSqlite.DGroup();
            g.Insert(key, new List<MGroup> { new MGroup { GroupName = "a", CreateTime = DateTime.Now, UpdateTime = DateTime.Now } }, r => o.WriteLine("cb2 " + ((MyAsyncCallbackModel)r.AsyncState).State));
            g.Insert(key, new List<MGroup> { new MGroup { GroupName = "a" } }, r => o.WriteLine("cb3 " + ((MyAsyncCallbackModel)r.AsyncState).State));
        }
    }
}
