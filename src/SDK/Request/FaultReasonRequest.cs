using user.Analysis.Common.Util;
namespace user.Analysis.SDK.Request
{
    /// <summary>
    /// 故障原因记录
    /// </summary>
    public class FaultReasonRequest : BaseRequest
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
        /// 店铺账号
        /// </summary>
        [RequestStringField("ShopAccount")]
        public string ShopAccount { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        [RequestStringField("ShopName")]
        public string ShopName { get; set; }

        /// <summary>
        /// 功能编号
        /// </summary>
        [RequestStringField("FunCode")]
        public string FunCode { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        [RequestStringField("FunName")]
        public string FunName { get; set; }

        /// <summary>
        ///平台的唯一编号
        /// </summary>
        [RequestStringField("WebCode")]
        public string WebCode { get; set; }

        /// <summary>
        /// 平台名称
        /// </summary>
        [RequestStringField("WebName")]
        public string WebName { get; set; }

        /// <summary>
        /// 故障原因
        /// </summary>
        [RequestStringField("FaultReason")]
        public string FaultReason { get; set; }
        /// <summary>
        /// 故障产生的时间
        /// </summary>
        [RequestStringField("CreateTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// Every attributed property is sent, even when null. The service receives the attribute
        /// strings, not the property names, as parameter names. Renaming a property changes nothing
        /// on the wire, but changing an attribute string does.
        /// </summary>
        public FaultReasonRequest(string domainName):base(domainName)
        {
            // GetRequestUrl joins this under the domain, so domain "host" gives
            // "host/FaultReason.ashx". A leading slash here would be trimmed.
            RequestPath = "FaultReason.ashx";
        }

    }
}
