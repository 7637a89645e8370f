namespace UI
{
    partial class FrmSettingGeneral
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.header = new System.Windows.Forms.Panel();
            this.btnGoback = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.footer = new System.Windows.Forms.Panel();
            this.btnSave = new Utility.XLabel();
            this.body = new System.Windows.Forms.Panel();
            this.container = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTYSZ = new System.Windows.Forms.Label();
            this.TY01 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.TY02 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.ck_base_sk_yhj = new System.Windows.Forms.CheckBox();
            this.TY08 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.xPanel2 = new Utility.XPanel();
            this.comboBoxdh = new System.Windows.Forms.ComboBox();
            this.cb_dhrule_random = new System.Windows.Forms.CheckBox();
            this.cb_dhrule_flow = new System.Windows.Forms.CheckBox();
            this.ck_base_tj_scale = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.xPanel4 = new Utility.XPanel();
            this.cb_OrderAutoML = new System.Windows.Forms.ComboBox();
            this.lbl_zdml_tip = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.xPanel6 = new Utility.XPanel();
            this.cb_SpAutoML = new System.Windows.Forms.ComboBox();
            this.lbl_dpml_tip = new System.Windows.Forms.Label();
            this.TY03 = new System.Windows.Forms.Panel();
            this.label61 = new System.Windows.Forms.Label();
            this.xPanel36 = new Utility.XPanel();
            this.cb_CzSpAutoMLF = new System.Windows.Forms.ComboBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.ck_NoCashAutoML = new System.Windows.Forms.CheckBox();
            this.cb_sy_zdml = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_cl_off = new System.Windows.Forms.CheckBox();
            this.cb_cl_on = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel_cl = new Utility.XPanel();
            this.cb_base_cl = new System.Windows.Forms.ComboBox();
            this.TY04 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.cb_input_yyy_off = new System.Windows.Forms.CheckBox();
            this.cb_input_yyy_on = new System.Windows.Forms.CheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.cb_order_hand = new System.Windows.Forms.CheckBox();
            this.cb_order_auto = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.cb_xtsp_on = new System.Windows.Forms.CheckBox();
            this.cb_xtsp_off = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.ck_carorder_asc = new System.Windows.Forms.CheckBox();
            this.ck_carorder_desc = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.panel_hycard_search_rule = new System.Windows.Forms.Panel();
            this.label60 = new System.Windows.Forms.Label();
            this.cb_hycard_search_rule = new System.Windows.Forms.CheckBox();
            this.cb_hycard_search_rule_last4 = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.ck_base_skbb = new System.Windows.Forms.CheckBox();
            this.ck_base_yybb = new System.Windows.Forms.CheckBox();
            this.ck_base_smspok = new System.Windows.Forms.CheckBox();
            this.xPanel10 = new Utility.XPanel();
            this.cb_base_smspok = new System.Windows.Forms.ComboBox();
            this.xPanel11 = new Utility.XPanel();
            this.cb_speechType = new System.Windows.Forms.ComboBox();
            this.btn_speech_test = new Utility.XLabel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.ck_Gd_Auto_Print = new System.Windows.Forms.CheckBox();
            this.ck_base_button_voice = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.xPanel9 = new Utility.XPanel();
            this.txt_pos_gd_maxcount = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.ck_base_payfail_canhand = new System.Windows.Forms.CheckBox();
            this.ck_base_jfdx_canjf = new System.Windows.Forms.CheckBox();
            this.ck_base_onlinepay_first = new System.Windows.Forms.CheckBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.ck_base_hy_yh_tx = new System.Windows.Forms.CheckBox();
            this.cb_pos_nothyzf_ye = new System.Windows.Forms.CheckBox();
            this.cb_pos_spinput_queryhy = new System.Windows.Forms.CheckBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.xPanel5 = new Utility.XPanel();
            this.cb_sp_orderby = new System.Windows.Forms.ComboBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.ck_base_seach_paycode = new System.Windows.Forms.CheckBox();
            this.ck_base_only_seach_cz = new System.Windows.Forms.CheckBox();
            this.ck_base_cp_autosearch = new System.Windows.Forms.CheckBox();
            this.ck_scan_nosearchnocode = new System.Windows.Forms.CheckBox();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.xPanel8 = new Utility.XPanel();
            this.cb_money_symbol = new System.Windows.Forms.ComboBox();
            this.panel26 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.ck_base_noshow_updateprice = new System.Windows.Forms.CheckBox();
            this.ck_base_spgiveinfo = new System.Windows.Forms.CheckBox();
            this.ck_pos_notallow_czfuje = new System.Windows.Forms.CheckBox();
            this.ck_zl_zh = new System.Windows.Forms.CheckBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.ck_wmsp_nozk = new System.Windows.Forms.CheckBox();
            this.ck_cp_showchiledsp = new System.Windows.Forms.CheckBox();
            this.ck_is_czknoje_auto_cash = new System.Windows.Forms.CheckBox();
            this.ck_handupdateprice_nozdyh = new System.Windows.Forms.CheckBox();
            this.panel_print_tax = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_not_original_refund = new System.Windows.Forms.CheckBox();
            this.ck_pos_allow_more_th = new System.Windows.Forms.CheckBox();
            this.ck_realtimepromotion = new System.Windows.Forms.CheckBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.xPanel19 = new Utility.XPanel();
            this.cb_promotefindmode = new System.Windows.Forms.ComboBox();
            this.panel_print_currency_symbol = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.cb_print_currency_symbol = new System.Windows.Forms.CheckBox();
            this.cb_print_sp_tax = new System.Windows.Forms.CheckBox();
            this.cb_jb_print_hangandpromote_yh = new System.Windows.Forms.CheckBox();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.xPanel18 = new Utility.XPanel();
            this.cb_print_xs = new System.Windows.Forms.ComboBox();
            this.panel_print_sl_xs = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.p1 = new Utility.XPanel();
            this.txt_print_sl_xs = new Utility.NumericUpDownEx();
            this.panel_print_dj_xs = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.p2 = new Utility.XPanel();
            this.txt_print_dj_xs = new Utility.NumericUpDownEx();
            this.panel_print_je_xs = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.p3 = new Utility.XPanel();
            this.txt_print_je_xs = new Utility.NumericUpDownEx();
            this.panel_print_zfyh_title = new System.Windows.Forms.Panel();
            this.label59 = new System.Windows.Forms.Label();
            this.xPanel35 = new Utility.XPanel();
            this.txt_print_zfyh_title = new System.Windows.Forms.TextBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.ck_pos_pay_cssptm = new System.Windows.Forms.CheckBox();
            this.ck_base_auto_printlable = new System.Windows.Forms.CheckBox();
            this.btn_base_auto_printlable_sp = new Utility.XLabel();
            this.ck_base_lx_auto_printlable = new System.Windows.Forms.CheckBox();
            this.ck_printclearlist = new System.Windows.Forms.CheckBox();
            this.ck_queryselfshop = new System.Windows.Forms.CheckBox();
            this.panel27 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.xPanel16 = new Utility.XPanel();
            this.cb_printlable_barcode = new System.Windows.Forms.ComboBox();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.xPanel17 = new Utility.XPanel();
            this.cb_printlable_price = new System.Windows.Forms.ComboBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.xPanel20 = new Utility.XPanel();
            this.cb_label_dj_xs = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.xPanel1 = new Utility.XPanel();
            this.cb_scale_plu = new System.Windows.Forms.ComboBox();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.xPanel21 = new Utility.XPanel();
            this.cb_scale_plu2 = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.PNL_02_01_24 = new Utility.XPanel();
            this.txt_scale_flag = new System.Windows.Forms.TextBox();
            this.xPanel12 = new Utility.XPanel();
            this.txt_scale_cz_xs = new Utility.NumericUpDownEx();
            this.xPanel13 = new Utility.XPanel();
            this.txt_scale_jj_xs = new Utility.NumericUpDownEx();
            this.xPanel3 = new Utility.XPanel();
            this.txt_scale_dj_xs = new Utility.NumericUpDownEx();
            this.xPanel14 = new Utility.XPanel();
            this.txt_scale_je_xs = new Utility.NumericUpDownEx();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.ck_13 = new System.Windows.Forms.CheckBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.ck_bak = new System.Windows.Forms.CheckBox();
            this.panel_bak = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.xPanel15 = new Utility.XPanel();
            this.txt_bak_path = new System.Windows.Forms.TextBox();
            this.xLabel1 = new Utility.XLabel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.xPanel22 = new Utility.XPanel();
            this.cb_baktime = new System.Windows.Forms.ComboBox();
            this.panel29 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.xPanel23 = new Utility.XPanel();
            this.txt_op_shop_id = new System.Windows.Forms.TextBox();
            this.xPanel26 = new Utility.XPanel();
            this.txt_op_device_id = new System.Windows.Forms.TextBox();
            this.btn_test_xiufu = new Utility.XLabel();
            this.keyboard = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel32 = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.xPanel7 = new Utility.XPanel();
            this.flp_tsyw = new System.Windows.Forms.FlowLayoutPanel();
            this.label44 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.xPanel24 = new Utility.XPanel();
            this.txt_noupload_min_je = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.xPanel25 = new Utility.XPanel();
            this.txt_noupload_max_je = new System.Windows.Forms.TextBox();
            this.panel35 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.btn_noupload_pays = new System.Windows.Forms.Label();
            this.txt_noupload_pays = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.xPanel27 = new Utility.XPanel();
            this.txt_noupload_bs = new System.Windows.Forms.TextBox();
            this.panel37 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.xPanel29 = new Utility.XPanel();
            this.date_noupload_begin_date = new Utility.CustomDateTime();
            this.label51 = new System.Windows.Forms.Label();
            this.date_noupload_end_date = new Utility.CustomDateTime();
            this.label50 = new System.Windows.Forms.Label();
            this.xPanel30 = new Utility.XPanel();
            this.time_b_hh = new System.Windows.Forms.TextBox();
            this.time_b_mm = new System.Windows.Forms.TextBox();
            this.lbl_btime_up = new System.Windows.Forms.Label();
            this.lbl_btime_down = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.xPanel28 = new Utility.XPanel();
            this.time_e_hh = new System.Windows.Forms.TextBox();
            this.time_e_mm = new System.Windows.Forms.TextBox();
            this.lbl_etime_up = new System.Windows.Forms.Label();
            this.lbl_etime_down = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.flp_wxfacepay = new System.Windows.Forms.FlowLayoutPanel();
            this.label53 = new System.Windows.Forms.Label();
            this.panel38 = new System.Windows.Forms.Panel();
            this.cb_wx_facepay_start = new System.Windows.Forms.CheckBox();
            this.panel_wxfacepay_mch = new System.Windows.Forms.Panel();
            this.label55 = new System.Windows.Forms.Label();
            this.xPanel31 = new Utility.XPanel();
            this.txt_wx_facepay_mch = new System.Windows.Forms.TextBox();
            this.btn_wx_facepay_Verify = new Utility.XLabel();
            this.panel_wxfacepay_devicesn = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.xPanel33 = new Utility.XPanel();
            this.txt_wx_facepay_devicesn = new System.Windows.Forms.TextBox();
            this.panel_wxfacepay_mac = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.xPanel32 = new Utility.XPanel();
            this.txt_wx_facepay_mac = new System.Windows.Forms.TextBox();
            this.panel_wxfacepay_xh = new System.Windows.Forms.Panel();
            this.label58 = new System.Windows.Forms.Label();
            this.xPanel34 = new Utility.XPanel();
            this.cb_wx_facepay_xh = new System.Windows.Forms.ComboBox();
            this.header.SuspendLayout();
            this.footer.SuspendLayout();
            this.body.SuspendLayout();
            this.container.SuspendLayout();
            this.TY01.SuspendLayout();
            this.TY02.SuspendLayout();
            this.TY08.SuspendLayout();
            this.xPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.xPanel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.xPanel6.SuspendLayout();
            this.TY03.SuspendLayout();
            this.xPanel36.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel_cl.SuspendLayout();
            this.TY04.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel_hycard_search_rule.SuspendLayout();
            this.panel8.SuspendLayout();
            this.xPanel10.SuspendLayout();
            this.xPanel11.SuspendLayout();
            this.panel18.SuspendLayout();
            this.xPanel9.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.xPanel5.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel25.SuspendLayout();
            this.xPanel8.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel_print_tax.SuspendLayout();
            this.panel20.SuspendLayout();
            this.xPanel19.SuspendLayout();
            this.panel_print_currency_symbol.SuspendLayout();
            this.panel30.SuspendLayout();
            this.xPanel18.SuspendLayout();
            this.panel_print_sl_xs.SuspendLayout();
            this.p1.SuspendLayout();
            this.panel_print_dj_xs.SuspendLayout();
            this.p2.SuspendLayout();
            this.panel_print_je_xs.SuspendLayout();
            this.p3.SuspendLayout();
            this.panel_print_zfyh_title.SuspendLayout();
            this.xPanel35.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel27.SuspendLayout();
            this.xPanel16.SuspendLayout();
            this.panel28.SuspendLayout();
            this.xPanel17.SuspendLayout();
            this.panel17.SuspendLayout();
            this.xPanel20.SuspendLayout();
            this.panel5.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.panel31.SuspendLayout();
            this.xPanel21.SuspendLayout();
            this.panel7.SuspendLayout();
            this.PNL_02_01_24.SuspendLayout();
            this.xPanel12.SuspendLayout();
            this.xPanel13.SuspendLayout();
            this.xPanel3.SuspendLayout();
            this.xPanel14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel_bak.SuspendLayout();
            this.panel15.SuspendLayout();
            this.xPanel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.xPanel22.SuspendLayout();
            this.panel29.SuspendLayout();
            this.xPanel23.SuspendLayout();
            this.xPanel26.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel33.SuspendLayout();
            this.flp_tsyw.SuspendLayout();
            this.panel34.SuspendLayout();
            this.xPanel24.SuspendLayout();
            this.xPanel25.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel36.SuspendLayout();
            this.xPanel27.SuspendLayout();
            this.panel37.SuspendLayout();
            this.xPanel29.SuspendLayout();
            this.xPanel30.SuspendLayout();
            this.xPanel28.SuspendLayout();
            this.flp_wxfacepay.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel_wxfacepay_mch.SuspendLayout();
            this.xPanel31.SuspendLayout();
            this.panel_wxfacepay_devicesn.SuspendLayout();
            this.xPanel33.SuspendLayout();
            this.panel_wxfacepay_mac.SuspendLayout();
            this.xPanel32.SuspendLayout();
            this.panel_wxfacepay_xh.SuspendLayout();
            this.xPanel34.SuspendLayout();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.White;
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Size = new System.Drawing.Size(1040, 60);
            this.header.Controls.Add(this.btnGoback);
            this.header.Controls.Add(this.lblTitle);
            this.header.Name = "header";
            this.header.TabIndex = 0;
            // 
            // btnGoback
            // 
            this.btnGoback.Image = global::UI.Properties.Resources.return_left;
            this.btnGoback.Location = new System.Drawing.Point(10, 10);
            this.btnGoback.Size = new System.Drawing.Size(40, 40);
            this.btnGoback.Name = "btnGoback";
            this.btnGoback.TabIndex = 1;
            this.btnGoback.Click += new System.EventHandler(this.btnGoback_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(56, 10);
            this.lblTitle.Size = new System.Drawing.Size(300, 40);
            this.lblTitle.Text = "通用设置";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 2;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.White;
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 640);
            this.footer.Size = new System.Drawing.Size(1040, 80);
            this.footer.Controls.Add(this.btnSave);
            this.footer.Name = "footer";
            this.footer.TabIndex = 3;
            this.footer.Paint += new System.Windows.Forms.PaintEventHandler(this.footer_Paint);
            // 
            // btnSave
            // 
            this.btnSave._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._Border = 0;
            this.btnSave._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 10;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.Location = new System.Drawing.Point(20, 14);
            this.btnSave.Size = new System.Drawing.Size(200, 52);
            this.btnSave.Text = "保 存";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 4;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // body
            // 
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 60);
            this.body.Size = new System.Drawing.Size(1040, 580);
            this.body.Controls.Add(this.container);
            this.body.Name = "body";
            this.body.TabIndex = 5;
            // 
            // container
            // 
            this.container.AutoScroll = true;
            this.container.BackColor = System.Drawing.Color.White;
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.container.WrapContents = false;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Size = new System.Drawing.Size(1040, 580);
            this.container.Controls.Add(this.lblTYSZ);
            this.container.Controls.Add(this.TY01);
            this.container.Controls.Add(this.TY02);
            this.container.Controls.Add(this.TY08);
            this.container.Controls.Add(this.panel2);
            this.container.Controls.Add(this.panel3);
            this.container.Controls.Add(this.TY03);
            this.container.Controls.Add(this.panel6);
            this.container.Controls.Add(this.panel4);
            this.container.Controls.Add(this.TY04);
            this.container.Controls.Add(this.panel9);
            this.container.Controls.Add(this.panel10);
            this.container.Controls.Add(this.panel11);
            this.container.Controls.Add(this.panel_hycard_search_rule);
            this.container.Controls.Add(this.panel8);
            this.container.Controls.Add(this.panel18);
            this.container.Controls.Add(this.panel19);
            this.container.Controls.Add(this.panel21);
            this.container.Controls.Add(this.panel22);
            this.container.Controls.Add(this.panel23);
            this.container.Controls.Add(this.panel25);
            this.container.Controls.Add(this.panel26);
            this.container.Controls.Add(this.panel24);
            this.container.Controls.Add(this.panel_print_tax);
            this.container.Controls.Add(this.panel20);
            this.container.Controls.Add(this.panel_print_currency_symbol);
            this.container.Controls.Add(this.panel30);
            this.container.Controls.Add(this.panel_print_sl_xs);
            this.container.Controls.Add(this.panel_print_dj_xs);
            this.container.Controls.Add(this.panel_print_je_xs);
            this.container.Controls.Add(this.panel_print_zfyh_title);
            this.container.Controls.Add(this.panel16);
            this.container.Controls.Add(this.panel27);
            this.container.Controls.Add(this.panel28);
            this.container.Controls.Add(this.panel17);
            this.container.Controls.Add(this.panel5);
            this.container.Controls.Add(this.panel31);
            this.container.Controls.Add(this.panel7);
            this.container.Controls.Add(this.panel12);
            this.container.Controls.Add(this.panel13);
            this.container.Controls.Add(this.panel_bak);
            this.container.Controls.Add(this.panel15);
            this.container.Controls.Add(this.panel14);
            this.container.Controls.Add(this.panel29);
            this.container.Controls.Add(this.panel32);
            this.container.Controls.Add(this.panel33);
            this.container.Controls.Add(this.flp_tsyw);
            this.container.Controls.Add(this.flp_wxfacepay);
            this.container.Name = "container";
            this.container.TabIndex = 6;
            // 
            // lblTYSZ
            // 
            this.lblTYSZ.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.lblTYSZ.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTYSZ.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTYSZ.Location = new System.Drawing.Point(0, 0);
            this.lblTYSZ.Size = new System.Drawing.Size(1000, 44);
            this.lblTYSZ.Text = "通用设置";
            this.lblTYSZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTYSZ.Name = "lblTYSZ";
            this.lblTYSZ.TabIndex = 7;
            // 
            // TY01
            // 
            this.TY01.Margin = new System.Windows.Forms.Padding(0);
            this.TY01.Size = new System.Drawing.Size(1000, 52);
            this.TY01.Controls.Add(this.label6);
            this.TY01.Name = "TY01";
            this.TY01.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.Location = new System.Drawing.Point(20, 10);
            this.label6.Size = new System.Drawing.Size(220, 32);
            this.label6.Text = "收银设置";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Name = "label6";
            this.label6.TabIndex = 9;
            // 
            // TY02
            // 
            this.TY02.Margin = new System.Windows.Forms.Padding(0);
            this.TY02.Size = new System.Drawing.Size(1000, 52);
            this.TY02.Controls.Add(this.label14);
            this.TY02.Controls.Add(this.ck_base_sk_yhj);
            this.TY02.Name = "TY02";
            this.TY02.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label14.Location = new System.Drawing.Point(20, 10);
            this.label14.Size = new System.Drawing.Size(220, 32);
            this.label14.Text = "收款时";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Name = "label14";
            this.label14.TabIndex = 11;
            // 
            // ck_base_sk_yhj
            // 
            this.ck_base_sk_yhj.AutoSize = false;
            this.ck_base_sk_yhj.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_sk_yhj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_sk_yhj.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_sk_yhj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_sk_yhj.Location = new System.Drawing.Point(250, 10);
            this.ck_base_sk_yhj.Size = new System.Drawing.Size(193, 32);
            this.ck_base_sk_yhj.Text = "收款显示抹零前金额";
            this.ck_base_sk_yhj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_sk_yhj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_sk_yhj.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_sk_yhj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_sk_yhj.FlatAppearance.BorderSize = 0;
            this.ck_base_sk_yhj.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_sk_yhj.Name = "ck_base_sk_yhj";
            this.ck_base_sk_yhj.TabIndex = 12;
            this.ck_base_sk_yhj.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // TY08
            // 
            this.TY08.Margin = new System.Windows.Forms.Padding(0);
            this.TY08.Size = new System.Drawing.Size(1000, 52);
            this.TY08.Controls.Add(this.label4);
            this.TY08.Controls.Add(this.xPanel2);
            this.TY08.Controls.Add(this.cb_dhrule_random);
            this.TY08.Controls.Add(this.cb_dhrule_flow);
            this.TY08.Controls.Add(this.ck_base_tj_scale);
            this.TY08.Name = "TY08";
            this.TY08.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(20, 10);
            this.label4.Size = new System.Drawing.Size(220, 32);
            this.label4.Text = "单号规则";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Name = "label4";
            this.label4.TabIndex = 14;
            // 
            // xPanel2
            // 
            this.xPanel2._BackColor = System.Drawing.Color.White;
            this.xPanel2._Border = 1;
            this.xPanel2._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel2._Radius = 6;
            this.xPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xPanel2.Location = new System.Drawing.Point(250, 8);
            this.xPanel2.Size = new System.Drawing.Size(200, 36);
            this.xPanel2.Controls.Add(this.comboBoxdh);
            this.xPanel2.Name = "xPanel2";
            this.xPanel2.TabIndex = 15;
            // 
            // comboBoxdh
            // 
            this.comboBoxdh.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxdh.Location = new System.Drawing.Point(6, 6);
            this.comboBoxdh.Size = new System.Drawing.Size(188, 24);
            this.comboBoxdh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxdh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxdh.Name = "comboBoxdh";
            this.comboBoxdh.TabIndex = 16;
            // 
            // cb_dhrule_random
            // 
            this.cb_dhrule_random.AutoSize = false;
            this.cb_dhrule_random.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_dhrule_random.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_dhrule_random.Image = global::UI.Properties.Resources.check_off;
            this.cb_dhrule_random.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_dhrule_random.Location = new System.Drawing.Point(460, 10);
            this.cb_dhrule_random.Size = new System.Drawing.Size(74, 32);
            this.cb_dhrule_random.Text = "随机";
            this.cb_dhrule_random.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_dhrule_random.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_dhrule_random.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_dhrule_random.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_dhrule_random.FlatAppearance.BorderSize = 0;
            this.cb_dhrule_random.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_dhrule_random.Name = "cb_dhrule_random";
            this.cb_dhrule_random.TabIndex = 17;
            this.cb_dhrule_random.Click += new System.EventHandler(this.cb_down_CheckedChanged);
            // 
            // cb_dhrule_flow
            // 
            this.cb_dhrule_flow.AutoSize = false;
            this.cb_dhrule_flow.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_dhrule_flow.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_dhrule_flow.Image = global::UI.Properties.Resources.check_off;
            this.cb_dhrule_flow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_dhrule_flow.Location = new System.Drawing.Point(544, 10);
            this.cb_dhrule_flow.Size = new System.Drawing.Size(74, 32);
            this.cb_dhrule_flow.Text = "流水";
            this.cb_dhrule_flow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_dhrule_flow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_dhrule_flow.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_dhrule_flow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_dhrule_flow.FlatAppearance.BorderSize = 0;
            this.cb_dhrule_flow.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_dhrule_flow.Name = "cb_dhrule_flow";
            this.cb_dhrule_flow.TabIndex = 18;
            this.cb_dhrule_flow.Click += new System.EventHandler(this.cb_down_CheckedChanged);
            // 
            // ck_base_tj_scale
            // 
            this.ck_base_tj_scale.AutoSize = false;
            this.ck_base_tj_scale.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_tj_scale.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_tj_scale.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_tj_scale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_tj_scale.Location = new System.Drawing.Point(628, 10);
            this.ck_base_tj_scale.Size = new System.Drawing.Size(125, 32);
            this.ck_base_tj_scale.Text = "调价后传秤";
            this.ck_base_tj_scale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_tj_scale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_tj_scale.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_tj_scale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_tj_scale.FlatAppearance.BorderSize = 0;
            this.ck_base_tj_scale.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_tj_scale.Name = "ck_base_tj_scale";
            this.ck_base_tj_scale.TabIndex = 19;
            this.ck_base_tj_scale.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Size = new System.Drawing.Size(1000, 52);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.xPanel4);
            this.panel2.Controls.Add(this.lbl_zdml_tip);
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(20, 10);
            this.label5.Size = new System.Drawing.Size(220, 32);
            this.label5.Text = "整单抹零";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Name = "label5";
            this.label5.TabIndex = 21;
            // 
            // xPanel4
            // 
            this.xPanel4._BackColor = System.Drawing.Color.White;
            this.xPanel4._Border = 1;
            this.xPanel4._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel4._Radius = 6;
            this.xPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xPanel4.Location = new System.Drawing.Point(250, 8);
            this.xPanel4.Size = new System.Drawing.Size(200, 36);
            this.xPanel4.Controls.Add(this.cb_OrderAutoML);
            this.xPanel4.Name = "xPanel4";
            this.xPanel4.TabIndex = 22;
            // 
            // cb_OrderAutoML
            // 
            this.cb_OrderAutoML.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_OrderAutoML.Location = new System.Drawing.Point(6, 6);
            this.cb_OrderAutoML.Size = new System.Drawing.Size(188, 24);
            this.cb_OrderAutoML.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_OrderAutoML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_OrderAutoML.Name = "cb_OrderAutoML";
            this.cb_OrderAutoML.TabIndex = 23;
            // 
            // lbl_zdml_tip
            // 
            this.lbl_zdml_tip.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_zdml_tip.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_zdml_tip.Location = new System.Drawing.Point(460, 10);
            this.lbl_zdml_tip.Size = new System.Drawing.Size(200, 32);
            this.lbl_zdml_tip.Text = "";
            this.lbl_zdml_tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_zdml_tip.Name = "lbl_zdml_tip";
            this.lbl_zdml_tip.TabIndex = 24;
            // 
            // panel3
            // 
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Size = new System.Drawing.Size(1000, 52);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.xPanel6);
            this.panel3.Controls.Add(this.lbl_dpml_tip);
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 25;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(20, 10);
            this.label7.Size = new System.Drawing.Size(220, 32);
            this.label7.Text = "单品抹零";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Name = "label7";
            this.label7.TabIndex = 26;
            // 
            // xPanel6
            // 
            this.xPanel6._BackColor = System.Drawing.Color.White;
            this.xPanel6._Border = 1;
            this.xPanel6._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel6._Radius = 6;
            this.xPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xPanel6.Location = new System.Drawing.Point(250, 8);
            this.xPanel6.Size = new System.Drawing.Size(200, 36);
            this.xPanel6.Controls.Add(this.cb_SpAutoML);
            this.xPanel6.Name = "xPanel6";
            this.xPanel6.TabIndex = 27;
            // 
            // cb_SpAutoML
            // 
            this.cb_SpAutoML.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_SpAutoML.Location = new System.Drawing.Point(6, 6);
            this.cb_SpAutoML.Size = new System.Drawing.Size(188, 24);
            this.cb_SpAutoML.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_SpAutoML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_SpAutoML.Name = "cb_SpAutoML";
            this.cb_SpAutoML.TabIndex = 28;
            // 
            // lbl_dpml_tip
            // 
            this.lbl_dpml_tip.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_dpml_tip.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_dpml_tip.Location = new System.Drawing.Point(460, 10);
            this.lbl_dpml_tip.Size = new System.Drawing.Size(200, 32);
            this.lbl_dpml_tip.Text = "";
            this.lbl_dpml_tip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_dpml_tip.Name = "lbl_dpml_tip";
            this.lbl_dpml_tip.TabIndex = 29;
            // 
            // TY03
            // 
            this.TY03.Margin = new System.Windows.Forms.Padding(0);
            this.TY03.Size = new System.Drawing.Size(1000, 52);
            this.TY03.Controls.Add(this.label61);
            this.TY03.Controls.Add(this.xPanel36);
            this.TY03.Name = "TY03";
            this.TY03.TabIndex = 30;
            // 
            // label61
            // 
            this.label61.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label61.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label61.Location = new System.Drawing.Point(20, 10);
            this.label61.Size = new System.Drawing.Size(220, 32);
            this.label61.Text = "称重商品抹零";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label61.Name = "label61";
            this.label61.TabIndex = 31;
            // 
            // xPanel36
            // 
            this.xPanel36._BackColor = System.Drawing.Color.White;
            this.xPanel36._Border = 1;
            this.xPanel36._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel36._Radius = 6;
            this.xPanel36.BackColor = System.Drawing.Color.Transparent;
            this.xPanel36.Location = new System.Drawing.Point(250, 8);
            this.xPanel36.Size = new System.Drawing.Size(200, 36);
            this.xPanel36.Controls.Add(this.cb_CzSpAutoMLF);
            this.xPanel36.Name = "xPanel36";
            this.xPanel36.TabIndex = 32;
            // 
            // cb_CzSpAutoMLF
            // 
            this.cb_CzSpAutoMLF.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_CzSpAutoMLF.Location = new System.Drawing.Point(6, 6);
            this.cb_CzSpAutoMLF.Size = new System.Drawing.Size(188, 24);
            this.cb_CzSpAutoMLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_CzSpAutoMLF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_CzSpAutoMLF.Name = "cb_CzSpAutoMLF";
            this.cb_CzSpAutoMLF.TabIndex = 33;
            // 
            // panel6
            // 
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Size = new System.Drawing.Size(1000, 52);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.ck_NoCashAutoML);
            this.panel6.Controls.Add(this.cb_sy_zdml);
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 34;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.Location = new System.Drawing.Point(20, 10);
            this.label9.Size = new System.Drawing.Size(220, 32);
            this.label9.Text = "非现金支付";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Name = "label9";
            this.label9.TabIndex = 35;
            // 
            // ck_NoCashAutoML
            // 
            this.ck_NoCashAutoML.AutoSize = false;
            this.ck_NoCashAutoML.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_NoCashAutoML.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_NoCashAutoML.Image = global::UI.Properties.Resources.check_off;
            this.ck_NoCashAutoML.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_NoCashAutoML.Location = new System.Drawing.Point(250, 10);
            this.ck_NoCashAutoML.Size = new System.Drawing.Size(210, 32);
            this.ck_NoCashAutoML.Text = "非现金支付也自动抹零";
            this.ck_NoCashAutoML.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_NoCashAutoML.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_NoCashAutoML.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_NoCashAutoML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_NoCashAutoML.FlatAppearance.BorderSize = 0;
            this.ck_NoCashAutoML.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_NoCashAutoML.Name = "ck_NoCashAutoML";
            this.ck_NoCashAutoML.TabIndex = 36;
            this.ck_NoCashAutoML.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // cb_sy_zdml
            // 
            this.cb_sy_zdml.AutoSize = false;
            this.cb_sy_zdml.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sy_zdml.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_sy_zdml.Image = global::UI.Properties.Resources.check_off;
            this.cb_sy_zdml.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_sy_zdml.Location = new System.Drawing.Point(470, 10);
            this.cb_sy_zdml.Size = new System.Drawing.Size(159, 32);
            this.cb_sy_zdml.Text = "收银单自动抹零";
            this.cb_sy_zdml.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_sy_zdml.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_sy_zdml.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_sy_zdml.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sy_zdml.FlatAppearance.BorderSize = 0;
            this.cb_sy_zdml.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_sy_zdml.Name = "cb_sy_zdml";
            this.cb_sy_zdml.TabIndex = 37;
            this.cb_sy_zdml.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Size = new System.Drawing.Size(1000, 52);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.cb_cl_off);
            this.panel4.Controls.Add(this.cb_cl_on);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.panel_cl);
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(20, 10);
            this.label2.Size = new System.Drawing.Size(220, 32);
            this.label2.Text = "会员存零";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Name = "label2";
            this.label2.TabIndex = 39;
            // 
            // cb_cl_off
            // 
            this.cb_cl_off.AutoSize = false;
            this.cb_cl_off.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_cl_off.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_cl_off.Image = global::UI.Properties.Resources.check_off;
            this.cb_cl_off.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_cl_off.Location = new System.Drawing.Point(250, 10);
            this.cb_cl_off.Size = new System.Drawing.Size(74, 32);
            this.cb_cl_off.Text = "关闭";
            this.cb_cl_off.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_cl_off.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_cl_off.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_cl_off.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_cl_off.FlatAppearance.BorderSize = 0;
            this.cb_cl_off.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_cl_off.Name = "cb_cl_off";
            this.cb_cl_off.TabIndex = 40;
            this.cb_cl_off.Click += new System.EventHandler(this.cb_cl_off_Click);
            // 
            // cb_cl_on
            // 
            this.cb_cl_on.AutoSize = false;
            this.cb_cl_on.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_cl_on.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_cl_on.Image = global::UI.Properties.Resources.check_off;
            this.cb_cl_on.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_cl_on.Location = new System.Drawing.Point(334, 10);
            this.cb_cl_on.Size = new System.Drawing.Size(74, 32);
            this.cb_cl_on.Text = "开启";
            this.cb_cl_on.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_cl_on.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_cl_on.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_cl_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_cl_on.FlatAppearance.BorderSize = 0;
            this.cb_cl_on.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_cl_on.Name = "cb_cl_on";
            this.cb_cl_on.TabIndex = 41;
            this.cb_cl_on.Click += new System.EventHandler(this.cb_cl_off_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(418, 10);
            this.label8.Size = new System.Drawing.Size(82, 32);
            this.label8.Text = "存零金额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Name = "label8";
            this.label8.TabIndex = 42;
            // 
            // panel_cl
            // 
            this.panel_cl._BackColor = System.Drawing.Color.White;
            this.panel_cl._Border = 1;
            this.panel_cl._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel_cl._Radius = 6;
            this.panel_cl.BackColor = System.Drawing.Color.Transparent;
            this.panel_cl.Location = new System.Drawing.Point(510, 8);
            this.panel_cl.Size = new System.Drawing.Size(200, 36);
            this.panel_cl.Controls.Add(this.cb_base_cl);
            this.panel_cl.Name = "panel_cl";
            this.panel_cl.TabIndex = 43;
            // 
            // cb_base_cl
            // 
            this.cb_base_cl.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_base_cl.Location = new System.Drawing.Point(6, 6);
            this.cb_base_cl.Size = new System.Drawing.Size(188, 24);
            this.cb_base_cl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_base_cl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_base_cl.Name = "cb_base_cl";
            this.cb_base_cl.TabIndex = 44;
            // 
            // TY04
            // 
            this.TY04.Margin = new System.Windows.Forms.Padding(0);
            this.TY04.Size = new System.Drawing.Size(1000, 52);
            this.TY04.Controls.Add(this.label21);
            this.TY04.Controls.Add(this.cb_input_yyy_off);
            this.TY04.Controls.Add(this.cb_input_yyy_on);
            this.TY04.Name = "TY04";
            this.TY04.TabIndex = 45;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label21.Location = new System.Drawing.Point(20, 10);
            this.label21.Size = new System.Drawing.Size(220, 32);
            this.label21.Text = "录入营业员";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Name = "label21";
            this.label21.TabIndex = 46;
            // 
            // cb_input_yyy_off
            // 
            this.cb_input_yyy_off.AutoSize = false;
            this.cb_input_yyy_off.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_input_yyy_off.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_input_yyy_off.Image = global::UI.Properties.Resources.check_off;
            this.cb_input_yyy_off.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_input_yyy_off.Location = new System.Drawing.Point(250, 10);
            this.cb_input_yyy_off.Size = new System.Drawing.Size(91, 32);
            this.cb_input_yyy_off.Text = "不需要";
            this.cb_input_yyy_off.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_input_yyy_off.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_input_yyy_off.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_input_yyy_off.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_input_yyy_off.FlatAppearance.BorderSize = 0;
            this.cb_input_yyy_off.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_input_yyy_off.Name = "cb_input_yyy_off";
            this.cb_input_yyy_off.TabIndex = 47;
            this.cb_input_yyy_off.Click += new System.EventHandler(this.cb_input_yyy_off_Click);
            // 
            // cb_input_yyy_on
            // 
            this.cb_input_yyy_on.AutoSize = false;
            this.cb_input_yyy_on.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_input_yyy_on.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_input_yyy_on.Image = global::UI.Properties.Resources.check_off;
            this.cb_input_yyy_on.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_input_yyy_on.Location = new System.Drawing.Point(351, 10);
            this.cb_input_yyy_on.Size = new System.Drawing.Size(159, 32);
            this.cb_input_yyy_on.Text = "必须选择营业员";
            this.cb_input_yyy_on.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_input_yyy_on.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_input_yyy_on.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_input_yyy_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_input_yyy_on.FlatAppearance.BorderSize = 0;
            this.cb_input_yyy_on.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_input_yyy_on.Name = "cb_input_yyy_on";
            this.cb_input_yyy_on.TabIndex = 48;
            this.cb_input_yyy_on.Click += new System.EventHandler(this.cb_input_yyy_off_Click);
            // 
            // panel9
            // 
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Size = new System.Drawing.Size(1000, 52);
            this.panel9.Controls.Add(this.label15);
            this.panel9.Controls.Add(this.cb_order_hand);
            this.panel9.Controls.Add(this.cb_order_auto);
            this.panel9.Name = "panel9";
            this.panel9.TabIndex = 49;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label15.Location = new System.Drawing.Point(20, 10);
            this.label15.Size = new System.Drawing.Size(220, 32);
            this.label15.Text = "网络订单接单";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Name = "label15";
            this.label15.TabIndex = 50;
            // 
            // cb_order_hand
            // 
            this.cb_order_hand.AutoSize = false;
            this.cb_order_hand.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_order_hand.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_order_hand.Image = global::UI.Properties.Resources.check_off;
            this.cb_order_hand.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_order_hand.Location = new System.Drawing.Point(250, 10);
            this.cb_order_hand.Size = new System.Drawing.Size(108, 32);
            this.cb_order_hand.Text = "手动接单";
            this.cb_order_hand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_order_hand.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_order_hand.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_order_hand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_order_hand.FlatAppearance.BorderSize = 0;
            this.cb_order_hand.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_order_hand.Name = "cb_order_hand";
            this.cb_order_hand.TabIndex = 51;
            this.cb_order_hand.Click += new System.EventHandler(this.cb_order_hand_Click);
            // 
            // cb_order_auto
            // 
            this.cb_order_auto.AutoSize = false;
            this.cb_order_auto.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_order_auto.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_order_auto.Image = global::UI.Properties.Resources.check_off;
            this.cb_order_auto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_order_auto.Location = new System.Drawing.Point(368, 10);
            this.cb_order_auto.Size = new System.Drawing.Size(108, 32);
            this.cb_order_auto.Text = "自动接单";
            this.cb_order_auto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_order_auto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_order_auto.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_order_auto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_order_auto.FlatAppearance.BorderSize = 0;
            this.cb_order_auto.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_order_auto.Name = "cb_order_auto";
            this.cb_order_auto.TabIndex = 52;
            this.cb_order_auto.Click += new System.EventHandler(this.cb_order_hand_Click);
            // 
            // panel10
            // 
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Size = new System.Drawing.Size(1000, 52);
            this.panel10.Controls.Add(this.label16);
            this.panel10.Controls.Add(this.cb_xtsp_on);
            this.panel10.Controls.Add(this.cb_xtsp_off);
            this.panel10.Name = "panel10";
            this.panel10.TabIndex = 53;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label16.Location = new System.Drawing.Point(20, 10);
            this.label16.Size = new System.Drawing.Size(220, 32);
            this.label16.Text = "相同商品";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Name = "label16";
            this.label16.TabIndex = 54;
            // 
            // cb_xtsp_on
            // 
            this.cb_xtsp_on.AutoSize = false;
            this.cb_xtsp_on.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_xtsp_on.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_xtsp_on.Image = global::UI.Properties.Resources.check_off;
            this.cb_xtsp_on.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_xtsp_on.Location = new System.Drawing.Point(250, 10);
            this.cb_xtsp_on.Size = new System.Drawing.Size(125, 32);
            this.cb_xtsp_on.Text = "合并为一行";
            this.cb_xtsp_on.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_xtsp_on.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_xtsp_on.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_xtsp_on.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_xtsp_on.FlatAppearance.BorderSize = 0;
            this.cb_xtsp_on.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_xtsp_on.Name = "cb_xtsp_on";
            this.cb_xtsp_on.TabIndex = 55;
            this.cb_xtsp_on.Click += new System.EventHandler(this.cb_xtsp_on_click);
            // 
            // cb_xtsp_off
            // 
            this.cb_xtsp_off.AutoSize = false;
            this.cb_xtsp_off.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_xtsp_off.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_xtsp_off.Image = global::UI.Properties.Resources.check_off;
            this.cb_xtsp_off.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_xtsp_off.Location = new System.Drawing.Point(385, 10);
            this.cb_xtsp_off.Size = new System.Drawing.Size(108, 32);
            this.cb_xtsp_off.Text = "分行显示";
            this.cb_xtsp_off.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_xtsp_off.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_xtsp_off.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_xtsp_off.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_xtsp_off.FlatAppearance.BorderSize = 0;
            this.cb_xtsp_off.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_xtsp_off.Name = "cb_xtsp_off";
            this.cb_xtsp_off.TabIndex = 56;
            this.cb_xtsp_off.Click += new System.EventHandler(this.cb_xtsp_on_click);
            // 
            // panel11
            // 
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Size = new System.Drawing.Size(1000, 52);
            this.panel11.Controls.Add(this.label17);
            this.panel11.Controls.Add(this.ck_carorder_asc);
            this.panel11.Controls.Add(this.ck_carorder_desc);
            this.panel11.Controls.Add(this.label62);
            this.panel11.Name = "panel11";
            this.panel11.TabIndex = 57;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label17.Location = new System.Drawing.Point(20, 10);
            this.label17.Size = new System.Drawing.Size(220, 32);
            this.label17.Text = "购物车排序";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label17.Name = "label17";
            this.label17.TabIndex = 58;
            // 
            // ck_carorder_asc
            // 
            this.ck_carorder_asc.AutoSize = false;
            this.ck_carorder_asc.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_carorder_asc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_carorder_asc.Image = global::UI.Properties.Resources.check_off;
            this.ck_carorder_asc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_carorder_asc.Location = new System.Drawing.Point(250, 10);
            this.ck_carorder_asc.Size = new System.Drawing.Size(142, 32);
            this.ck_carorder_asc.Text = "新加商品在后";
            this.ck_carorder_asc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_carorder_asc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_carorder_asc.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_carorder_asc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_carorder_asc.FlatAppearance.BorderSize = 0;
            this.ck_carorder_asc.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_carorder_asc.Name = "ck_carorder_asc";
            this.ck_carorder_asc.TabIndex = 59;
            this.ck_carorder_asc.Click += new System.EventHandler(this.cb_carorder_click);
            // 
            // ck_carorder_desc
            // 
            this.ck_carorder_desc.AutoSize = false;
            this.ck_carorder_desc.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_carorder_desc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_carorder_desc.Image = global::UI.Properties.Resources.check_off;
            this.ck_carorder_desc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_carorder_desc.Location = new System.Drawing.Point(402, 10);
            this.ck_carorder_desc.Size = new System.Drawing.Size(142, 32);
            this.ck_carorder_desc.Text = "新加商品在前";
            this.ck_carorder_desc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_carorder_desc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_carorder_desc.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_carorder_desc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_carorder_desc.FlatAppearance.BorderSize = 0;
            this.ck_carorder_desc.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_carorder_desc.Name = "ck_carorder_desc";
            this.ck_carorder_desc.TabIndex = 60;
            this.ck_carorder_desc.Click += new System.EventHandler(this.cb_carorder_click);
            // 
            // label62
            // 
            this.label62.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label62.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label62.Location = new System.Drawing.Point(554, 10);
            this.label62.Size = new System.Drawing.Size(200, 32);
            this.label62.Text = "";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label62.Name = "label62";
            this.label62.TabIndex = 61;
            // 
            // panel_hycard_search_rule
            // 
            this.panel_hycard_search_rule.Margin = new System.Windows.Forms.Padding(0);
            this.panel_hycard_search_rule.Size = new System.Drawing.Size(1000, 52);
            this.panel_hycard_search_rule.Controls.Add(this.label60);
            this.panel_hycard_search_rule.Controls.Add(this.cb_hycard_search_rule);
            this.panel_hycard_search_rule.Controls.Add(this.cb_hycard_search_rule_last4);
            this.panel_hycard_search_rule.Name = "panel_hycard_search_rule";
            this.panel_hycard_search_rule.TabIndex = 62;
            // 
            // label60
            // 
            this.label60.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label60.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label60.Location = new System.Drawing.Point(20, 10);
            this.label60.Size = new System.Drawing.Size(220, 32);
            this.label60.Text = "会员卡号查询";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label60.Name = "label60";
            this.label60.TabIndex = 63;
            // 
            // cb_hycard_search_rule
            // 
            this.cb_hycard_search_rule.AutoSize = false;
            this.cb_hycard_search_rule.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_hycard_search_rule.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_hycard_search_rule.Image = global::UI.Properties.Resources.check_off;
            this.cb_hycard_search_rule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_hycard_search_rule.Location = new System.Drawing.Point(250, 10);
            this.cb_hycard_search_rule.Size = new System.Drawing.Size(91, 32);
            this.cb_hycard_search_rule.Text = "全卡号";
            this.cb_hycard_search_rule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_hycard_search_rule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_hycard_search_rule.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_hycard_search_rule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_hycard_search_rule.FlatAppearance.BorderSize = 0;
            this.cb_hycard_search_rule.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_hycard_search_rule.Name = "cb_hycard_search_rule";
            this.cb_hycard_search_rule.TabIndex = 64;
            this.cb_hycard_search_rule.Click += new System.EventHandler(this.cb_hycare_search_rule_CheckedChanged);
            // 
            // cb_hycard_search_rule_last4
            // 
            this.cb_hycard_search_rule_last4.AutoSize = false;
            this.cb_hycard_search_rule_last4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_hycard_search_rule_last4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_hycard_search_rule_last4.Image = global::UI.Properties.Resources.check_off;
            this.cb_hycard_search_rule_last4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_hycard_search_rule_last4.Location = new System.Drawing.Point(351, 10);
            this.cb_hycard_search_rule_last4.Size = new System.Drawing.Size(125, 32);
            this.cb_hycard_search_rule_last4.Text = "卡号后4位";
            this.cb_hycard_search_rule_last4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_hycard_search_rule_last4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_hycard_search_rule_last4.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_hycard_search_rule_last4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_hycard_search_rule_last4.FlatAppearance.BorderSize = 0;
            this.cb_hycard_search_rule_last4.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_hycard_search_rule_last4.Name = "cb_hycard_search_rule_last4";
            this.cb_hycard_search_rule_last4.TabIndex = 65;
            this.cb_hycard_search_rule_last4.Click += new System.EventHandler(this.cb_hycare_search_rule_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Size = new System.Drawing.Size(1000, 52);
            this.panel8.Controls.Add(this.label12);
            this.panel8.Controls.Add(this.ck_base_skbb);
            this.panel8.Controls.Add(this.ck_base_yybb);
            this.panel8.Controls.Add(this.ck_base_smspok);
            this.panel8.Controls.Add(this.xPanel10);
            this.panel8.Controls.Add(this.xPanel11);
            this.panel8.Controls.Add(this.btn_speech_test);
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 66;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(20, 10);
            this.label12.Size = new System.Drawing.Size(220, 32);
            this.label12.Text = "语音";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Name = "label12";
            this.label12.TabIndex = 67;
            // 
            // ck_base_skbb
            // 
            this.ck_base_skbb.AutoSize = false;
            this.ck_base_skbb.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_skbb.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_skbb.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_skbb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_skbb.Location = new System.Drawing.Point(250, 10);
            this.ck_base_skbb.Size = new System.Drawing.Size(108, 32);
            this.ck_base_skbb.Text = "收款播报";
            this.ck_base_skbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_skbb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_skbb.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_skbb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_skbb.FlatAppearance.BorderSize = 0;
            this.ck_base_skbb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_skbb.Name = "ck_base_skbb";
            this.ck_base_skbb.TabIndex = 68;
            this.ck_base_skbb.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_yybb
            // 
            this.ck_base_yybb.AutoSize = false;
            this.ck_base_yybb.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_yybb.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_yybb.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_yybb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_yybb.Location = new System.Drawing.Point(368, 10);
            this.ck_base_yybb.Size = new System.Drawing.Size(108, 32);
            this.ck_base_yybb.Text = "语音播报";
            this.ck_base_yybb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_yybb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_yybb.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_yybb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_yybb.FlatAppearance.BorderSize = 0;
            this.ck_base_yybb.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_yybb.Name = "ck_base_yybb";
            this.ck_base_yybb.TabIndex = 69;
            this.ck_base_yybb.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_smspok
            // 
            this.ck_base_smspok.AutoSize = false;
            this.ck_base_smspok.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_smspok.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_smspok.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_smspok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_smspok.Location = new System.Drawing.Point(486, 10);
            this.ck_base_smspok.Size = new System.Drawing.Size(108, 32);
            this.ck_base_smspok.Text = "扫码提示";
            this.ck_base_smspok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_smspok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_smspok.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_smspok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_smspok.FlatAppearance.BorderSize = 0;
            this.ck_base_smspok.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_smspok.Name = "ck_base_smspok";
            this.ck_base_smspok.TabIndex = 70;
            this.ck_base_smspok.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // xPanel10
            // 
            this.xPanel10._BackColor = System.Drawing.Color.White;
            this.xPanel10._Border = 1;
            this.xPanel10._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel10._Radius = 6;
            this.xPanel10.BackColor = System.Drawing.Color.Transparent;
            this.xPanel10.Location = new System.Drawing.Point(604, 8);
            this.xPanel10.Size = new System.Drawing.Size(200, 36);
            this.xPanel10.Controls.Add(this.cb_base_smspok);
            this.xPanel10.Name = "xPanel10";
            this.xPanel10.TabIndex = 71;
            // 
            // cb_base_smspok
            // 
            this.cb_base_smspok.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_base_smspok.Location = new System.Drawing.Point(6, 6);
            this.cb_base_smspok.Size = new System.Drawing.Size(188, 24);
            this.cb_base_smspok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_base_smspok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_base_smspok.Name = "cb_base_smspok";
            this.cb_base_smspok.TabIndex = 72;
            // 
            // xPanel11
            // 
            this.xPanel11._BackColor = System.Drawing.Color.White;
            this.xPanel11._Border = 1;
            this.xPanel11._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel11._Radius = 6;
            this.xPanel11.BackColor = System.Drawing.Color.Transparent;
            this.xPanel11.Location = new System.Drawing.Point(814, 8);
            this.xPanel11.Size = new System.Drawing.Size(200, 36);
            this.xPanel11.Controls.Add(this.cb_speechType);
            this.xPanel11.Name = "xPanel11";
            this.xPanel11.TabIndex = 73;
            // 
            // cb_speechType
            // 
            this.cb_speechType.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_speechType.Location = new System.Drawing.Point(6, 6);
            this.cb_speechType.Size = new System.Drawing.Size(188, 24);
            this.cb_speechType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_speechType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_speechType.Name = "cb_speechType";
            this.cb_speechType.TabIndex = 74;
            // 
            // btn_speech_test
            // 
            this.btn_speech_test._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_speech_test._Border = 0;
            this.btn_speech_test._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_speech_test._ForeColor = System.Drawing.Color.White;
            this.btn_speech_test._Radius = 6;
            this.btn_speech_test.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_speech_test.Location = new System.Drawing.Point(1024, 8);
            this.btn_speech_test.Size = new System.Drawing.Size(110, 36);
            this.btn_speech_test.Text = "测试语音";
            this.btn_speech_test.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_speech_test.Name = "btn_speech_test";
            this.btn_speech_test.TabIndex = 75;
            // 
            // panel18
            // 
            this.panel18.Margin = new System.Windows.Forms.Padding(0);
            this.panel18.Size = new System.Drawing.Size(1000, 52);
            this.panel18.Controls.Add(this.label13);
            this.panel18.Controls.Add(this.ck_Gd_Auto_Print);
            this.panel18.Controls.Add(this.ck_base_button_voice);
            this.panel18.Controls.Add(this.label29);
            this.panel18.Controls.Add(this.xPanel9);
            this.panel18.Controls.Add(this.label28);
            this.panel18.Name = "panel18";
            this.panel18.TabIndex = 76;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label13.Location = new System.Drawing.Point(20, 10);
            this.label13.Size = new System.Drawing.Size(220, 32);
            this.label13.Text = "挂单";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Name = "label13";
            this.label13.TabIndex = 77;
            // 
            // ck_Gd_Auto_Print
            // 
            this.ck_Gd_Auto_Print.AutoSize = false;
            this.ck_Gd_Auto_Print.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_Gd_Auto_Print.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_Gd_Auto_Print.Image = global::UI.Properties.Resources.check_off;
            this.ck_Gd_Auto_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_Gd_Auto_Print.Location = new System.Drawing.Point(250, 10);
            this.ck_Gd_Auto_Print.Size = new System.Drawing.Size(193, 32);
            this.ck_Gd_Auto_Print.Text = "挂单自动打印预结单";
            this.ck_Gd_Auto_Print.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_Gd_Auto_Print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_Gd_Auto_Print.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_Gd_Auto_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_Gd_Auto_Print.FlatAppearance.BorderSize = 0;
            this.ck_Gd_Auto_Print.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_Gd_Auto_Print.Name = "ck_Gd_Auto_Print";
            this.ck_Gd_Auto_Print.TabIndex = 78;
            this.ck_Gd_Auto_Print.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_button_voice
            // 
            this.ck_base_button_voice.AutoSize = false;
            this.ck_base_button_voice.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_button_voice.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_button_voice.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_button_voice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_button_voice.Location = new System.Drawing.Point(453, 10);
            this.ck_base_button_voice.Size = new System.Drawing.Size(108, 32);
            this.ck_base_button_voice.Text = "按键声音";
            this.ck_base_button_voice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_button_voice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_button_voice.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_button_voice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_button_voice.FlatAppearance.BorderSize = 0;
            this.ck_base_button_voice.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_button_voice.Name = "ck_base_button_voice";
            this.ck_base_button_voice.TabIndex = 79;
            this.ck_base_button_voice.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label29.Location = new System.Drawing.Point(571, 10);
            this.label29.Size = new System.Drawing.Size(82, 32);
            this.label29.Text = "最多挂单";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.Name = "label29";
            this.label29.TabIndex = 80;
            // 
            // xPanel9
            // 
            this.xPanel9._BackColor = System.Drawing.Color.White;
            this.xPanel9._Border = 1;
            this.xPanel9._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel9._Radius = 6;
            this.xPanel9.BackColor = System.Drawing.Color.Transparent;
            this.xPanel9.Location = new System.Drawing.Point(663, 8);
            this.xPanel9.Size = new System.Drawing.Size(200, 36);
            this.xPanel9.Controls.Add(this.txt_pos_gd_maxcount);
            this.xPanel9.Name = "xPanel9";
            this.xPanel9.TabIndex = 81;
            // 
            // txt_pos_gd_maxcount
            // 
            this.txt_pos_gd_maxcount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_pos_gd_maxcount.Location = new System.Drawing.Point(6, 6);
            this.txt_pos_gd_maxcount.Size = new System.Drawing.Size(188, 24);
            this.txt_pos_gd_maxcount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_pos_gd_maxcount.Name = "txt_pos_gd_maxcount";
            this.txt_pos_gd_maxcount.TabIndex = 82;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label28.Location = new System.Drawing.Point(873, 10);
            this.label28.Size = new System.Drawing.Size(40, 32);
            this.label28.Text = "笔";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Name = "label28";
            this.label28.TabIndex = 83;
            // 
            // panel19
            // 
            this.panel19.Margin = new System.Windows.Forms.Padding(0);
            this.panel19.Size = new System.Drawing.Size(1000, 52);
            this.panel19.Controls.Add(this.label22);
            this.panel19.Controls.Add(this.ck_base_payfail_canhand);
            this.panel19.Controls.Add(this.ck_base_jfdx_canjf);
            this.panel19.Controls.Add(this.ck_base_onlinepay_first);
            this.panel19.Name = "panel19";
            this.panel19.TabIndex = 84;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label22.Location = new System.Drawing.Point(20, 10);
            this.label22.Size = new System.Drawing.Size(220, 32);
            this.label22.Text = "支付";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Name = "label22";
            this.label22.TabIndex = 85;
            // 
            // ck_base_payfail_canhand
            // 
            this.ck_base_payfail_canhand.AutoSize = false;
            this.ck_base_payfail_canhand.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_payfail_canhand.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_payfail_canhand.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_payfail_canhand.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_payfail_canhand.Location = new System.Drawing.Point(250, 10);
            this.ck_base_payfail_canhand.Size = new System.Drawing.Size(210, 32);
            this.ck_base_payfail_canhand.Text = "支付失败允许人工确认";
            this.ck_base_payfail_canhand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_payfail_canhand.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_payfail_canhand.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_payfail_canhand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_payfail_canhand.FlatAppearance.BorderSize = 0;
            this.ck_base_payfail_canhand.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_payfail_canhand.Name = "ck_base_payfail_canhand";
            this.ck_base_payfail_canhand.TabIndex = 86;
            this.ck_base_payfail_canhand.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_jfdx_canjf
            // 
            this.ck_base_jfdx_canjf.AutoSize = false;
            this.ck_base_jfdx_canjf.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_jfdx_canjf.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_jfdx_canjf.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_jfdx_canjf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_jfdx_canjf.Location = new System.Drawing.Point(470, 10);
            this.ck_base_jfdx_canjf.Size = new System.Drawing.Size(193, 32);
            this.ck_base_jfdx_canjf.Text = "积分抵现部分也积分";
            this.ck_base_jfdx_canjf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_jfdx_canjf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_jfdx_canjf.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_jfdx_canjf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_jfdx_canjf.FlatAppearance.BorderSize = 0;
            this.ck_base_jfdx_canjf.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_jfdx_canjf.Name = "ck_base_jfdx_canjf";
            this.ck_base_jfdx_canjf.TabIndex = 87;
            this.ck_base_jfdx_canjf.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_onlinepay_first
            // 
            this.ck_base_onlinepay_first.AutoSize = false;
            this.ck_base_onlinepay_first.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_onlinepay_first.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_onlinepay_first.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_onlinepay_first.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_onlinepay_first.Location = new System.Drawing.Point(673, 10);
            this.ck_base_onlinepay_first.Size = new System.Drawing.Size(193, 32);
            this.ck_base_onlinepay_first.Text = "移动支付可部分收款";
            this.ck_base_onlinepay_first.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_onlinepay_first.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_onlinepay_first.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_onlinepay_first.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_onlinepay_first.FlatAppearance.BorderSize = 0;
            this.ck_base_onlinepay_first.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_onlinepay_first.Name = "ck_base_onlinepay_first";
            this.ck_base_onlinepay_first.TabIndex = 88;
            this.ck_base_onlinepay_first.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel21
            // 
            this.panel21.Margin = new System.Windows.Forms.Padding(0);
            this.panel21.Size = new System.Drawing.Size(1000, 52);
            this.panel21.Controls.Add(this.label23);
            this.panel21.Controls.Add(this.ck_base_hy_yh_tx);
            this.panel21.Controls.Add(this.cb_pos_nothyzf_ye);
            this.panel21.Controls.Add(this.cb_pos_spinput_queryhy);
            this.panel21.Name = "panel21";
            this.panel21.TabIndex = 89;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label23.Location = new System.Drawing.Point(20, 10);
            this.label23.Size = new System.Drawing.Size(220, 32);
            this.label23.Text = "会员";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.Name = "label23";
            this.label23.TabIndex = 90;
            // 
            // ck_base_hy_yh_tx
            // 
            this.ck_base_hy_yh_tx.AutoSize = false;
            this.ck_base_hy_yh_tx.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_hy_yh_tx.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_hy_yh_tx.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_hy_yh_tx.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_hy_yh_tx.Location = new System.Drawing.Point(250, 10);
            this.ck_base_hy_yh_tx.Size = new System.Drawing.Size(142, 32);
            this.ck_base_hy_yh_tx.Text = "会员优惠提醒";
            this.ck_base_hy_yh_tx.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_hy_yh_tx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_hy_yh_tx.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_hy_yh_tx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_hy_yh_tx.FlatAppearance.BorderSize = 0;
            this.ck_base_hy_yh_tx.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_hy_yh_tx.Name = "ck_base_hy_yh_tx";
            this.ck_base_hy_yh_tx.TabIndex = 91;
            this.ck_base_hy_yh_tx.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // cb_pos_nothyzf_ye
            // 
            this.cb_pos_nothyzf_ye.AutoSize = false;
            this.cb_pos_nothyzf_ye.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_pos_nothyzf_ye.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_pos_nothyzf_ye.Image = global::UI.Properties.Resources.check_off;
            this.cb_pos_nothyzf_ye.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_pos_nothyzf_ye.Location = new System.Drawing.Point(402, 10);
            this.cb_pos_nothyzf_ye.Size = new System.Drawing.Size(312, 32);
            this.cb_pos_nothyzf_ye.Text = "储值余额不足整单时不允许储值支付";
            this.cb_pos_nothyzf_ye.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_pos_nothyzf_ye.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_pos_nothyzf_ye.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_pos_nothyzf_ye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_pos_nothyzf_ye.FlatAppearance.BorderSize = 0;
            this.cb_pos_nothyzf_ye.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_pos_nothyzf_ye.Name = "cb_pos_nothyzf_ye";
            this.cb_pos_nothyzf_ye.TabIndex = 92;
            this.cb_pos_nothyzf_ye.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // cb_pos_spinput_queryhy
            // 
            this.cb_pos_spinput_queryhy.AutoSize = false;
            this.cb_pos_spinput_queryhy.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_pos_spinput_queryhy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_pos_spinput_queryhy.Image = global::UI.Properties.Resources.check_off;
            this.cb_pos_spinput_queryhy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_pos_spinput_queryhy.Location = new System.Drawing.Point(724, 10);
            this.cb_pos_spinput_queryhy.Size = new System.Drawing.Size(193, 32);
            this.cb_pos_spinput_queryhy.Text = "录入商品时查询会员";
            this.cb_pos_spinput_queryhy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_pos_spinput_queryhy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_pos_spinput_queryhy.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_pos_spinput_queryhy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_pos_spinput_queryhy.FlatAppearance.BorderSize = 0;
            this.cb_pos_spinput_queryhy.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_pos_spinput_queryhy.Name = "cb_pos_spinput_queryhy";
            this.cb_pos_spinput_queryhy.TabIndex = 93;
            this.cb_pos_spinput_queryhy.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel22
            // 
            this.panel22.Margin = new System.Windows.Forms.Padding(0);
            this.panel22.Size = new System.Drawing.Size(1000, 52);
            this.panel22.Controls.Add(this.label24);
            this.panel22.Controls.Add(this.xPanel5);
            this.panel22.Name = "panel22";
            this.panel22.TabIndex = 94;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label24.Location = new System.Drawing.Point(20, 10);
            this.label24.Size = new System.Drawing.Size(220, 32);
            this.label24.Text = "商品排序";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Name = "label24";
            this.label24.TabIndex = 95;
            // 
            // xPanel5
            // 
            this.xPanel5._BackColor = System.Drawing.Color.White;
            this.xPanel5._Border = 1;
            this.xPanel5._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel5._Radius = 6;
            this.xPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xPanel5.Location = new System.Drawing.Point(250, 8);
            this.xPanel5.Size = new System.Drawing.Size(200, 36);
            this.xPanel5.Controls.Add(this.cb_sp_orderby);
            this.xPanel5.Name = "xPanel5";
            this.xPanel5.TabIndex = 96;
            // 
            // cb_sp_orderby
            // 
            this.cb_sp_orderby.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_sp_orderby.Location = new System.Drawing.Point(6, 6);
            this.cb_sp_orderby.Size = new System.Drawing.Size(188, 24);
            this.cb_sp_orderby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sp_orderby.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_sp_orderby.Name = "cb_sp_orderby";
            this.cb_sp_orderby.TabIndex = 97;
            // 
            // panel23
            // 
            this.panel23.Margin = new System.Windows.Forms.Padding(0);
            this.panel23.Size = new System.Drawing.Size(1000, 52);
            this.panel23.Controls.Add(this.label25);
            this.panel23.Controls.Add(this.ck_base_seach_paycode);
            this.panel23.Controls.Add(this.ck_base_only_seach_cz);
            this.panel23.Controls.Add(this.ck_base_cp_autosearch);
            this.panel23.Controls.Add(this.ck_scan_nosearchnocode);
            this.panel23.Name = "panel23";
            this.panel23.TabIndex = 98;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label25.Location = new System.Drawing.Point(20, 10);
            this.label25.Size = new System.Drawing.Size(220, 32);
            this.label25.Text = "查询";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label25.Name = "label25";
            this.label25.TabIndex = 99;
            // 
            // ck_base_seach_paycode
            // 
            this.ck_base_seach_paycode.AutoSize = false;
            this.ck_base_seach_paycode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_seach_paycode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_seach_paycode.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_seach_paycode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_seach_paycode.Location = new System.Drawing.Point(250, 10);
            this.ck_base_seach_paycode.Size = new System.Drawing.Size(176, 32);
            this.ck_base_seach_paycode.Text = "扫付款码自动结账";
            this.ck_base_seach_paycode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_seach_paycode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_seach_paycode.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_seach_paycode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_seach_paycode.FlatAppearance.BorderSize = 0;
            this.ck_base_seach_paycode.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_seach_paycode.Name = "ck_base_seach_paycode";
            this.ck_base_seach_paycode.TabIndex = 100;
            this.ck_base_seach_paycode.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_only_seach_cz
            // 
            this.ck_base_only_seach_cz.AutoSize = false;
            this.ck_base_only_seach_cz.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_only_seach_cz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_only_seach_cz.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_only_seach_cz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_only_seach_cz.Location = new System.Drawing.Point(436, 10);
            this.ck_base_only_seach_cz.Size = new System.Drawing.Size(159, 32);
            this.ck_base_only_seach_cz.Text = "只查询称重商品";
            this.ck_base_only_seach_cz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_only_seach_cz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_only_seach_cz.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_only_seach_cz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_only_seach_cz.FlatAppearance.BorderSize = 0;
            this.ck_base_only_seach_cz.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_only_seach_cz.Name = "ck_base_only_seach_cz";
            this.ck_base_only_seach_cz.TabIndex = 101;
            this.ck_base_only_seach_cz.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_cp_autosearch
            // 
            this.ck_base_cp_autosearch.AutoSize = false;
            this.ck_base_cp_autosearch.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_cp_autosearch.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_cp_autosearch.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_cp_autosearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_cp_autosearch.Location = new System.Drawing.Point(605, 10);
            this.ck_base_cp_autosearch.Size = new System.Drawing.Size(142, 32);
            this.ck_base_cp_autosearch.Text = "菜品自动查询";
            this.ck_base_cp_autosearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_cp_autosearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_cp_autosearch.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_cp_autosearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_cp_autosearch.FlatAppearance.BorderSize = 0;
            this.ck_base_cp_autosearch.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_cp_autosearch.Name = "ck_base_cp_autosearch";
            this.ck_base_cp_autosearch.TabIndex = 102;
            this.ck_base_cp_autosearch.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_scan_nosearchnocode
            // 
            this.ck_scan_nosearchnocode.AutoSize = false;
            this.ck_scan_nosearchnocode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_scan_nosearchnocode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_scan_nosearchnocode.Image = global::UI.Properties.Resources.check_off;
            this.ck_scan_nosearchnocode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_scan_nosearchnocode.Location = new System.Drawing.Point(757, 10);
            this.ck_scan_nosearchnocode.Size = new System.Drawing.Size(176, 32);
            this.ck_scan_nosearchnocode.Text = "扫码不查无码商品";
            this.ck_scan_nosearchnocode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_scan_nosearchnocode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_scan_nosearchnocode.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_scan_nosearchnocode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_scan_nosearchnocode.FlatAppearance.BorderSize = 0;
            this.ck_scan_nosearchnocode.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_scan_nosearchnocode.Name = "ck_scan_nosearchnocode";
            this.ck_scan_nosearchnocode.TabIndex = 103;
            this.ck_scan_nosearchnocode.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel25
            // 
            this.panel25.Margin = new System.Windows.Forms.Padding(0);
            this.panel25.Size = new System.Drawing.Size(1000, 52);
            this.panel25.Controls.Add(this.label26);
            this.panel25.Controls.Add(this.xPanel8);
            this.panel25.Name = "panel25";
            this.panel25.TabIndex = 104;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label26.Location = new System.Drawing.Point(20, 10);
            this.label26.Size = new System.Drawing.Size(220, 32);
            this.label26.Text = "货币符号";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Name = "label26";
            this.label26.TabIndex = 105;
            // 
            // xPanel8
            // 
            this.xPanel8._BackColor = System.Drawing.Color.White;
            this.xPanel8._Border = 1;
            this.xPanel8._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel8._Radius = 6;
            this.xPanel8.BackColor = System.Drawing.Color.Transparent;
            this.xPanel8.Location = new System.Drawing.Point(250, 8);
            this.xPanel8.Size = new System.Drawing.Size(200, 36);
            this.xPanel8.Controls.Add(this.cb_money_symbol);
            this.xPanel8.Name = "xPanel8";
            this.xPanel8.TabIndex = 106;
            // 
            // cb_money_symbol
            // 
            this.cb_money_symbol.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_money_symbol.Location = new System.Drawing.Point(6, 6);
            this.cb_money_symbol.Size = new System.Drawing.Size(188, 24);
            this.cb_money_symbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_money_symbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_money_symbol.Name = "cb_money_symbol";
            this.cb_money_symbol.TabIndex = 107;
            // 
            // panel26
            // 
            this.panel26.Margin = new System.Windows.Forms.Padding(0);
            this.panel26.Size = new System.Drawing.Size(1000, 52);
            this.panel26.Controls.Add(this.label27);
            this.panel26.Controls.Add(this.ck_base_noshow_updateprice);
            this.panel26.Controls.Add(this.ck_base_spgiveinfo);
            this.panel26.Controls.Add(this.ck_pos_notallow_czfuje);
            this.panel26.Controls.Add(this.ck_zl_zh);
            this.panel26.Name = "panel26";
            this.panel26.TabIndex = 108;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label27.Location = new System.Drawing.Point(20, 10);
            this.label27.Size = new System.Drawing.Size(220, 32);
            this.label27.Text = "其他";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label27.Name = "label27";
            this.label27.TabIndex = 109;
            // 
            // ck_base_noshow_updateprice
            // 
            this.ck_base_noshow_updateprice.AutoSize = false;
            this.ck_base_noshow_updateprice.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_noshow_updateprice.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_noshow_updateprice.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_noshow_updateprice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_noshow_updateprice.Location = new System.Drawing.Point(250, 10);
            this.ck_base_noshow_updateprice.Size = new System.Drawing.Size(125, 32);
            this.ck_base_noshow_updateprice.Text = "不显示改价";
            this.ck_base_noshow_updateprice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_noshow_updateprice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_noshow_updateprice.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_noshow_updateprice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_noshow_updateprice.FlatAppearance.BorderSize = 0;
            this.ck_base_noshow_updateprice.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_noshow_updateprice.Name = "ck_base_noshow_updateprice";
            this.ck_base_noshow_updateprice.TabIndex = 110;
            this.ck_base_noshow_updateprice.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_spgiveinfo
            // 
            this.ck_base_spgiveinfo.AutoSize = false;
            this.ck_base_spgiveinfo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_spgiveinfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_spgiveinfo.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_spgiveinfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_spgiveinfo.Location = new System.Drawing.Point(385, 10);
            this.ck_base_spgiveinfo.Size = new System.Drawing.Size(142, 32);
            this.ck_base_spgiveinfo.Text = "显示赠送信息";
            this.ck_base_spgiveinfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_spgiveinfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_spgiveinfo.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_spgiveinfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_spgiveinfo.FlatAppearance.BorderSize = 0;
            this.ck_base_spgiveinfo.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_spgiveinfo.Name = "ck_base_spgiveinfo";
            this.ck_base_spgiveinfo.TabIndex = 111;
            this.ck_base_spgiveinfo.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_pos_notallow_czfuje
            // 
            this.ck_pos_notallow_czfuje.AutoSize = false;
            this.ck_pos_notallow_czfuje.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_pos_notallow_czfuje.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_pos_notallow_czfuje.Image = global::UI.Properties.Resources.check_off;
            this.ck_pos_notallow_czfuje.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_pos_notallow_czfuje.Location = new System.Drawing.Point(537, 10);
            this.ck_pos_notallow_czfuje.Size = new System.Drawing.Size(193, 32);
            this.ck_pos_notallow_czfuje.Text = "储值卡不允许负余额";
            this.ck_pos_notallow_czfuje.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_pos_notallow_czfuje.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_pos_notallow_czfuje.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_pos_notallow_czfuje.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_pos_notallow_czfuje.FlatAppearance.BorderSize = 0;
            this.ck_pos_notallow_czfuje.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_pos_notallow_czfuje.Name = "ck_pos_notallow_czfuje";
            this.ck_pos_notallow_czfuje.TabIndex = 112;
            this.ck_pos_notallow_czfuje.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_zl_zh
            // 
            this.ck_zl_zh.AutoSize = false;
            this.ck_zl_zh.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_zl_zh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_zl_zh.Image = global::UI.Properties.Resources.check_off;
            this.ck_zl_zh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_zl_zh.Location = new System.Drawing.Point(740, 10);
            this.ck_zl_zh.Size = new System.Drawing.Size(142, 32);
            this.ck_zl_zh.Text = "重量单位转换";
            this.ck_zl_zh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_zl_zh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_zl_zh.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_zl_zh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_zl_zh.FlatAppearance.BorderSize = 0;
            this.ck_zl_zh.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_zl_zh.Name = "ck_zl_zh";
            this.ck_zl_zh.TabIndex = 113;
            this.ck_zl_zh.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel24
            // 
            this.panel24.Margin = new System.Windows.Forms.Padding(0);
            this.panel24.Size = new System.Drawing.Size(1000, 52);
            this.panel24.Controls.Add(this.label39);
            this.panel24.Controls.Add(this.ck_wmsp_nozk);
            this.panel24.Controls.Add(this.ck_cp_showchiledsp);
            this.panel24.Controls.Add(this.ck_is_czknoje_auto_cash);
            this.panel24.Controls.Add(this.ck_handupdateprice_nozdyh);
            this.panel24.Name = "panel24";
            this.panel24.TabIndex = 114;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label39.Location = new System.Drawing.Point(20, 10);
            this.label39.Size = new System.Drawing.Size(220, 32);
            this.label39.Text = "商品";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label39.Name = "label39";
            this.label39.TabIndex = 115;
            // 
            // ck_wmsp_nozk
            // 
            this.ck_wmsp_nozk.AutoSize = false;
            this.ck_wmsp_nozk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_wmsp_nozk.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_wmsp_nozk.Image = global::UI.Properties.Resources.check_off;
            this.ck_wmsp_nozk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_wmsp_nozk.Location = new System.Drawing.Point(250, 10);
            this.ck_wmsp_nozk.Size = new System.Drawing.Size(159, 32);
            this.ck_wmsp_nozk.Text = "外卖商品不打折";
            this.ck_wmsp_nozk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_wmsp_nozk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_wmsp_nozk.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_wmsp_nozk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_wmsp_nozk.FlatAppearance.BorderSize = 0;
            this.ck_wmsp_nozk.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_wmsp_nozk.Name = "ck_wmsp_nozk";
            this.ck_wmsp_nozk.TabIndex = 116;
            this.ck_wmsp_nozk.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_cp_showchiledsp
            // 
            this.ck_cp_showchiledsp.AutoSize = false;
            this.ck_cp_showchiledsp.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_cp_showchiledsp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_cp_showchiledsp.Image = global::UI.Properties.Resources.check_off;
            this.ck_cp_showchiledsp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_cp_showchiledsp.Location = new System.Drawing.Point(419, 10);
            this.ck_cp_showchiledsp.Size = new System.Drawing.Size(159, 32);
            this.ck_cp_showchiledsp.Text = "菜品显示子商品";
            this.ck_cp_showchiledsp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_cp_showchiledsp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_cp_showchiledsp.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_cp_showchiledsp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_cp_showchiledsp.FlatAppearance.BorderSize = 0;
            this.ck_cp_showchiledsp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_cp_showchiledsp.Name = "ck_cp_showchiledsp";
            this.ck_cp_showchiledsp.TabIndex = 117;
            this.ck_cp_showchiledsp.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_is_czknoje_auto_cash
            // 
            this.ck_is_czknoje_auto_cash.AutoSize = false;
            this.ck_is_czknoje_auto_cash.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_is_czknoje_auto_cash.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_is_czknoje_auto_cash.Image = global::UI.Properties.Resources.check_off;
            this.ck_is_czknoje_auto_cash.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_is_czknoje_auto_cash.Location = new System.Drawing.Point(588, 10);
            this.ck_is_czknoje_auto_cash.Size = new System.Drawing.Size(244, 32);
            this.ck_is_czknoje_auto_cash.Text = "储值卡无余额自动切换现金";
            this.ck_is_czknoje_auto_cash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_is_czknoje_auto_cash.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_is_czknoje_auto_cash.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_is_czknoje_auto_cash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_is_czknoje_auto_cash.FlatAppearance.BorderSize = 0;
            this.ck_is_czknoje_auto_cash.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_is_czknoje_auto_cash.Name = "ck_is_czknoje_auto_cash";
            this.ck_is_czknoje_auto_cash.TabIndex = 118;
            this.ck_is_czknoje_auto_cash.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_handupdateprice_nozdyh
            // 
            this.ck_handupdateprice_nozdyh.AutoSize = false;
            this.ck_handupdateprice_nozdyh.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_handupdateprice_nozdyh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_handupdateprice_nozdyh.Image = global::UI.Properties.Resources.check_off;
            this.ck_handupdateprice_nozdyh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_handupdateprice_nozdyh.Location = new System.Drawing.Point(842, 10);
            this.ck_handupdateprice_nozdyh.Size = new System.Drawing.Size(227, 32);
            this.ck_handupdateprice_nozdyh.Text = "手工改价不参与整单优惠";
            this.ck_handupdateprice_nozdyh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_handupdateprice_nozdyh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_handupdateprice_nozdyh.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_handupdateprice_nozdyh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_handupdateprice_nozdyh.FlatAppearance.BorderSize = 0;
            this.ck_handupdateprice_nozdyh.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_handupdateprice_nozdyh.Name = "ck_handupdateprice_nozdyh";
            this.ck_handupdateprice_nozdyh.TabIndex = 119;
            this.ck_handupdateprice_nozdyh.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel_print_tax
            // 
            this.panel_print_tax.Margin = new System.Windows.Forms.Padding(0);
            this.panel_print_tax.Size = new System.Drawing.Size(1000, 52);
            this.panel_print_tax.Controls.Add(this.label10);
            this.panel_print_tax.Controls.Add(this.cb_not_original_refund);
            this.panel_print_tax.Controls.Add(this.ck_pos_allow_more_th);
            this.panel_print_tax.Controls.Add(this.ck_realtimepromotion);
            this.panel_print_tax.Name = "panel_print_tax";
            this.panel_print_tax.TabIndex = 120;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(20, 10);
            this.label10.Size = new System.Drawing.Size(220, 32);
            this.label10.Text = "退货";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Name = "label10";
            this.label10.TabIndex = 121;
            // 
            // cb_not_original_refund
            // 
            this.cb_not_original_refund.AutoSize = false;
            this.cb_not_original_refund.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_not_original_refund.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_not_original_refund.Image = global::UI.Properties.Resources.check_off;
            this.cb_not_original_refund.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_not_original_refund.Location = new System.Drawing.Point(250, 10);
            this.cb_not_original_refund.Size = new System.Drawing.Size(125, 32);
            this.cb_not_original_refund.Text = "不原路退款";
            this.cb_not_original_refund.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_not_original_refund.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_not_original_refund.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_not_original_refund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_not_original_refund.FlatAppearance.BorderSize = 0;
            this.cb_not_original_refund.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_not_original_refund.Name = "cb_not_original_refund";
            this.cb_not_original_refund.TabIndex = 122;
            this.cb_not_original_refund.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_pos_allow_more_th
            // 
            this.ck_pos_allow_more_th.AutoSize = false;
            this.ck_pos_allow_more_th.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_pos_allow_more_th.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_pos_allow_more_th.Image = global::UI.Properties.Resources.check_off;
            this.ck_pos_allow_more_th.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_pos_allow_more_th.Location = new System.Drawing.Point(385, 10);
            this.ck_pos_allow_more_th.Size = new System.Drawing.Size(142, 32);
            this.ck_pos_allow_more_th.Text = "允许多次退货";
            this.ck_pos_allow_more_th.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_pos_allow_more_th.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_pos_allow_more_th.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_pos_allow_more_th.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_pos_allow_more_th.FlatAppearance.BorderSize = 0;
            this.ck_pos_allow_more_th.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_pos_allow_more_th.Name = "ck_pos_allow_more_th";
            this.ck_pos_allow_more_th.TabIndex = 123;
            this.ck_pos_allow_more_th.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_realtimepromotion
            // 
            this.ck_realtimepromotion.AutoSize = false;
            this.ck_realtimepromotion.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_realtimepromotion.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_realtimepromotion.Image = global::UI.Properties.Resources.check_off;
            this.ck_realtimepromotion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_realtimepromotion.Location = new System.Drawing.Point(537, 10);
            this.ck_realtimepromotion.Size = new System.Drawing.Size(142, 32);
            this.ck_realtimepromotion.Text = "实时计算促销";
            this.ck_realtimepromotion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_realtimepromotion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_realtimepromotion.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_realtimepromotion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_realtimepromotion.FlatAppearance.BorderSize = 0;
            this.ck_realtimepromotion.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_realtimepromotion.Name = "ck_realtimepromotion";
            this.ck_realtimepromotion.TabIndex = 124;
            this.ck_realtimepromotion.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel20
            // 
            this.panel20.Margin = new System.Windows.Forms.Padding(0);
            this.panel20.Size = new System.Drawing.Size(1000, 52);
            this.panel20.Controls.Add(this.label38);
            this.panel20.Controls.Add(this.xPanel19);
            this.panel20.Name = "panel20";
            this.panel20.TabIndex = 125;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label38.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label38.Location = new System.Drawing.Point(20, 10);
            this.label38.Size = new System.Drawing.Size(220, 32);
            this.label38.Text = "促销计算";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label38.Name = "label38";
            this.label38.TabIndex = 126;
            // 
            // xPanel19
            // 
            this.xPanel19._BackColor = System.Drawing.Color.White;
            this.xPanel19._Border = 1;
            this.xPanel19._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel19._Radius = 6;
            this.xPanel19.BackColor = System.Drawing.Color.Transparent;
            this.xPanel19.Location = new System.Drawing.Point(250, 8);
            this.xPanel19.Size = new System.Drawing.Size(200, 36);
            this.xPanel19.Controls.Add(this.cb_promotefindmode);
            this.xPanel19.Name = "xPanel19";
            this.xPanel19.TabIndex = 127;
            // 
            // cb_promotefindmode
            // 
            this.cb_promotefindmode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_promotefindmode.Location = new System.Drawing.Point(6, 6);
            this.cb_promotefindmode.Size = new System.Drawing.Size(188, 24);
            this.cb_promotefindmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_promotefindmode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_promotefindmode.Name = "cb_promotefindmode";
            this.cb_promotefindmode.TabIndex = 128;
            // 
            // panel_print_currency_symbol
            // 
            this.panel_print_currency_symbol.Margin = new System.Windows.Forms.Padding(0);
            this.panel_print_currency_symbol.Size = new System.Drawing.Size(1000, 52);
            this.panel_print_currency_symbol.Controls.Add(this.label40);
            this.panel_print_currency_symbol.Controls.Add(this.cb_print_currency_symbol);
            this.panel_print_currency_symbol.Controls.Add(this.cb_print_sp_tax);
            this.panel_print_currency_symbol.Controls.Add(this.cb_jb_print_hangandpromote_yh);
            this.panel_print_currency_symbol.Name = "panel_print_currency_symbol";
            this.panel_print_currency_symbol.TabIndex = 129;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label40.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label40.Location = new System.Drawing.Point(20, 10);
            this.label40.Size = new System.Drawing.Size(220, 32);
            this.label40.Text = "小票打印";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.Name = "label40";
            this.label40.TabIndex = 130;
            // 
            // cb_print_currency_symbol
            // 
            this.cb_print_currency_symbol.AutoSize = false;
            this.cb_print_currency_symbol.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_print_currency_symbol.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_print_currency_symbol.Image = global::UI.Properties.Resources.check_off;
            this.cb_print_currency_symbol.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_print_currency_symbol.Location = new System.Drawing.Point(250, 10);
            this.cb_print_currency_symbol.Size = new System.Drawing.Size(142, 32);
            this.cb_print_currency_symbol.Text = "打印货币符号";
            this.cb_print_currency_symbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_print_currency_symbol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_print_currency_symbol.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_print_currency_symbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_print_currency_symbol.FlatAppearance.BorderSize = 0;
            this.cb_print_currency_symbol.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_print_currency_symbol.Name = "cb_print_currency_symbol";
            this.cb_print_currency_symbol.TabIndex = 131;
            this.cb_print_currency_symbol.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // cb_print_sp_tax
            // 
            this.cb_print_sp_tax.AutoSize = false;
            this.cb_print_sp_tax.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_print_sp_tax.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_print_sp_tax.Image = global::UI.Properties.Resources.check_off;
            this.cb_print_sp_tax.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_print_sp_tax.Location = new System.Drawing.Point(402, 10);
            this.cb_print_sp_tax.Size = new System.Drawing.Size(142, 32);
            this.cb_print_sp_tax.Text = "打印商品税额";
            this.cb_print_sp_tax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_print_sp_tax.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_print_sp_tax.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_print_sp_tax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_print_sp_tax.FlatAppearance.BorderSize = 0;
            this.cb_print_sp_tax.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_print_sp_tax.Name = "cb_print_sp_tax";
            this.cb_print_sp_tax.TabIndex = 132;
            this.cb_print_sp_tax.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // cb_jb_print_hangandpromote_yh
            // 
            this.cb_jb_print_hangandpromote_yh.AutoSize = false;
            this.cb_jb_print_hangandpromote_yh.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_jb_print_hangandpromote_yh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_jb_print_hangandpromote_yh.Image = global::UI.Properties.Resources.check_off;
            this.cb_jb_print_hangandpromote_yh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_jb_print_hangandpromote_yh.Location = new System.Drawing.Point(554, 10);
            this.cb_jb_print_hangandpromote_yh.Size = new System.Drawing.Size(244, 32);
            this.cb_jb_print_hangandpromote_yh.Text = "交班单打印挂单和促销优惠";
            this.cb_jb_print_hangandpromote_yh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_jb_print_hangandpromote_yh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_jb_print_hangandpromote_yh.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_jb_print_hangandpromote_yh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_jb_print_hangandpromote_yh.FlatAppearance.BorderSize = 0;
            this.cb_jb_print_hangandpromote_yh.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_jb_print_hangandpromote_yh.Name = "cb_jb_print_hangandpromote_yh";
            this.cb_jb_print_hangandpromote_yh.TabIndex = 133;
            this.cb_jb_print_hangandpromote_yh.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel30
            // 
            this.panel30.Margin = new System.Windows.Forms.Padding(0);
            this.panel30.Size = new System.Drawing.Size(1000, 52);
            this.panel30.Controls.Add(this.label34);
            this.panel30.Controls.Add(this.xPanel18);
            this.panel30.Name = "panel30";
            this.panel30.TabIndex = 134;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label34.Location = new System.Drawing.Point(20, 10);
            this.label34.Size = new System.Drawing.Size(220, 32);
            this.label34.Text = "打印小数位";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label34.Name = "label34";
            this.label34.TabIndex = 135;
            // 
            // xPanel18
            // 
            this.xPanel18._BackColor = System.Drawing.Color.White;
            this.xPanel18._Border = 1;
            this.xPanel18._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel18._Radius = 6;
            this.xPanel18.BackColor = System.Drawing.Color.Transparent;
            this.xPanel18.Location = new System.Drawing.Point(250, 8);
            this.xPanel18.Size = new System.Drawing.Size(200, 36);
            this.xPanel18.Controls.Add(this.cb_print_xs);
            this.xPanel18.Name = "xPanel18";
            this.xPanel18.TabIndex = 136;
            // 
            // cb_print_xs
            // 
            this.cb_print_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_print_xs.Location = new System.Drawing.Point(6, 6);
            this.cb_print_xs.Size = new System.Drawing.Size(188, 24);
            this.cb_print_xs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_print_xs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_print_xs.Name = "cb_print_xs";
            this.cb_print_xs.TabIndex = 137;
            // 
            // panel_print_sl_xs
            // 
            this.panel_print_sl_xs.Margin = new System.Windows.Forms.Padding(0);
            this.panel_print_sl_xs.Size = new System.Drawing.Size(1000, 52);
            this.panel_print_sl_xs.Controls.Add(this.label35);
            this.panel_print_sl_xs.Controls.Add(this.p1);
            this.panel_print_sl_xs.Name = "panel_print_sl_xs";
            this.panel_print_sl_xs.TabIndex = 138;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label35.Location = new System.Drawing.Point(20, 10);
            this.label35.Size = new System.Drawing.Size(220, 32);
            this.label35.Text = "数量小数位";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label35.Name = "label35";
            this.label35.TabIndex = 139;
            // 
            // p1
            // 
            this.p1._BackColor = System.Drawing.Color.White;
            this.p1._Border = 1;
            this.p1._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.p1._Radius = 6;
            this.p1.BackColor = System.Drawing.Color.Transparent;
            this.p1.Location = new System.Drawing.Point(250, 8);
            this.p1.Size = new System.Drawing.Size(200, 36);
            this.p1.Controls.Add(this.txt_print_sl_xs);
            this.p1.Name = "p1";
            this.p1.TabIndex = 140;
            // 
            // txt_print_sl_xs
            // 
            this.txt_print_sl_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_print_sl_xs.Location = new System.Drawing.Point(6, 6);
            this.txt_print_sl_xs.Size = new System.Drawing.Size(188, 24);
            this.txt_print_sl_xs.Name = "txt_print_sl_xs";
            this.txt_print_sl_xs.TabIndex = 141;
            // 
            // panel_print_dj_xs
            // 
            this.panel_print_dj_xs.Margin = new System.Windows.Forms.Padding(0);
            this.panel_print_dj_xs.Size = new System.Drawing.Size(1000, 52);
            this.panel_print_dj_xs.Controls.Add(this.label36);
            this.panel_print_dj_xs.Controls.Add(this.p2);
            this.panel_print_dj_xs.Name = "panel_print_dj_xs";
            this.panel_print_dj_xs.TabIndex = 142;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label36.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label36.Location = new System.Drawing.Point(20, 10);
            this.label36.Size = new System.Drawing.Size(220, 32);
            this.label36.Text = "单价小数位";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label36.Name = "label36";
            this.label36.TabIndex = 143;
            // 
            // p2
            // 
            this.p2._BackColor = System.Drawing.Color.White;
            this.p2._Border = 1;
            this.p2._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.p2._Radius = 6;
            this.p2.BackColor = System.Drawing.Color.Transparent;
            this.p2.Location = new System.Drawing.Point(250, 8);
            this.p2.Size = new System.Drawing.Size(200, 36);
            this.p2.Controls.Add(this.txt_print_dj_xs);
            this.p2.Name = "p2";
            this.p2.TabIndex = 144;
            // 
            // txt_print_dj_xs
            // 
            this.txt_print_dj_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_print_dj_xs.Location = new System.Drawing.Point(6, 6);
            this.txt_print_dj_xs.Size = new System.Drawing.Size(188, 24);
            this.txt_print_dj_xs.Name = "txt_print_dj_xs";
            this.txt_print_dj_xs.TabIndex = 145;
            // 
            // panel_print_je_xs
            // 
            this.panel_print_je_xs.Margin = new System.Windows.Forms.Padding(0);
            this.panel_print_je_xs.Size = new System.Drawing.Size(1000, 52);
            this.panel_print_je_xs.Controls.Add(this.label37);
            this.panel_print_je_xs.Controls.Add(this.p3);
            this.panel_print_je_xs.Name = "panel_print_je_xs";
            this.panel_print_je_xs.TabIndex = 146;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label37.Location = new System.Drawing.Point(20, 10);
            this.label37.Size = new System.Drawing.Size(220, 32);
            this.label37.Text = "金额小数位";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label37.Name = "label37";
            this.label37.TabIndex = 147;
            // 
            // p3
            // 
            this.p3._BackColor = System.Drawing.Color.White;
            this.p3._Border = 1;
            this.p3._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.p3._Radius = 6;
            this.p3.BackColor = System.Drawing.Color.Transparent;
            this.p3.Location = new System.Drawing.Point(250, 8);
            this.p3.Size = new System.Drawing.Size(200, 36);
            this.p3.Controls.Add(this.txt_print_je_xs);
            this.p3.Name = "p3";
            this.p3.TabIndex = 148;
            // 
            // txt_print_je_xs
            // 
            this.txt_print_je_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_print_je_xs.Location = new System.Drawing.Point(6, 6);
            this.txt_print_je_xs.Size = new System.Drawing.Size(188, 24);
            this.txt_print_je_xs.Name = "txt_print_je_xs";
            this.txt_print_je_xs.TabIndex = 149;
            // 
            // panel_print_zfyh_title
            // 
            this.panel_print_zfyh_title.Margin = new System.Windows.Forms.Padding(0);
            this.panel_print_zfyh_title.Size = new System.Drawing.Size(1000, 52);
            this.panel_print_zfyh_title.Controls.Add(this.label59);
            this.panel_print_zfyh_title.Controls.Add(this.xPanel35);
            this.panel_print_zfyh_title.Name = "panel_print_zfyh_title";
            this.panel_print_zfyh_title.TabIndex = 150;
            // 
            // label59
            // 
            this.label59.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label59.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label59.Location = new System.Drawing.Point(20, 10);
            this.label59.Size = new System.Drawing.Size(220, 32);
            this.label59.Text = "支付优惠标题";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label59.Name = "label59";
            this.label59.TabIndex = 151;
            // 
            // xPanel35
            // 
            this.xPanel35._BackColor = System.Drawing.Color.White;
            this.xPanel35._Border = 1;
            this.xPanel35._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel35._Radius = 6;
            this.xPanel35.BackColor = System.Drawing.Color.Transparent;
            this.xPanel35.Location = new System.Drawing.Point(250, 8);
            this.xPanel35.Size = new System.Drawing.Size(200, 36);
            this.xPanel35.Controls.Add(this.txt_print_zfyh_title);
            this.xPanel35.Name = "xPanel35";
            this.xPanel35.TabIndex = 152;
            // 
            // txt_print_zfyh_title
            // 
            this.txt_print_zfyh_title.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_print_zfyh_title.Location = new System.Drawing.Point(6, 6);
            this.txt_print_zfyh_title.Size = new System.Drawing.Size(188, 24);
            this.txt_print_zfyh_title.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_print_zfyh_title.Name = "txt_print_zfyh_title";
            this.txt_print_zfyh_title.TabIndex = 153;
            // 
            // panel16
            // 
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Size = new System.Drawing.Size(1000, 52);
            this.panel16.Controls.Add(this.label33);
            this.panel16.Controls.Add(this.ck_pos_pay_cssptm);
            this.panel16.Controls.Add(this.ck_base_auto_printlable);
            this.panel16.Controls.Add(this.btn_base_auto_printlable_sp);
            this.panel16.Controls.Add(this.ck_base_lx_auto_printlable);
            this.panel16.Controls.Add(this.ck_printclearlist);
            this.panel16.Controls.Add(this.ck_queryselfshop);
            this.panel16.Name = "panel16";
            this.panel16.TabIndex = 154;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label33.Location = new System.Drawing.Point(20, 10);
            this.label33.Size = new System.Drawing.Size(220, 32);
            this.label33.Text = "标签";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.Name = "label33";
            this.label33.TabIndex = 155;
            // 
            // ck_pos_pay_cssptm
            // 
            this.ck_pos_pay_cssptm.AutoSize = false;
            this.ck_pos_pay_cssptm.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_pos_pay_cssptm.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_pos_pay_cssptm.Image = global::UI.Properties.Resources.check_off;
            this.ck_pos_pay_cssptm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_pos_pay_cssptm.Location = new System.Drawing.Point(250, 10);
            this.ck_pos_pay_cssptm.Size = new System.Drawing.Size(193, 32);
            this.ck_pos_pay_cssptm.Text = "收款时打印商品条码";
            this.ck_pos_pay_cssptm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_pos_pay_cssptm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_pos_pay_cssptm.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_pos_pay_cssptm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_pos_pay_cssptm.FlatAppearance.BorderSize = 0;
            this.ck_pos_pay_cssptm.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_pos_pay_cssptm.Name = "ck_pos_pay_cssptm";
            this.ck_pos_pay_cssptm.TabIndex = 156;
            this.ck_pos_pay_cssptm.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_base_auto_printlable
            // 
            this.ck_base_auto_printlable.AutoSize = false;
            this.ck_base_auto_printlable.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_auto_printlable.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_auto_printlable.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_auto_printlable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_auto_printlable.Location = new System.Drawing.Point(453, 10);
            this.ck_base_auto_printlable.Size = new System.Drawing.Size(142, 32);
            this.ck_base_auto_printlable.Text = "自动打印标签";
            this.ck_base_auto_printlable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_auto_printlable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_auto_printlable.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_auto_printlable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_auto_printlable.FlatAppearance.BorderSize = 0;
            this.ck_base_auto_printlable.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_auto_printlable.Name = "ck_base_auto_printlable";
            this.ck_base_auto_printlable.TabIndex = 157;
            this.ck_base_auto_printlable.CheckedChanged += new System.EventHandler(this.ck_base_auto_printlable_CheckedChanged);
            // 
            // btn_base_auto_printlable_sp
            // 
            this.btn_base_auto_printlable_sp._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_base_auto_printlable_sp._Border = 0;
            this.btn_base_auto_printlable_sp._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_base_auto_printlable_sp._ForeColor = System.Drawing.Color.White;
            this.btn_base_auto_printlable_sp._Radius = 6;
            this.btn_base_auto_printlable_sp.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_base_auto_printlable_sp.Location = new System.Drawing.Point(605, 8);
            this.btn_base_auto_printlable_sp.Size = new System.Drawing.Size(110, 36);
            this.btn_base_auto_printlable_sp.Text = "选择商品";
            this.btn_base_auto_printlable_sp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_base_auto_printlable_sp.Name = "btn_base_auto_printlable_sp";
            this.btn_base_auto_printlable_sp.TabIndex = 158;
            this.btn_base_auto_printlable_sp.Click += new System.EventHandler(this.btn_base_auto_printlable_sp_Click);
            // 
            // ck_base_lx_auto_printlable
            // 
            this.ck_base_lx_auto_printlable.AutoSize = false;
            this.ck_base_lx_auto_printlable.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_base_lx_auto_printlable.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_base_lx_auto_printlable.Image = global::UI.Properties.Resources.check_off;
            this.ck_base_lx_auto_printlable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_lx_auto_printlable.Location = new System.Drawing.Point(725, 10);
            this.ck_base_lx_auto_printlable.Size = new System.Drawing.Size(142, 32);
            this.ck_base_lx_auto_printlable.Text = "连续自动打印";
            this.ck_base_lx_auto_printlable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_base_lx_auto_printlable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_base_lx_auto_printlable.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_base_lx_auto_printlable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_base_lx_auto_printlable.FlatAppearance.BorderSize = 0;
            this.ck_base_lx_auto_printlable.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_base_lx_auto_printlable.Name = "ck_base_lx_auto_printlable";
            this.ck_base_lx_auto_printlable.TabIndex = 159;
            this.ck_base_lx_auto_printlable.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_printclearlist
            // 
            this.ck_printclearlist.AutoSize = false;
            this.ck_printclearlist.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_printclearlist.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_printclearlist.Image = global::UI.Properties.Resources.check_off;
            this.ck_printclearlist.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_printclearlist.Location = new System.Drawing.Point(877, 10);
            this.ck_printclearlist.Size = new System.Drawing.Size(159, 32);
            this.ck_printclearlist.Text = "打印后清空列表";
            this.ck_printclearlist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_printclearlist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_printclearlist.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_printclearlist.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_printclearlist.FlatAppearance.BorderSize = 0;
            this.ck_printclearlist.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_printclearlist.Name = "ck_printclearlist";
            this.ck_printclearlist.TabIndex = 160;
            this.ck_printclearlist.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // ck_queryselfshop
            // 
            this.ck_queryselfshop.AutoSize = false;
            this.ck_queryselfshop.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_queryselfshop.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_queryselfshop.Image = global::UI.Properties.Resources.check_off;
            this.ck_queryselfshop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_queryselfshop.Location = new System.Drawing.Point(1046, 10);
            this.ck_queryselfshop.Size = new System.Drawing.Size(159, 32);
            this.ck_queryselfshop.Text = "只查询本店商品";
            this.ck_queryselfshop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_queryselfshop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_queryselfshop.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_queryselfshop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_queryselfshop.FlatAppearance.BorderSize = 0;
            this.ck_queryselfshop.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_queryselfshop.Name = "ck_queryselfshop";
            this.ck_queryselfshop.TabIndex = 161;
            this.ck_queryselfshop.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel27
            // 
            this.panel27.Margin = new System.Windows.Forms.Padding(0);
            this.panel27.Size = new System.Drawing.Size(1000, 52);
            this.panel27.Controls.Add(this.label31);
            this.panel27.Controls.Add(this.xPanel16);
            this.panel27.Name = "panel27";
            this.panel27.TabIndex = 162;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label31.Location = new System.Drawing.Point(20, 10);
            this.label31.Size = new System.Drawing.Size(220, 32);
            this.label31.Text = "条码标签打印机";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label31.Name = "label31";
            this.label31.TabIndex = 163;
            // 
            // xPanel16
            // 
            this.xPanel16._BackColor = System.Drawing.Color.White;
            this.xPanel16._Border = 1;
            this.xPanel16._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel16._Radius = 6;
            this.xPanel16.BackColor = System.Drawing.Color.Transparent;
            this.xPanel16.Location = new System.Drawing.Point(250, 8);
            this.xPanel16.Size = new System.Drawing.Size(200, 36);
            this.xPanel16.Controls.Add(this.cb_printlable_barcode);
            this.xPanel16.Name = "xPanel16";
            this.xPanel16.TabIndex = 164;
            // 
            // cb_printlable_barcode
            // 
            this.cb_printlable_barcode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printlable_barcode.Location = new System.Drawing.Point(6, 6);
            this.cb_printlable_barcode.Size = new System.Drawing.Size(188, 24);
            this.cb_printlable_barcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_printlable_barcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printlable_barcode.Name = "cb_printlable_barcode";
            this.cb_printlable_barcode.TabIndex = 165;
            // 
            // panel28
            // 
            this.panel28.Margin = new System.Windows.Forms.Padding(0);
            this.panel28.Size = new System.Drawing.Size(1000, 52);
            this.panel28.Controls.Add(this.label32);
            this.panel28.Controls.Add(this.xPanel17);
            this.panel28.Name = "panel28";
            this.panel28.TabIndex = 166;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label32.Location = new System.Drawing.Point(20, 10);
            this.label32.Size = new System.Drawing.Size(220, 32);
            this.label32.Text = "价签打印机";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label32.Name = "label32";
            this.label32.TabIndex = 167;
            // 
            // xPanel17
            // 
            this.xPanel17._BackColor = System.Drawing.Color.White;
            this.xPanel17._Border = 1;
            this.xPanel17._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel17._Radius = 6;
            this.xPanel17.BackColor = System.Drawing.Color.Transparent;
            this.xPanel17.Location = new System.Drawing.Point(250, 8);
            this.xPanel17.Size = new System.Drawing.Size(200, 36);
            this.xPanel17.Controls.Add(this.cb_printlable_price);
            this.xPanel17.Name = "xPanel17";
            this.xPanel17.TabIndex = 168;
            // 
            // cb_printlable_price
            // 
            this.cb_printlable_price.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_printlable_price.Location = new System.Drawing.Point(6, 6);
            this.cb_printlable_price.Size = new System.Drawing.Size(188, 24);
            this.cb_printlable_price.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_printlable_price.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_printlable_price.Name = "cb_printlable_price";
            this.cb_printlable_price.TabIndex = 169;
            // 
            // panel17
            // 
            this.panel17.Margin = new System.Windows.Forms.Padding(0);
            this.panel17.Size = new System.Drawing.Size(1000, 52);
            this.panel17.Controls.Add(this.label20);
            this.panel17.Controls.Add(this.xPanel20);
            this.panel17.Name = "panel17";
            this.panel17.TabIndex = 170;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(20, 10);
            this.label20.Size = new System.Drawing.Size(220, 32);
            this.label20.Text = "标签单价小数位";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Name = "label20";
            this.label20.TabIndex = 171;
            // 
            // xPanel20
            // 
            this.xPanel20._BackColor = System.Drawing.Color.White;
            this.xPanel20._Border = 1;
            this.xPanel20._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel20._Radius = 6;
            this.xPanel20.BackColor = System.Drawing.Color.Transparent;
            this.xPanel20.Location = new System.Drawing.Point(250, 8);
            this.xPanel20.Size = new System.Drawing.Size(200, 36);
            this.xPanel20.Controls.Add(this.cb_label_dj_xs);
            this.xPanel20.Name = "xPanel20";
            this.xPanel20.TabIndex = 172;
            // 
            // cb_label_dj_xs
            // 
            this.cb_label_dj_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_label_dj_xs.Location = new System.Drawing.Point(6, 6);
            this.cb_label_dj_xs.Size = new System.Drawing.Size(188, 24);
            this.cb_label_dj_xs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_label_dj_xs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_label_dj_xs.Name = "cb_label_dj_xs";
            this.cb_label_dj_xs.TabIndex = 173;
            // 
            // panel5
            // 
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Size = new System.Drawing.Size(1000, 52);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.xPanel1);
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 174;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.Location = new System.Drawing.Point(20, 10);
            this.label3.Size = new System.Drawing.Size(220, 32);
            this.label3.Text = "电子秤条码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Name = "label3";
            this.label3.TabIndex = 175;
            // 
            // xPanel1
            // 
            this.xPanel1._BackColor = System.Drawing.Color.White;
            this.xPanel1._Border = 1;
            this.xPanel1._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel1._Radius = 6;
            this.xPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xPanel1.Location = new System.Drawing.Point(250, 8);
            this.xPanel1.Size = new System.Drawing.Size(200, 36);
            this.xPanel1.Controls.Add(this.cb_scale_plu);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.TabIndex = 176;
            // 
            // cb_scale_plu
            // 
            this.cb_scale_plu.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_scale_plu.Location = new System.Drawing.Point(6, 6);
            this.cb_scale_plu.Size = new System.Drawing.Size(188, 24);
            this.cb_scale_plu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_scale_plu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_scale_plu.Name = "cb_scale_plu";
            this.cb_scale_plu.TabIndex = 177;
            // 
            // panel31
            // 
            this.panel31.Margin = new System.Windows.Forms.Padding(0);
            this.panel31.Size = new System.Drawing.Size(1000, 52);
            this.panel31.Controls.Add(this.label19);
            this.panel31.Controls.Add(this.xPanel21);
            this.panel31.Name = "panel31";
            this.panel31.TabIndex = 178;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(20, 10);
            this.label19.Size = new System.Drawing.Size(220, 32);
            this.label19.Text = "电子秤条码2";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Name = "label19";
            this.label19.TabIndex = 179;
            // 
            // xPanel21
            // 
            this.xPanel21._BackColor = System.Drawing.Color.White;
            this.xPanel21._Border = 1;
            this.xPanel21._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel21._Radius = 6;
            this.xPanel21.BackColor = System.Drawing.Color.Transparent;
            this.xPanel21.Location = new System.Drawing.Point(250, 8);
            this.xPanel21.Size = new System.Drawing.Size(200, 36);
            this.xPanel21.Controls.Add(this.cb_scale_plu2);
            this.xPanel21.Name = "xPanel21";
            this.xPanel21.TabIndex = 180;
            // 
            // cb_scale_plu2
            // 
            this.cb_scale_plu2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_scale_plu2.Location = new System.Drawing.Point(6, 6);
            this.cb_scale_plu2.Size = new System.Drawing.Size(188, 24);
            this.cb_scale_plu2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_scale_plu2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_scale_plu2.Name = "cb_scale_plu2";
            this.cb_scale_plu2.TabIndex = 181;
            // 
            // panel7
            // 
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Size = new System.Drawing.Size(1000, 52);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.PNL_02_01_24);
            this.panel7.Controls.Add(this.xPanel12);
            this.panel7.Controls.Add(this.xPanel13);
            this.panel7.Controls.Add(this.xPanel3);
            this.panel7.Controls.Add(this.xPanel14);
            this.panel7.Name = "panel7";
            this.panel7.TabIndex = 182;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(20, 10);
            this.label11.Size = new System.Drawing.Size(220, 32);
            this.label11.Text = "秤标识";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Name = "label11";
            this.label11.TabIndex = 183;
            // 
            // PNL_02_01_24
            // 
            this.PNL_02_01_24._BackColor = System.Drawing.Color.White;
            this.PNL_02_01_24._Border = 1;
            this.PNL_02_01_24._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.PNL_02_01_24._Radius = 6;
            this.PNL_02_01_24.BackColor = System.Drawing.Color.Transparent;
            this.PNL_02_01_24.Location = new System.Drawing.Point(250, 8);
            this.PNL_02_01_24.Size = new System.Drawing.Size(200, 36);
            this.PNL_02_01_24.Controls.Add(this.txt_scale_flag);
            this.PNL_02_01_24.Name = "PNL_02_01_24";
            this.PNL_02_01_24.TabIndex = 184;
            // 
            // txt_scale_flag
            // 
            this.txt_scale_flag.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_scale_flag.Location = new System.Drawing.Point(6, 6);
            this.txt_scale_flag.Size = new System.Drawing.Size(188, 24);
            this.txt_scale_flag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_scale_flag.Name = "txt_scale_flag";
            this.txt_scale_flag.TabIndex = 185;
            // 
            // xPanel12
            // 
            this.xPanel12._BackColor = System.Drawing.Color.White;
            this.xPanel12._Border = 1;
            this.xPanel12._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel12._Radius = 6;
            this.xPanel12.BackColor = System.Drawing.Color.Transparent;
            this.xPanel12.Location = new System.Drawing.Point(460, 8);
            this.xPanel12.Size = new System.Drawing.Size(200, 36);
            this.xPanel12.Controls.Add(this.txt_scale_cz_xs);
            this.xPanel12.Name = "xPanel12";
            this.xPanel12.TabIndex = 186;
            // 
            // txt_scale_cz_xs
            // 
            this.txt_scale_cz_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_scale_cz_xs.Location = new System.Drawing.Point(6, 6);
            this.txt_scale_cz_xs.Size = new System.Drawing.Size(188, 24);
            this.txt_scale_cz_xs.Name = "txt_scale_cz_xs";
            this.txt_scale_cz_xs.TabIndex = 187;
            // 
            // xPanel13
            // 
            this.xPanel13._BackColor = System.Drawing.Color.White;
            this.xPanel13._Border = 1;
            this.xPanel13._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel13._Radius = 6;
            this.xPanel13.BackColor = System.Drawing.Color.Transparent;
            this.xPanel13.Location = new System.Drawing.Point(670, 8);
            this.xPanel13.Size = new System.Drawing.Size(200, 36);
            this.xPanel13.Controls.Add(this.txt_scale_jj_xs);
            this.xPanel13.Name = "xPanel13";
            this.xPanel13.TabIndex = 188;
            // 
            // txt_scale_jj_xs
            // 
            this.txt_scale_jj_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_scale_jj_xs.Location = new System.Drawing.Point(6, 6);
            this.txt_scale_jj_xs.Size = new System.Drawing.Size(188, 24);
            this.txt_scale_jj_xs.Name = "txt_scale_jj_xs";
            this.txt_scale_jj_xs.TabIndex = 189;
            // 
            // xPanel3
            // 
            this.xPanel3._BackColor = System.Drawing.Color.White;
            this.xPanel3._Border = 1;
            this.xPanel3._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel3._Radius = 6;
            this.xPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xPanel3.Location = new System.Drawing.Point(880, 8);
            this.xPanel3.Size = new System.Drawing.Size(200, 36);
            this.xPanel3.Controls.Add(this.txt_scale_dj_xs);
            this.xPanel3.Name = "xPanel3";
            this.xPanel3.TabIndex = 190;
            // 
            // txt_scale_dj_xs
            // 
            this.txt_scale_dj_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_scale_dj_xs.Location = new System.Drawing.Point(6, 6);
            this.txt_scale_dj_xs.Size = new System.Drawing.Size(188, 24);
            this.txt_scale_dj_xs.Name = "txt_scale_dj_xs";
            this.txt_scale_dj_xs.TabIndex = 191;
            // 
            // xPanel14
            // 
            this.xPanel14._BackColor = System.Drawing.Color.White;
            this.xPanel14._Border = 1;
            this.xPanel14._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel14._Radius = 6;
            this.xPanel14.BackColor = System.Drawing.Color.Transparent;
            this.xPanel14.Location = new System.Drawing.Point(1090, 8);
            this.xPanel14.Size = new System.Drawing.Size(200, 36);
            this.xPanel14.Controls.Add(this.txt_scale_je_xs);
            this.xPanel14.Name = "xPanel14";
            this.xPanel14.TabIndex = 192;
            // 
            // txt_scale_je_xs
            // 
            this.txt_scale_je_xs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_scale_je_xs.Location = new System.Drawing.Point(6, 6);
            this.txt_scale_je_xs.Size = new System.Drawing.Size(188, 24);
            this.txt_scale_je_xs.Name = "txt_scale_je_xs";
            this.txt_scale_je_xs.TabIndex = 193;
            // 
            // panel12
            // 
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Size = new System.Drawing.Size(1000, 52);
            this.panel12.Controls.Add(this.label18);
            this.panel12.Controls.Add(this.ck_13);
            this.panel12.Name = "panel12";
            this.panel12.TabIndex = 194;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label18.Location = new System.Drawing.Point(20, 10);
            this.label18.Size = new System.Drawing.Size(220, 32);
            this.label18.Text = "";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Name = "label18";
            this.label18.TabIndex = 195;
            // 
            // ck_13
            // 
            this.ck_13.AutoSize = false;
            this.ck_13.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_13.Image = global::UI.Properties.Resources.check_off;
            this.ck_13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_13.Location = new System.Drawing.Point(250, 10);
            this.ck_13.Size = new System.Drawing.Size(210, 32);
            this.ck_13.Text = "13位条码按调价处理";
            this.ck_13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_13.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_13.FlatAppearance.BorderSize = 0;
            this.ck_13.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_13.Name = "ck_13";
            this.ck_13.TabIndex = 196;
            this.ck_13.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel13
            // 
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Size = new System.Drawing.Size(1000, 52);
            this.panel13.Controls.Add(this.ck_bak);
            this.panel13.Name = "panel13";
            this.panel13.TabIndex = 197;
            // 
            // ck_bak
            // 
            this.ck_bak.AutoSize = false;
            this.ck_bak.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ck_bak.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ck_bak.Image = global::UI.Properties.Resources.check_off;
            this.ck_bak.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_bak.Location = new System.Drawing.Point(250, 10);
            this.ck_bak.Size = new System.Drawing.Size(142, 32);
            this.ck_bak.Text = "启用数据备份";
            this.ck_bak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ck_bak.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ck_bak.Appearance = System.Windows.Forms.Appearance.Button;
            this.ck_bak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ck_bak.FlatAppearance.BorderSize = 0;
            this.ck_bak.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.ck_bak.Name = "ck_bak";
            this.ck_bak.TabIndex = 198;
            this.ck_bak.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // panel_bak
            // 
            this.panel_bak.Margin = new System.Windows.Forms.Padding(0);
            this.panel_bak.Size = new System.Drawing.Size(1000, 52);
            this.panel_bak.Controls.Add(this.label1);
            this.panel_bak.Name = "panel_bak";
            this.panel_bak.TabIndex = 199;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(20, 10);
            this.label1.Size = new System.Drawing.Size(220, 32);
            this.label1.Text = "";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Name = "label1";
            this.label1.TabIndex = 200;
            // 
            // panel15
            // 
            this.panel15.Margin = new System.Windows.Forms.Padding(0);
            this.panel15.Size = new System.Drawing.Size(1000, 52);
            this.panel15.Controls.Add(this.label42);
            this.panel15.Controls.Add(this.xPanel15);
            this.panel15.Controls.Add(this.xLabel1);
            this.panel15.Name = "panel15";
            this.panel15.TabIndex = 201;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label42.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label42.Location = new System.Drawing.Point(20, 10);
            this.label42.Size = new System.Drawing.Size(220, 32);
            this.label42.Text = "备份路径";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label42.Name = "label42";
            this.label42.TabIndex = 202;
            // 
            // xPanel15
            // 
            this.xPanel15._BackColor = System.Drawing.Color.White;
            this.xPanel15._Border = 1;
            this.xPanel15._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel15._Radius = 6;
            this.xPanel15.BackColor = System.Drawing.Color.Transparent;
            this.xPanel15.Location = new System.Drawing.Point(250, 8);
            this.xPanel15.Size = new System.Drawing.Size(200, 36);
            this.xPanel15.Controls.Add(this.txt_bak_path);
            this.xPanel15.Name = "xPanel15";
            this.xPanel15.TabIndex = 203;
            // 
            // txt_bak_path
            // 
            this.txt_bak_path.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_bak_path.Location = new System.Drawing.Point(6, 6);
            this.txt_bak_path.Size = new System.Drawing.Size(188, 24);
            this.txt_bak_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_bak_path.Name = "txt_bak_path";
            this.txt_bak_path.TabIndex = 204;
            // 
            // xLabel1
            // 
            this.xLabel1._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._Border = 0;
            this.xLabel1._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.xLabel1._ForeColor = System.Drawing.Color.White;
            this.xLabel1._Radius = 6;
            this.xLabel1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xLabel1.Location = new System.Drawing.Point(460, 8);
            this.xLabel1.Size = new System.Drawing.Size(110, 36);
            this.xLabel1.Text = "选择路径";
            this.xLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.xLabel1.Name = "xLabel1";
            this.xLabel1.TabIndex = 205;
            this.xLabel1.Click += new System.EventHandler(this.xLabel1_Click);
            // 
            // panel14
            // 
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Size = new System.Drawing.Size(1000, 52);
            this.panel14.Controls.Add(this.label43);
            this.panel14.Controls.Add(this.xPanel22);
            this.panel14.Name = "panel14";
            this.panel14.TabIndex = 206;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label43.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label43.Location = new System.Drawing.Point(20, 10);
            this.label43.Size = new System.Drawing.Size(220, 32);
            this.label43.Text = "备份时间";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label43.Name = "label43";
            this.label43.TabIndex = 207;
            // 
            // xPanel22
            // 
            this.xPanel22._BackColor = System.Drawing.Color.White;
            this.xPanel22._Border = 1;
            this.xPanel22._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel22._Radius = 6;
            this.xPanel22.BackColor = System.Drawing.Color.Transparent;
            this.xPanel22.Location = new System.Drawing.Point(250, 8);
            this.xPanel22.Size = new System.Drawing.Size(200, 36);
            this.xPanel22.Controls.Add(this.cb_baktime);
            this.xPanel22.Name = "xPanel22";
            this.xPanel22.TabIndex = 208;
            // 
            // cb_baktime
            // 
            this.cb_baktime.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_baktime.Location = new System.Drawing.Point(6, 6);
            this.cb_baktime.Size = new System.Drawing.Size(188, 24);
            this.cb_baktime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_baktime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_baktime.Name = "cb_baktime";
            this.cb_baktime.TabIndex = 209;
            // 
            // panel29
            // 
            this.panel29.Margin = new System.Windows.Forms.Padding(0);
            this.panel29.Size = new System.Drawing.Size(1000, 52);
            this.panel29.Controls.Add(this.label30);
            this.panel29.Controls.Add(this.xPanel23);
            this.panel29.Controls.Add(this.xPanel26);
            this.panel29.Controls.Add(this.btn_test_xiufu);
            this.panel29.Controls.Add(this.keyboard);
            this.panel29.Controls.Add(this.textBox1);
            this.panel29.Name = "panel29";
            this.panel29.TabIndex = 210;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label30.Location = new System.Drawing.Point(20, 10);
            this.label30.Size = new System.Drawing.Size(220, 32);
            this.label30.Text = "";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label30.Name = "label30";
            this.label30.TabIndex = 211;
            // 
            // xPanel23
            // 
            this.xPanel23._BackColor = System.Drawing.Color.White;
            this.xPanel23._Border = 1;
            this.xPanel23._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel23._Radius = 6;
            this.xPanel23.BackColor = System.Drawing.Color.Transparent;
            this.xPanel23.Location = new System.Drawing.Point(250, 8);
            this.xPanel23.Size = new System.Drawing.Size(200, 36);
            this.xPanel23.Controls.Add(this.txt_op_shop_id);
            this.xPanel23.Name = "xPanel23";
            this.xPanel23.TabIndex = 212;
            // 
            // txt_op_shop_id
            // 
            this.txt_op_shop_id.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_op_shop_id.Location = new System.Drawing.Point(6, 6);
            this.txt_op_shop_id.Size = new System.Drawing.Size(188, 24);
            this.txt_op_shop_id.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_op_shop_id.Name = "txt_op_shop_id";
            this.txt_op_shop_id.TabIndex = 213;
            // 
            // xPanel26
            // 
            this.xPanel26._BackColor = System.Drawing.Color.White;
            this.xPanel26._Border = 1;
            this.xPanel26._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel26._Radius = 6;
            this.xPanel26.BackColor = System.Drawing.Color.Transparent;
            this.xPanel26.Location = new System.Drawing.Point(460, 8);
            this.xPanel26.Size = new System.Drawing.Size(200, 36);
            this.xPanel26.Controls.Add(this.txt_op_device_id);
            this.xPanel26.Name = "xPanel26";
            this.xPanel26.TabIndex = 214;
            // 
            // txt_op_device_id
            // 
            this.txt_op_device_id.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_op_device_id.Location = new System.Drawing.Point(6, 6);
            this.txt_op_device_id.Size = new System.Drawing.Size(188, 24);
            this.txt_op_device_id.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_op_device_id.Name = "txt_op_device_id";
            this.txt_op_device_id.TabIndex = 215;
            // 
            // btn_test_xiufu
            // 
            this.btn_test_xiufu._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_test_xiufu._Border = 0;
            this.btn_test_xiufu._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_test_xiufu._ForeColor = System.Drawing.Color.White;
            this.btn_test_xiufu._Radius = 6;
            this.btn_test_xiufu.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_test_xiufu.Location = new System.Drawing.Point(670, 8);
            this.btn_test_xiufu.Size = new System.Drawing.Size(110, 36);
            this.btn_test_xiufu.Text = "修复数据";
            this.btn_test_xiufu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_test_xiufu.Name = "btn_test_xiufu";
            this.btn_test_xiufu.TabIndex = 216;
            // 
            // keyboard
            // 
            this.keyboard.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.keyboard.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.keyboard.Location = new System.Drawing.Point(790, 10);
            this.keyboard.Size = new System.Drawing.Size(46, 32);
            this.keyboard.Text = "键盘";
            this.keyboard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.keyboard.Name = "keyboard";
            this.keyboard.TabIndex = 217;
            this.keyboard.Click += new System.EventHandler(this.keyboard_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox1.Location = new System.Drawing.Point(846, 12);
            this.textBox1.Size = new System.Drawing.Size(160, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 218;
            // 
            // panel32
            // 
            this.panel32.Margin = new System.Windows.Forms.Padding(0);
            this.panel32.Size = new System.Drawing.Size(1000, 52);
            this.panel32.Controls.Add(this.label41);
            this.panel32.Name = "panel32";
            this.panel32.TabIndex = 219;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label41.Location = new System.Drawing.Point(20, 10);
            this.label41.Size = new System.Drawing.Size(220, 32);
            this.label41.Text = "";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label41.Name = "label41";
            this.label41.TabIndex = 220;
            // 
            // panel33
            // 
            this.panel33.Margin = new System.Windows.Forms.Padding(0);
            this.panel33.Size = new System.Drawing.Size(1000, 52);
            this.panel33.Controls.Add(this.xPanel7);
            this.panel33.Name = "panel33";
            this.panel33.TabIndex = 221;
            // 
            // xPanel7
            // 
            this.xPanel7._BackColor = System.Drawing.Color.White;
            this.xPanel7._Border = 1;
            this.xPanel7._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel7._Radius = 6;
            this.xPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xPanel7.Location = new System.Drawing.Point(250, 8);
            this.xPanel7.Size = new System.Drawing.Size(200, 36);
            this.xPanel7.Name = "xPanel7";
            this.xPanel7.TabIndex = 222;
            // 
            // flp_tsyw
            // 
            this.flp_tsyw.AutoSize = true;
            this.flp_tsyw.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_tsyw.WrapContents = false;
            this.flp_tsyw.Visible = false;
            this.flp_tsyw.Size = new System.Drawing.Size(1000, 100);
            this.flp_tsyw.Controls.Add(this.label44);
            this.flp_tsyw.Controls.Add(this.panel34);
            this.flp_tsyw.Controls.Add(this.panel35);
            this.flp_tsyw.Controls.Add(this.panel36);
            this.flp_tsyw.Controls.Add(this.panel37);
            this.flp_tsyw.Name = "flp_tsyw";
            this.flp_tsyw.TabIndex = 223;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label44.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label44.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label44.Size = new System.Drawing.Size(1000, 44);
            this.label44.Text = "特殊业务";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label44.Name = "label44";
            this.label44.TabIndex = 224;
            // 
            // panel34
            // 
            this.panel34.Margin = new System.Windows.Forms.Padding(0);
            this.panel34.Size = new System.Drawing.Size(1000, 52);
            this.panel34.Controls.Add(this.label45);
            this.panel34.Controls.Add(this.xPanel24);
            this.panel34.Controls.Add(this.label47);
            this.panel34.Controls.Add(this.xPanel25);
            this.panel34.Name = "panel34";
            this.panel34.TabIndex = 225;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label45.Location = new System.Drawing.Point(20, 10);
            this.label45.Size = new System.Drawing.Size(220, 32);
            this.label45.Text = "不上传金额";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label45.Name = "label45";
            this.label45.TabIndex = 226;
            // 
            // xPanel24
            // 
            this.xPanel24._BackColor = System.Drawing.Color.White;
            this.xPanel24._Border = 1;
            this.xPanel24._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel24._Radius = 6;
            this.xPanel24.BackColor = System.Drawing.Color.Transparent;
            this.xPanel24.Location = new System.Drawing.Point(250, 8);
            this.xPanel24.Size = new System.Drawing.Size(200, 36);
            this.xPanel24.Controls.Add(this.txt_noupload_min_je);
            this.xPanel24.Name = "xPanel24";
            this.xPanel24.TabIndex = 227;
            // 
            // txt_noupload_min_je
            // 
            this.txt_noupload_min_je.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_noupload_min_je.Location = new System.Drawing.Point(6, 6);
            this.txt_noupload_min_je.Size = new System.Drawing.Size(188, 24);
            this.txt_noupload_min_je.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_noupload_min_je.Name = "txt_noupload_min_je";
            this.txt_noupload_min_je.TabIndex = 228;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label47.Location = new System.Drawing.Point(460, 10);
            this.label47.Size = new System.Drawing.Size(40, 32);
            this.label47.Text = "至";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label47.Name = "label47";
            this.label47.TabIndex = 229;
            // 
            // xPanel25
            // 
            this.xPanel25._BackColor = System.Drawing.Color.White;
            this.xPanel25._Border = 1;
            this.xPanel25._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel25._Radius = 6;
            this.xPanel25.BackColor = System.Drawing.Color.Transparent;
            this.xPanel25.Location = new System.Drawing.Point(510, 8);
            this.xPanel25.Size = new System.Drawing.Size(200, 36);
            this.xPanel25.Controls.Add(this.txt_noupload_max_je);
            this.xPanel25.Name = "xPanel25";
            this.xPanel25.TabIndex = 230;
            // 
            // txt_noupload_max_je
            // 
            this.txt_noupload_max_je.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_noupload_max_je.Location = new System.Drawing.Point(6, 6);
            this.txt_noupload_max_je.Size = new System.Drawing.Size(188, 24);
            this.txt_noupload_max_je.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_noupload_max_je.Name = "txt_noupload_max_je";
            this.txt_noupload_max_je.TabIndex = 231;
            // 
            // panel35
            // 
            this.panel35.Margin = new System.Windows.Forms.Padding(0);
            this.panel35.Size = new System.Drawing.Size(1000, 52);
            this.panel35.Controls.Add(this.label46);
            this.panel35.Controls.Add(this.btn_noupload_pays);
            this.panel35.Controls.Add(this.txt_noupload_pays);
            this.panel35.Name = "panel35";
            this.panel35.TabIndex = 232;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label46.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label46.Location = new System.Drawing.Point(20, 10);
            this.label46.Size = new System.Drawing.Size(220, 32);
            this.label46.Text = "不上传支付方式";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label46.Name = "label46";
            this.label46.TabIndex = 233;
            // 
            // btn_noupload_pays
            // 
            this.btn_noupload_pays.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_noupload_pays.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn_noupload_pays.Location = new System.Drawing.Point(250, 10);
            this.btn_noupload_pays.Size = new System.Drawing.Size(46, 32);
            this.btn_noupload_pays.Text = "选择";
            this.btn_noupload_pays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_noupload_pays.Name = "btn_noupload_pays";
            this.btn_noupload_pays.TabIndex = 234;
            this.btn_noupload_pays.Click += new System.EventHandler(this.btn_noupload_pays_Click);
            // 
            // txt_noupload_pays
            // 
            this.txt_noupload_pays.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_noupload_pays.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txt_noupload_pays.Location = new System.Drawing.Point(306, 10);
            this.txt_noupload_pays.Size = new System.Drawing.Size(400, 32);
            this.txt_noupload_pays.Text = "";
            this.txt_noupload_pays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txt_noupload_pays.AccessibleName = "nolang";
            this.txt_noupload_pays.Name = "txt_noupload_pays";
            this.txt_noupload_pays.TabIndex = 235;
            // 
            // panel36
            // 
            this.panel36.Margin = new System.Windows.Forms.Padding(0);
            this.panel36.Size = new System.Drawing.Size(1000, 52);
            this.panel36.Controls.Add(this.label49);
            this.panel36.Controls.Add(this.xPanel27);
            this.panel36.Name = "panel36";
            this.panel36.TabIndex = 236;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label49.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label49.Location = new System.Drawing.Point(20, 10);
            this.label49.Size = new System.Drawing.Size(220, 32);
            this.label49.Text = "不上传笔数";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label49.Name = "label49";
            this.label49.TabIndex = 237;
            // 
            // xPanel27
            // 
            this.xPanel27._BackColor = System.Drawing.Color.White;
            this.xPanel27._Border = 1;
            this.xPanel27._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel27._Radius = 6;
            this.xPanel27.BackColor = System.Drawing.Color.Transparent;
            this.xPanel27.Location = new System.Drawing.Point(250, 8);
            this.xPanel27.Size = new System.Drawing.Size(200, 36);
            this.xPanel27.Controls.Add(this.txt_noupload_bs);
            this.xPanel27.Name = "xPanel27";
            this.xPanel27.TabIndex = 238;
            // 
            // txt_noupload_bs
            // 
            this.txt_noupload_bs.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_noupload_bs.Location = new System.Drawing.Point(6, 6);
            this.txt_noupload_bs.Size = new System.Drawing.Size(188, 24);
            this.txt_noupload_bs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_noupload_bs.Name = "txt_noupload_bs";
            this.txt_noupload_bs.TabIndex = 239;
            // 
            // panel37
            // 
            this.panel37.Margin = new System.Windows.Forms.Padding(0);
            this.panel37.Size = new System.Drawing.Size(1000, 52);
            this.panel37.Controls.Add(this.label48);
            this.panel37.Controls.Add(this.xPanel29);
            this.panel37.Controls.Add(this.label51);
            this.panel37.Controls.Add(this.date_noupload_end_date);
            this.panel37.Controls.Add(this.label50);
            this.panel37.Controls.Add(this.xPanel30);
            this.panel37.Controls.Add(this.time_b_mm);
            this.panel37.Controls.Add(this.lbl_btime_up);
            this.panel37.Controls.Add(this.lbl_btime_down);
            this.panel37.Controls.Add(this.label54);
            this.panel37.Controls.Add(this.xPanel28);
            this.panel37.Controls.Add(this.time_e_mm);
            this.panel37.Controls.Add(this.lbl_etime_up);
            this.panel37.Controls.Add(this.lbl_etime_down);
            this.panel37.Controls.Add(this.label52);
            this.panel37.Name = "panel37";
            this.panel37.TabIndex = 240;
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label48.Location = new System.Drawing.Point(20, 10);
            this.label48.Size = new System.Drawing.Size(220, 32);
            this.label48.Text = "不上传日期";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label48.Name = "label48";
            this.label48.TabIndex = 241;
            // 
            // xPanel29
            // 
            this.xPanel29._BackColor = System.Drawing.Color.White;
            this.xPanel29._Border = 1;
            this.xPanel29._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel29._Radius = 6;
            this.xPanel29.BackColor = System.Drawing.Color.Transparent;
            this.xPanel29.Location = new System.Drawing.Point(250, 8);
            this.xPanel29.Size = new System.Drawing.Size(200, 36);
            this.xPanel29.Controls.Add(this.date_noupload_begin_date);
            this.xPanel29.Name = "xPanel29";
            this.xPanel29.TabIndex = 242;
            // 
            // date_noupload_begin_date
            // 
            this.date_noupload_begin_date.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_noupload_begin_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_noupload_begin_date.CustomFormat = "yyyy-MM-dd";
            this.date_noupload_begin_date.Location = new System.Drawing.Point(6, 4);
            this.date_noupload_begin_date.Size = new System.Drawing.Size(188, 28);
            this.date_noupload_begin_date.Name = "date_noupload_begin_date";
            this.date_noupload_begin_date.TabIndex = 243;
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label51.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label51.Location = new System.Drawing.Point(460, 10);
            this.label51.Size = new System.Drawing.Size(40, 32);
            this.label51.Text = "至";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label51.Name = "label51";
            this.label51.TabIndex = 244;
            // 
            // date_noupload_end_date
            // 
            this.date_noupload_end_date.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.date_noupload_end_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date_noupload_end_date.CustomFormat = "yyyy-MM-dd";
            this.date_noupload_end_date.Location = new System.Drawing.Point(510, 10);
            this.date_noupload_end_date.Size = new System.Drawing.Size(188, 28);
            this.date_noupload_end_date.Name = "date_noupload_end_date";
            this.date_noupload_end_date.TabIndex = 245;
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label50.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label50.Location = new System.Drawing.Point(708, 10);
            this.label50.Size = new System.Drawing.Size(46, 32);
            this.label50.Text = "时段";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label50.Name = "label50";
            this.label50.TabIndex = 246;
            // 
            // xPanel30
            // 
            this.xPanel30._BackColor = System.Drawing.Color.White;
            this.xPanel30._Border = 1;
            this.xPanel30._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel30._Radius = 6;
            this.xPanel30.BackColor = System.Drawing.Color.Transparent;
            this.xPanel30.Location = new System.Drawing.Point(764, 8);
            this.xPanel30.Size = new System.Drawing.Size(200, 36);
            this.xPanel30.Controls.Add(this.time_b_hh);
            this.xPanel30.Name = "xPanel30";
            this.xPanel30.TabIndex = 247;
            // 
            // time_b_hh
            // 
            this.time_b_hh.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_b_hh.Location = new System.Drawing.Point(6, 6);
            this.time_b_hh.Size = new System.Drawing.Size(188, 24);
            this.time_b_hh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.time_b_hh.Name = "time_b_hh";
            this.time_b_hh.TabIndex = 248;
            // 
            // time_b_mm
            // 
            this.time_b_mm.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_b_mm.Location = new System.Drawing.Point(974, 12);
            this.time_b_mm.Size = new System.Drawing.Size(160, 28);
            this.time_b_mm.Name = "time_b_mm";
            this.time_b_mm.TabIndex = 249;
            // 
            // lbl_btime_up
            // 
            this.lbl_btime_up.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_btime_up.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_btime_up.Location = new System.Drawing.Point(1144, 10);
            this.lbl_btime_up.Size = new System.Drawing.Size(36, 32);
            this.lbl_btime_up.Text = "▲";
            this.lbl_btime_up.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_btime_up.Name = "lbl_btime_up";
            this.lbl_btime_up.TabIndex = 250;
            this.lbl_btime_up.Click += new System.EventHandler(this.lbl_btime_up_Click);
            // 
            // lbl_btime_down
            // 
            this.lbl_btime_down.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_btime_down.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_btime_down.Location = new System.Drawing.Point(1190, 10);
            this.lbl_btime_down.Size = new System.Drawing.Size(36, 32);
            this.lbl_btime_down.Text = "▼";
            this.lbl_btime_down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_btime_down.Name = "lbl_btime_down";
            this.lbl_btime_down.TabIndex = 251;
            this.lbl_btime_down.Click += new System.EventHandler(this.lbl_btime_up_Click);
            // 
            // label54
            // 
            this.label54.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label54.Location = new System.Drawing.Point(1236, 10);
            this.label54.Size = new System.Drawing.Size(46, 32);
            this.label54.Text = "开始";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label54.Name = "label54";
            this.label54.TabIndex = 252;
            // 
            // xPanel28
            // 
            this.xPanel28._BackColor = System.Drawing.Color.White;
            this.xPanel28._Border = 1;
            this.xPanel28._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel28._Radius = 6;
            this.xPanel28.BackColor = System.Drawing.Color.Transparent;
            this.xPanel28.Location = new System.Drawing.Point(1292, 8);
            this.xPanel28.Size = new System.Drawing.Size(200, 36);
            this.xPanel28.Controls.Add(this.time_e_hh);
            this.xPanel28.Name = "xPanel28";
            this.xPanel28.TabIndex = 253;
            // 
            // time_e_hh
            // 
            this.time_e_hh.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_e_hh.Location = new System.Drawing.Point(6, 6);
            this.time_e_hh.Size = new System.Drawing.Size(188, 24);
            this.time_e_hh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.time_e_hh.Name = "time_e_hh";
            this.time_e_hh.TabIndex = 254;
            // 
            // time_e_mm
            // 
            this.time_e_mm.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.time_e_mm.Location = new System.Drawing.Point(1502, 12);
            this.time_e_mm.Size = new System.Drawing.Size(160, 28);
            this.time_e_mm.Name = "time_e_mm";
            this.time_e_mm.TabIndex = 255;
            // 
            // lbl_etime_up
            // 
            this.lbl_etime_up.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_etime_up.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_etime_up.Location = new System.Drawing.Point(1672, 10);
            this.lbl_etime_up.Size = new System.Drawing.Size(36, 32);
            this.lbl_etime_up.Text = "▲";
            this.lbl_etime_up.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_etime_up.Name = "lbl_etime_up";
            this.lbl_etime_up.TabIndex = 256;
            this.lbl_etime_up.Click += new System.EventHandler(this.lbl_etime_up_Click);
            // 
            // lbl_etime_down
            // 
            this.lbl_etime_down.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_etime_down.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_etime_down.Location = new System.Drawing.Point(1718, 10);
            this.lbl_etime_down.Size = new System.Drawing.Size(36, 32);
            this.lbl_etime_down.Text = "▼";
            this.lbl_etime_down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_etime_down.Name = "lbl_etime_down";
            this.lbl_etime_down.TabIndex = 257;
            this.lbl_etime_down.Click += new System.EventHandler(this.lbl_etime_up_Click);
            // 
            // label52
            // 
            this.label52.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label52.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label52.Location = new System.Drawing.Point(1764, 10);
            this.label52.Size = new System.Drawing.Size(46, 32);
            this.label52.Text = "结束";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label52.Name = "label52";
            this.label52.TabIndex = 258;
            // 
            // flp_wxfacepay
            // 
            this.flp_wxfacepay.AutoSize = true;
            this.flp_wxfacepay.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_wxfacepay.WrapContents = false;
            this.flp_wxfacepay.Size = new System.Drawing.Size(1000, 100);
            this.flp_wxfacepay.Controls.Add(this.label53);
            this.flp_wxfacepay.Controls.Add(this.panel38);
            this.flp_wxfacepay.Controls.Add(this.panel_wxfacepay_mch);
            this.flp_wxfacepay.Controls.Add(this.panel_wxfacepay_devicesn);
            this.flp_wxfacepay.Controls.Add(this.panel_wxfacepay_mac);
            this.flp_wxfacepay.Controls.Add(this.panel_wxfacepay_xh);
            this.flp_wxfacepay.Name = "flp_wxfacepay";
            this.flp_wxfacepay.TabIndex = 259;
            // 
            // label53
            // 
            this.label53.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.label53.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label53.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label53.Size = new System.Drawing.Size(1000, 44);
            this.label53.Text = "微信刷脸支付";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label53.Name = "label53";
            this.label53.TabIndex = 260;
            // 
            // panel38
            // 
            this.panel38.Margin = new System.Windows.Forms.Padding(0);
            this.panel38.Size = new System.Drawing.Size(1000, 52);
            this.panel38.Controls.Add(this.cb_wx_facepay_start);
            this.panel38.Name = "panel38";
            this.panel38.TabIndex = 261;
            // 
            // cb_wx_facepay_start
            // 
            this.cb_wx_facepay_start.AutoSize = false;
            this.cb_wx_facepay_start.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_wx_facepay_start.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cb_wx_facepay_start.Image = global::UI.Properties.Resources.check_off;
            this.cb_wx_facepay_start.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_wx_facepay_start.Location = new System.Drawing.Point(250, 10);
            this.cb_wx_facepay_start.Size = new System.Drawing.Size(176, 32);
            this.cb_wx_facepay_start.Text = "启用微信刷脸支付";
            this.cb_wx_facepay_start.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_wx_facepay_start.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_wx_facepay_start.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_wx_facepay_start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_wx_facepay_start.FlatAppearance.BorderSize = 0;
            this.cb_wx_facepay_start.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cb_wx_facepay_start.Name = "cb_wx_facepay_start";
            this.cb_wx_facepay_start.TabIndex = 262;
            this.cb_wx_facepay_start.CheckedChanged += new System.EventHandler(this.cb_wx_facepay_start_CheckedChanged);
            // 
            // panel_wxfacepay_mch
            // 
            this.panel_wxfacepay_mch.Margin = new System.Windows.Forms.Padding(0);
            this.panel_wxfacepay_mch.Size = new System.Drawing.Size(1000, 52);
            this.panel_wxfacepay_mch.Controls.Add(this.label55);
            this.panel_wxfacepay_mch.Controls.Add(this.xPanel31);
            this.panel_wxfacepay_mch.Controls.Add(this.btn_wx_facepay_Verify);
            this.panel_wxfacepay_mch.Name = "panel_wxfacepay_mch";
            this.panel_wxfacepay_mch.TabIndex = 263;
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label55.Location = new System.Drawing.Point(20, 10);
            this.label55.Size = new System.Drawing.Size(220, 32);
            this.label55.Text = "子商户号";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label55.Name = "label55";
            this.label55.TabIndex = 264;
            // 
            // xPanel31
            // 
            this.xPanel31._BackColor = System.Drawing.Color.White;
            this.xPanel31._Border = 1;
            this.xPanel31._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel31._Radius = 6;
            this.xPanel31.BackColor = System.Drawing.Color.Transparent;
            this.xPanel31.Location = new System.Drawing.Point(250, 8);
            this.xPanel31.Size = new System.Drawing.Size(200, 36);
            this.xPanel31.Controls.Add(this.txt_wx_facepay_mch);
            this.xPanel31.Name = "xPanel31";
            this.xPanel31.TabIndex = 265;
            // 
            // txt_wx_facepay_mch
            // 
            this.txt_wx_facepay_mch.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_wx_facepay_mch.Location = new System.Drawing.Point(6, 6);
            this.txt_wx_facepay_mch.Size = new System.Drawing.Size(188, 24);
            this.txt_wx_facepay_mch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_wx_facepay_mch.Name = "txt_wx_facepay_mch";
            this.txt_wx_facepay_mch.TabIndex = 266;
            // 
            // btn_wx_facepay_Verify
            // 
            this.btn_wx_facepay_Verify._BackColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_wx_facepay_Verify._Border = 0;
            this.btn_wx_facepay_Verify._BorderColor = System.Drawing.Color.FromArgb(30, 180, 152);
            this.btn_wx_facepay_Verify._ForeColor = System.Drawing.Color.White;
            this.btn_wx_facepay_Verify._Radius = 6;
            this.btn_wx_facepay_Verify.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_wx_facepay_Verify.Location = new System.Drawing.Point(460, 8);
            this.btn_wx_facepay_Verify.Size = new System.Drawing.Size(110, 36);
            this.btn_wx_facepay_Verify.Text = "校验";
            this.btn_wx_facepay_Verify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_wx_facepay_Verify.Name = "btn_wx_facepay_Verify";
            this.btn_wx_facepay_Verify.TabIndex = 267;
            this.btn_wx_facepay_Verify.Click += new System.EventHandler(this.btn_wx_facepay_Verify_Click);
            // 
            // panel_wxfacepay_devicesn
            // 
            this.panel_wxfacepay_devicesn.Margin = new System.Windows.Forms.Padding(0);
            this.panel_wxfacepay_devicesn.Size = new System.Drawing.Size(1000, 52);
            this.panel_wxfacepay_devicesn.Controls.Add(this.label57);
            this.panel_wxfacepay_devicesn.Controls.Add(this.xPanel33);
            this.panel_wxfacepay_devicesn.Name = "panel_wxfacepay_devicesn";
            this.panel_wxfacepay_devicesn.TabIndex = 268;
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label57.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label57.Location = new System.Drawing.Point(20, 10);
            this.label57.Size = new System.Drawing.Size(220, 32);
            this.label57.Text = "设备序列号";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label57.Name = "label57";
            this.label57.TabIndex = 269;
            // 
            // xPanel33
            // 
            this.xPanel33._BackColor = System.Drawing.Color.White;
            this.xPanel33._Border = 1;
            this.xPanel33._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel33._Radius = 6;
            this.xPanel33.BackColor = System.Drawing.Color.Transparent;
            this.xPanel33.Location = new System.Drawing.Point(250, 8);
            this.xPanel33.Size = new System.Drawing.Size(200, 36);
            this.xPanel33.Controls.Add(this.txt_wx_facepay_devicesn);
            this.xPanel33.Name = "xPanel33";
            this.xPanel33.TabIndex = 270;
            // 
            // txt_wx_facepay_devicesn
            // 
            this.txt_wx_facepay_devicesn.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_wx_facepay_devicesn.Location = new System.Drawing.Point(6, 6);
            this.txt_wx_facepay_devicesn.Size = new System.Drawing.Size(188, 24);
            this.txt_wx_facepay_devicesn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_wx_facepay_devicesn.Name = "txt_wx_facepay_devicesn";
            this.txt_wx_facepay_devicesn.TabIndex = 271;
            // 
            // panel_wxfacepay_mac
            // 
            this.panel_wxfacepay_mac.Margin = new System.Windows.Forms.Padding(0);
            this.panel_wxfacepay_mac.Size = new System.Drawing.Size(1000, 52);
            this.panel_wxfacepay_mac.Controls.Add(this.label56);
            this.panel_wxfacepay_mac.Controls.Add(this.xPanel32);
            this.panel_wxfacepay_mac.Name = "panel_wxfacepay_mac";
            this.panel_wxfacepay_mac.TabIndex = 272;
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label56.Location = new System.Drawing.Point(20, 10);
            this.label56.Size = new System.Drawing.Size(220, 32);
            this.label56.Text = "MAC地址";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label56.Name = "label56";
            this.label56.TabIndex = 273;
            // 
            // xPanel32
            // 
            this.xPanel32._BackColor = System.Drawing.Color.White;
            this.xPanel32._Border = 1;
            this.xPanel32._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel32._Radius = 6;
            this.xPanel32.BackColor = System.Drawing.Color.Transparent;
            this.xPanel32.Location = new System.Drawing.Point(250, 8);
            this.xPanel32.Size = new System.Drawing.Size(200, 36);
            this.xPanel32.Controls.Add(this.txt_wx_facepay_mac);
            this.xPanel32.Name = "xPanel32";
            this.xPanel32.TabIndex = 274;
            // 
            // txt_wx_facepay_mac
            // 
            this.txt_wx_facepay_mac.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txt_wx_facepay_mac.Location = new System.Drawing.Point(6, 6);
            this.txt_wx_facepay_mac.Size = new System.Drawing.Size(188, 24);
            this.txt_wx_facepay_mac.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_wx_facepay_mac.Name = "txt_wx_facepay_mac";
            this.txt_wx_facepay_mac.TabIndex = 275;
            // 
            // panel_wxfacepay_xh
            // 
            this.panel_wxfacepay_xh.Margin = new System.Windows.Forms.Padding(0);
            this.panel_wxfacepay_xh.Size = new System.Drawing.Size(1000, 52);
            this.panel_wxfacepay_xh.Controls.Add(this.label58);
            this.panel_wxfacepay_xh.Controls.Add(this.xPanel34);
            this.panel_wxfacepay_xh.Name = "panel_wxfacepay_xh";
            this.panel_wxfacepay_xh.TabIndex = 276;
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label58.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label58.Location = new System.Drawing.Point(20, 10);
            this.label58.Size = new System.Drawing.Size(220, 32);
            this.label58.Text = "设备型号";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label58.Name = "label58";
            this.label58.TabIndex = 277;
            // 
            // xPanel34
            // 
            this.xPanel34._BackColor = System.Drawing.Color.White;
            this.xPanel34._Border = 1;
            this.xPanel34._BorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.xPanel34._Radius = 6;
            this.xPanel34.BackColor = System.Drawing.Color.Transparent;
            this.xPanel34.Location = new System.Drawing.Point(250, 8);
            this.xPanel34.Size = new System.Drawing.Size(200, 36);
            this.xPanel34.Controls.Add(this.cb_wx_facepay_xh);
            this.xPanel34.Name = "xPanel34";
            this.xPanel34.TabIndex = 278;
            // 
            // cb_wx_facepay_xh
            // 
            this.cb_wx_facepay_xh.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cb_wx_facepay_xh.Location = new System.Drawing.Point(6, 6);
            this.cb_wx_facepay_xh.Size = new System.Drawing.Size(188, 24);
            this.cb_wx_facepay_xh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_wx_facepay_xh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_wx_facepay_xh.Name = "cb_wx_facepay_xh";
            this.cb_wx_facepay_xh.TabIndex = 279;
            // 
            // FrmSettingGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1040, 720);
            this.Controls.Add(this.body);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.Name = "FrmSettingGeneral";
            this.Text = "通用设置";
            this.Load += new System.EventHandler(this.FrmSettingGeneral_Load);
            this.xPanel34.ResumeLayout(false);
            this.xPanel34.PerformLayout();
            this.panel_wxfacepay_xh.ResumeLayout(false);
            this.panel_wxfacepay_xh.PerformLayout();
            this.xPanel32.ResumeLayout(false);
            this.xPanel32.PerformLayout();
            this.panel_wxfacepay_mac.ResumeLayout(false);
            this.panel_wxfacepay_mac.PerformLayout();
            this.xPanel33.ResumeLayout(false);
            this.xPanel33.PerformLayout();
            this.panel_wxfacepay_devicesn.ResumeLayout(false);
            this.panel_wxfacepay_devicesn.PerformLayout();
            this.xPanel31.ResumeLayout(false);
            this.xPanel31.PerformLayout();
            this.panel_wxfacepay_mch.ResumeLayout(false);
            this.panel_wxfacepay_mch.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.flp_wxfacepay.ResumeLayout(false);
            this.flp_wxfacepay.PerformLayout();
            this.xPanel28.ResumeLayout(false);
            this.xPanel28.PerformLayout();
            this.xPanel30.ResumeLayout(false);
            this.xPanel30.PerformLayout();
            this.xPanel29.ResumeLayout(false);
            this.xPanel29.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.xPanel27.ResumeLayout(false);
            this.xPanel27.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.xPanel25.ResumeLayout(false);
            this.xPanel25.PerformLayout();
            this.xPanel24.ResumeLayout(false);
            this.xPanel24.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.flp_tsyw.ResumeLayout(false);
            this.flp_tsyw.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.xPanel26.ResumeLayout(false);
            this.xPanel26.PerformLayout();
            this.xPanel23.ResumeLayout(false);
            this.xPanel23.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.xPanel22.ResumeLayout(false);
            this.xPanel22.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.xPanel15.ResumeLayout(false);
            this.xPanel15.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel_bak.ResumeLayout(false);
            this.panel_bak.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.xPanel14.ResumeLayout(false);
            this.xPanel14.PerformLayout();
            this.xPanel3.ResumeLayout(false);
            this.xPanel3.PerformLayout();
            this.xPanel13.ResumeLayout(false);
            this.xPanel13.PerformLayout();
            this.xPanel12.ResumeLayout(false);
            this.xPanel12.PerformLayout();
            this.PNL_02_01_24.ResumeLayout(false);
            this.PNL_02_01_24.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.xPanel21.ResumeLayout(false);
            this.xPanel21.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.xPanel1.ResumeLayout(false);
            this.xPanel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.xPanel20.ResumeLayout(false);
            this.xPanel20.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.xPanel17.ResumeLayout(false);
            this.xPanel17.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.xPanel16.ResumeLayout(false);
            this.xPanel16.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.xPanel35.ResumeLayout(false);
            this.xPanel35.PerformLayout();
            this.panel_print_zfyh_title.ResumeLayout(false);
            this.panel_print_zfyh_title.PerformLayout();
            this.p3.ResumeLayout(false);
            this.p3.PerformLayout();
            this.panel_print_je_xs.ResumeLayout(false);
            this.panel_print_je_xs.PerformLayout();
            this.p2.ResumeLayout(false);
            this.p2.PerformLayout();
            this.panel_print_dj_xs.ResumeLayout(false);
            this.panel_print_dj_xs.PerformLayout();
            this.p1.ResumeLayout(false);
            this.p1.PerformLayout();
            this.panel_print_sl_xs.ResumeLayout(false);
            this.panel_print_sl_xs.PerformLayout();
            this.xPanel18.ResumeLayout(false);
            this.xPanel18.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel_print_currency_symbol.ResumeLayout(false);
            this.panel_print_currency_symbol.PerformLayout();
            this.xPanel19.ResumeLayout(false);
            this.xPanel19.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel_print_tax.ResumeLayout(false);
            this.panel_print_tax.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.xPanel8.ResumeLayout(false);
            this.xPanel8.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.xPanel5.ResumeLayout(false);
            this.xPanel5.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.xPanel9.ResumeLayout(false);
            this.xPanel9.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.xPanel11.ResumeLayout(false);
            this.xPanel11.PerformLayout();
            this.xPanel10.ResumeLayout(false);
            this.xPanel10.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel_hycard_search_rule.ResumeLayout(false);
            this.panel_hycard_search_rule.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.TY04.ResumeLayout(false);
            this.TY04.PerformLayout();
            this.panel_cl.ResumeLayout(false);
            this.panel_cl.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.xPanel36.ResumeLayout(false);
            this.xPanel36.PerformLayout();
            this.TY03.ResumeLayout(false);
            this.TY03.PerformLayout();
            this.xPanel6.ResumeLayout(false);
            this.xPanel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.xPanel4.ResumeLayout(false);
            this.xPanel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.xPanel2.ResumeLayout(false);
            this.xPanel2.PerformLayout();
            this.TY08.ResumeLayout(false);
            this.TY08.PerformLayout();
            this.TY02.ResumeLayout(false);
            this.TY02.PerformLayout();
            this.TY01.ResumeLayout(false);
            this.TY01.PerformLayout();
            this.container.ResumeLayout(false);
            this.container.PerformLayout();
            this.body.ResumeLayout(false);
            this.body.PerformLayout();
            this.footer.ResumeLayout(false);
            this.footer.PerformLayout();
            this.header.ResumeLayout(false);
            this.header.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
