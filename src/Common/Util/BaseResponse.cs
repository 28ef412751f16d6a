/*
 * Common result shape for API replies: an error code and message bound to XML elements, a raw body
 * string, and an IsError test on the code.
 */
using System;
using System.Xml.Serialization;


namespace user.Analysis.Common.Util
{
    [Serializable]
    public class BaseResponse
    {
        /// <summary>
        /// 错误代码, 0 代表成功
        /// </summary>
        [XmlElement("errorCode")]
        public string ErrorCode { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        [XmlElement("errorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 响应主体, 一般为xml或json格式的字符串
        /// </summary>
        public String Body { get; set; }

        /**
         * 是否出错
         */
        public virtual bool IsError
        {
            // A null or empty code counts as success, as does "0" with surrounding spaces; any
            // other code, e.g. "12", is an error.
            get { return !String.IsNullOrEmpty(ErrorCode) && ErrorCode.Trim() != "0"; }
        }

        public BaseResponse()
        {
        }

        public BaseResponse(String errorCode, String errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }
    }
}
