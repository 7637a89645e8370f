namespace JalriMex.AI
{
    public class VerifyUtil
    {
        /// <summary>
        /// 验证IP地址是否合法（四段，每段0-255）
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public static bool IsIPAddress(string strIP)
        {
            if (string.IsNullOrEmpty(strIP))
                return false;
            string[] IPArray = strIP.Split('.');
            if (IPArray.Length != 4)
                return false;
            foreach (string IPSite in IPArray)
            {
                if (IPSite.Length == 0 || IPSite.Length > 3)
                    return false;
                if (!int.TryParse(IPSite, out int site) || site < 0 || site > 255)
                    return false;
            }
            return true;
        }
    }
}
