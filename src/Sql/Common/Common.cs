/*
 * Provides timing, MD5 hashing and timestamp helpers. MarkTime keeps a single start mark in static
 * fields, so a call with state 0 must come before the matching end call, and overlapping
 * measurements overwrite each other's start. The hashing pair turns a string into a lowercase hex
 * MD5 digest and compares digests ignoring case. The timestamp methods return milliseconds since
 * 1970 as strings, and ConvertStringToDateTime reverses the local-epoch conversion used by
 * ConvertDateTimeToInt.
 */
using System.Linq;
using System.Text;
using System;

using System.IO;
using System.Security.Cryptography;
using System.Data;
using System.Net.NetworkInformation;
using Sql.Common;

namespace Sql.Common
{
    public class Common
    {
        private static TimeSpan startTime=new TimeSpan();
        private static TimeSpan endTime = new TimeSpan();
        /// <summary>
        /// 用于接口耗时统计
        /// </summary>
        /// <param name="state"></param>
        /// <param name="str"></param>
        public static void MarkTime(int state, string str,string Application)
        {
            // Any state other than 0 ends a measurement against the last start mark; if no start
            // was ever marked, startTime is zero ticks and the elapsed time is huge.
            if (state == 0)
            {
                startTime = new TimeSpan(DateTime.Now.Ticks);
            }
            else
            {
                endTime = new TimeSpan(DateTime.Now.Ticks);
                // Duration() makes the span non-negative.
                TimeSpan ts = endTime.Subtract(startTime).Duration();
                // For example, 6.25 s gives "0分6秒250"; the milliseconds carry no unit.
                string time = ts.Minutes.ToString() + "分" + ts.Seconds.ToString() + "秒" + ts.Milliseconds.ToString();
                // Calls over 5 s in all are logged; the rest are only printed to the console.
                if (ts.TotalSeconds > 5)
                {
                    Logger.Info(Application, $"{str}接口耗时:{time}");
                }
                Console.WriteLine(str + "接口耗时:" + time);
            }
        }

        

        private string GetMd5Hash(string input)
        {
            // Encoding.Default is the system code page, so non-ASCII input can hash differently on
            // machines with other code pages; "x2" yields 32 lowercase hex characters.
            MD5 md5Hash = MD5.Create();
            // 将输入字符串转换为字节数组并计算哈希数据
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

            // 创建一个 Stringbuilder 来收集字节并创建字符串
            StringBuilder sBuilder = new StringBuilder();

            // 循环遍历哈希数据的每一个字节并格式化为十六进制字符串
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            // 返回十六进制字符串
            return sBuilder.ToString();
        }

        // 验证哈希值
        private bool VerifyMd5Hash(string input, string hash)
        {
            // Hash 输入。
            string hashOfInput = GetMd5Hash(input);

            // 创建 StringComparer 比较哈希。
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // The comparison ignores case, so an uppercase hex digest still matches.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 唯一码
        /// </summary>
        /// <returns></returns>
        public static string Gettimestamp()
        {
            // This is UTC now minus the Unix epoch, with the milliseconds truncated to a whole
            // number.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds).ToString();
        }
        public static string GetTimeStamp()
        {
            // 获取时间戳
            DateTime time1 = DateTime.Now;
            return ConvertDateTimeToInt(time1).ToString();
        }
        /// <summary> 
        /// 将c# DateTime时间格式转换为Unix时间戳格式 
        /// </summary> 
        /// <param name="time"></param> 
        /// <returns></returns> 
        public static long ConvertDateTimeToInt(System.DateTime time)
        {
            // The epoch is moved to local time so that subtracting it from a local time cancels
            // the UTC offset; dividing the 100 ns ticks by 10000 gives milliseconds.
            System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0, 0));
            long t = (time.Ticks - startTime.Ticks) / 10000;   //除10000调整为13位 
            return t;
        }
        //时间戳转为C#格式时间
        private DateTime ConvertStringToDateTime(string timeStamp)
        {
            DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Appending "0000" multiplies the milliseconds by 10000 to get ticks, so "1500"
            // becomes 15000000 ticks, which is 1.5 s after the local epoch; non-numeric input
            // throws FormatException.
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }
    }
}
