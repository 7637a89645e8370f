using System.Drawing;

namespace Model
{
   /// <summary>
   /// 参数表
   /// </summary>
   public class ParameterModel
   {
        /// <summary>
        /// 称重完成后自动计算价格inits[0]
        /// </summary>
        public int auto_identify { get; set; }
        /// <summary>
        /// 自动识别间隔时间inits[1]
        /// </summary>
        public int identify_sleep { get; set; }
        /// <summary>
        /// 自动识别间隔时间inits[2]
        /// </summary>
        public int change_identify_sleep { get; set; }
        /// <summary>
        /// 可以二次识别inits[3]
        /// </summary>
        public int second_identify { get; set; }
        /// <summary>
        /// 称重跳转给价阈值inits[4]
        /// </summary>
        public decimal auto_identify_weight_val { get; set; }
        /// <summary>
        /// 归零阈值inits[5]
        /// </summary>
        public decimal return_zero { get; set; }
        /// <summary>
        /// 皮重设置inits[6]
        /// </summary>
        public int tare_type { get; set; }
        /// <summary>
        /// 遥控切换相似度inits[7]
        /// </summary>
        public decimal ai_sim { get; set; }
        /// <summary>
        /// 遥控切换相似度误差inits[8]
        /// </summary>
        public decimal ai_sim_diff { get; set; }
        /// <summary>
        /// 合并打印inits[9]
        /// </summary>
        public int merge_code { get; set; }
        /// <summary>
        /// 精确查找inits[10]
        /// </summary>
        public int accurate_search { get; set; }

        /// <summary>
        /// 店务（机器）名称inits[11]
        /// </summary>
        public string dwmc { get; set; }
        /// <summary>
        /// 识别版本inits[13]
        /// </summary>
        public string ai_version { get; set; }
        /// <summary>
        /// 打印样式Ⅱ新增//0正常，1,，2防爆，3分分切yinits[14]
        /// </summary>
        public int print_style { get; set; }

        /// <summary>
        /// Screen area stored with the other settings; Rectangle is a value type, so an unset value
        /// is all zeros.
        /// </summary>
        public Rectangle rectangle
        {
            get;set;
        }
        /// <summary>
        /// 按键声音inits[15]
        /// </summary>
        public int key_sound
        {
            get;set;
        }
        /// <summary>
        /// 报警声音inits[16]
        /// </summary>
        public int warning_beep
        {
            get;set;
        }
        /// <summary>
        /// 优鲜
        /// </summary>
        public int frm_float
        {
            get;set;
        }
        /// <summary>
        /// The flag and the interval below it are kept as separate settings; the interval is
        /// decimal, so it can hold fractional values.
        /// </summary>
        public int auto_async_sp
        {
            get;set;
        }
        public decimal auto_async_sp_sleep
        {
            get;set;
        }
        /// <summary>
        /// Stored as int like the other on/off switches in this class, not as bool.
        /// </summary>
        public int enable_repeat_weight
        {
            get;set;
        }
        /// <summary>
        /// 0:强制手动称重1:自动称重防抖延迟AI0:不识别
        /// </summary>
        public int not_print_label { get; set; } = 0;
        /// <summary>
        /// 手动称重优先于本地机器学习
        /// </summary>
        public int frm_float_identify
        {
            get;set;
        }
        /// <summary>
        /// 名称字符大小
        /// </summary>
        public int mc_fontsize
        {
            get;set;
        }
        /// <summary>
        /// 驱逐相似度 2024-09-25
        /// </summary>
        public int moling_zj { get; set; } = 1;

        /// <summary>
        /// 重量小数位数 2024-10-02
        /// </summary>
        public int zl_digit { get; set; } = 3;
        /// <summary>
        /// 单价小数位数 2024-10-02
        /// </summary>
        public int dj_digit { get; set; } = 2;
        /// <summary>
        /// 折扣小数位数 2024-10-02
        /// </summary>
        public int zj_digit { get; set; } = 2;

        /// <summary>
        /// Threshold kept as decimal beside ai_sim and ai_sim_diff.
        /// </summary>
        public decimal ai_sim_qz
        {
            get;set;
        }
        public int enable_start_weight_identify
        {
            get;set;
        }
        /// <summary>
        /// 优鲜
        /// </summary>
        public int large_screen { get; set; }
        /// <summary>
        /// 显示应收总金额
        /// </summary>
        public int show_totalamount
        {
            get;set;
        }
        /// <summary>
        /// 名称换行
        /// </summary>
        public int mc_linefeed { get; set; }

        // 单价字号
        public int dj_fontsize { get; set; }
        /// <summary>
        /// 自学习模式
        /// </summary>
        public int study_mode
        {
            get;set;
        }
        /// <summary>
        /// 预包装
        /// </summary>
        public int pre_package
        {
            get;set;
        }
        public int item_fixed
        {
            get;set;
        }
        /// <summary>
        /// Int flag; it is zero until it is set.
        /// </summary>
        public int auto_send_shopsp { get; set; }
        public int move_form
        {
            get;set;
        }
        public int stop_identify
        {
            get;set;
        }
        /// <summary>
        /// 自动识别打印标志
        /// </summary>
        public string auto_identify_print
        {
            get;set;
        } = "1";
        /// <summary>
        /// 归零类型
        /// </summary>
        public int tare_way { get; set; }
        /// <summary>
        /// 是否打印价签
        /// </summary>
        public string is_print_label
        {
            get;set;
        } = "0";
        /// <summary>
        /// Kept as a string with default "1", like the other text flags here, so a comparison must
        /// use "1" and not 1.
        /// </summary>
        public string unit_type
        {
            get;set;
        } = "1";
        public string cc_unit_type { get; set; } = "1";
        /// <summary>
        /// 语音
        /// </summary>
        public string speech
        {
            get;set;
        } = "1";

        /// <summary>
        /// 电子秤口
        /// </summary>
        public string dzc_port
        {
            get;set;
        } = "COM1";
        /// <summary>
        /// 每周关联单价类型
        /// </summary>
        public string modify_dj_type
        {
            get;set;
        } = "1";
        /// <summary>
        /// Starts as an empty string rather than null, so string calls on it are fine before it is
        /// loaded.
        /// </summary>
        public string dzc_code
        {
            get;set;
        } = string.Empty;
        public string address
        {
            get;set;
        }
        /// <summary>
        /// Zero until set; the class does not check the range.
        /// </summary>
        public int qty { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string mc_shop
        {
            get;set;
        } = string.Empty;
        /// <summary>
        /// 操作员
        /// </summary>
        public string bm_user
        {
            get;set;
        } = string.Empty;
        /// <summary>
        /// 是否启动搜索 手动称重时
        /// </summary>
        public int main_show_search
        {
            get;set;
        } = 1;

        /// <summary>
        /// Both label ids start as empty strings, never null, until they are set.
        /// </summary>
        public string labelId
        {
            get;set;
        } = string.Empty;
        public string label_id_qr
        {
            get;set;
        } = string.Empty;
        /// <summary>
        /// This switch is a real bool, unlike the int and string flags in the rest of the class.
        /// </summary>
        public bool enable_vicescreen
        {
            get;set;
        }
        public string barcode_type { get; set; } = "1";
        /// <summary>
        /// Decimal tolerance that defaults to 0.006.
        /// </summary>
        public decimal xszl_float { get; set; } = 0.006m;
        /// <summary>
        /// 识别前N个结果
        /// </summary>
        public int identify_top { get; set; } = 3;
    }
}
