using System.IO;

namespace JalriMex.ERP.Utility
{
    public class StreamUtil
    {
        /// <summary>
        /// 读文件到字节数组
        /// </summary>
        public static byte[] WriteFileToByte(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }
    }
}
