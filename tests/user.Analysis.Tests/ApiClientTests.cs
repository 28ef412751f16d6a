/*
 * Runs each ApiClient upload against one in-process AnalysisServer on a free loopback port, and
 * checks both the returned id and the form fields the server stored. Static initialisation picks
 * the address and starts the server once for the class. Received ties each reply to server state:
 * the server numbers records per path by their count, so a returned id must equal that count and
 * point to the last record. Later tests cover queued uploads, raw and parsed request replies, and
 * error paths.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using user.Analysis.Common.Util;
using user.Analysis.SDK;
using user.Analysis.SDK.Request;
using user.Analysis.SDK.Response;
using user.Analysis.Stubs;
using Xunit;

namespace user.Analysis.Tests
{
    /// <summary>
    /// 通过 ApiClient 对本机服务替身上传; ApiClient 是静态类, 所以都在这一个类中顺序执行
    /// </summary>
    public class ApiClientTests
    {
        private const string Admin = "admin";
        private const string Password = "123456";
        /// <summary>
        /// Must equal what MD5Crypt.Encrypt gives for Password, because the server hashes its
        /// password that way and compares the result with the posted AdminPwd field.
        /// </summary>
        private const string HashedPassword = "e14fcd72fc01736928c70c08a0328de5";
        /// <summary>
        /// Date fields are expected back as yyyy-MM-dd HH:mm:ss, and the single-digit hour, minute
        /// and second here also check zero padding.
        /// </summary>
        private static readonly DateTime Time = new DateTime(2026, 12, 13, 8, 5, 9);
        /// <summary>
        /// Static initialisers run in textual order, so _address must stay above _server; if they
        /// were swapped, StartServer would pass a null prefix.
        /// </summary>
        private static readonly string _address = FreeAddress();
        private static readonly AnalysisServer _server = StartServer();

        public ApiClientTests()
        {
            // xUnit builds a new instance for each test, so this resets Domain after tests that
            // point it elsewhere or clear it.
            ApiClient.Domain = _address;
        }

        private static string FreeAddress()
        {
            // Port 0 lets the OS pick an unused port. The listener stops at once, so nobody
            // listens there, which the queued-upload test relies on.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        private static AnalysisServer StartServer()
        {
            AnalysisServer server = new AnalysisServer(_address, Admin, Password);
            server.Start();
            return server;
        }

        /// <summary>
        /// 检查返回的编号就是替身收到的最后一条记录, 并取出这条记录
        /// </summary>
        private static NameValueCollection Received(string path, int id)
        {
            // Records returns a fresh copy on each call. A returned id of 3, for example, must
            // match a count of 3 and selects index 2.
            Assert.Equal(_server.Records(path).Count, id);
            NameValueCollection record = _server.Records(path)[id - 1];
            Assert.Equal(Admin, record["AdminName"]);
            Assert.Equal(HashedPassword, record["AdminPwd"]);
            return record;
        }

        [Fact]
        public void UploadUserLogin_ReturnsLoginId()
        {
            UserLoginResponse response = ApiClient.UploadUserLogin(Admin, Password, "P001", "采集助手", "张三", "10.0.0.2", "00-11", Time);

            NameValueCollection record = Received("UserLogin.ashx", response.LoginId);
            Assert.Equal("采集助手", record["ProductName"]);
            Assert.Equal("张三", record["UserName"]);
            Assert.Equal("10.0.0.2", record["UserIP"]);
            Assert.Equal("2026-12-13 08:05:09", record["LoginTime"]);
        }

        [Fact]
        public void UploadShop_ReturnsShopGatherId()
        {
            ShopGatherResponse response;
            // false sends at once and fills response through the out parameter; the int 7 arrives
            // as the string "7".
            ApiClient.UploadShop(Admin, Password, 7, "shop1", "五钻", "小店", "120", "C店", "TB", "淘宝", false, out response);

            NameValueCollection record = Received("ShopGather.ashx", response.ShopGatherId);
            Assert.Equal("7", record["LoginId"]);
            Assert.Equal("小店", record["ShopName"]);
            Assert.Equal("120", record["ShopSort"]);
            Assert.Equal("淘宝", record["WebName"]);
        }

        [Fact]
        public void UploadFunUse_ReturnsFunUseId()
        {
            FunUseResponse response;
            ApiClient.UploadFunUse(Admin, Password, 7, "F01", "批量改价", 1, "点击", Time, false, out response);

            NameValueCollection record = Received("FunUse.ashx", response.FunUseId);
            Assert.Equal("F01", record["FunCode"]);
            Assert.Equal("批量改价", record["FunName"]);
            Assert.Equal("1", record["IsOk"]);
            Assert.Equal("2026-12-13 08:05:09", record["UseTime"]);
        }

        [Fact]
        public void UploadFunDataNum_ReturnsFunDataNumId()
        {
            FunDataNumResponse response;
            ApiClient.UploadFunDataNum(Admin, Password, 7, "F01", "采集", 10, 8, 2, Time, false, out response);

            NameValueCollection record = Received("FunDataNum.ashx", response.FunDataNumId);
            Assert.Equal("10", record["TotalCount"]);
            Assert.Equal("8", record["SucCount"]);
            Assert.Equal("2", record["FailCount"]);
            Assert.Equal("2026-12-13 08:05:09", record["UseTime"]);
        }

        [Fact]
        public void UploadFaultReason_ReturnsFaultReasonId()
        {
            FaultReasonResponse response;
            ApiClient.UploadFaultReason(Admin, Password, 7, "超时", "shop1", "小店", "采集", "F01", "TB", "淘宝", false, out response);

            NameValueCollection record = Received("FaultReason.ashx", response.FaultReasonId);
            Assert.Equal("超时", record["FaultReason"]);
            Assert.Equal("采集", record["FunName"]);
            Assert.Equal("F01", record["FunCode"]);
        }

        [Fact]
        public void UploadOrder_ReturnsOrderRecordId()
        {
            OrderRecordResponse response;
            // In this signature the active code comes before the password, and Received's password
            // check confirms the order. The middle date is the end time, so EndTime is expected
            // one year after Time.
            ApiClient.UploadOrder(Admin, "A01", Password, "双十一", "90", "O01", "12", Time, Time.AddYears(1), Time,
                "100", "10", "采集助手", "P001", "shop1", "张三", "高级版", "3", "TB", "淘宝", false, out response);

            NameValueCollection record = Received("OrderRecord.ashx", response.OrderRecordId);
            Assert.Equal("A01", record["ActiveCode"]);
            Assert.Equal("双十一", record["ActiveName"]);
            // These two field names are posted in lower camel case, unlike the others.
            Assert.Equal("100", record["originalPrice"]);
            Assert.Equal("10", record["preferential"]);
            Assert.Equal("2027-12-13 08:05:09", record["EndTime"]);
        }

        [Fact]
        public void UploadOrderRefund_ReturnsRefundRecordId()
        {
            RefundRecordResponse response;
            // The fourth date is the refund time, so RefundTime is expected three days after Time.
            ApiClient.UploadOrderRefund(Admin, Password, "90", "O01", "P001", "45", "shop1", "3", "TB", "淘宝", "张三",
                Time, Time.AddYears(1), Time, Time.AddDays(3), false, out response);

            NameValueCollection record = Received("RefundRecord.ashx", response.RefundRecordId);
            Assert.Equal("45", record["RefundFee"]);
            Assert.Equal("张三", record["UserName"]);
            Assert.Equal("2026-12-16 08:05:09", record["RefundTime"]);
        }

        /// <summary>
        /// 前一条发送失败 (地址上无人监听) 时, 后面排队的上传仍然发出
        /// </summary>
        [Fact]
        public void QueuedUpload_IsSentByBackgroundThread()
        {
            // Counting first lets the test find the new record by index, whatever earlier tests
            // stored.
            int before = _server.Records("FunUse.ashx").Count;
            FunUseResponse response;
            // The first upload is queued while Domain points at a port with no listener, so its
            // send fails. The test expects it to keep that address after Domain is reset;
            // otherwise it would reach the server and take index before.
            ApiClient.Domain = FreeAddress();
            ApiClient.UploadFunUse(Admin, Password, 7, "F03", "无人接收", 0, "点击", Time, true, out response);
            ApiClient.Domain = _address;
            ApiClient.UploadFunUse(Admin, Password, 7, "F02", "排队", 0, "点击", Time, true, out response);

            // true queues the upload and leaves response null instead of waiting for the reply.
            Assert.Null(response);
            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 50 ms for up to 10 s; if nothing arrives, the indexer below throws
            // instead of the assertion failing.
            while (_server.Records("FunUse.ashx").Count == before && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(50);
            }
            Assert.Equal("排队", _server.Records("FunUse.ashx")[before]["FunName"]);
        }

        [Fact]
        public void GetResponse_ReturnsBodyOrParsedReply()
        {
            // The request is given the hashed password, which the server compares directly with
            // its own hash.
            UserLoginRequest request = new UserLoginRequest(_address) { AdminName = Admin, AdminPwd = HashedPassword };

            Assert.Contains("<LoginId>", request.GetResponse());
            // Assert arguments are evaluated left to right, so the count already includes the
            // record from the first GetResponse and the second call adds one more; 4 records
            // before it give LoginId 5.
            Assert.Equal(_server.Records("UserLogin.ashx").Count + 1, request.GetResponse<UserLoginResponse>().LoginId);
        }

        [Fact]
        public void Errors_WrongPasswordEmptyDomainUnknownPath()
        {
            // A wrong password makes the server answer errorCode 1 with its message, which the
            // parsed reply exposes.
            UserLoginResponse wrong = ApiClient.UploadUserLogin(Admin, "wrong", "P001", "采集助手", "张三", "", "", Time);
            Assert.True(wrong.IsError);
            Assert.Equal("管理员账号或密码错误", wrong.ErrorMessage);

            // An unknown path gets status 404 from the server, which Invoke turns into ErrorCode
            // "404".
            ResponseResult missing = new ClientAPI().Invoke(_address + "Missing.ashx");
            Assert.Equal("404", missing.ErrorCode);

            ApiClient.Domain = "";
            // Assert.Throws matches the exact type, so the upload must throw a plain Exception
            // here, while the request itself throws ArgumentNullException. Domain stays empty
            // until the next test's constructor resets it.
            Assert.Throws<Exception>(() => ApiClient.UploadUserLogin(Admin, Password, "P001", "", "", "", "", Time));
        }
    }
}
