/*
 * Describes one message: header fields naming its source, client and routing, plus a raw byte
 * body. A new instance defaults to json, submit and priority 3, and gets a fresh Id. Length is set
 * separately and is not derived from Body.
 */
using System;

namespace JalriMex.EDI.Model
{
    public class BinaryData
    {
        /// <summary>
        /// The constructor sets nothing; all defaults come from the property initializers.
        /// </summary>
        public BinaryData() {

        }

        #region Head

        public string Mode { get; set; }
        public string DataBase { get; set; }
        public string ValidCode { get; set; }
        public string AllowKey { get; set; }
        public string Branch { get; set; }
        public string BranchID { get; set; }
        public string Lable { get; set; }
        /// <summary>
        /// 预留后缀名字段
        /// </summary>
        public string Extension { get; set; }
        public string From { get; set; }
        public string ClientName { get; set; }
        public string MAC { get; set; }
        /// <summary>
        /// Each instance gets a new GUID string unless a value is assigned later.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        public string CreateDate { get; set; }
        public string Version { get; set; }
        public string OS { get; set; }
        public string OSVersion { get; set; }
        public string Screen { get; set; }
        public string Model { get; set; }

        public string MessageId { get; set; }
        /// <summary>
        /// 解析方式  json xml
        /// </summary>
        public string DataProcess { get; set; } = "json";
        /// <summary>
        /// 传输方式  submit  request
        /// </summary>
        public string Route { get; set; } = "submit";
        /// <summary>
        /// 优先级 3-10 保留 0 1 2
        /// </summary>
        public int Priority { get; set; } = 3;
        #endregion


        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Body { get; set; }
        /// <summary>
        /// Body长度
        /// </summary>
        public int Length { get; set; }


    }
}
