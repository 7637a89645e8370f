/*
 * Describes a screen layout template as a tree of plain objects whose property initializers make a
 * newly built Jsontemplate a complete default layout. The root holds a ticket area, a goods area
 * and a function area, and the goods area nests a category area and a search box. Each area has
 * the same shape: width, height, a string visible flag, a location string and an items object. The
 * items carry one rectangle per element, with position, size and font. The function and category
 * lists start empty rather than null, but their entry types have no defaults, so their strings
 * stay null until set.
 */
using System.Collections.Generic;

namespace Model.Other
{
    /// <summary>
    /// Root of the template; its three area properties are created by initializers, so a new
    /// instance already has every area present.
    /// </summary>
    public class Jsontemplate
    {

        /// <summary>
        /// 模板名称
        /// </summary>
        public string template_name { get; set; } = "自定义模板";

        /// <summary>
        /// 模板版本号
        /// </summary>
        public string version { get; set; } = "v1.0";

        /// <summary>
        /// Each template gets its own area objects, so changing one template's areas never alters
        /// another template's defaults.
        /// </summary>
        public ticket_area ticket_Area { get; set; } = new ticket_area();
        public goods_area goods_Area { get; set; } = new goods_area();
        public fun_area fun_Area { get; set; } = new fun_area();
    }

    /// <summary>
    /// ticket_area
    /// </summary>
    public class ticket_area
    {
        /// <summary>
        /// The default elements in ticket_area_items reach a right edge of at most 330 (quantity:
        /// x=240 plus width 90), which stays inside this 345.
        /// </summary>
        public int width { get; set; } = 345;

        /// <summary>
        /// Height is -1 for the ticket, function and goods areas, and width is -1 for the goods
        /// area and the search box; only the category area and the search box height get positive
        /// values.
        /// </summary>
        public int height { get; set; } = -1;

        /// <summary>
        /// Visibility is a string, not a bool; the areas default to "1", while element entries also
        /// use "0" and "-1", so any test must compare the exact string.
        /// </summary>
        public string visible { get; set; } = "1";



        /// <summary>
             ///(简写) left:左边 center:中间 right:右边
             /// </summary>
        public string location { get; set; } = "left.bottom";

        public ticket_area_items items { get; set; } = new ticket_area_items();
    }



    /// <summary>
    /// fun_area
    /// </summary>
    public class fun_area
    {
        /// <summary>
        /// Fixed width 102, beside the ticket area's 345 and the goods area's -1.
        /// </summary>
        public int width { get; set; } = 102;

        public int height { get; set; } = -1;

        public string visible { get; set; } = "1";



        /// <summary>
             ///(简写) left:左边 center:中间 right:右边
             /// </summary>
        public string location { get; set; } = "center";

        /// <summary>
        /// fun_amount defaults to 9 while fun_list starts empty, so the button count and the list's
        /// entries are kept separately.
        /// </summary>
        public fun_area_items items { get; set; } = new fun_area_items();
    }
    /// <summary>
    /// goods_area
    /// </summary>
    public class goods_area
    {

        /// <summary>
        /// The only area whose width and height both default to -1.
        /// </summary>
        public int width { get; set; } = -1;

        public int height { get; set; } = -1;

        public string visible { get; set; } = "1";


        /// <summary>
             ///(简写) left:左边 center:中间 right:右边
             /// </summary>
        public string location { get; set; } = "right";


        /// <summary>
        /// The category area and search box sit inside the goods area, each with its own size,
        /// visibility and location; the category area defaults to "top" and the search box to
        /// "right.bottom".
        /// </summary>
        public cate_area cate_Area { get; set; } = new cate_area();
        public search_box search_box { get; set; } = new search_box();

        /// <summary>
        /// Goods cells default to 5 columns by 4 rows, which gives 20 cells, with a frame spacing
        /// of 8.
        /// </summary>
        public goods_area_items items { get; set; } = new goods_area_items();
    }

    /// <summary>
    /// cate_area
    /// </summary>
    public class cate_area
    {

        /// <summary>
        /// Width 120 and height 102 make this the only area default where both dimensions are
        /// positive.
        /// </summary>
        public int width { get; set; } = 120;

        public int height { get; set; } = 102;

        public string visible { get; set; } = "1";


        /// <summary>
             ///(简写) left:左边 center:中间 right:右边
             /// </summary>
        public string location { get; set; } = "top";

