using user.Analysis.Common.Util;

namespace user.Analysis.SDK.Request
{
    /// <summary>
    /// 退款记录请求体
    /// </summary>
    public class RefundRecordRequest : BaseRequest
    {
        /// <summary>
        /// 验证管理员账号
        /// </summary>
        [RequestStringField("AdminName")]
        public string AdminName { get; set; }
        /// <summary>
        /// 验证管理员密码
        /// </summary>
        [RequestStringField("AdminPwd")]
        public string AdminPwd { get; set; }
        /// <summary>
        /// 订单编码
        /// </summary>
        [RequestStringField("OrderCode")]
        public string OrderCode { get; set; }
        /// <summary>
        /// 产品编码
        /// </summary>
        [RequestStringField("ProductCode")]
        public string ProductCode { get; set; }
        /// <summary>
        /// 客户用户名
        /// </summary>
        [RequestStringField("UserName")]
        public string UserName { get; set; }
        /// <summary>
        /// 机构编码
        /// </summary>
        [RequestStringField("WebCode")]
        public string WebCode { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        [RequestStringField("WebName")]
        public string WebName { get; set; }
        /// <summary>
        /// 商店账号
        /// </summary>
        [RequestStringField("ShopAccount")]
        public string ShopAccount { get; set; }        
        /// <summary>
        /// 产品授权点数量
        /// </summary>
        [RequestStringField("VerNum")]
        public string VerNum { get; set; }        
        /// <summary>
        /// 产品安装总成本
        /// </summary>
        [RequestStringField("Cost")]
        public string Cost { get; set; }        
        /// <summary>
        /// 退款总费用
        /// </summary>
        [RequestStringField("RefundFee")]
        public string RefundFee { get; set; }        
        /// <summary>
        /// 退款时间
        /// </summary>
        [RequestStringField("RefundTime")]
        public string RefundTime { get; set; }        
        /// <summary>
        /// 下单时间
        /// </summary>
        [RequestStringField("OrderTime")]
        public string OrderTime { get; set; }        
        /// <summary>
        /// 退款开始时间
        /// </summary>
        [RequestStringField("BeginTime")]
        public string BeginTime { get; set; }        
        /// <summary>
        /// 退款结束时间
        /// </summary>
        [RequestStringField("EndTime")]
        public string EndTime { get; set; }

        /// <summary>
        /// 初始化请求体
        /// </summary>
        /// <param name="domainName">域名</param>
        public RefundRecordRequest(string domainName) : base(domainName) {
            // Each request type sets its own endpoint path. Every field, including counts, costs
            // and times, is a string, so the caller must format numbers and dates as the service
            // expects.
            RequestPath = "RefundRecord.ashx";
        }
    }
}
