/*
 * Gathers the settings of one device as plain properties with no logic. Most flags and sizes are
 * ints defaulting to 0; dzc_pp, dzc_port, dzc_parm_set, dzc_send_str and show_dw are strings that
 * start null, and dzc_zl_scale and dzc_wait_time are decimal, so a fresh instance has every value
 * at zero or null until it is filled.
 */
namespace Model
{
    /// <summary>
    /// 电子秤参数模型
    /// </summary>
    public class DzcParamModel
    {
        public int dzc_realtime_show_zl { get; set; }
        public int dzc_is_link { get; set; }
        public int dzc_show_type { get; set; }
        public int dzc_lxcz { get; set; }
        public int not_change_not_sale { get; set; }
        public string dzc_pp { get; set; }
        public string dzc_port { get; set; }
        public string dzc_parm_set { get; set; }
        public string dzc_send_str { get; set; }
        public int dzc_send_str_asc { get; set; }
        public int dzc_zl_digit { get; set; }
        public int dzc_str_min_len { get; set; }
        public int dzc_out_str_first { get; set; }
        public int dzc_send_type { get; set; }
        public int dzc_data_format { get; set; }
        public int dzc_out_str_len { get; set; }
        public decimal dzc_zl_scale { get; set; }
        public string show_dw { get; set; }
        public decimal dzc_wait_time { get; set; }
        public int dzc_is_read_wdzl { get; set; }
        public int dzc_auto_close { get; set; }
        public int dzc_read_timeout { get; set; }
    }
}