        /// <summary>
        /// Holds the category grid settings; row_count 2 by column_count 8 gives 16 cells, and each
        /// cate_list entry carries cate_id, is_show_local and sort_num.
        /// </summary>
        public cate_area_items items { get; set; } = new cate_area_items();
    }
    /// <summary>
    /// search_box
    /// </summary>
    public class search_box
    {
        /// <summary>
        /// Unlike the areas, the search box has no items object; keyboard_style is its only extra
        /// setting, and it is stored as a display string.
        /// </summary>
        public int width { get; set; } = -1;

        public int height { get; set; } = 65;

        public string visible { get; set; } = "1";


        /// <summary>
             /// 左右底角
             /// </summary>
        public string location { get; set; } = "right.bottom";

        /// <summary>
             /// 搜索框键盘键盘样式 "小键盘"
             /// </summary>
        public string keyboard_style { get; set; } = "小键盘";
    }




    /// <summary>
    /// font_size here is an int while the element rectangles use a float font_size, so copying from
    /// a rectangle into this field needs an explicit cast.
    /// </summary>
    public class fun_area_items
    {
        /// <summary>
             /// 按钮数量
             /// </summary>
        public int fun_amount { get; set; } = 9;

        /// <summary>
             /// 边框间距
             /// </summary>
        public int frame_spacing { get; set; } = 8;


        /// <summary>
             /// 字体大小
             /// </summary>
        public int font_size { get; set; } = 18;

        /// <summary>
             /// 功能列表
             /// </summary>
        public List<fun_area_fun_list> fun_list { get; set; } = new List<fun_area_fun_list>();

    }

    /// <summary>
    /// One function button entry; no property has a default, so fun_name and visible stay null and
    /// sort_num stays 0 until assigned.
    /// </summary>
    public class fun_area_fun_list
    {
        /// <summary>
             /// 功能名
             /// </summary>
        public string fun_name { get; set; }

        /// <summary>
            /// 是否显示
            /// </summary>
        public string visible { get; set; }

        /// <summary>
              /// 排序号
              /// </summary>
        public int sort_num { get; set; }
    }

    /// <summary>
    /// items
    /// </summary>
    public class ticket_area_items
	{
        //会员可见
        public string member_visible { get; set; } = "1";

        //营业员可见
        public string user_visible { get; set; } = "1";


        //扫描框可见
        public string scan_visible { get; set; } = "1";
        /// <summary>
             /// 背景颜色
             /// </summary>
        public string background_color { get; set; } = "-2099986";


        /// <summary>
        /// The lowest default rectangles (sum, unit, quantity and colorsize) start at y=60 with
        /// height 21 and end at 81, within this 84; goods_pic ends at 76 (10 plus 66).
        /// </summary>
        public int height { get; set; } = 84;

        /// <summary>
             /// 序号
             /// </summary>
        public ticket_area_list no { get; set; } = new ticket_area_list() { x = 0, y = 35, width = 36, height = 20, font_size = 15, font_color = "-16777216", visible = "1", font = "微软雅黑" };


        /// <summary>
             /// 商品名
             /// </summary>
        public ticket_area_list goods_name { get; set; } = new ticket_area_list() { x = 150, y = 10, width = 130, height = 18, font_size = 15, font_color = "-16777216", visible = "1", font = "微软雅黑" };


        /// <summary>
            /// 商品单位
            /// </summary>
        public ticket_area_list unit { get; set; } = new ticket_area_list() { x = 250, y = 60, width = 70, height = 21, font_size = 14, font_color = "-16777216", visible = "1", font = "微软雅黑" };


        /// <summary>
            /// 商品数量
            /// </summary>
        public ticket_area_list quantity { get; set; } = new ticket_area_list() { x = 240, y = 60, width = 90, height = 21, font_size = 14, font_color = "-16777216", visible = "1", font = "微软雅黑" };

        //条码
        public ticket_area_list barcode { get; set; } = new ticket_area_list() { x = 35, y = 10, width = 120, height = 15, font_size = 13, font_color = "-16777216", visible = "1", font = "微软雅黑" };

        //编码
        public ticket_area_list bm { get; set; } = new ticket_area_list() { x = 35, y = 10, width = 200, height = 23, font_size = 14, font_color = "-16777216", visible = "0", font = "微软雅黑" };

