/*
 * Holds process-wide settings and session values as static fields shared by the request classes:
 * server base URLs, timer intervals in milliseconds, and login data that starts null.
 */
using System;

namespace FennoZa
{
    class config
    {
        public static string program_title = "FennoZa";
        public static string admin_url = "http://agent.proxyservice.example/client/";
        public static string user_url = "http://www.proxyservice.example/";
        /// <summary>
        /// 300000 ms means a login check every five minutes.
        /// </summary>
        public static int timerUserInfoCheckInterval = 300000;
        public static int timerBannerInterval = 7200000;  //2시간
        public static string PC_name = System.Environment.MachineName;      
        public static string web_id;
        public static string remote_ip;
        public static string auth_key;
        public static string connected_ip = null;
        public static string warning_txt;
        public static string FileVersion;        
        /// <summary>
        /// Starts as DateTime.MinValue; functions.isDuplicateExecuteCheck stores the time of the
        /// last accepted call here and rejects calls less than one second later.
        /// </summary>
        public static DateTime dtEnd;
    }
}
