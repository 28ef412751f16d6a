// 替身: 代替厂商通用工具库 Sszg.CommonUtil 的 DataConvert, 只含本 SDK 调用的成员。
namespace Sszg.CommonUtil
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public static class DataConvert
    {
        /// <summary>
        /// 取值的文本, null 为空字符串
        /// </summary>
        /// <param name="value">值</param>
        public static string ToString(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
