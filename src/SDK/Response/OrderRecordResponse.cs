/*
 * Reply to an order upload: the OrderRecordId element maps to an int id, which stays 0 if never
 * set, beside the shared error fields.
 */
using user.Analysis.Common.Util;
using System.Xml.Serialization;
namespace user.Analysis.SDK.Response
{
    /// <summary>
    /// 订单记录回应
    /// </summary>
    public class OrderRecordResponse : BaseResponse
    {
        public OrderRecordResponse()
        {
        }

        public OrderRecordResponse(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        [XmlElement("OrderRecordId")]
        public int OrderRecordId { get; set; }
    }
}
