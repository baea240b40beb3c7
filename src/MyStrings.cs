using System;

namespace Stone.Common
{
    /// <summary>
    /// 操作字符串
    /// </summary>
	public class MyStrings
	{
        /// <summary>
        /// 取得Message的MD5哈希串 。
        /// </summary> 
        /// <param name="Message">要计算哈希的字符串</param>
        /// <returns>返回MD5哈希串</returns>
        public static string GetMD5String(string Message)
        {
            return Biz.MD5.MDString(Message);
        }

		/// <summary>
		/// 计算文件的 MD5 哈希串。
		/// </summary> 
		/// <param name="FileName">要计算的文件名</param>
		/// <returns>返回 MD5 哈希串</returns>
        public static string GetMD5File(string FileName)
        {
            return Biz.MD5.MDFile(FileName);
        }

        /// <summary>
        /// 解密字符串 。
        /// </summary> 
        /// <param name="rs">要解密的字符串</param>
        /// <returns>返回字符串</returns>
        public static string DecryptStr(string rs)
        {
            return DEncrypt.Decrypt(rs);
        }

        /// <summary>
        /// 加密字符串 。
        /// </summary> 
        /// <param name="rs">要加密的字符串</param>
        /// <returns>返回字符串</returns>
        public static string EncryptStr(string rs)
        {
            return DEncrypt.Encrypt(rs);
        }
		

        /// <summary>
        /// 前补字符(等长)
        /// </summary>
        /// <param name="o_str"></param>
        /// <param name="p_str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string PadLeftString(string o_str, char p_str, int len)
        {
            string tmp;

            // The result is exactly len characters long. Longer input is cut to its first len
            // characters. Example: ("12", '0', 5) gives "00012", and ("123456", '0', 5) gives
            // "12345".
            if (o_str.Length > len)
            {
                tmp = o_str.Substring(0, len);
            }
            else
            {
                int tp_cn;
                tp_cn = len - o_str.Length;
                tmp = o_str;
                while (tp_cn > 0)
                {
                    tmp = p_str.ToString() + tmp;
                    tp_cn--;
                }
            }
            return tmp;
        }

        /// <summary>
        /// 后补字符(等长)
        /// </summary>
        /// <param name="o_str"></param>
        /// <param name="p_str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string PadRightString(string o_str, char p_str, int len)
        {
            string tmp;

            // The length rule is the same as in PadLeftString, but padding goes on the right:
            // ("12", '*', 4) gives "12**".
            if (o_str.Length > len)
            {
                tmp = o_str.Substring(0, len);
            }
            else
            {
                int tp_cn;
                tp_cn = len - o_str.Length;
                tmp = o_str;
                while (tp_cn > 0)
                {
                    tmp = tmp + p_str.ToString();
                    tp_cn--;
                }
            }
            return tmp;
        }

        /// <summary>
        /// 获取中英文混排字符串的实际长度(字节数)
        /// </summary>
        /// <param name="str">要获取长度的字符串</param>
        /// <returns>字符串的实际长度值（字节数）</returns>
        public static int GetLength(string str)
        {
            // Encoding.Default is the system ANSI code page, so the count depends on the machine.
            // Under a double-byte Chinese code page a Chinese character counts 2 and an ASCII
            // letter counts 1.
            return System.Text.Encoding.Default.GetBytes(str).Length;
        }

        /// <summary>
        /// 转换供数据库处理的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetString(string str)
        {
            string strTemp = "";
            //转义单引号
            strTemp = str.Replace("'", "''");
            return strTemp;
        }

        /// <summary>
        /// 格式化金额
        /// </summary>
        /// <param name="d">金额</param>
        /// <returns></returns>
        public static string FormatPrice(decimal d)
        {
            string tempstr = "";
            //保留两位小数（遵循四舍五入原则） 
            tempstr = Math.Round(d, 2, MidpointRounding.AwayFromZero).ToString("0.00");
            return tempstr;
        }

        /// <summary>
        /// 象VBScript中Split函数一样 
        /// </summary>
        /// <param name="str">要分割的字符串</param>
        /// <param name="pattern">分割标志</param>
        /// <returns></returns>
        public static string[] split(string str, string pattern)
        {
            // pattern is a regular expression, not literal text, and matching ignores case.
            // Separators such as '.' or '|' must be escaped.
            return System.Text.RegularExpressions.Regex.Split(str, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 从字符串中取出所有的数字 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetNumber(string str)
        {
            // Keeps only ASCII digits, in their original order: "A1-2b3" gives "123". Input
            // without digits gives an empty string.
            string strnumber = "1234567890";
            string tempstr = "";
            string s = str;
            for (int i = 0; i < s.Length; i++)
            {
                char sr_char = s[i];
                if (strnumber.IndexOf(sr_char) >= 0)
                {
                    tempstr += sr_char.ToString();
                }
            }
            return tempstr;
        }

        /// <summary>
        /// 将字符串以16进制解释并转换为byte[]
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] MyHexStringToByteArray(string s)
        {  //例：s = "0f ff";
           //替换字符串中的空格为""，不然会转换失败
            s = s.Replace(" ", "");
            // Two hex digits make one byte: "0f ff" gives {0x0F, 0xFF}. After the spaces are
            // removed the digit count must be even, or the last Substring throws. Separators other
            // than spaces make ToByte throw.
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                //利用Convert类的ToByte方法，将每两个字符串（16进制）转换为一个16进制的byte字节
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer; //返回一个byte数组
        }

        /// <summary>
        /// 将byte[]转换成16进制string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string MyByteArrayToHexString(byte[] data)
        {
            // Output is upper case with no separators: {0x0F, 0xFF} gives "0FFF", which
            // MyHexStringToByteArray reads back. The capacity of 3 per byte exceeds the 2
            // characters each byte adds.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));  //PadLeft(2,'0') 使用0补足 如 0f 0a ff
            return sb.ToString().ToUpper();
        }

	}
}
