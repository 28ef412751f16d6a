using user.Analysis.Common.Util;
namespace user.Analysis.SDK.Request
{
    /// <summary>
    /// 功能/插件 数据数量统计
    /// </summary>
    public class FunDataNumRequest : BaseRequest
    {
        /// <summary>
        /// 接口管理员登录名
        /// </summary>
        [RequestStringField("AdminName")]
        public string AdminName { get; set; }

        /// <summary>
        /// 接口管理员登录密码
        /// </summary>
        [RequestStringField("AdminPwd")]
        public string AdminPwd { get; set; }

        /// <summary>
        /// 用户登录记录编号
        /// </summary>
        [RequestStringField("LoginId")]
        public string LoginId { get; set; }

        /// <summary>
        /// 产品号
        /// </summary>
        [RequestStringField("ProductCode")]
        public string ProductCode { get; set; }

        /// <summary>
        ///操作客户端登录名
        /// </summary>
        [RequestStringField("UserName")]
        public string UserName { get; set; }

        /// <summary>
        ///采集执行的功能名称
        /// </summary>
        [RequestStringField("FunName")]
        public string FunName { get; set; }

        /// <summary>
        /// 采集执行的功能号
        /// </summary>
        [RequestStringField("FunCode")]
        public string FunCode { get; set; }

        /// <summary>
        /// 执行采集的总数
        /// </summary>
        [RequestStringField("TotalCount")]
        public string TotalCount { get; set; }

        /// <summary>
        /// 执行采集成功的数量
        /// </summary>
        [RequestStringField("SucCount")]
        public string SucCount { get; set; }

        /// <summary>
        /// 执行采集失败的数量
        /// </summary>
        [RequestStringField("FailCount")]
        public string FailCount { get; set; }
        /// <summary>
        /// 执行采集的时间
        /// </summary>
        [RequestStringField("UseTime")]
        public string UseTime { get; set; }

        /// <summary>
        /// The three counts are strings here; ApiClient fills them from integers. Every attributed
        /// property is sent under its attribute name, even when null.
        /// </summary>
        public FunDataNumRequest(string domainName):base(domainName)
        {
            // Domain "host" gives "host/FunDataNum.ashx". Changing this path changes only the
            // endpoint, not the parameters.
            RequestPath = "FunDataNum.ashx";
        }

    }
}
