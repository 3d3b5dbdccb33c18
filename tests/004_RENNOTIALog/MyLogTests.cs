using RENNOTIA.Log;
using Xunit;

namespace Tests.Log
{
    public class MyLogTests
    {
        [Fact]
        public void Module_logger_takes_its_release_level_from_the_shipped_Log_xml()
        {
            // Log.xml (copied beside the program) sets every module's ReleaseLevel to info.
            Assert.True(MyLog.Bll.Print.IsInfoEnabled);
            Assert.False(MyLog.Bll.Print.IsDebugEnabled);
        }
    }
}
