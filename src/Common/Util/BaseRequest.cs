/*
 * Base for API requests: a subclass sets RequestPath and declares string properties tagged with
 * RequestStringFieldAttribute, and GetResponse collects those tagged values by reflection, adds
 * each as a named parameter on a new ClientAPI, invokes the URL built by GetRequestUrl and returns
 * the reply body, either raw or handed to an XmlParser<TR>. The domain is passed to the
 * constructor, so every request object carries its own base address.
 */
using System;
using System.Reflection;

namespace user.Analysis.Common.Util
{
    /// <summary>
    /// API请求类
    /// </summary>
    public class BaseRequest
    {
        /// <summary>
        /// 域名
        /// </summary>
        public string DomainName { get; set; }

        /// <summary>
        /// 请求路径
        /// </summary>
        public string RequestPath { get;set;}

        public BaseRequest(string domainName)
        {
            DomainName = domainName;
        }

        /// <summary>
        /// Joins the domain and path with exactly one slash between them, e.g. domain "x/" and path
        /// "/y.ashx" give "x/y.ashx"; with no path the domain is returned unchanged, and an empty
        /// domain throws.
        /// </summary>
        protected virtual string GetRequestUrl()
        {
            if (string.IsNullOrEmpty(DomainName))
            {
                throw new ArgumentNullException("DomainName","域名不能为空");
            }
            if (!string.IsNullOrEmpty(RequestPath))
            {
                return DomainName.TrimEnd('/') + "/" + RequestPath.TrimStart('/');
            }
            return DomainName;
        }

        /// <summary>
        /// 调用接口,返回结果为接口返回的值
        /// </summary>
        /// <returns></returns>
        public string GetResponse()
        {
            ClientAPI clientAPI = new ClientAPI();

            #region 初始化变量
            // The URL is built first, so a missing domain fails before any parameters are
            // gathered.
            string requestUrl = GetRequestUrl();
            #endregion


            #region 组装接口传单属性
            //取类属性
            PropertyInfo[] propertyInfo = this.GetType().GetProperties();
            //遍历所有属性
            foreach (PropertyInfo info in propertyInfo)
            {
                //查找所有特性
                var arrAttr = info.GetCustomAttributes(typeof(RequestStringFieldAttribute), true) as RequestStringFieldAttribute[];

                //取得第一条属性
                if (arrAttr != null && arrAttr.Length > 0) {
                    // Properties without the attribute, including the inherited DomainName and
                    // RequestPath, are skipped; the value passed is whatever the property holds,
                    // null included.
                    clientAPI.AddStringParm(arrAttr[0].FieldName, info.GetValue(this,null) );
                }
            }
            #endregion

            #region 执行请求返回请求
            ResponseResult responseResult = clientAPI.Invoke(requestUrl);
            return responseResult.Body;
            #endregion

        }

        /// <summary>
        /// 调用接口,返回结果为接口返回的值
        /// </summary>
        /// <typeparam name="TR">返回结果的类型</typeparam>
        /// <returns></returns>
        public TR GetResponse<TR>()
        {
            ClientAPI clientAPI = new ClientAPI();

            #region 初始化变量
            string requestUrl = GetRequestUrl();
            #endregion


            #region 组装接口传单属性
            //取类属性
            PropertyInfo[] propertyInfo = this.GetType().GetProperties();
            //遍历所有属性
            foreach (PropertyInfo info in propertyInfo)
            {
                //查找所有特性
                var arrAttr = info.GetCustomAttributes(typeof(RequestStringFieldAttribute), true) as RequestStringFieldAttribute[];

                //取得第一条属性
                if (arrAttr != null && arrAttr.Length > 0)
                {
                    clientAPI.AddStringParm(arrAttr[0].FieldName, info.GetValue(this, null));
                }
            }
            #endregion

            #region 执行请求返回请求
            ResponseResult responseResult = clientAPI.Invoke(requestUrl);
            string body = responseResult.Body;
            // Unlike the non-generic overload, the body is not returned raw but given to an
            // XmlParser<TR>, whose result becomes the return value.
            IParser<TR> parser = new XmlParser<TR>();
            return parser.Parse(body);
            #endregion

        }
    }
}
