/*
 * Reply to a fault report: besides the shared error fields it carries an int FaultReasonId read
 * from the element of that name.
 */
using user.Analysis.Common.Util;
using System.Xml.Serialization;
namespace user.Analysis.SDK.Response
{

    public class FaultReasonResponse : BaseResponse
    {
        public FaultReasonResponse()
        {
        }

        public FaultReasonResponse(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }
        [XmlElement("FaultReasonId")]
        public int FaultReasonId { get; set; }
    }
}