        /// <summary>
        /// 商品单价
        /// </summary>
        public ticket_area_list dj { get; set; } = new ticket_area_list() { x = 35, y = 35, width = 80, height = 20, font_size = 14, font_color = "-16777216", visible = "1", font = "微软雅黑" };


        /// <summary>
        /// 小计
        /// </summary>
        public ticket_area_list sum { get; set; } = new ticket_area_list() { x = 35, y = 60, width = 120, height = 21, font_size = 16, font_color = "-65536", visible = "1", font = "微软雅黑" };


        /// <summary>
        /// 删除
        /// </summary>
        public ticket_area_list bt_minus { get; set; } = new ticket_area_list() { x = 35, y = 10, width = 40, height = 40, font_size = 14, font_color = "-16777216", visible = "0", font = "微软雅黑" };


        /// <summary>
        /// 添加
        /// </summary>
        public ticket_area_list bt_add { get; set; } = new ticket_area_list() { x = 35, y = 10, width = 40, height = 40, font_size = 14, font_color = "-16777216", visible = "0", font = "微软雅黑" };


        

        /// <summary>
        /// 补充信息(比如口味做法)
        /// </summary>
        public ticket_area_list flag { get; set; } = new ticket_area_list() { x = 300, y = 35, width = 22, height = 22, font_size = 12, font_color = "-16777216", visible = "1", font = "微软雅黑" };


        /// <summary>
        /// 补充信息(比如组合商品)
        /// </summary>
        public ticket_area_list colorsize { get; set; } = new ticket_area_list() { x = 155, y = 60, width = 110, height = 21, font_size = 16, font_color = "-16777216", visible = "-1", font = "微软雅黑" };


        /// <summary>
            /// 商品图片
            /// </summary>
        public ticket_area_list goods_pic { get; set; } = new ticket_area_list() { x = 212, y = 10, width = 66, height = 66, font_size = 16, font_color = "-16777216", visible = "-1", font = "微软雅黑" };

        /// <summary>
              /// 原价
              /// </summary>
        public ticket_area_list old_sum { get; set; } = new ticket_area_list() { x = 150, y = 35, width = 75, height = 21, font_size = 13, font_color = "-16777216", visible = "1", font = "微软雅黑" };

    }

    /// <summary>
    /// Position, size and font of one element in a ticket row. The class has no initializers, so a
    /// bare instance holds zeros and null strings; its defaults come from the object initializers
    /// in ticket_area_items.
    /// </summary>
    public class ticket_area_list
    {
        public int x { get; set; }

        public int y { get; set; }

        public int width { get; set; }


        public int height { get; set; }
        

        /// <summary>
        /// A float, so fractional sizes are kept; the defaults are the whole numbers 12 to 16.
        /// </summary>
        public float font_size { get; set; }

        /// <summary>
        /// Colour is kept as a numeric string, "-16777216" for most elements and "-65536" for sum,
        /// and must be parsed before use.
        /// </summary>
        public string font_color { get; set; }

        /// <summary>
        /// barcode, bm, bt_minus and bt_add all default to x=35, y=10, and of these only barcode
        /// starts as "1"; colorsize and goods_pic use "-1".
        /// </summary>
        public string visible { get; set; }


        public string font { get; set; }
    }




    /// <summary>
    /// 类别区
    /// </summary>
    public class cate_area_items
    {

        /// <summary>
             /// 区分类别
             /// </summary>
        public string distinguish_cate { get; set; } = "1";


        /// <summary>
             /// 显示有货区域
             /// </summary>
        public string show_has_goods { get; set; } = "1";


        /// <summary>
             /// 按钮数量
             /// </summary>
        public string cate_amount { get; set; } = "14";


        /// <summary>
             /// 行数
             /// </summary>
        public int row_count { get; set; } = 2;


        /// <summary>
             /// 列数
             /// </summary>
        public int column_count { get; set; } = 8;

        /// <summary>
             /// 边框间距
             /// </summary>
        public int frame_spacing { get; set; } = 5;


        /// <summary>
             /// 字体大小
             /// </summary>
        public int font_size { get; set; } = 16;

        /// <summary>
             /// 类别列表
             /// </summary>
        public List<cate_area_items_list> cate_list { get; set; } = new List<cate_area_items_list>();
    }

    /// <summary>
    /// 类别区
    /// </summary>
    public class cate_area_items_list
    {


        /// <summary>
             /// 编号
             /// </summary>
        public string cate_id { get; set; }


