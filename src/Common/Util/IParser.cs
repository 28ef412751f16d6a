namespace user.Analysis.Common.Util
{
    /// <summary>
    /// XML解析接口
    /// </summary>
    /// <typeparam name="T">实体类</typeparam>
    public interface IParser<T>
    {
        /// <summary>
        /// XML解析
        /// </summary>
        /// <param name="body">XML字符串</param>
        T Parse(string body);
    }
}
