/*
 * Deserializes an XML string into T, using the first tag name found in the text as the root
 * element instead of T's own root mapping. A static compiled regex finds that name, and a
 * synchronized static table keeps one XmlSerializer per root name so later bodies with the same
 * root reuse it. Parse returns default(T) when no tag is found or deserialization throws.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Collections;
using System.IO;

namespace user.Analysis.Common.Util
{
    /// <summary>
    /// Xml解析
    /// </summary>
    /// <typeparam name="T">实体类型</typeparam>
    public class XmlParser<T> : IParser<T>
    {
        /// <summary>
        /// 正则表达式
        /// </summary>
        private static Regex regex = new Regex("<(\\w+?)[ >]", RegexOptions.Compiled);

        /// <summary>
        /// XmlSerializer对象集Hashtable
        /// </summary>
        private static Hashtable parsers = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="body">XML字符串</param>
        /// <returns>实体类对象</returns>
        public T Parse(string body)
        {
            string root = GetRootElement(body);

            if (string.IsNullOrEmpty(root))
            {
                return default(T);
            }

            XmlSerializer parser = parsers[root] as XmlSerializer;

            if (parser == null)
            {
                XmlAttributes attr = new XmlAttributes();
                // Overriding the root with the matched name lets T deserialize whatever root
                // element the body carries.
                attr.XmlRoot = new XmlRootAttribute(root); //自定义Root属性

                XmlAttributeOverrides attrOverrides = new XmlAttributeOverrides();
                attrOverrides.Add(typeof(T), attr);

                //创建XmlSerializer对象XmlAttributeOverrides类指定序列化机制
                parser = new XmlSerializer(typeof(T), attrOverrides);

                // Setting by key does not throw when another thread has already added this root.
                parsers[root] = parser;
            }

            try
            {                
                //去掉ASCII非打印字符(保留),否则反序列化报错
                body = Regex.Replace(body, @"[\x00-\x08\x0b-\x0c\x0e-\x1f]", "*");

                using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(body)))
                {
                    return (T)parser.Deserialize(stream);
                }
            }
            catch(Exception)
            {                
                // Malformed XML and any other exception both yield default(T), the same result as
                // an empty root.
                return default(T);
            }
        }

        /// <summary>
        /// 匹配一个字符串中的第一个XML根元素
        /// </summary>
        /// <param name="body">XML字符串</param>
        /// <returns>XML跟元素</returns>
        private string GetRootElement(string body)
        {
            // The first tag name must be followed by a space or '>'. For "<?xml
            // version='1.0'?><Resp><Id>1</Id></Resp>" the '?' is not a word character, so the
            // match is "Resp". A self-closing "<Resp/>" does not match.
            Match rootElement = regex.Match(body);

            if (rootElement.Success)
            {
                return rootElement.Groups[1].ToString();
            }

            return string.Empty;
        }
    }
}
