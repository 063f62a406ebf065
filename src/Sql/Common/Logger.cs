/*
 * Echoes messages to the console and appends framed entries to per-day log files. Info, Debug and
 * DBInfo print the message and pass it to WriteLog. Error prints only the exception and passes
 * everything to WriteErrorLog, which adds the exception text to the message. Both writers build a
 * path from application name, month, log type and day, create the folder, then append under one
 * shared lock. Any failure while logging is caught and dropped, so these methods never throw to
 * callers.
 */
using System;
using System.Diagnostics;

using System.Security.Cryptography;
using System.IO;

namespace Sql.Common
{
    public class Logger
    {
        /// <summary>
        /// This default folder name is used only by Debug, when the caller passes a null or empty
        /// Application.
        /// </summary>
        public static string _Application = "Logs";

        #region 记录日志

        /// <summary>
        /// Both writers share this lock, so entries from concurrent threads in this process are not
        /// interleaved and a file is never opened twice at once.
        /// </summary>
        private static readonly object LogLock = new object();
        public static void Info(string Application, string msg, string strTimestamp = "")
        {
            System.Console.WriteLine(msg);
            // Info does not substitute _Application, so a null Application makes Path.Combine
            // throw inside WriteLog, and that entry is silently lost.
            WriteLog(Application, LogType.Info, msg, strTimestamp);
        }

        public static void Debug(string Application, string msg, string strTimestamp = "")
        {
            if (string.IsNullOrEmpty(Application))
            {
                Application = _Application;
            }
            System.Console.WriteLine(msg);
            WriteLog(Application, LogType.Debug, msg, strTimestamp);
        }

        public static void Error(string Application, string msg, Exception e = null, string strTimestamp = "")
        {
            if (e != null)
            {
                // Error does not print msg to the console, only the exception message and stack
                // trace.
                System.Console.WriteLine(e.Message + "\r\n" + e.StackTrace);
            }
            WriteErrorLog(Application, LogType.Error, msg, e, strTimestamp);
        }

        public static void DBInfo(string Application, string msg, string strTimestamp = "")
        {
            System.Console.WriteLine(msg);
            WriteLog(Application, LogType.DBInfo, msg, strTimestamp);
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="msg"></param>
        public static void WriteLog(string Application, LogType logType, string msg, string strTimestamp = "")
        {
            StreamWriter sw = null;
            try
            {
                // The time is read once, so the month folder, the file name and the header time
                // all agree even at midnight.
                DateTime dt = DateTime.Now;
                // Entries land in BaseDirectory\outFolder\logs\{Application}\{yyyy-MM}\{LogType
                // name}\{yyyy-MM-dd}.log, for example under MySqlHelper\…\DBInfo for query text.
                string strLogPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"outFolder", "logs", Application, dt.ToString("yyyy-MM"), logType.ToString(), dt.ToString("yyyy-MM-dd") + ".log");
                string strDirectory = Path.GetDirectoryName(strLogPath);
                // The folder is created outside the lock; CreateDirectory does nothing when the
                // folder already exists, so two threads racing here both succeed.
                if (!Directory.Exists(strDirectory))
                {
                    Directory.CreateDirectory(strDirectory);
                }
                lock (LogLock)
                {
                    // Append mode adds to the day's file and creates it if it is absent.
                    sw = new StreamWriter(strLogPath, true);
                    // The caller's strTimestamp follows the header line, so entries tagged with
                    // the same value can be found together.
                    sw.WriteLine("----------------------------" + dt.ToString("yyyy-MM-dd HH:mm:ss.fff") + "----------------------------" + strTimestamp);
                    sw.WriteLine(msg);
                    sw.WriteLine("---------------------------------------------------------------------------\r\n\r\n");
                    sw.Flush();
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed; only the writer is released.
                sw?.Close();
            }
            finally
            {
                // This closes the writer when an exception hit inside the lock before Close;
                // closing an already closed writer has no effect.
                sw?.Close();
            }
        }

        /// <summary>
        /// 记录错误日志
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="msg"></param>
        /// <param name="exception"></param>
        public static void WriteErrorLog(string Application, LogType logType, string msg, Exception e = null, string strTimestamp = "")
        {
            StreamWriter sw = null;
            try
            {
                DateTime dt = DateTime.Now;
                string strLogPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"outFolder", "logs", Application, dt.ToString("yyyy-MM"), logType.ToString(), dt.ToString("yyyy-MM-dd") + ".log");
                string strDirectory = Path.GetDirectoryName(strLogPath);
                if (!Directory.Exists(strDirectory))
                {
                    Directory.CreateDirectory(strDirectory);
                }

                string strErr = "";
                if (e != null)
                {
                    // The exception message follows msg on the same line, and the stack trace
                    // starts on the next line.
                    strErr = " 出错：" + e.Message + "\r\n" + e.StackTrace;
                }
                lock (LogLock)
                {
                    sw = new StreamWriter(strLogPath, true);
                    sw.WriteLine("----------------------------" + dt.ToString("yyyy-MM-dd HH:mm:ss.fff") + "----------------------------" + strTimestamp);
                    sw.WriteLine(msg + strErr);
                    sw.WriteLine("---------------------------------------------------------------------------\r\n\r\n");
                    sw.Flush();
                    sw.Close();

                }
            }
            catch (Exception ex)
            {
                sw?.Close();
            }
            finally
            {
                sw?.Close();
            }

        }
        #endregion

        /// <summary>
        /// Member names become folder names through ToString, so renaming a member moves where its
        /// entries are written.
        /// </summary>
        public enum LogType
        {
            Info = 0,
            Debug = 1,
            Error = 2,
            DBInfo = 3,
        }
    }
}
