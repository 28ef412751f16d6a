using user.Analysis.Common.Util;

namespace user.Analysis.SDK.Request
{
    /// <summary>
    /// Unlike the rest of this class, originalPrice and preferential are sent with lower-case
    /// names. The attribute strings are what the service receives, so keep their case. Prices and
    /// cost are passed through unparsed as the caller's strings.
    /// </summary>
    public class OrderRecordRequest : BaseRequest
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
        /// 订单编号
        /// </summary>
        [RequestStringField("OrderCode")]
        public string OrderCode { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        [RequestStringField("ActiveName")]
        public string ActiveName { get; set; }

        /// <summary>
        /// 活动号
        /// </summary>
        [RequestStringField("ActiveCode")]
        public string ActiveCode { get; set; }

        /// <summary>
        /// 产品号
        /// </summary>
        [RequestStringField("ProductCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        [RequestStringField("ProductName")]
        public string ProductName { get; set; }

        /// <summary>
        ///操作客户端登录名
        /// </summary>
        [RequestStringField("UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// 平台号
        /// </summary>
        [RequestStringField("WebCode")]
        public string WebCode { get; set; }

        /// <summary>
        /// 平台名称
        /// </summary>
        [RequestStringField("WebName")]
        public string WebName { get; set; }

        /// <summary>
        /// 店铺账号
        /// </summary>
        [RequestStringField("ShopAccount")]
        public string ShopAccount { get; set; }

        /// <summary>
        /// 版本编号
        /// </summary>
        [RequestStringField("VerNum")]
        public string VerNum { get; set; }

        /// <summary>
        /// 版本名称
        /// </summary>
        [RequestStringField("VerName")]
        public string VerName { get; set; }

        /// <summary>
        /// 订购周期
        /// </summary>
        [RequestStringField("OrderCycle")]
        public string OrderCycle { get; set; }

        /// <summary>
        /// 原始价格
        /// </summary>
        [RequestStringField("originalPrice")]
        public string OriginalPrice { get; set; }

        /// <summary>
        /// 优惠的值
        /// </summary>
        [RequestStringField("preferential")]
        public string Preferential { get; set; }

        /// <summary>
        /// 实际支付的费用
        /// </summary>
        [RequestStringField("Cost")]
        public string Cost { get; set; }

        /// <summary>
        /// 订单时间
        /// </summary>
        [RequestStringField("OrderTime")]
        public string OrderTime { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [RequestStringField("BeginTime")]
        public string BeginTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [RequestStringField("EndTime")]
        public string EndTime { get; set; }

        /// <summary>
        /// Every attributed property is sent, even when null. ApiClient supplies the three times
        /// already formatted as "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public OrderRecordRequest(string domainName) : base(domainName)
        {
            // Domain "host" gives "host/OrderRecord.ashx".
            RequestPath = "OrderRecord.ashx";
        }

    }
}
