/*
 * Reply to a data-count upload: the FunDataNumId element maps to an int id, which stays 0 if never
 * set, beside the shared error fields.
 */
using user.Analysis.Common.Util;
using System.Xml.Serialization;
namespace user.Analysis.SDK.Response
{
    /// <summary>
    /// 功能/插件 数据数量统计回应
    /// </summary>
    public class FunDataNumResponse : BaseResponse
    {
        public FunDataNumResponse()
        {
        }

        public FunDataNumResponse(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        [XmlElement("FunDataNumId")]
        public int FunDataNumId { get; set; }
    }
}
