using System.IO;

namespace JalriMex.AI
{
    /// <summary>
    /// 上传文件（multipart/form-data 的文件部分）
    /// </summary>
    public class FileItem
    {
        private readonly string _filePath;
        private byte[] _content;

        public FileItem(string filePath)
        {
            _filePath = filePath;
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string GetFileName()
        {
            return Path.GetFileName(_filePath);
        }

        /// <summary>
        /// 文件内容
        /// </summary>
        public byte[] GetContent()
        {
            if (_content == null)
            {
                _content = File.ReadAllBytes(_filePath);
            }
            return _content;
        }

        /// <summary>
        /// 按文件头判断的媒体类型
        /// </summary>
        public string GetMimeType()
        {
            byte[] data = GetContent();
            if (data.Length >= 3 && data[0] == 0xFF && data[1] == 0xD8 && data[2] == 0xFF)
                return "image/jpeg";
            if (data.Length >= 4 && data[0] == 0x89 && data[1] == 0x50 && data[2] == 0x4E && data[3] == 0x47)
                return "image/png";
            if (data.Length >= 4 && data[0] == 0x50 && data[1] == 0x4B && data[2] == 0x03 && data[3] == 0x04)
                return "application/zip";
            return "application/octet-stream";
        }
    }
}
