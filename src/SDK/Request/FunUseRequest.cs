using user.Analysis.Common.Util;

namespace user.Analysis.SDK.Request
{
    /// <summary>
    /// 功能/插件使用请求类
    /// </summary>
    public class FunUseRequest :BaseRequest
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
        ///操作使用的功能名称
        /// </summary>
        [RequestStringField("FunName")]
        public string FunName { get; set; }

        /// <summary>
        /// 操作使用的功能号
        /// </summary>
        [RequestStringField("FunCode")]
        public string FunCode { get; set; }

        /// <summary>
        /// 使用类型
        /// </summary>
        [RequestStringField("UseType")]
        public string UseType { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        [RequestStringField("IsOk")]
        public string IsOk { get; set; }
        /// <summary>
        /// 使用记录时间
        /// </summary>
        [RequestStringField("UseTime")]
        public string UseTime { get; set; }

        /// <summary>
        /// 创建这条记录的时间
        /// </summary>
        [RequestStringField("CreateTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// IsOk and UseTime are strings here. ApiClient passes the integer as decimal text and the
        /// time as "yyyy-MM-dd HH:mm:ss". Every attributed property is sent, even when null.
        /// </summary>
        public FunUseRequest(string domainName):base(domainName)
        {
            // Domain "host" gives "host/FunUse.ashx".
            RequestPath = "FunUse.ashx";
        }

    }
}
