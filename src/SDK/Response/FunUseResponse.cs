/*
 * Reply to a function-use upload, adding the FunUseId element as an int to the shared error
 * fields.
 */
using user.Analysis.Common.Util;
using System.Xml.Serialization;
namespace user.Analysis.SDK.Response
{

    public class FunUseResponse : BaseResponse
    {
        public FunUseResponse()
        {
        }

        public FunUseResponse(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
        [XmlElement("FunUseId")]
        public int FunUseId { get; set; }
    }
}
