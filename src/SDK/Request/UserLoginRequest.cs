/*
 * Login record request whose eight tagged string properties are sent as parameters under the same
 * names, to UserLogin.ashx below the domain passed in. Every value is a string, so callers such as
 * ApiClient transform the password and format the time before assigning them.
 */
using user.Analysis.Common.Util;

namespace user.Analysis.SDK.Request
{
    /// <summary>
    /// 登录请求类
    /// </summary>
    public class UserLoginRequest : BaseRequest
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
        /// 操作客户端机器MAC地址
        /// </summary>
        [RequestStringField("UserMac")]
        public string UserMac { get; set; }

        /// <summary>
        /// 操作客户端机器的IP地址
        /// </summary>
        [RequestStringField("UserIP")]
        public string UserIP { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        [RequestStringField("LoginTime")]
        public string LoginTime { get; set; }

        /// <summary>
        /// The relative path is set here and joined to the domain by GetRequestUrl, which supplies
        /// the separating slash.
        /// </summary>
        public UserLoginRequest(string domainName):base(domainName)
        {
            RequestPath = "UserLogin.ashx";
        }

    }
}
