using System;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 类型：实体类
    /// 类名称：BinaryData
    /// 功能描述：传输数据对象
    /// </summary>
    public class BinaryData
    {
        #region 数据属性

        /// <summary>
        /// 数据消息体
        /// </summary>
        public byte[] Body { get; set; }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// 对象编码规则
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DataBase { get; set; }

        /// <summary>
        /// 指定要访问的服务端标识代码
        /// </summary>
        public string ValidCode { get; set; }

        /// <summary>
        /// 授权Key值
        /// </summary>
        public string AllowKey { get; set; }

        #endregion

        #region 消息头

        /// <summary>
        /// 分支机构名称
        /// </summary>
        public string Branch { get; set; }

        /// <summary>
        /// 分支机构标识
        /// </summary>
        public string BranchID { get; set; }

        /// <summary>
        /// Label 取值：MD5
        /// </summary>
        public string Lable { get; set; }

        /// <summary>
        /// 消息扩展属性
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// 客户端IP地址及端口号
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// 客户端名称
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// Mac物理地址
        /// </summary>
        public string MAC { get; set; }

        /// <summary>
        /// 时间戳
        /// </summary>
        public string CreateDate { get; set; }

        /// <summary>
        /// 软件版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// ClientOS
        /// </summary>
        public string OS { get; set; }

        /// <summary>
        /// ClientOS 版本
        /// </summary>
        public string OSVersion { get; set; }

        /// <summary>
        /// 屏幕分辨率
        /// </summary>
        public string Screen { get; set; }

        /// <summary>
        /// 硬件信息(Model)
        /// </summary>
        public string Model { get; set; }
        #endregion

        #region 网络Control

        /// <summary>
        /// 消息编号
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();

        /// <summary>
        /// 优先级 1:快速 2:紧急 3:一般
        /// </summary>
        public int Priority { get; set; } = 3;

        /// <summary>
        /// 数据类处理方式
        /// </summary>
        public string DataProcess { get; set; } = "json";

        /// <summary>
        /// 路由 local or submit 服务端处理方式 ：本机处理路由，或者自动分发路由
        /// </summary>
        public string Route { get; set; } = "submit";

        /// <summary>
        /// 原因码，大于0，失败原因。
        /// </summary>
        public string MessageId { get; set; }

        #endregion
    }
}
