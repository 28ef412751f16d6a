/*
 * BaseResponse subtype returned by ClientAPI.Invoke; it offers only the code-and-message
 * constructor.
 */
using System;

namespace user.Analysis.Common.Util
{
    [Serializable]
    public class ResponseResult:BaseResponse
    {
        public ResponseResult(String errorCode, String errorMessage) : base(errorCode, errorMessage)
        {
        }
    }
}
