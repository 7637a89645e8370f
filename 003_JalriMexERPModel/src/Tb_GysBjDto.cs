/*
 * Supplier price row with the same stored columns as TbGysDjDto, minus its joined supplier and
 * product names and prices.
 */
namespace JalriMex.ERP.Model
{
    public class Tb_GysBjDto
    {
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_gys { get; set; }
        public string id_shop { get; set; }
        public string id_sp { get; set; }
        public decimal dj_jh { get; set; }
        /// <summary>
        /// zk starts at 1m rather than the decimal default of 0, so an instance built without
        /// setting it carries a factor of one.
        /// </summary>
        public decimal zk { get; set; } = 1m;
        public string bz { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public string id_edit { get; set; }
        public string rq_edit { get; set; }
        public int flag_delete { get; set; }
        public string nlast { get; set; }

    }
}
