/*
 * Reply to the login upload; its LoginId element fills an int, the same type the other ApiClient
 * upload methods take as loginId.
 */
using user.Analysis.Common.Util;
using System.Xml.Serialization;
namespace user.Analysis.SDK.Response
{
    /// <summary>
    /// 用户登录返回类
    /// </summary>
    public class UserLoginResponse : BaseResponse
    {
        public UserLoginResponse()
        {
        }

        public UserLoginResponse(string errorCode, string errorMessage) : base(errorCode, errorMessage)
        {
        }

        [XmlElement("LoginId")]
        public int LoginId { get; set; }
    }
}
