/*
 * Shows the two-step use of ApiClient: it uploads one user login with the admin name and password
 * from the command line, stops on an error, and otherwise passes the returned LoginId to a shop
 * upload.
 */
using System;
using user.Analysis.SDK;
using user.Analysis.SDK.Response;

namespace user.Analysis.Example
{
    /// <summary>
    /// 示例: 上传一次用户登录, 再用返回的 LoginId 上传一个店铺
    /// 参数: 服务地址 管理员名 管理员密码
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ApiClient.Domain = args[0];
            UserLoginResponse login = ApiClient.UploadUserLogin(args[1], args[2], "P001", "采集助手",
                "张三", "127.0.0.1", "00-11-22-33-44-55", DateTime.Now);
            if (login.IsError)
            {
                Console.WriteLine("登录上传失败: " + login.ErrorMessage);
                return;
            }
            Console.WriteLine("LoginId: " + login.LoginId);

            ShopGatherResponse shop;
            // false sends the upload at once, so shop is already set when the next line reads it.
            ApiClient.UploadShop(args[1], args[2], login.LoginId, "shop001", "五钻", "示例小店",
                "120", "C店", "TB", "淘宝", false, out shop);
            Console.WriteLine(shop.IsError ? "店铺上传失败: " + shop.ErrorMessage : "ShopGatherId: " + shop.ShopGatherId);
        }
    }
}
