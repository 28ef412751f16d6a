/*
 * Holds one key/value pair of strings, set through either constructor or the public properties;
 * StringField derives from it.
 */
namespace user.Analysis.Common.Util
{
    public class BaseField
    {
        /// <summary>
        /// 属性名
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        public string Value { get; set; }

        public BaseField()
        {
        }

        public BaseField(string key, string value)
        {
            Key = key;
            Value = value;
        }
    } 
}
