/*
 * Lays out a retail sales form (FrmLs) from a layout template, then fills its areas with menus,
 * keyboard, ticket and line controls. The single-argument constructor creates the form and runs
 * the layout right away, while the two-argument one only caches the form's panels and leaves
 * BuilderBefore to the caller. BuilderAfter builds the area contents, binds their events and
 * stores the ticket page size on the form. BuildLayout may also add a draggable reminder label;
 * the mouse handlers share _Point while it is dragged and save its final position through
 * Ts_LocalBLL, and BuildLayout reads that position back on the next build.
 */
using BLL;
using Model.Other;
using System;
using System.Drawing;
using System.Windows.Forms;
using UI.Forms;
using UI.Properties;
using Utility;

namespace UI
{
    public class LsBuild: ILsBuild
    {
        public FrmLs _formLs { get; set; }
        /// <summary>
        /// 布局对象
        /// </summary>
        public Model.Other.Jsontemplate _jsontemplate { get; set; }
        /// <summary>
        /// Last cursor position in screen coordinates during a drag. MouseDown sets it, and it is
        /// refreshed only after a move is accepted.
        /// </summary>
        private Point _Point;

        /// <summary>
        /// These panel references are copied from the form by both constructors, so BuildLayout and
        /// BuilderAfter must not run before a constructor has set them.
        /// </summary>
        Panel _panle_left { get; set; }
        Panel _panle_right { get; set; }
        Panel _ticket_area { get; set; }
        Panel _fun_area { get; set; }
        Panel _goods_area { get; set; }
        Panel _cate_area { get; set; }
        Panel _search_box { get; set; }
        /// <summary>
        /// Builds its own FrmLs, passing itself in, and lays it out at once through BuilderBefore.
        /// A call with one argument binds here, because C# prefers the overload that needs no
        /// default argument.
        /// </summary>
        public LsBuild(Model.Other.Jsontemplate jsontemplate)
        {
            _jsontemplate = jsontemplate;
            _formLs = new FrmLs(jsontemplate, this);
            _panle_left = _formLs.PanelLeft; ;
            _panle_right = _formLs.PanelRight;
            _ticket_area = _formLs.panel_ticket_area;
            _fun_area = _formLs.PanelMiddle;
            _goods_area = _formLs.panel_goods_area;
            _cate_area = _formLs.panel_cate_area;
            _search_box = _formLs.panel_search_box;
            BuilderBefore();

        }
        /// <summary>
        /// Reached only when a second argument is passed, even an explicit null. It performs no
        /// layout, so BuilderBefore must be called before BuilderAfter.
        /// </summary>
        public LsBuild(Model.Other.Jsontemplate jsontemplate ,FrmLs form=null)
        {
            _jsontemplate = jsontemplate;
            if(form == null)
            {
                _formLs = new FrmLs(jsontemplate, this);
            }
            else
            {
                _formLs = form;
            }
            _panle_left = _formLs.PanelLeft; ;
            _panle_right = _formLs.PanelRight;
            _ticket_area = _formLs.panel_ticket_area;
            _fun_area = _formLs.PanelMiddle;
            _goods_area = _formLs.panel_goods_area;
            _cate_area = _formLs.panel_cate_area;
            _search_box = _formLs.panel_search_box;

        }
        public FormBase Getthis()
        {
            return _formLs;
        }
        public void BuilderBefore()
        {
            BuildLayout();

        }
        /// <summary>
        /// Each builder creates controls before its paired class binds events to them:
        /// FuncMenuBuild before FuncMenu, and RetailBuild before Retail. Once BuildLayout has run,
        /// the template is never null, because BuildLayout replaces a null template with an empty
        /// one.
        /// </summary>
        public void BuilderAfter()
        {
            new FuncMenuBuild(_fun_area, _jsontemplate==null?null: _jsontemplate.fun_Area).Builder();
            new FuncMenu(_formLs).BindEvent();

            new KeyboardBuild(_search_box, _jsontemplate == null ? null : _jsontemplate.goods_Area.search_box, _formLs).Build();

            //购物车主体区域
            new RetailBuild(_ticket_area, _jsontemplate == null ? null : _jsontemplate.ticket_Area).Builder();
            new Retail(_ticket_area, _formLs).BindEvent();

            //购物车拆分成行对象，并添加滚动条通过观察镜按钮可以上下滚动
            int pageSize = new LineBuild(_jsontemplate == null ? null : _jsontemplate.ticket_Area, _formLs).Build(this._ticket_area);
            _formLs._pagesize = pageSize;
        }
        private void BuildLayout()
        {
            if (_jsontemplate == null)
            {
                _jsontemplate = new Model.Other.Jsontemplate();
            }

            // Width and height are applied to the ticket panel's parent, not to the panel itself.
            // A location containing a dot after its first character, such as "left.top", is
            // ignored. A plain value docks the left panel, so "right" gives DockStyle.Right.
            if (_jsontemplate.ticket_Area != null)
            {
                var panel = _ticket_area.Parent;
                panel.Width = _jsontemplate.ticket_Area.width;
                panel.Height = _jsontemplate.ticket_Area.height;
                _ticket_area.Visible = _jsontemplate.ticket_Area.visible == "1";

                if (_jsontemplate.ticket_Area.location.IndexOf('.') > 0)
                {
                }
                else
                {
                    var value = _jsontemplate.ticket_Area.location;
                    _panle_left.Dock = getdock(value);
                }
            }


            if (_jsontemplate.fun_Area != null)
            {

                // A dotted location starting with "right" docks the function area at the bottom,
                // and other dotted prefixes leave its dock unchanged. "center" docks it on the
                // left and sends it to the back of the z-order, so WinForms docks it first and it
                // takes the outer left edge.
                if (_jsontemplate.fun_Area.location.IndexOf('.') > 0)
                {
                    if (_jsontemplate.fun_Area.location.Split('.')[0] == "right")
                    {
                        _fun_area.Dock = DockStyle.Bottom;
                    }
                }
                else if (_jsontemplate.fun_Area.location == "center")
                {
                    _fun_area.Dock = DockStyle.Left;
                    _fun_area.SendToBack();
                }
                _fun_area.Width = _jsontemplate.fun_Area.width;
                _fun_area.Height = _jsontemplate.fun_Area.height;
                _fun_area.Visible = _jsontemplate.fun_Area.visible == "1";
            }


            if (_jsontemplate.goods_Area != null)
            {
                _goods_area.Width = _jsontemplate.goods_Area.width;
                _goods_area.Height = _jsontemplate.goods_Area.height;
                _goods_area.Visible = _jsontemplate.goods_Area.visible == "1";

                // Only the plain value "right" changes the dock, to Fill; every other location
                // keeps the designer's dock.
                if (_jsontemplate.goods_Area.location.IndexOf('.') <= 0)
                {
                    if (_jsontemplate.goods_Area.location == "right")
                    {
                        _goods_area.Dock = DockStyle.Fill;
                    }
                }

                if (_jsontemplate.goods_Area.cate_Area != null)
                {
                    _cate_area.Width = _jsontemplate.goods_Area.cate_Area.width;
                    _cate_area.Height = _jsontemplate.goods_Area.cate_Area.height;
                    _cate_area.Visible = _jsontemplate.goods_Area.cate_Area.visible == "1";

                    if (_jsontemplate.goods_Area.cate_Area.location.IndexOf('.') > 0)
                    {
                    }
                    else
                    {
                        // For "right", the category panel is moved into the right panel and sent
                        // to the back, so it docks against the outer edge before the panel's other
                        // controls.
                        var value = _jsontemplate.goods_Area.cate_Area.location;
                        _cate_area.Dock = getdock(value);
                        if (value == "right")
                        {
                            _panle_right.Controls.Add(_cate_area);
                            _cate_area.SendToBack();
                        }
                    }


                }
            }

            // The chained assignment gives panel_right_bottom the same height as the search box.
            // The box is moved only for dotted locations. With "left.bottom" it goes to the left
            // panel, is 10 pixels narrower than that panel, and gets Bottom from getdock, which is
            // then replaced by Fill. With "right.top" it goes into panel_right_bottom and is
            // docked Top. Any other prefix changes only its dock.
            if (_jsontemplate.goods_Area.search_box != null)
            {
                _search_box.Width = _jsontemplate.goods_Area.search_box.width;
                _formLs.panel_right_bottom.Height= _search_box.Height = _jsontemplate.goods_Area.search_box.height;
                _search_box.Visible = _jsontemplate.goods_Area.search_box.visible == "1";
                if (_jsontemplate.goods_Area.search_box.location.IndexOf('.') > 0)
                {
                    var spit = _jsontemplate.goods_Area.search_box.location.Split('.');
                    if (spit[0] == "left")
                    {
                        _panle_right.Controls.Remove(this._search_box);
                        _panle_left.Controls.Add(this._search_box);
                        _search_box.Width = _panle_left.Width-10;
                    }
                    else if (spit[0] == "right")
                        _formLs.panel_right_bottom.Controls.Add(this._search_box);
                    _search_box.Dock = getdock(spit[1]);
                    if (spit[1] == "bottom")
                    {
                        _search_box.Dock = DockStyle.Fill;
                    }
                }
            }

            BLL.Ts_LocalBLL ts_LocalBLL = new Ts_LocalBLL();
            // The label is created unless this setting's value is exactly "0". A missing item
            // yields null through ?., and null is not "0", so the label is still created.
            var tx = ts_LocalBLL.GetItem("base_hy_yh_tx");
            //新增会员余额提醒
            if (tx?.value != "0")
            {

                //创建可移动lable.
                var sx = ts_LocalBLL.GettUIIni("ls_hy_yh_tx_location_x");
                var sy = ts_LocalBLL.GettUIIni("ls_hy_yh_tx_location_y");
                // The default position sits 145 pixels above the form's bottom edge, and 30 pixels
                // higher when _ScanOrder is "1". For example, a form 768 pixels high gives y =
                // 623, or 593.
                var x = 7;
                var y = _formLs.Height - 120 - 25;

                if (BLL.BaseBLL._ScanOrder == "1")
                {
                    y = y - 30;
                }
                var sxint = 0;
                // A saved coordinate replaces the default only if it parses as an integer. Empty
                // or non-numeric values keep the computed default.
                if (sx != "" && int.TryParse(sx, out sxint))
                {
                    x = sxint;
                }
                var syint = 0;
                if (sy != "" && int.TryParse(sy, out syint))
                {
                    y = syint;
                }
                #region 添加会员余额提示区域
                // The label starts hidden with empty text and is 14 pixels narrower than the
                // ticket area.
                XLabel lbl_hy_yh_tx = new XLabel()
                {
                    Name = "lbl_hy_yh_tx",
                    _BackColor = Color.FromArgb(255, 255, 225),
                    _Border = 0,
                    _BorderColor = Color.White,
                    _Radius = 10,
                    _ForeColor = Color.FromArgb(30, 30, 30),
                    Size = new Size(_ticket_area.Width - 14, 30),
                    Font = new Font(PublicUtil.DefaultFontName, PublicUtil.DefaultFontSizeBig, FontStyle.Bold, GraphicsUnit.Pixel),
                    Location = new System.Drawing.Point(x, y),
                    Text = "",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Visible = false
                };

                // It is added to the form itself rather than to a panel, and brought to the front
                // so it floats above the docked panels.
                _formLs.Controls.Add(lbl_hy_yh_tx);
                lbl_hy_yh_tx.BringToFront();
                lbl_hy_yh_tx.MouseDown += Label_MouseDown;
                lbl_hy_yh_tx.MouseMove += Label_MouseMove;
                lbl_hy_yh_tx.MouseUp += Label_MouseUp;
                #endregion
            }

        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            _Point = Cursor.Position;
        }

