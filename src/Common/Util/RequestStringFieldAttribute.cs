/*
 * Marks a property or field with the parameter name its value is sent under, which may differ from
 * the member's own name; BaseRequest scans properties only.
 */
using System;

namespace user.Analysis.Common.Util
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RequestStringFieldAttribute: Attribute
    {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }

        public RequestStringFieldAttribute(string fieldName)
        {
            FieldName = fieldName;
        }
    }
}
