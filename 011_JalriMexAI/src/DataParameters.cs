using System.Collections.Generic;
using System.Data;

namespace JalriMex.AI
{
    /// <summary>
    /// 命令参数集合（名称、值、类型、方向、长度、精度）
    /// </summary>
    public class DataParameters
    {
        private readonly Dictionary<string, ParamInfo> _parameters = new Dictionary<string, ParamInfo>();

        public void Add(string name, object value = null, DbType? dbType = null, ParameterDirection? direction = null, int? size = null, byte? precision = null, byte? scale = null)
        {
            _parameters[name] = new ParamInfo { Value = value, DbType = dbType, ParameterDirection = direction, Size = size, Precision = precision, Scale = scale };
        }

        public IEnumerable<KeyValuePair<string, ParamInfo>> GetParameters()
        {
            return _parameters;
        }

        public class ParamInfo
        {
            public object Value { get; set; }
            public DbType? DbType { get; set; }
            public ParameterDirection? ParameterDirection { get; set; }
            public int? Size { get; set; }
            public byte? Precision { get; set; }
            public byte? Scale { get; set; }
        }
    }
}
