/*
 * Static entry points that fill a typed request from method arguments and send it to the analysis
 * service, either at once with the parsed reply returned, or by adding it to a shared in-memory
 * queue drained by one background thread. The static constructor sets the default domain, creates
 * the queue and starts that thread, so the first use of any member sets everything up. Each upload
 * method reads Domain when building its request, passes the admin password through
 * MD5Crypt.Encrypt, and formats times as 24-hour "yyyy-MM-dd HH:mm:ss" text. Queued requests give
 * the caller no response.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Sszg.CommonUtil;
using user.Analysis.Common.Util;
using user.Analysis.SDK.Request;
using user.Analysis.SDK.Response;
namespace user.Analysis.SDK
{
    /// <summary>
    /// 模拟API客户端工具类
    /// </summary>
    public static class ApiClient
    {

        /// <summary>
        /// Holds the trimmed domain; empty means unset, which makes the Domain getter throw.
        /// </summary>
        private static String _domain;

        /// <summary>
        /// 用户服务的域名
        /// </summary>
        public static string Domain
        {
            get
            {
                // A request built while the domain is unset fails here, before its constructor
                // runs, since each upload method reads Domain as the constructor argument.
                if (string.IsNullOrEmpty(_domain))
                {
                    throw new Exception("用户服务的域名未赋值");
                }
                return _domain;
            }
            set
            {
                // Trailing slashes are stripped, e.g. "a//" becomes "a"; null or empty is stored
                // as empty, so the domain can be cleared but later reads then throw.
                _domain = string.IsNullOrEmpty(value) ? string.Empty : value.TrimEnd('/');
            }
        }

        /// <summary>
        /// Pending requests for the background thread, oldest first; every add and remove happens
        /// while locked on the list itself.
        /// </summary>
        private static IList<BaseRequest> _listRequest;

        /// <summary>
        /// 静态构造
        /// </summary>
        static ApiClient()
        {
            // Assigned through the setter, so the same trimming applies; callers may overwrite it
            // later through Domain.
            Domain = "http://fenxi.example";
            _listRequest = new List<BaseRequest>();
            Thread thread = new Thread(Upload);
            // A background thread does not keep the process alive, so requests still queued at
            // exit are dropped.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Drains the queue forever: it peeks at the head, sends it with the non-generic
        /// GetResponse and discards the body, removes it on success and waits 100 ms before the
        /// next; an empty queue is checked again after one second.
        /// </summary>
        private static void Upload()
        {
            while (true)
            {
                if (_listRequest.Count>0)
                {
                    try
                    {
                        BaseRequest baseRequest;
                        lock (_listRequest)
                        {
                            baseRequest = _listRequest[0];
                        }
                        // The send runs outside the lock so callers can keep adding while a slow
                        // request is in progress.
                        baseRequest.GetResponse();
                        lock (_listRequest)
                        {
                            _listRequest.RemoveAt(0);
                        }
                        Thread.Sleep(100);
                        // The backlog warning is logged once per successful send while more than
                        // 1000 requests remain.
                        if (_listRequest.Count > 1000)
                        {
                            Log.WriteLog("上传服务忙不过来了");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(ex);
                        //发送失败的请求移到队尾稍后重发, 不挡住后面的请求
                        lock (_listRequest)
                        {
                            // There is no retry limit: a request that keeps throwing cycles
                            // through the queue as long as the process runs, with a one-second
                            // pause after each failure.
                            _listRequest.Add(_listRequest[0]);
                            _listRequest.RemoveAt(0);
                        }
                        Thread.Sleep(1000);
                    }
                }
                else
                {
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// 调用用户登录接口
        /// </summary>
        /// <param name="adminName"></param>
        /// <param name="adminPwd"></param>
        /// <param name="productCode"></param>
        /// <param name="productName"></param>
        /// <param name="userName"></param>
        /// <param name="userIp"></param>
        /// <param name="userMac"></param>
        /// <param name="loginTime"></param>
        public static UserLoginResponse UploadUserLogin(string adminName, string adminPwd, 
            string productCode, string productName,string userName, string userIp, string userMac,
            DateTime loginTime)
        {
            //初始化请求类
            UserLoginRequest request = new UserLoginRequest(Domain);

            // Login is always sent at once, never queued, so the call blocks until the service
            // answers and the parsed UserLoginResponse is returned.
            request.AdminName = adminName;
            // The value returned by MD5Crypt.Encrypt is sent in place of the password argument.
            request.AdminPwd = MD5Crypt.Encrypt(adminPwd);
            request.UserName = userName;
            request.ProductCode = productCode;
            request.ProductName = productName;
            request.UserName = userName;
            request.UserIP = userIp;
            request.UserMac = userMac;
            // Zero-padded 24-hour format, e.g. 9:05:07 in the evening becomes "21:05:07" in the
            // time part.
            request.LoginTime = loginTime.ToString("yyyy-MM-dd HH:mm:ss");

            //获取接口返回
            return request.GetResponse<UserLoginResponse>();
        }

        /// <summary>
        /// Fills a ShopGatherRequest; with uploadUseOtherThread the request is queued and response
        /// stays null, otherwise it is sent now and response holds the parsed reply. ProductCode
        /// and UserName are never set here and go out as null values.
        /// </summary>
        public static void UploadShop(string adminName, string adminPwd,
            int loginId, string shopAccount, string shopLevel, string shopName,
            string shopSort, string shopType, string webCode, string webName 
            ,bool uploadUseOtherThread,out ShopGatherResponse response)
        {
            response = null;
            //初始化请求类
            ShopGatherRequest request = new ShopGatherRequest(Domain);
            request.AdminName = adminName;
            request.AdminPwd = MD5Crypt.Encrypt(adminPwd);
            request.LoginId = DataConvert.ToString(loginId);
            request.ShopAccount = shopAccount;
            request.ShopLevel = shopLevel;
            request.ShopName = shopName;
            request.ShopSort = shopSort;
            request.ShopType = shopType;
            request.WebCode = webCode;
            request.WebName = webName;
            // Queued requests are sent later by Upload; the caller cannot see their outcome, and
            // any error is only logged.
            if (uploadUseOtherThread)
            {
                lock (_listRequest)
                {
                    _listRequest.Add(request);
                }
                return;
            }
            //获取接口返回
            response= request.GetResponse<ShopGatherResponse>();
        }
        /// <summary>
        /// Same pattern as UploadShop for function-use records; isOk is sent as its decimal text,
        /// e.g. 1 becomes "1", and CreateTime, ProductCode and UserName are left unset.
        /// </summary>
        public static void UploadFunUse(string adminName, string adminPwd,
            int loginId,  string funCode, string funName,int isOk,string useType, 
            DateTime useTime, bool uploadUseOtherThread, out FunUseResponse response)
        {
            response = null;
            //初始化请求类
            FunUseRequest request = new FunUseRequest(Domain);
            request.AdminName = adminName;
            request.AdminPwd = MD5Crypt.Encrypt(adminPwd);
            request.FunCode = funCode;
            request.FunName = funName;
            request.IsOk =  isOk.ToString();
            request.LoginId =  loginId.ToString();
            request.UseTime = useTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.UseType = useType;
            if (uploadUseOtherThread)
            {
                lock (_listRequest)
                {
                    _listRequest.Add(request);
                }
                return;
            }
            //获取接口返回
            response = request.GetResponse<FunUseResponse>();
        }
        /// <summary>
        /// Same pattern for per-function data counts; the three counts are converted separately and
        /// not checked against each other, e.g. total 10 with 7 successes and 3 failures is sent as
        /// given.
        /// </summary>
        public static void UploadFunDataNum(string adminName, string adminPwd,
            int loginId, string funCode, string funName, int totalCount, int sucCount, int failCount,
            DateTime useTime, bool uploadUseOtherThread, out FunDataNumResponse response)
        {
            response = null;
            //初始化请求类
            FunDataNumRequest request = new FunDataNumRequest(Domain);
            request.AdminName = adminName;
            request.AdminPwd = MD5Crypt.Encrypt(adminPwd);
            request.FunCode = funCode;
            request.FunName = funName;
            request.TotalCount = DataConvert.ToString(totalCount);
            request.SucCount = DataConvert.ToString(sucCount);
            request.FailCount = DataConvert.ToString(failCount);
            request.LoginId = loginId.ToString();
            request.UseTime = useTime.ToString("yyyy-MM-dd HH:mm:ss");
            if (uploadUseOtherThread)
            {
                lock (_listRequest)
                {
                    _listRequest.Add(request);
                }
                return;
            }
            //获取接口返回
            response = request.GetResponse<FunDataNumResponse>();
        }
        /// <summary>
        /// Same pattern for fault reports; CreateTime, ProductCode and UserName are left unset, so
        /// no fault time is sent from this method.
        /// </summary>
        public static void UploadFaultReason(string adminName, string adminPwd,
            int loginId, string faultReason, string shopAccount, string shopName, string funName, string funCode,
            string webCode, string webName,
            bool uploadUseOtherThread, out FaultReasonResponse response)
        {
            response = null;
            //初始化请求类
            FaultReasonRequest request = new FaultReasonRequest(Domain);
            request.AdminName = adminName;
            request.AdminPwd = MD5Crypt.Encrypt(adminPwd);
            request.LoginId = DataConvert.ToString(loginId);
            request.FaultReason = faultReason;
            request.ShopAccount = shopAccount;
            request.ShopName = shopName;
            request.FunCode = funCode;
            request.FunName = funName;
            request.WebCode = webCode;
            request.WebName = webName;
            if (uploadUseOtherThread)
            {
                lock (_listRequest)
                {
                    _listRequest.Add(request);
                }
                return;
            }
            //获取接口返回
            response = request.GetResponse<FaultReasonResponse>();

        }
        /// <summary>
        /// Same pattern for order records; adminPwd is the third argument, after activeCode, so
        /// positional callers must keep that order. Prices and cost pass through as text without
        /// parsing.
        /// </summary>
        public static void UploadOrder(string adminName,string activeCode ,string adminPwd ,string activeName ,string cost,string orderCode,string orderCycle, DateTime beginTime, DateTime endTime,DateTime orderTime,string originalPrice,string preferential,string productName,string productCode,string shopAccount,string userName,string verName,string verNum,string webCode,string webName,
            bool uploadUseOtherThread, out OrderRecordResponse response)
        {
            response = null;
            //初始化请求类
            OrderRecordRequest request = new OrderRecordRequest(Domain);
            request.AdminName = adminName;
            request.AdminPwd = MD5Crypt.Encrypt(adminPwd);
            request.ActiveCode = activeCode;
            request.ActiveName = activeName;
            // BeginTime, EndTime and OrderTime use the same format as every other time field in
            // this class.
            request.BeginTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.Cost = cost;
            request.EndTime = endTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.OrderCode = orderCode;
            request.OrderCycle = orderCycle;
            request.OrderTime = orderTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.OriginalPrice = originalPrice;
            request.Preferential = preferential;
            request.ProductName = productName;
            request.ProductCode = productCode;
            request.ShopAccount = shopAccount;
            request.UserName = userName;
            request.VerName = verName;
            request.VerNum = verNum;
            request.WebCode = webCode;
            request.WebName = webName;
            if (uploadUseOtherThread)
            {
                lock (_listRequest)
                {
                    _listRequest.Add(request);
                }
                return;
            }
            //获取接口返回
            response = request.GetResponse<OrderRecordResponse>();
        }
        /// <summary>
        /// Same pattern for refunds; the four DateTime arguments are each formatted the same way,
        /// and the money values stay as caller-supplied strings.
        /// </summary>
        public static void UploadOrderRefund(string adminName, string adminPwd,
            string cost, string orderCode, string productCode, string refundFee, string shopAccount,
            string verNum,string webCode,string webName,string userName,DateTime beginTime,DateTime endTime,DateTime orderTime,DateTime refundTime,
            bool uploadUseOtherThread, out RefundRecordResponse response)
        {
            response = null;
            //初始化请求类
            RefundRecordRequest request = new RefundRecordRequest(Domain);
            request.AdminName = adminName;
            request.AdminPwd = MD5Crypt.Encrypt(adminPwd);
            request.BeginTime = beginTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.Cost= cost;
            request.EndTime = endTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.OrderCode = orderCode;
            request.OrderTime = orderTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.ProductCode= productCode;
            request.RefundFee= refundFee;
            request.RefundTime = refundTime.ToString("yyyy-MM-dd HH:mm:ss");
            request.ShopAccount= shopAccount;
            request.UserName= userName;
            request.VerNum= verNum;
            request.WebCode= webCode;
            request.WebName= webName;
            if (uploadUseOtherThread)
            {
                lock (_listRequest)
                {
                    _listRequest.Add(request);
                }
                return;
            }
            //获取接口返回
            response = request.GetResponse<RefundRecordResponse>();
        }

    }
}
