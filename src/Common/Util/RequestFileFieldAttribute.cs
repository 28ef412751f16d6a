using System;

namespace user.Analysis.Common.Util
{
    /// <summary>
    /// 请求文件属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RequestFileFieldAttribute : System.Attribute
    {
        /// <summary>
        /// 初始化请求文件属性
        /// </summary>
        public RequestFileFieldAttribute() : base() { }
    }
}
