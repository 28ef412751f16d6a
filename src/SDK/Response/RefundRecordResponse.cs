using System;
using System.Xml.Serialization;

namespace user.Analysis.SDK.Response
{
    /// <summary>
    /// 退款记录返回XML体结构
    /// </summary>
    public class RefundRecordResponse : user.Analysis.Common.Util.BaseResponse
    {
        /// <summary>
        /// 初始化返回XML体结构
        /// </summary>
        public RefundRecordResponse() : base() { }

        /// <summary>
        /// 初始化返回XML体结构
        /// </summary>
        /// <param name="errorCode">错误编号</param>
        /// <param name="errorMessage">错误信息</param>
        public RefundRecordResponse(String errorCode, String errorMessage) : base(errorCode, errorMessage) { }

        /// <summary>
        /// 退款记录Id
        /// </summary>
        [XmlElement("RefundRecordId")]
        public int RefundRecordId { get; set; }
    }
}
