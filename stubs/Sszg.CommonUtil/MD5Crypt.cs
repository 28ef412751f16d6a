// 替身: 代替厂商通用工具库 Sszg.CommonUtil 的 MD5Crypt, 只含本 SDK 调用的成员。
using System.Security.Cryptography;
using System.Text;

namespace Sszg.CommonUtil
{
    /// <summary>
    /// MD5加密
    /// </summary>
    public static class MD5Crypt
    {
        /// <summary>
        /// 取UTF-8文本的MD5值, 32位小写十六进制
        /// </summary>
        /// <param name="text">原文</param>
        public static string Encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder builder = new StringBuilder();
                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }
}
