// 替身: 代替用户分析服务 (ApiClient.Domain 默认指向的 http://fenxi.example),
// 在 HttpListener 上接收七个上传接口, 记录保存在内存中, 按接口编号后返回XML。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using Sszg.CommonUtil;

namespace user.Analysis.Stubs
{
    /// <summary>
    /// 用户分析服务替身
    /// </summary>
    public class AnalysisServer
    {
        /// <summary>
        /// 接口路径和返回编号的元素名
        /// </summary>
        private static Dictionary<string, string> _idElements = new Dictionary<string, string>
        {
            { "UserLogin.ashx", "LoginId" },
            { "ShopGather.ashx", "ShopGatherId" },
            { "FunUse.ashx", "FunUseId" },
            { "FunDataNum.ashx", "FunDataNumId" },
            { "FaultReason.ashx", "FaultReasonId" },
            { "OrderRecord.ashx", "OrderRecordId" },
            { "RefundRecord.ashx", "RefundRecordId" },
        };

        private HttpListener _listener = new HttpListener();
        private string _adminName;
        private string _adminPwd;
        private Dictionary<string, List<NameValueCollection>> _records = new Dictionary<string, List<NameValueCollection>>();

        public AnalysisServer(string prefix, string adminName, string adminPwd)
        {
            _listener.Prefixes.Add(prefix);
            _adminName = adminName;
            _adminPwd = MD5Crypt.Encrypt(adminPwd);
        }

        public static void Main(string[] args)
        {
            AnalysisServer server = new AnalysisServer(args[0], args[1], args[2]);
            server.Start();
            Console.WriteLine("用户分析服务替身在 " + args[0] + " 监听, Ctrl+C 结束");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 开始监听, 在后台线程处理请求
        /// </summary>
        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 某接口收到的记录
        /// </summary>
        /// <param name="path">接口路径, 如 UserLogin.ashx</param>
        public List<NameValueCollection> Records(string path)
        {
            lock (_records)
            {
                return _records.ContainsKey(path) ? new List<NameValueCollection>(_records[path]) : new List<NameValueCollection>();
            }
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context = _listener.GetContext();
                string path = context.Request.Url.AbsolutePath.Trim('/');
                if (!_idElements.ContainsKey(path))
                {
                    context.Response.StatusCode = 404;
                    context.Response.Close();
                    continue;
                }
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                NameValueCollection fields = HttpUtility.ParseQueryString(body);
                XElement reply = new XElement("response");
                if (fields["AdminName"] != _adminName || fields["AdminPwd"] != _adminPwd)
                {
                    reply.Add(new XElement("errorCode", 1), new XElement("errorMessage", "管理员账号或密码错误"));
                }
                else
                {
                    int id;
                    lock (_records)
                    {
                        if (!_records.ContainsKey(path))
                        {
                            _records[path] = new List<NameValueCollection>();
                        }
                        _records[path].Add(fields);
                        id = _records[path].Count;
                    }
                    Console.WriteLine(path + " " + _idElements[path] + "=" + id + " " + HttpUtility.UrlDecode(body));
                    reply.Add(new XElement("errorCode", 0), new XElement(_idElements[path], id));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString());
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
