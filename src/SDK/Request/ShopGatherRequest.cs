using user.Analysis.Common.Util;

namespace user.Analysis.SDK.Request
{
    /// <summary>
    /// 店铺录入请求
    /// </summary>
    public class ShopGatherRequest : BaseRequest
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
        /// 店铺类型
        /// </summary>
        [RequestStringField("ShopType")]
        public string ShopType { get; set; }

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
        /// 店铺等级
        /// </summary>
        [RequestStringField("ShopLevel")]
        public string ShopLevel { get; set; }

        /// <summary>
        ///  店铺销售数量
        /// </summary>
        [RequestStringField("ShopSort")]
        public string ShopSort { get; set; }

        /// <summary>
        /// Parameters are added in reflection order, which .NET does not guarantee, so none of
        /// these should depend on position. Every attributed property is sent, even when null.
        /// </summary>
        public ShopGatherRequest(string domainName):base(domainName)
        {
            // Domain "host" gives "host/ShopGather.ashx".
            RequestPath = "ShopGather.ashx";
        }

    }
}
