/*
 * Wraps the remote batch-operation service for asynchronous file jobs. UploadFile submits file
 * content and yields a task id, QueryTaskStatus reports that task's state, and GetDownloadFilePath
 * returns where the result can be fetched, so callers use them in that order. Each method builds a
 * fresh proxy with credentials from a MyAuthHeader, makes one call, and converts the response
 * header the proxy then holds into a MyResHeader.
 */
using System.Collections.Generic;
using RENNOTIA.Model;
using RENNOTIA.Log;
using RENNOTIA.API.Melrorix.BatchOperationService;

namespace RENNOTIA.API.Melrorix.Servers
{
    public class ServiceBatch : MyService
    {
        /// <summary>
        /// Yields null when ValidationAuthHeader rejects the header. Otherwise it copies the agent
        /// and user credentials and the token field by field.
        /// </summary>
        private BatchOperationService.AuthHeader ConvertAuthHeader(MyAuthHeader aMyAuthHeader)
        {
            if (!ValidationAuthHeader(ref aMyAuthHeader))
            {
                return null;
            }
            BatchOperationService.AuthHeader aH = new BatchOperationService.AuthHeader();
            aH.agentusername = aMyAuthHeader.AgentName;
            aH.agentpassword = aMyAuthHeader.AgentPassword;
            aH.username = aMyAuthHeader.UserName;
            aH.password = aMyAuthHeader.UserPassword;
            aH.token = aMyAuthHeader.token;
            return aH;
        }

        /// <summary>
        /// Must run after the proxy call, since it reads the header that call left behind, and
        /// returns null when none is present. Failures are copied and logged one by one, and IsFail
        /// is true exactly when at least one came back. On success the failures list stays unset.
        /// </summary>
        public MyResHeader GetMyResHeader(BatchOperationService.BatchOperationService batchService)
        {
            if (batchService.ResHeaderValue == null)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息结束 aResHeader is Null");
                return null;
            }
            MyResHeader aH = new MyResHeader();
            aH.desc = batchService.ResHeaderValue.desc;
            aH.oprs = batchService.ResHeaderValue.oprs;
            aH.oprtime = batchService.ResHeaderValue.oprtime;
            aH.quota = batchService.ResHeaderValue.quota;
            aH.rquota = batchService.ResHeaderValue.rquota;
            aH.status = batchService.ResHeaderValue.status;

            // 判断请求是否有错误
            if (batchService.ResHeaderValue.failures == null)
            {
                MyLog.APIMelrorix.Print.Debug(string.Format("API 请求返回成功 {0}", aH.status.ToString()));
                return aH;
            }
            aH.failures = new List<MyFailure>();
            MyFailure aFailure;
            foreach (Failure f in batchService.ResHeaderValue.failures)
            {
                aFailure = new MyFailure();
                aFailure.code = f.code;
                aFailure.content = f.content;
                aFailure.message = f.message;
                aFailure.position = f.position;
                aH.failures.Add(aFailure);
                MyLog.APIMelrorix.Print.Debug(string.Format("请求返回的错误信息 {0}", aFailure.ToString()));
            }
            aH.IsFail = (aH.failures.Count > 0);
            return aH;
        }

        private BatchOperationService.BatchOperationService GetBatchService(MyAuthHeader aMyAuthHeader)
        {
            // A proxy is created for each call, so response headers from one operation never leak
            // into the next. The auth header may be null if validation failed.
            BatchOperationService.BatchOperationService aService = new BatchOperationService.BatchOperationService();
            aService.AuthHeaderValue = ConvertAuthHeader(aMyAuthHeader);
            return aService;
        }

        /// <summary>
        /// 生成文件完成后，下载文件地址。
        /// 注意：此 URL 有效期为 12 小时。下载时，用户登陆需提供 API 上传时的账户信息。
        /// </summary>
        /// <param name="authHeader"></param>
        /// <param name="taskId">任务ID 取值：由上传文件接口返回</param>
        /// <param name="filePath">下载文件地址</param>
        /// <returns></returns>
        public MyResHeader GetDownloadFilePath(MyAuthHeader authHeader, long taskId, ref string filePath)
        {
            BatchOperationService.BatchOperationService aService = GetBatchService(authHeader);
            // The literal true marks taskId as specified so that it is sent.
            filePath = aService.GetDownloadFilePath(taskId, true);
            return GetMyResHeader(aService);
        }

        /// <summary>
        /// 查询任务详细信息
        /// </summary>
        /// <param name="taskId">任务ID 取值：由上传文件接口返回</param>
        /// <param name="taskStatus">任务当前状态
        /// 0, "等待中", "任务等待队列处理"  
        /// 1, "执行中", "任务正在处理"  
        /// 2, "已完成", "任务已经被处理完成"  
        /// 3, "不可用", " 任务不可用（任务不存在，或者无权访问）"  
        /// 4, "欠费暂停", "账户欠费，暂时停止服务" </param>
        /// <param name="taskStatusSpecified"></param>
        public MyResHeader QueryTaskStatus(MyAuthHeader authHeader, long taskId, ref int taskStatus, ref bool taskStatusSpecified)
        {
            BatchOperationService.BatchOperationService aService = GetBatchService(authHeader);
            // The out values go straight into the caller's ref variables. taskStatusSpecified
            // tells whether the reply carried a status at all.
            aService.QueryTaskStatus(taskId, true, out taskStatus, out taskStatusSpecified);
            return GetMyResHeader(aService);
        }

        /// <summary>
        /// 批量操作文档上传
        /// </summary>
        /// <param name="authHeader"></param>
        /// <param name="opType">操作类型
        /// 9, "查询全账户数据"
        /// 7, "查询非有效推广组/推广计划/创意数据"
        /// </param>
        /// <param name="opTypeSpecified"></param>
        /// <param name="fdata">UTF8 编码的 Base64 内容，
        /// 二进制文件内容使用 Base64 编码表示。
        /// 可以是 zip 压缩文件，当前只处理无密码、不限压缩方式的压缩文件，也支持 txt、csv 等格式，
        /// 文件编码须为 UTF8/UTF16。
        /// 如文件为 zip 格式，压缩包支持zip、rar、qz格式</param>
        /// <param name="taskId">Long,异步任务 ID
        /// 由上传文件接口返回分配的任务编号，用户可使用[GetDownloadFilePath]批量获取处理完成的文件信息，
        /// 如上传的文档有错误，返回错误代码及引用位置，其中：引用位置类型支持 cp（推广计划）、ag（推广组）、ci（创意）。
        /// 如：cp1，表示上传文档中第一个推广计划的校验失败，错误代码详见附录 4，如上传的文档无错误，
        /// 暂不返回任务ID，用户使用[QueryTaskStatus]获取任务状态，确认执行成功后，使用[GetDownloadFilePath]批量获取处理完成的文件信息。
        /// </param>
        /// <param name="taskIdSpecified"></param>
        /// <returns></returns>
        public MyResHeader UploadFile(MyAuthHeader authHeader, int opType, bool opTypeSpecified, byte[] fdata,
            ref long taskId, ref bool taskIdSpecified)
        {
            BatchOperationService.BatchOperationService aService = GetBatchService(authHeader);
            // fdata goes out as given, and opTypeSpecified is forwarded from the caller rather
            // than forced true. taskId and taskIdSpecified are overwritten from the reply, and
            // that task id is what QueryTaskStatus and GetDownloadFilePath take.
            aService.UploadFile(opType, opTypeSpecified, fdata, out taskId, out taskIdSpecified);
            return GetMyResHeader(aService);
        }
    }
}
