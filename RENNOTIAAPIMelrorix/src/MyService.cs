using RENNOTIA.Model;

namespace RENNOTIA.API.Melrorix
{
    /// <summary>
    /// 异步请求完成时的回调：接口返回头标记和转换后的数据
    /// </summary>
    public delegate void AsyncCallbackMethod(MyResHeader aResHeader, object aResult);

    /// <summary>
    /// 整账户下载各阶段的回调
    /// </summary>
    public delegate void AsyncDownCallbackMethod(MyResHeader aResHeader, AsyncDownEventArgs aArgs);

    /// <summary>
    /// Base of the Servers wrappers. A header that fails validation is not sent, so the service
    /// answers the call without credentials.
    /// </summary>
    public class MyService
    {
        /// <summary>
        /// 验证用户：用户存在、密码不为空且登录未过期
        /// </summary>
        protected bool ValidationAuthHeader(ref MyAuthHeader aMyAuthHeader)
        {
            return aMyAuthHeader != null && aMyAuthHeader.State == MyAuthHeader.UserState.Succeed;
        }
    }
}
