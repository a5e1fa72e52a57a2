using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace FennoZa
{   
    class functions
    {

        public static string getRnd()
        {
            // 14 digits with one-second resolution. Two calls within the same second return the
            // same value.
            return String.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
        }

        public static bool isIPAddr(string ipaddr)
        {
            // Each octet is 0-255. \d{1,2} also accepts a leading zero such as "01", while "256"
            // fails.
            return Regex.IsMatch(ipaddr, @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$");
        }

        public static string getMd5Hash(string input)
        {

            // Create a new Stringbuilder to collect the bytes 
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(input));

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits, so the result is always 32
                // characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        public static void setTitleHidden(Form form)
        {
            form.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Consumes the caller's list and leaves it empty. Each pick is removed, so no item appears
        /// twice.
        /// </summary>
        public static List<string[]> ShuffleList(List<string[]> inputList)
        {
            List<string[]> randomList = new List<string[]>();

            int randomIndex = 0;
            Random random = new Random();
            while (inputList.Count > 0)
            {
                randomIndex = random.Next(0, inputList.Count); //Choose a random object in the list
                randomList.Add(inputList[randomIndex]); //add it to the new, random list
                inputList.RemoveAt(randomIndex); //remove to avoid duplicates
            }

            return randomList; //return the new random list
        }

        public static bool isDuplicateExecuteCheck()
        {            
            // dtEnd moves only on an accepted call. For example, accepted at 0 s, a call at 0.4 s
            // is rejected, and a call at 1.2 s is accepted and restarts the window.
            if ((DateTime.Now - config.dtEnd).TotalSeconds < 1)
            {
                return true; //중복실행 방지
            }else
            {
                config.dtEnd = DateTime.Now;
                return false;
            }
        }
    }
}