        /// <summary>
             /// 是否本地显示
             /// </summary>
        public string is_show_local { get; set; }

        /// <summary>
             /// 排序编号
             /// </summary>
        public int sort_num { get; set; }


    }

    /// <summary>
    /// 临时 区分类别查询使用
    /// </summary>
    public class cate_area_items_list_Query
    {
        /// <summary>
             /// 类别名称
             /// </summary>
        public string cate_name { get; set; }

        /// <summary>
             /// 编号
             /// </summary>
        public string cate_id { get; set; }


        /// <summary>
             /// 是否本地显示
             /// </summary>
        public string is_show_local { get; set; }

        /// <summary>
             /// 排序编号
             /// </summary>
        public int sort_num { get; set; }


    }


    /// <summary>
    /// items
    /// </summary>
    public class goods_area_items
    {



        /// <summary>
             /// 列数
             /// </summary>
        public int column_count { get; set; } = 5;


        /// <summary>
             /// 行数
             /// </summary>
        public int row_count { get; set; } = 4;


        /// <summary>
             /// 边框间距
             /// </summary>
        public int frame_spacing { get; set; } = 8;


        /// <summary>
             /// 商品图片
             /// </summary>
        public goods_area_items_list goods_pic { get; set; } = new goods_area_items_list() { x = 35, y = 10, width = 103, height = 85, font_size = 16, font_color = "-16777216", visible = "1", font = "微软雅黑", align = 1 };

        /// <summary>
        /// 商品名称
        /// </summary>
        public goods_area_items_list goods_name { get; set; } = new goods_area_items_list() { x = 40, y = 94, width = 120, height = 30, font_size = 16, font_color = "-16777216", visible = "1", font = "微软雅黑", align = 1 };

        //商品条码
        public goods_area_items_list barcode { get; set; } = new goods_area_items_list() { x = 40, y = 94, width = 100, height = 28, font_size = 16, font_color = "-16777216", visible = "0", font = "微软雅黑", align = 1 };

        //商品编码
        public goods_area_items_list bm { get; set; } = new goods_area_items_list() { x = 40, y = 94, width = 100, height = 28, font_size = 16, font_color = "-16777216", visible = "0", font = "微软雅黑", align = 1 };

        //规格
        public goods_area_items_list gg { get; set; } = new goods_area_items_list() { x = 40, y = 94, width = 100, height = 28, font_size = 16, font_color = "-16777216", visible = "0", font = "微软雅黑", align = 1 };

        /// <summary>
            /// 商品价格
            /// </summary>
        public goods_area_items_list dj { get; set; } = new goods_area_items_list() { x = 40, y = 120, width = 120, height = 28, font_size = 16, font_color = "-65536", visible = "1", font = "微软雅黑", align = 1 };


        /// <summary>
             /// 商品单位
             /// </summary>
        public goods_area_items_list unit { get; set; } = new goods_area_items_list() { x = 100, y = 120, width = 50, height = 28, font_size = 16, font_color = "-16777216", visible = "1", font = "微软雅黑", align = 1 };
        
        /// <summary>
             /// 称重商品
             /// </summary>
        public goods_area_items_list flag_czfs { get; set; } = new goods_area_items_list() { x = 1, y = 1, width = 40, height = 20, font_size = 12, font_color = "-16777216", visible = "0", font = "微软雅黑", align = 1 };

        /// <summary>
        /// 库存
        /// </summary>
        public goods_area_items_list kc { get; set; } = new goods_area_items_list() { x = 1, y = 1, width = 100, height = 28, font_size = 10, font_color = "-16777216", visible = "0", font = "微软雅黑", align = 0 };

    }

    /// <summary>
    /// Same rectangle fields as ticket_area_list plus align. The defaults in goods_area_items reach
    /// at most x=160 (goods_name and dj: 40 plus 120) and y=148 (dj and unit: 120 plus 28).
    /// </summary>
    public class goods_area_items_list
    {
        public int x { get; set; }

        public int y { get; set; }

        public int width { get; set; }


        public int height { get; set; }


        public float font_size { get; set; }

        public string font_color { get; set; }

        public string visible { get; set; }

        public string font { get; set; }

        /// <summary>
        /// Alignment is stored as a byte code; every goods element defaults to 1 except kc, which
        /// defaults to 0.
        /// </summary>
        public byte align { get; set; }
    }
}