        /// <summary>
        /// Moves the label by the cursor's movement since the last accepted step. For example, a
        /// label at (7,600) dragged 20 right and 5 up moves to (27,595). A move that would push any
        /// edge outside the form is dropped without updating _Point, so the pending offset is
        /// applied once the cursor comes back within range.
        /// </summary>
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                {
                    if (sender is XLabel label)
                    {
                        var x = 0;
                        var y = 0;

                        x = Cursor.Position.X - _Point.X;
                        y = Cursor.Position.Y - _Point.Y;

                        var endx = label.Location.X + x;
                        var endy = label.Location.Y + y;
                        if (endx < 0 || endy < 0) { return; }
                        if ((endx + label.Width) > _formLs.Width || endy + label.Height > _formLs.Height) { return; }
                        label.Location = new System.Drawing.Point(label.Location.X + x, label.Location.Y + y);

                        _Point = Cursor.Position;
                        label.BringToFront();

                    }
                }
            }
        }
        /// <summary>
        /// Saves X and Y as strings under the same keys that BuildLayout reads. This runs on every
        /// mouse release over the label, even when it did not move.
        /// </summary>
        private void Label_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is XLabel label)
            {

                Ts_LocalBLL bll = new Ts_LocalBLL();
                Model.Ts_Local model = new Model.Ts_Local()
                {
                    bm = "ls_hy_yh_tx_location_x",
                    value = label.Location.X.ToString()
                };

                bll.SaveUIIni(model);

                Model.Ts_Local model1 = new Model.Ts_Local()
                {
                    bm = "ls_hy_yh_tx_location_y",
                    value = label.Location.Y.ToString()
                };

                bll.SaveUIIni(model1);
            }
        }

        /// <summary>
        /// Maps a location word to a DockStyle with a case-sensitive match. "center" and any
        /// unrecognised value, including "Left", give Fill.
        /// </summary>
        DockStyle getdock(string value)
        {
            switch (value)
            {
                case "left":
                    return DockStyle.Left;
                case "right":
                    return DockStyle.Right;
                case "top":
                    return DockStyle.Top;
                case "bottom":
                    return DockStyle.Bottom;
                case "center":
                    return DockStyle.Fill;
                default:
                    return DockStyle.Fill;

            }

        }
    }
}
