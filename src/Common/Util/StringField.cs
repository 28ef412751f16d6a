/*
 * A BaseField whose only constructor requires both key and value.
 */
namespace user.Analysis.Common.Util
{
    public class StringField : BaseField
    {
        public StringField (string key, string value):base(key,value)
        {
        }
    } 
}
