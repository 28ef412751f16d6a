/*
 * Reply to a shop upload: the ShopGatherId element maps to an int id, which stays 0 if never set,
 * beside the shared error fields.
 */
using user.Analysis.Common.Util;
using System.Xml.Serialization;
namespace user.Analysis.SDK.Response
{
    /// <summary>
    /// 店铺录入请求回复
    /// </summary>
    public class ShopGatherResponse : BaseResponse
    {
        public ShopGatherResponse()
        {
        }

        public ShopGatherResponse(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
        [XmlElement("ShopGatherId")]
        public int ShopGatherId { get; set; }
    }
}
