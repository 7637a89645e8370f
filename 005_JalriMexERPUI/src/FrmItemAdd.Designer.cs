namespace JalriMex.ERP.UI
{
    partial class FrmItemAdd
    {
        private void InitializeComponent()
        {
            LbBasicInfo = new LabelEx();
            LbMultiPackage = new LabelEx();
            LbMultiBarcode = new LabelEx();
            PanelHead = new System.Windows.Forms.Panel();
            btnExit = new System.Windows.Forms.Label();
            headPanel1 = new Header();
            ckSaveAndAddNew = new RadioButtonEx();
            ckSaveAndCopy = new RadioButtonEx();
            tabPage3 = new System.Windows.Forms.TabPage();
            btnDelete = new ButtonExEx();
            btnAddBarcord = new ButtonExEx();
            DgvMultBM = new DataGridViewEx();
            txt_barcode_ext = new TextBoxExRequired();
            labelEx3 = new LabelEx();
            tabPage2 = new System.Windows.Forms.TabPage();
            txt_dw_jz = new ComboBoxEx();
            btnAddPackage = new ButtonExEx();
            panelEx1 = new PanelEx();
            DgvMultPkg = new DataGridViewEx();
            labelEx2 = new LabelEx();
            tabPage1 = new System.Windows.Forms.TabPage();
            label3 = new System.Windows.Forms.Label();
            lbl_weight = new System.Windows.Forms.Label();
            lbl_pic = new System.Windows.Forms.Label();
            lbl_type = new System.Windows.Forms.Label();
            lbl_czfs = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            labelEx8 = new LabelEx();
            txtStatus_cbx = new System.Windows.Forms.ComboBox();
            lbl_txtSPLX = new System.Windows.Forms.Label();
            labelEx6 = new LabelEx();
            txtSPLX_cbx = new System.Windows.Forms.ComboBox();
            lbl_jlfs = new System.Windows.Forms.Label();
            labelEx4 = new LabelEx();
            btnAddPic = new ButtonExEx();
            lbl_3 = new System.Windows.Forms.Label();
            lbl_2 = new System.Windows.Forms.Label();
            lbl_1 = new System.Windows.Forms.Label();
            txt_scrq = new DateTimeExEx();
            labelstatus = new System.Windows.Forms.Label();
            txtMLL = new TextBoxEx();
            labelEx16 = new LabelEx();
            txtSPFL = new UCTreeViewSearch();
            txtGYS = new UCSearch();
            ck_flag_bh = new RadioButtonEx();
            txt_bhzq = new NumericEx();
            txt_je_qc = new NumericEx();
            txt_cb_qc = new NumericEx();
            txt_sl_qc = new NumericEx();
            labelEx5 = new LabelEx();
            txt_sl_kc_max = new NumericEx();
            txt_sl_kc_min = new NumericEx();
            txtXXS = new TextBoxEx();
            ck_flag_dayclear = new RadioButtonEx();
            ck_flag_nozk = new RadioButtonEx();
            ck_flag_nojf = new RadioButtonEx();
            txtJXS = new TextBoxEx();
            txtDw = new UCSearch();
            txtPP = new UCSearch();
            txt_lykd_cx = new TextBoxEx();
            labelEx19 = new LabelEx();
            labelEx20 = new LabelEx();
            txt_lykd = new TextBoxEx();
            txtName = new TextBoxEx();
            labelEx12 = new LabelEx();
            labelEx10 = new LabelEx();
            txtBM = new TextBoxEx();
            labelEx7 = new LabelEx();
            txt_zjm = new TextBoxEx();
            txt_dj_pf3 = new NumericEx();
            txt_dj_pf4 = new NumericEx();
            txt_dj_ps = new NumericEx();
            txt_dj_pf2 = new NumericEx();
            txt_dj_hy2 = new NumericEx();
            txt_dj_hy3 = new NumericEx();
            txt_dj_pf = new NumericEx();
            txt_dj_hy = new NumericEx();
            txt_dj_jh = new NumericEx();
            txt_dj_ls = new NumericEx();
            labelEx9 = new LabelEx();
            txt_bz = new TextBoxEx();
            txtWeight = new TextBoxEx();
            txt_cd = new TextBoxEx();
            picImage = new System.Windows.Forms.PictureBox();
            txtYXQ = new TextBoxEx();
            txt_gg = new TextBoxEx();
            txt_flag_czfs_cbx = new System.Windows.Forms.ComboBox();
            btnCreateBarcode = new LabelEx();
            labelEx1 = new LabelEx();
            txt_sl_bh_minsale = new NumericEx();
            txtBarcode = new TextBoxEx();
            tabEx = new TabControlEx();
            label1 = new System.Windows.Forms.Label();
            btnSave = new ButtonExEx();
            buttonExEx1 = new ButtonExEx();
            PanelHead.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage2.SuspendLayout();
            panelEx1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picImage).BeginInit();
            tabEx.SuspendLayout();
            this.SuspendLayout();
            // 
            // LbBasicInfo
            // 
            LbBasicInfo._BackColor = System.Drawing.Color.Transparent;
            LbBasicInfo._Border = 0;
            LbBasicInfo._BorderColor = System.Drawing.Color.White;
            LbBasicInfo._Radius = 15;
            LbBasicInfo.AutoSize = true;
            LbBasicInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            LbBasicInfo.ForeColor = System.Drawing.Color.FromArgb(77, 128, 244);
            LbBasicInfo.Location = new System.Drawing.Point(9, 6);
            LbBasicInfo.Name = "LbBasicInfo";
            LbBasicInfo.Size = new System.Drawing.Size(65, 19);
            LbBasicInfo.TabIndex = 11;
            LbBasicInfo.Text = "基本信息";
            LbBasicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbBasicInfo.Click += new System.EventHandler(LbBasicInfo_Click);
            // 
            // LbMultiPackage
            // 
            LbMultiPackage._BackColor = System.Drawing.Color.Transparent;
            LbMultiPackage._Border = 0;
            LbMultiPackage._BorderColor = System.Drawing.Color.White;
            LbMultiPackage._Radius = 15;
            LbMultiPackage.AutoSize = true;
            LbMultiPackage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            LbMultiPackage.ForeColor = System.Drawing.Color.FromArgb(46, 46, 46);
            LbMultiPackage.Location = new System.Drawing.Point(119, 6);
            LbMultiPackage.Name = "LbMultiPackage";
            LbMultiPackage.Size = new System.Drawing.Size(51, 19);
            LbMultiPackage.TabIndex = 12;
            LbMultiPackage.Text = "多包装";
            LbMultiPackage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbMultiPackage.Click += new System.EventHandler(LbMultiPackage_Click);
            // 
            // LbMultiBarcode
            // 
            LbMultiBarcode._BackColor = System.Drawing.Color.Transparent;
            LbMultiBarcode._Border = 0;
            LbMultiBarcode._BorderColor = System.Drawing.Color.White;
            LbMultiBarcode._Radius = 15;
            LbMultiBarcode.AutoSize = true;
            LbMultiBarcode.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            LbMultiBarcode.ForeColor = System.Drawing.Color.FromArgb(46, 46, 46);
            LbMultiBarcode.Location = new System.Drawing.Point(209, 5);
            LbMultiBarcode.Name = "LbMultiBarcode";
            LbMultiBarcode.Size = new System.Drawing.Size(65, 19);
            LbMultiBarcode.TabIndex = 13;
            LbMultiBarcode.Text = "一品多码";
            LbMultiBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbMultiBarcode.Click += new System.EventHandler(LbMultiBarcode_Click);
            // 
            // PanelHead
            // 
            PanelHead.Controls.Add(LbBasicInfo);
            PanelHead.Controls.Add(LbMultiPackage);
            PanelHead.Controls.Add(LbMultiBarcode);
            PanelHead.Location = new System.Drawing.Point(16, 42);
            PanelHead.Name = "PanelHead";
            PanelHead.Size = new System.Drawing.Size(927, 28);
            PanelHead.TabIndex = 15;
            // 
            // btnExit
            // 
            btnExit.BackColor = System.Drawing.Color.Transparent;
            btnExit.Image = global::JalriMex.ERP.Properties.Resources.icoClose;
            btnExit.Location = new System.Drawing.Point(912, 0);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(35, 31);
            btnExit.TabIndex = 16;
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // headPanel1
            // 
            headPanel1.BackColor = System.Drawing.Color.FromArgb(230, 238, 253);
            headPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            headPanel1.Location = new System.Drawing.Point(0, 0);
            headPanel1.Name = "headPanel1";
            headPanel1.Size = new System.Drawing.Size(948, 36);
            headPanel1.TabIndex = 17;
            headPanel1.Value = "新增商品";
            // 
            // ckSaveAndAddNew
            // 
            ckSaveAndAddNew.Checked = true;
            ckSaveAndAddNew.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ckSaveAndAddNew.Location = new System.Drawing.Point(185, 679);
            ckSaveAndAddNew.Name = "ckSaveAndAddNew";
            ckSaveAndAddNew.Size = new System.Drawing.Size(136, 30);
            ckSaveAndAddNew.TabIndex = 43;
            ckSaveAndAddNew.Value = "保存并新增";
            ckSaveAndAddNew.CheckedChanged += ckSaveAndAddNew_CheckedChanged;
            // 
            // ckSaveAndCopy
            // 
            ckSaveAndCopy.Checked = false;
            ckSaveAndCopy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ckSaveAndCopy.Location = new System.Drawing.Point(49, 679);
            ckSaveAndCopy.Name = "ckSaveAndCopy";
            ckSaveAndCopy.Size = new System.Drawing.Size(136, 30);
            ckSaveAndCopy.TabIndex = 42;
            ckSaveAndCopy.Value = "保存并复制";
            ckSaveAndCopy.CheckedChanged += ckSaveAndCopy_CheckedChanged;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.Color.White;
            tabPage3.Controls.Add(btnDelete);
            tabPage3.Controls.Add(btnAddBarcord);
            tabPage3.Controls.Add(DgvMultBM);
            tabPage3.Controls.Add(txt_barcode_ext);
            tabPage3.Controls.Add(labelEx3);
            tabPage3.Location = new System.Drawing.Point(4, 18);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(927, 579);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "一品多码";
            // 
            // btnDelete
            // 
            btnDelete._BackColor = System.Drawing.Color.White;
            btnDelete._Border = 0;
            btnDelete._BorderColor = System.Drawing.Color.Blue;
            btnDelete._Radius = 5;
            btnDelete.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnDelete.ForeColor = System.Drawing.Color.Blue;
            btnDelete.IsSwitchStyle_Enable = true;
            btnDelete.Location = new System.Drawing.Point(378, 44);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(85, 32);
            btnDelete.TabIndex = 26;
            btnDelete.Text = "删除条码(F4)";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new System.EventHandler(btnDelete_Click);
            // 
            // btnAddBarcord
            // 
            btnAddBarcord._BackColor = System.Drawing.Color.White;
            btnAddBarcord._Border = 0;
            btnAddBarcord._BorderColor = System.Drawing.Color.Blue;
            btnAddBarcord._Radius = 5;
            btnAddBarcord.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddBarcord.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddBarcord.FlatAppearance.BorderSize = 0;
            btnAddBarcord.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddBarcord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddBarcord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddBarcord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAddBarcord.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnAddBarcord.ForeColor = System.Drawing.Color.Blue;
            btnAddBarcord.IsSwitchStyle_Enable = true;
            btnAddBarcord.Location = new System.Drawing.Point(277, 44);
            btnAddBarcord.Name = "btnAddBarcord";
            btnAddBarcord.Size = new System.Drawing.Size(85, 32);
            btnAddBarcord.TabIndex = 25;
            btnAddBarcord.Text = "增加条码(F1)";
            btnAddBarcord.UseVisualStyleBackColor = false;
            btnAddBarcord.Click += new System.EventHandler(btnAddBarcode_Click);
            // 
            // DgvMultBM
            // 
            DgvMultBM.BackColor = System.Drawing.Color.White;
            DgvMultBM.BarcodeShowShopspEnable = false;
            DgvMultBM.ColNameEnabledList = null;
            DgvMultBM.ColNameVisibleList = null;
            DgvMultBM.DeleteKey_Enable = true;
            DgvMultBM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            DgvMultBM.Location = new System.Drawing.Point(33, 84);
            DgvMultBM.Name = "DgvMultBM";
            DgvMultBM.Size = new System.Drawing.Size(530, 395);
            DgvMultBM.SumField = null;
            DgvMultBM.TabIndex = 1;
            // 
            // txt_barcode_ext
            // 
            txt_barcode_ext.BackColor = System.Drawing.Color.White;
            txt_barcode_ext.Buttom = false;
            txt_barcode_ext.DataType = null;
            txt_barcode_ext.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_barcode_ext.Location = new System.Drawing.Point(33, 44);
            txt_barcode_ext.Name = "txt_barcode_ext";
            txt_barcode_ext.PasswordChar = '\0';
            txt_barcode_ext.Prompt = "请输入商品条码";
            txt_barcode_ext.ReadOnly = false;
            txt_barcode_ext.RequiredColor = System.Drawing.Color.Red;
            txt_barcode_ext.Size = new System.Drawing.Size(238, 30);
            txt_barcode_ext.TabIndex = 22;
            txt_barcode_ext.Tag = "";
            txt_barcode_ext.Title = "   商品条码：";
            txt_barcode_ext.TitleWidth = 80;
            txt_barcode_ext.Value = "";
            // 
            // labelEx3
            // 
            labelEx3._BackColor = System.Drawing.Color.Transparent;
            labelEx3._Border = 0;
            labelEx3._BorderColor = System.Drawing.Color.White;
            labelEx3._Radius = 15;
            labelEx3.AutoSize = true;
            labelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx3.ForeColor = System.Drawing.Color.Black;
            labelEx3.Location = new System.Drawing.Point(3, 3);
            labelEx3.Name = "labelEx3";
            labelEx3.Size = new System.Drawing.Size(74, 22);
            labelEx3.TabIndex = 14;
            labelEx3.Text = "基本信息";
            labelEx3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.White;
            tabPage2.Controls.Add(txt_dw_jz);
            tabPage2.Controls.Add(btnAddPackage);
            tabPage2.Controls.Add(panelEx1);
            tabPage2.Controls.Add(labelEx2);
            tabPage2.Location = new System.Drawing.Point(4, 18);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(927, 579);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "多包装";
            tabPage2.Click += new System.EventHandler(tabPage2_Click);
            // 
            // txt_dw_jz
            // 
            txt_dw_jz.BackColor = System.Drawing.Color.Transparent;
            txt_dw_jz.cmsHeight = 200;
            txt_dw_jz.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dw_jz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dw_jz.isLimitCmsHeight = false;
            txt_dw_jz.Items = null;
            txt_dw_jz.Location = new System.Drawing.Point(7, 27);
            txt_dw_jz.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dw_jz.Name = "txt_dw_jz";
            txt_dw_jz.Size = new System.Drawing.Size(213, 30);
            txt_dw_jz.TabIndex = 708;
            txt_dw_jz.Title = "件装单位：";
            txt_dw_jz.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            txt_dw_jz.TitleWidth = 68;
            txt_dw_jz.Value = "";
            // 
            // btnAddPackage
            // 
            btnAddPackage._BackColor = System.Drawing.Color.White;
            btnAddPackage._Border = 0;
            btnAddPackage._BorderColor = System.Drawing.Color.Blue;
            btnAddPackage._Radius = 5;
            btnAddPackage.BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddPackage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddPackage.FlatAppearance.BorderSize = 0;
            btnAddPackage.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddPackage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddPackage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddPackage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAddPackage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnAddPackage.ForeColor = System.Drawing.Color.Blue;
            btnAddPackage.IsSwitchStyle_Enable = true;
            btnAddPackage.Location = new System.Drawing.Point(230, 24);
            btnAddPackage.Name = "btnAddPackage";
            btnAddPackage.Size = new System.Drawing.Size(93, 32);
            btnAddPackage.TabIndex = 709;
            btnAddPackage.Text = "新增(F1)";
            btnAddPackage.UseVisualStyleBackColor = false;
            btnAddPackage.Click += new System.EventHandler(btnAddPackage_Click);
            // 
            // panelEx1
            // 
            panelEx1._BackColor = System.Drawing.Color.White;
            panelEx1._Border = 0;
            panelEx1._BorderColor = System.Drawing.Color.White;
            panelEx1._Radius = 15;
            panelEx1.AutoScroll = true;
            panelEx1.AutoSize = true;
            panelEx1.Controls.Add(DgvMultPkg);
            panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx1.Location = new System.Drawing.Point(3, 3);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new System.Drawing.Size(921, 573);
            panelEx1.TabIndex = 18;
            // 
            // DgvMultPkg
            // 
            DgvMultPkg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            DgvMultPkg.BackColor = System.Drawing.Color.White;
            DgvMultPkg.BarcodeShowShopspEnable = false;
            DgvMultPkg.ColNameEnabledList = null;
            DgvMultPkg.ColNameVisibleList = null;
            DgvMultPkg.DeleteKey_Enable = true;
            DgvMultPkg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            DgvMultPkg.Location = new System.Drawing.Point(3, 78);
            DgvMultPkg.Name = "DgvMultPkg";
            DgvMultPkg.Size = new System.Drawing.Size(915, 492);
            DgvMultPkg.SumField = null;
            DgvMultPkg.TabIndex = 1;
            // 
            // labelEx2
            // 
            labelEx2._BackColor = System.Drawing.Color.Transparent;
            labelEx2._Border = 0;
            labelEx2._BorderColor = System.Drawing.Color.White;
            labelEx2._Radius = 15;
            labelEx2.AutoSize = true;
            labelEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx2.ForeColor = System.Drawing.Color.Black;
            labelEx2.Location = new System.Drawing.Point(3, 8);
            labelEx2.Name = "labelEx2";
            labelEx2.Size = new System.Drawing.Size(58, 22);
            labelEx2.TabIndex = 14;
            labelEx2.Text = "多包装";
            labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage1.Controls.Add(label3);
            tabPage1.Controls.Add(lbl_weight);
            tabPage1.Controls.Add(lbl_pic);
            tabPage1.Controls.Add(lbl_type);
            tabPage1.Controls.Add(lbl_czfs);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(labelEx8);
            tabPage1.Controls.Add(txtStatus_cbx);
            tabPage1.Controls.Add(lbl_txtSPLX);
            tabPage1.Controls.Add(labelEx6);
            tabPage1.Controls.Add(txtSPLX_cbx);
            tabPage1.Controls.Add(lbl_jlfs);
            tabPage1.Controls.Add(labelEx4);
            tabPage1.Controls.Add(btnAddPic);
            tabPage1.Controls.Add(lbl_3);
            tabPage1.Controls.Add(lbl_2);
            tabPage1.Controls.Add(lbl_1);
            tabPage1.Controls.Add(txt_scrq);
            tabPage1.Controls.Add(labelstatus);
            tabPage1.Controls.Add(txtMLL);
            tabPage1.Controls.Add(labelEx16);
            tabPage1.Controls.Add(txtSPFL);
            tabPage1.Controls.Add(txtGYS);
            tabPage1.Controls.Add(ck_flag_bh);
            tabPage1.Controls.Add(txt_bhzq);
            tabPage1.Controls.Add(txt_je_qc);
            tabPage1.Controls.Add(txt_cb_qc);
            tabPage1.Controls.Add(txt_sl_qc);
            tabPage1.Controls.Add(labelEx5);
            tabPage1.Controls.Add(txt_sl_kc_max);
            tabPage1.Controls.Add(txt_sl_kc_min);
            tabPage1.Controls.Add(txtXXS);
            tabPage1.Controls.Add(ck_flag_dayclear);
            tabPage1.Controls.Add(ck_flag_nozk);
            tabPage1.Controls.Add(ck_flag_nojf);
            tabPage1.Controls.Add(txtJXS);
            tabPage1.Controls.Add(txtDw);
            tabPage1.Controls.Add(txtPP);
            tabPage1.Controls.Add(txt_lykd_cx);
            tabPage1.Controls.Add(labelEx19);
            tabPage1.Controls.Add(labelEx20);
            tabPage1.Controls.Add(txt_lykd);
            tabPage1.Controls.Add(txtName);
            tabPage1.Controls.Add(labelEx12);
            tabPage1.Controls.Add(labelEx10);
            tabPage1.Controls.Add(txtBM);
            tabPage1.Controls.Add(labelEx7);
            tabPage1.Controls.Add(txt_zjm);
            tabPage1.Controls.Add(txt_dj_pf3);
            tabPage1.Controls.Add(txt_dj_pf4);
            tabPage1.Controls.Add(txt_dj_ps);
            tabPage1.Controls.Add(txt_dj_pf2);
            tabPage1.Controls.Add(txt_dj_hy2);
            tabPage1.Controls.Add(txt_dj_hy3);
            tabPage1.Controls.Add(txt_dj_pf);
            tabPage1.Controls.Add(txt_dj_hy);
            tabPage1.Controls.Add(txt_dj_jh);
            tabPage1.Controls.Add(txt_dj_ls);
            tabPage1.Controls.Add(labelEx9);
            tabPage1.Controls.Add(txt_bz);
            tabPage1.Controls.Add(txtWeight);
            tabPage1.Controls.Add(txt_cd);
            tabPage1.Controls.Add(picImage);
            tabPage1.Controls.Add(txtYXQ);
            tabPage1.Controls.Add(txt_gg);
            tabPage1.Controls.Add(txt_flag_czfs_cbx);
            tabPage1.Controls.Add(btnCreateBarcode);
            tabPage1.Controls.Add(labelEx1);
            tabPage1.Controls.Add(txt_sl_bh_minsale);
            tabPage1.Controls.Add(txtBarcode);
            tabPage1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            tabPage1.Location = new System.Drawing.Point(4, 18);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(927, 579);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "基本信息";
            tabPage1.Click += new System.EventHandler(tabPage1_Click);
            // 
            // label3
            // 
            label3.Image = global::JalriMex.ERP.Properties.Resources.ico_help;
            label3.Location = new System.Drawing.Point(390, 552);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(16, 16);
            label3.TabIndex = 909;
            // 
            // lbl_weight
            // 
            lbl_weight.Image = global::JalriMex.ERP.Properties.Resources.ico_help;
            lbl_weight.Location = new System.Drawing.Point(895, 147);
            lbl_weight.Name = "lbl_weight";
            lbl_weight.Size = new System.Drawing.Size(16, 16);
            lbl_weight.TabIndex = 908;
            // 
            // lbl_pic
            // 
            lbl_pic.Image = global::JalriMex.ERP.Properties.Resources.ico_help;
            lbl_pic.Location = new System.Drawing.Point(895, 106);
            lbl_pic.Name = "lbl_pic";
            lbl_pic.Size = new System.Drawing.Size(16, 16);
            lbl_pic.TabIndex = 907;
            // 
            // lbl_type
            // 
            lbl_type.Image = global::JalriMex.ERP.Properties.Resources.ico_help;
            lbl_type.Location = new System.Drawing.Point(685, 111);
            lbl_type.Name = "lbl_type";
            lbl_type.Size = new System.Drawing.Size(16, 16);
            lbl_type.TabIndex = 906;
            // 
            // lbl_czfs
            // 
            lbl_czfs.Image = global::JalriMex.ERP.Properties.Resources.ico_help;
            lbl_czfs.Location = new System.Drawing.Point(684, 77);
            lbl_czfs.Name = "lbl_czfs";
            lbl_czfs.Size = new System.Drawing.Size(16, 16);
            lbl_czfs.TabIndex = 905;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            label2.Location = new System.Drawing.Point(506, 44);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(68, 20);
            label2.TabIndex = 904;
            label2.Text = "商品状态：";
            // 
            // labelEx8
            // 
            labelEx8._BackColor = System.Drawing.Color.Transparent;
            labelEx8._Border = 0;
            labelEx8._BorderColor = System.Drawing.Color.White;
            labelEx8._Radius = 15;
            labelEx8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx8.ForeColor = System.Drawing.Color.Red;
            labelEx8.Location = new System.Drawing.Point(496, 50);
            labelEx8.Name = "labelEx8";
            labelEx8.Size = new System.Drawing.Size(10, 10);
            labelEx8.TabIndex = 902;
            labelEx8.Text = "*";
            labelEx8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStatus_cbx
            // 
            txtStatus_cbx.BackColor = System.Drawing.Color.White;
            txtStatus_cbx.DropDownHeight = 200;
            txtStatus_cbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            txtStatus_cbx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            txtStatus_cbx.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtStatus_cbx.ForeColor = System.Drawing.Color.Black;
            txtStatus_cbx.FormattingEnabled = true;
            txtStatus_cbx.IntegralHeight = false;
            txtStatus_cbx.Location = new System.Drawing.Point(577, 38);
            txtStatus_cbx.Name = "txtStatus_cbx";
            txtStatus_cbx.Size = new System.Drawing.Size(104, 25);
            txtStatus_cbx.TabIndex = 903;
            // 
            // lbl_txtSPLX
            // 
            lbl_txtSPLX.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_txtSPLX.Location = new System.Drawing.Point(506, 112);
            lbl_txtSPLX.Name = "lbl_txtSPLX";
            lbl_txtSPLX.Size = new System.Drawing.Size(68, 20);
            lbl_txtSPLX.TabIndex = 901;
            lbl_txtSPLX.Text = "商品类型：";
            // 
            // labelEx6
            // 
            labelEx6._BackColor = System.Drawing.Color.Transparent;
            labelEx6._Border = 0;
            labelEx6._BorderColor = System.Drawing.Color.White;
            labelEx6._Radius = 15;
            labelEx6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx6.ForeColor = System.Drawing.Color.Red;
            labelEx6.Location = new System.Drawing.Point(496, 118);
            labelEx6.Name = "labelEx6";
            labelEx6.Size = new System.Drawing.Size(10, 10);
            labelEx6.TabIndex = 899;
            labelEx6.Text = "*";
            labelEx6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSPLX_cbx
            // 
            txtSPLX_cbx.BackColor = System.Drawing.Color.White;
            txtSPLX_cbx.DropDownHeight = 200;
            txtSPLX_cbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            txtSPLX_cbx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            txtSPLX_cbx.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtSPLX_cbx.ForeColor = System.Drawing.Color.Black;
            txtSPLX_cbx.FormattingEnabled = true;
            txtSPLX_cbx.IntegralHeight = false;
            txtSPLX_cbx.Location = new System.Drawing.Point(577, 106);
            txtSPLX_cbx.Name = "txtSPLX_cbx";
            txtSPLX_cbx.Size = new System.Drawing.Size(104, 25);
            txtSPLX_cbx.TabIndex = 900;
            // 
            // lbl_jlfs
            // 
            lbl_jlfs.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lbl_jlfs.Location = new System.Drawing.Point(506, 77);
            lbl_jlfs.Name = "lbl_jlfs";
            lbl_jlfs.Size = new System.Drawing.Size(68, 20);
            lbl_jlfs.TabIndex = 898;
            lbl_jlfs.Text = "计量方式：";
            // 
            // labelEx4
            // 
            labelEx4._BackColor = System.Drawing.Color.Transparent;
            labelEx4._Border = 0;
            labelEx4._BorderColor = System.Drawing.Color.White;
            labelEx4._Radius = 15;
            labelEx4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx4.ForeColor = System.Drawing.Color.Red;
            labelEx4.Location = new System.Drawing.Point(496, 83);
            labelEx4.Name = "labelEx4";
            labelEx4.Size = new System.Drawing.Size(10, 10);
            labelEx4.TabIndex = 896;
            labelEx4.Text = "*";
            labelEx4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAddPic
            // 
            btnAddPic._BackColor = System.Drawing.Color.White;
            btnAddPic._Border = 0;
            btnAddPic._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnAddPic._Radius = 10;
            btnAddPic.FlatAppearance.BorderSize = 0;
            btnAddPic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAddPic.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnAddPic.ForeColor = System.Drawing.Color.Blue;
            btnAddPic.IsSwitchStyle_Enable = true;
            btnAddPic.Location = new System.Drawing.Point(813, 96);
            btnAddPic.Name = "btnAddPic";
            btnAddPic.Size = new System.Drawing.Size(76, 32);
            btnAddPic.TabIndex = 895;
            btnAddPic.Text = "添加图片";
            btnAddPic.UseVisualStyleBackColor = true;
            btnAddPic.Click += new System.EventHandler(btnAddPic_Click);
            // 
            // lbl_3
            // 
            lbl_3.BackColor = System.Drawing.Color.Transparent;
            lbl_3.Location = new System.Drawing.Point(606, 286);
            lbl_3.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            lbl_3.Name = "lbl_3";
            lbl_3.Size = new System.Drawing.Size(258, 30);
            lbl_3.TabIndex = 894;
            lbl_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_2
            // 
            lbl_2.BackColor = System.Drawing.Color.Transparent;
            lbl_2.Location = new System.Drawing.Point(311, 286);
            lbl_2.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            lbl_2.Name = "lbl_2";
            lbl_2.Size = new System.Drawing.Size(258, 30);
            lbl_2.TabIndex = 893;
            lbl_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_1
            // 
            lbl_1.BackColor = System.Drawing.Color.Transparent;
            lbl_1.Location = new System.Drawing.Point(16, 286);
            lbl_1.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            lbl_1.Name = "lbl_1";
            lbl_1.Size = new System.Drawing.Size(258, 30);
            lbl_1.TabIndex = 892;
            lbl_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_scrq
            // 
            txt_scrq.BackColor = System.Drawing.Color.White;
            txt_scrq.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_scrq.Format = "yyyy-MM-dd";
            txt_scrq.Location = new System.Drawing.Point(280, 211);
            txt_scrq.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            txt_scrq.Name = "txt_scrq";
            txt_scrq.ReadOnly = true;
            txt_scrq.Size = new System.Drawing.Size(215, 30);
            txt_scrq.TabIndex = 15;
            txt_scrq.Title = "生产日期：";
            txt_scrq.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_scrq.TitleWidth = 80;
            txt_scrq.Value = new System.DateTime(2023, 10, 30, 17, 50, 50, 498);
            // 
            // labelstatus
            // 
            labelstatus.BackColor = System.Drawing.Color.Transparent;
            labelstatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            labelstatus.ForeColor = System.Drawing.Color.White;
            labelstatus.Image = global::JalriMex.ERP.Properties.Resources.sheetStatus;
            labelstatus.Location = new System.Drawing.Point(72, 3);
            labelstatus.Name = "labelstatus";
            labelstatus.Size = new System.Drawing.Size(55, 21);
            labelstatus.TabIndex = 891;
            labelstatus.Text = "主商品";
            labelstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMLL
            // 
            txtMLL.BackColor = System.Drawing.Color.Transparent;
            txtMLL.Buttom = false;
            txtMLL.ButtomText = "";
            txtMLL.DataType = null;
            txtMLL.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtMLL.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtMLL.Location = new System.Drawing.Point(374, 346);
            txtMLL.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtMLL.Name = "txtMLL";
            txtMLL.Need_flag = false;
            txtMLL.PasswordChar = '\0';
            txtMLL.Prompt = "";
            txtMLL.ReadOnly = true;
            txtMLL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtMLL.Size = new System.Drawing.Size(180, 30);
            txtMLL.TabIndex = 890;
            txtMLL.Title = "毛利率：";
            txtMLL.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtMLL.TitleWidth = 80;
            txtMLL.Value = "";
            // 
            // labelEx16
            // 
            labelEx16._BackColor = System.Drawing.Color.Transparent;
            labelEx16._Border = 0;
            labelEx16._BorderColor = System.Drawing.Color.White;
            labelEx16._Radius = 15;
            labelEx16.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx16.ForeColor = System.Drawing.Color.Red;
            labelEx16.Location = new System.Drawing.Point(16, 115);
            labelEx16.Name = "labelEx16";
            labelEx16.Size = new System.Drawing.Size(10, 13);
            labelEx16.TabIndex = 723;
            labelEx16.Text = "*";
            labelEx16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSPFL
            // 
            txtSPFL.BackColor = System.Drawing.Color.White;
            txtSPFL.DataType = null;
            txtSPFL.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtSPFL.Location = new System.Drawing.Point(13, 106);
            txtSPFL.MenuWidth = 0;
            txtSPFL.Name = "txtSPFL";
            txtSPFL.PasswordChar = '\0';
            txtSPFL.Prompt = "请选择";
            txtSPFL.ReadOnly = false;
            txtSPFL.ShowSearchButton = true;
            txtSPFL.Size = new System.Drawing.Size(264, 30);
            txtSPFL.TabIndex = 4;
            txtSPFL.Title = "商品分类：";
            txtSPFL.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtSPFL.TitleWidth = 80;
            txtSPFL.Value = "";
            // 
            // txtGYS
            // 
            txtGYS.BackColor = System.Drawing.Color.Transparent;
            txtGYS.BorderColor = System.Drawing.Color.Gainsboro;
            txtGYS.DataType = null;
            txtGYS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtGYS.Location = new System.Drawing.Point(13, 141);
            txtGYS.Name = "txtGYS";
            txtGYS.Need_Value = false;
            txtGYS.PasswordChar = '\0';
            txtGYS.Prompt = "请选择";
            txtGYS.ReadOnly = false;
            txtGYS.ShowSearchButton = true;
            txtGYS.Size = new System.Drawing.Size(264, 30);
            txtGYS.TabIndex = 6;
            txtGYS.Title = "默认供应商：";
            txtGYS.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtGYS.TitleWidth = 80;
            txtGYS.Value = "";
            // 
            // ck_flag_bh
            // 
            ck_flag_bh.Checked = true;
            ck_flag_bh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ck_flag_bh.Location = new System.Drawing.Point(441, 544);
            ck_flag_bh.Name = "ck_flag_bh";
            ck_flag_bh.Size = new System.Drawing.Size(124, 30);
            ck_flag_bh.TabIndex = 719;
            ck_flag_bh.Value = "补货标识";
            // 
            // txt_bhzq
            // 
            txt_bhzq.BackColor = System.Drawing.Color.Transparent;
            txt_bhzq.Digit = 0;
            txt_bhzq.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_bhzq.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_bhzq.Location = new System.Drawing.Point(10, 509);
            txt_bhzq.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_bhzq.Name = "txt_bhzq";
            txt_bhzq.ReadOnly = false;
            txt_bhzq.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_bhzq.Size = new System.Drawing.Size(180, 30);
            txt_bhzq.TabIndex = 35;
            txt_bhzq.Title = "补货周期：";
            txt_bhzq.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_bhzq.TitleWidth = 100;
            txt_bhzq.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // txt_je_qc
            // 
            txt_je_qc.BackColor = System.Drawing.Color.Transparent;
            txt_je_qc.Digit = 2;
            txt_je_qc.Enabled = false;
            txt_je_qc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_je_qc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_je_qc.Location = new System.Drawing.Point(738, 475);
            txt_je_qc.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_je_qc.Name = "txt_je_qc";
            txt_je_qc.ReadOnly = false;
            txt_je_qc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_je_qc.Size = new System.Drawing.Size(180, 30);
            txt_je_qc.TabIndex = 34;
            txt_je_qc.Title = "期初金额：";
            txt_je_qc.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_je_qc.TitleWidth = 100;
            txt_je_qc.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            txt_je_qc.ValueChanged += new NumericEx.ValueChangedHandle(txt_je_qc_ValueChanged);
            // 
            // txt_cb_qc
            // 
            txt_cb_qc.BackColor = System.Drawing.Color.Transparent;
            txt_cb_qc.Digit = 2;
            txt_cb_qc.Enabled = false;
            txt_cb_qc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_cb_qc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_cb_qc.Location = new System.Drawing.Point(556, 475);
            txt_cb_qc.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_cb_qc.Name = "txt_cb_qc";
            txt_cb_qc.ReadOnly = false;
            txt_cb_qc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_cb_qc.Size = new System.Drawing.Size(180, 30);
            txt_cb_qc.TabIndex = 33;
            txt_cb_qc.Title = "期初成本价：";
            txt_cb_qc.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_cb_qc.TitleWidth = 100;
            txt_cb_qc.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            txt_cb_qc.ValueChanged += new NumericEx.ValueChangedHandle(txt_cb_qc_ValueChanged);
            // 
            // txt_sl_qc
            // 
            txt_sl_qc.BackColor = System.Drawing.Color.Transparent;
            txt_sl_qc.Digit = 2;
            txt_sl_qc.Enabled = false;
            txt_sl_qc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_sl_qc.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_sl_qc.Location = new System.Drawing.Point(374, 475);
            txt_sl_qc.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_sl_qc.Name = "txt_sl_qc";
            txt_sl_qc.ReadOnly = false;
            txt_sl_qc.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_sl_qc.Size = new System.Drawing.Size(180, 30);
            txt_sl_qc.TabIndex = 32;
            txt_sl_qc.Title = "期初数量：";
            txt_sl_qc.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_sl_qc.TitleWidth = 100;
            txt_sl_qc.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            txt_sl_qc.ValueChanged += new NumericEx.ValueChangedHandle(txt_sl_qc_ValueChanged);
            // 
            // labelEx5
            // 
            labelEx5._BackColor = System.Drawing.Color.Transparent;
            labelEx5._Border = 0;
            labelEx5._BorderColor = System.Drawing.Color.White;
            labelEx5._Radius = 15;
            labelEx5.AutoSize = true;
            labelEx5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            labelEx5.ForeColor = System.Drawing.Color.Black;
            labelEx5.Location = new System.Drawing.Point(14, 446);
            labelEx5.Name = "labelEx5";
            labelEx5.Size = new System.Drawing.Size(65, 19);
            labelEx5.TabIndex = 713;
            labelEx5.Text = "其他信息";
            labelEx5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_sl_kc_max
            // 
            txt_sl_kc_max.BackColor = System.Drawing.Color.Transparent;
            txt_sl_kc_max.Digit = 2;
            txt_sl_kc_max.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_sl_kc_max.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_sl_kc_max.Location = new System.Drawing.Point(192, 475);
            txt_sl_kc_max.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_sl_kc_max.Name = "txt_sl_kc_max";
            txt_sl_kc_max.ReadOnly = false;
            txt_sl_kc_max.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_sl_kc_max.Size = new System.Drawing.Size(180, 30);
            txt_sl_kc_max.TabIndex = 31;
            txt_sl_kc_max.Title = "最高库存量：";
            txt_sl_kc_max.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_sl_kc_max.TitleWidth = 100;
            txt_sl_kc_max.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_sl_kc_min
            // 
            txt_sl_kc_min.BackColor = System.Drawing.Color.Transparent;
            txt_sl_kc_min.Digit = 2;
            txt_sl_kc_min.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_sl_kc_min.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_sl_kc_min.Location = new System.Drawing.Point(10, 475);
            txt_sl_kc_min.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_sl_kc_min.Name = "txt_sl_kc_min";
            txt_sl_kc_min.ReadOnly = false;
            txt_sl_kc_min.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_sl_kc_min.Size = new System.Drawing.Size(180, 30);
            txt_sl_kc_min.TabIndex = 30;
            txt_sl_kc_min.Title = "最低库存量：";
            txt_sl_kc_min.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_sl_kc_min.TitleWidth = 100;
            txt_sl_kc_min.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txtXXS
            // 
            txtXXS.BackColor = System.Drawing.Color.Transparent;
            txtXXS.Buttom = true;
            txtXXS.ButtomText = "%";
            txtXXS.DataType = null;
            txtXXS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtXXS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtXXS.Location = new System.Drawing.Point(688, 211);
            txtXXS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtXXS.Name = "txtXXS";
            txtXXS.Need_flag = false;
            txtXXS.PasswordChar = '\0';
            txtXXS.Prompt = "0";
            txtXXS.ReadOnly = false;
            txtXXS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtXXS.Size = new System.Drawing.Size(202, 30);
            txtXXS.TabIndex = 17;
            txtXXS.Title = "销项税：";
            txtXXS.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtXXS.TitleWidth = 92;
            txtXXS.Value = "";
            // 
            // ck_flag_dayclear
            // 
            ck_flag_dayclear.Checked = false;
            ck_flag_dayclear.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ck_flag_dayclear.Location = new System.Drawing.Point(305, 544);
            ck_flag_dayclear.Name = "ck_flag_dayclear";
            ck_flag_dayclear.Size = new System.Drawing.Size(124, 30);
            ck_flag_dayclear.TabIndex = 42;
            ck_flag_dayclear.Value = "日清商品";
            // 
            // ck_flag_nozk
            // 
            ck_flag_nozk.Checked = false;
            ck_flag_nozk.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ck_flag_nozk.Location = new System.Drawing.Point(33, 544);
            ck_flag_nozk.Name = "ck_flag_nozk";
            ck_flag_nozk.Size = new System.Drawing.Size(136, 30);
            ck_flag_nozk.TabIndex = 400;
            ck_flag_nozk.Value = "不允许打折";
            // 
            // ck_flag_nojf
            // 
            ck_flag_nojf.Checked = false;
            ck_flag_nojf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ck_flag_nojf.Location = new System.Drawing.Point(169, 544);
            ck_flag_nojf.Name = "ck_flag_nojf";
            ck_flag_nojf.Size = new System.Drawing.Size(112, 30);
            ck_flag_nojf.TabIndex = 41;
            ck_flag_nojf.Value = "不积分";
            // 
            // txtJXS
            // 
            txtJXS.BackColor = System.Drawing.Color.Transparent;
            txtJXS.Buttom = true;
            txtJXS.ButtomText = "%";
            txtJXS.DataType = null;
            txtJXS.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtJXS.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtJXS.Location = new System.Drawing.Point(506, 211);
            txtJXS.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtJXS.Name = "txtJXS";
            txtJXS.Need_flag = false;
            txtJXS.PasswordChar = '\0';
            txtJXS.Prompt = "0";
            txtJXS.ReadOnly = false;
            txtJXS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtJXS.Size = new System.Drawing.Size(175, 30);
            txtJXS.TabIndex = 16;
            txtJXS.Title = "进项税：";
            txtJXS.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtJXS.TitleWidth = 68;
            txtJXS.Value = "";
            // 
            // txtDw
            // 
            txtDw.BackColor = System.Drawing.Color.Transparent;
            txtDw.BorderColor = System.Drawing.Color.Gainsboro;
            txtDw.DataType = null;
            txtDw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtDw.Location = new System.Drawing.Point(291, 141);
            txtDw.Name = "txtDw";
            txtDw.Need_Value = false;
            txtDw.PasswordChar = '\0';
            txtDw.Prompt = "请选择";
            txtDw.ReadOnly = false;
            txtDw.ShowSearchButton = true;
            txtDw.Size = new System.Drawing.Size(204, 30);
            txtDw.TabIndex = 7;
            txtDw.Title = "商品单位：";
            txtDw.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtDw.TitleWidth = 68;
            txtDw.Value = "";
            // 
            // txtPP
            // 
            txtPP.BackColor = System.Drawing.Color.Transparent;
            txtPP.BorderColor = System.Drawing.Color.Gainsboro;
            txtPP.DataType = null;
            txtPP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtPP.Location = new System.Drawing.Point(13, 176);
            txtPP.Name = "txtPP";
            txtPP.Need_Value = false;
            txtPP.PasswordChar = '\0';
            txtPP.Prompt = "请选择";
            txtPP.ReadOnly = false;
            txtPP.ShowSearchButton = true;
            txtPP.Size = new System.Drawing.Size(264, 30);
            txtPP.TabIndex = 10;
            txtPP.Title = "商品品牌：";
            txtPP.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtPP.TitleWidth = 80;
            txtPP.Value = "";
            // 
            // txt_lykd_cx
            // 
            txt_lykd_cx.BackColor = System.Drawing.Color.Transparent;
            txt_lykd_cx.Buttom = true;
            txt_lykd_cx.ButtomText = "%";
            txt_lykd_cx.DataType = null;
            txt_lykd_cx.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_lykd_cx.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_lykd_cx.Location = new System.Drawing.Point(688, 176);
            txt_lykd_cx.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_lykd_cx.Name = "txt_lykd_cx";
            txt_lykd_cx.Need_flag = false;
            txt_lykd_cx.PasswordChar = '\0';
            txt_lykd_cx.Prompt = "0";
            txt_lykd_cx.ReadOnly = false;
            txt_lykd_cx.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_lykd_cx.Size = new System.Drawing.Size(202, 30);
            txt_lykd_cx.TabIndex = 13;
            txt_lykd_cx.Title = "促销联营扣点：";
            txt_lykd_cx.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            txt_lykd_cx.TitleWidth = 92;
            txt_lykd_cx.Value = "";
            // 
            // labelEx19
            // 
            labelEx19._BackColor = System.Drawing.Color.Transparent;
            labelEx19._Border = 0;
            labelEx19._BorderColor = System.Drawing.Color.White;
            labelEx19._Radius = 15;
            labelEx19.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx19.ForeColor = System.Drawing.Color.Red;
            labelEx19.Location = new System.Drawing.Point(16, 79);
            labelEx19.Name = "labelEx19";
            labelEx19.Size = new System.Drawing.Size(10, 13);
            labelEx19.TabIndex = 64;
            labelEx19.Text = "*";
            labelEx19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx20
            // 
            labelEx20._BackColor = System.Drawing.Color.Transparent;
            labelEx20._Border = 0;
            labelEx20._BorderColor = System.Drawing.Color.White;
            labelEx20._Radius = 15;
            labelEx20.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx20.ForeColor = System.Drawing.Color.Red;
            labelEx20.Location = new System.Drawing.Point(283, 151);
            labelEx20.Name = "labelEx20";
            labelEx20.Size = new System.Drawing.Size(10, 11);
            labelEx20.TabIndex = 57;
            labelEx20.Text = "*";
            labelEx20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_lykd
            // 
            txt_lykd.BackColor = System.Drawing.Color.Transparent;
            txt_lykd.Buttom = true;
            txt_lykd.ButtomText = "%";
            txt_lykd.DataType = null;
            txt_lykd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_lykd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_lykd.Location = new System.Drawing.Point(506, 176);
            txt_lykd.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_lykd.Name = "txt_lykd";
            txt_lykd.Need_flag = false;
            txt_lykd.PasswordChar = '\0';
            txt_lykd.Prompt = "0";
            txt_lykd.ReadOnly = false;
            txt_lykd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_lykd.Size = new System.Drawing.Size(175, 30);
            txt_lykd.TabIndex = 12;
            txt_lykd.Title = "联营扣点：";
            txt_lykd.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_lykd.TitleWidth = 68;
            txt_lykd.Value = "";
            // 
            // txtName
            // 
            txtName.BackColor = System.Drawing.Color.Transparent;
            txtName.Buttom = false;
            txtName.ButtomText = "";
            txtName.DataType = null;
            txtName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtName.Location = new System.Drawing.Point(13, 69);
            txtName.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtName.Name = "txtName";
            txtName.Need_flag = false;
            txtName.PasswordChar = '\0';
            txtName.Prompt = "请输入商品名称最多八十个字";
            txtName.ReadOnly = false;
            txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtName.Size = new System.Drawing.Size(482, 32);
            txtName.TabIndex = 3;
            txtName.Title = "商品名称：";
            txtName.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtName.TitleWidth = 80;
            txtName.Value = "";
            // 
            // labelEx12
            // 
            labelEx12._BackColor = System.Drawing.Color.Transparent;
            labelEx12._Border = 0;
            labelEx12._BorderColor = System.Drawing.Color.White;
            labelEx12._Radius = 15;
            labelEx12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx12.ForeColor = System.Drawing.Color.Red;
            labelEx12.Location = new System.Drawing.Point(16, 45);
            labelEx12.Name = "labelEx12";
            labelEx12.Size = new System.Drawing.Size(10, 13);
            labelEx12.TabIndex = 62;
            labelEx12.Text = "*";
            labelEx12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEx10
            // 
            labelEx10._BackColor = System.Drawing.Color.Transparent;
            labelEx10._Border = 0;
            labelEx10._BorderColor = System.Drawing.Color.White;
            labelEx10._Radius = 15;
            labelEx10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx10.ForeColor = System.Drawing.Color.Red;
            labelEx10.Location = new System.Drawing.Point(283, 43);
            labelEx10.Name = "labelEx10";
            labelEx10.Size = new System.Drawing.Size(10, 13);
            labelEx10.TabIndex = 60;
            labelEx10.Text = "*";
            labelEx10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBM
            // 
            txtBM.BackColor = System.Drawing.Color.Transparent;
            txtBM.Buttom = false;
            txtBM.ButtomText = "";
            txtBM.DataType = null;
            txtBM.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtBM.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtBM.Location = new System.Drawing.Point(291, 34);
            txtBM.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtBM.Name = "txtBM";
            txtBM.Need_flag = false;
            txtBM.PasswordChar = '\0';
            txtBM.Prompt = "商品编码";
            txtBM.ReadOnly = false;
            txtBM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtBM.Size = new System.Drawing.Size(204, 30);
            txtBM.TabIndex = 2;
            txtBM.Title = "商品编码：";
            txtBM.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtBM.TitleWidth = 68;
            txtBM.Value = "";
            // 
            // labelEx7
            // 
            labelEx7._BackColor = System.Drawing.Color.Transparent;
            labelEx7._Border = 0;
            labelEx7._BorderColor = System.Drawing.Color.White;
            labelEx7._Radius = 15;
            labelEx7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labelEx7.ForeColor = System.Drawing.Color.Red;
            labelEx7.Location = new System.Drawing.Point(295, 115);
            labelEx7.Name = "labelEx7";
            labelEx7.Size = new System.Drawing.Size(10, 13);
            labelEx7.TabIndex = 58;
            labelEx7.Text = "*";
            labelEx7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txt_zjm
            // 
            txt_zjm.BackColor = System.Drawing.Color.Transparent;
            txt_zjm.Buttom = false;
            txt_zjm.ButtomText = "";
            txt_zjm.DataType = null;
            txt_zjm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_zjm.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_zjm.Location = new System.Drawing.Point(291, 106);
            txt_zjm.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_zjm.Name = "txt_zjm";
            txt_zjm.Need_flag = false;
            txt_zjm.PasswordChar = '\0';
            txt_zjm.Prompt = "助记码";
            txt_zjm.ReadOnly = false;
            txt_zjm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_zjm.Size = new System.Drawing.Size(204, 30);
            txt_zjm.TabIndex = 5;
            txt_zjm.Title = "助记码：";
            txt_zjm.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_zjm.TitleWidth = 68;
            txt_zjm.Value = "";
            // 
            // txt_dj_pf3
            // 
            txt_dj_pf3.BackColor = System.Drawing.Color.Transparent;
            txt_dj_pf3.Digit = 2;
            txt_dj_pf3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_pf3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_pf3.Location = new System.Drawing.Point(556, 381);
            txt_dj_pf3.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_pf3.Name = "txt_dj_pf3";
            txt_dj_pf3.ReadOnly = false;
            txt_dj_pf3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_dj_pf3.Size = new System.Drawing.Size(180, 30);
            txt_dj_pf3.TabIndex = 27;
            txt_dj_pf3.Title = "批发价3：";
            txt_dj_pf3.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_pf3.TitleWidth = 100;
            txt_dj_pf3.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_pf4
            // 
            txt_dj_pf4.BackColor = System.Drawing.Color.Transparent;
            txt_dj_pf4.Digit = 2;
            txt_dj_pf4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_pf4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_pf4.Location = new System.Drawing.Point(738, 381);
            txt_dj_pf4.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_pf4.Name = "txt_dj_pf4";
            txt_dj_pf4.ReadOnly = false;
            txt_dj_pf4.Size = new System.Drawing.Size(180, 30);
            txt_dj_pf4.TabIndex = 28;
            txt_dj_pf4.Title = "批发价4：";
            txt_dj_pf4.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_pf4.TitleWidth = 100;
            txt_dj_pf4.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_ps
            // 
            txt_dj_ps.BackColor = System.Drawing.Color.Transparent;
            txt_dj_ps.Digit = 2;
            txt_dj_ps.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_ps.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_ps.Location = new System.Drawing.Point(10, 414);
            txt_dj_ps.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_ps.Name = "txt_dj_ps";
            txt_dj_ps.ReadOnly = false;
            txt_dj_ps.Size = new System.Drawing.Size(180, 30);
            txt_dj_ps.TabIndex = 29;
            txt_dj_ps.Title = "配送价：";
            txt_dj_ps.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_ps.TitleWidth = 100;
            txt_dj_ps.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_pf2
            // 
            txt_dj_pf2.BackColor = System.Drawing.Color.Transparent;
            txt_dj_pf2.Digit = 2;
            txt_dj_pf2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_pf2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_pf2.Location = new System.Drawing.Point(374, 380);
            txt_dj_pf2.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_pf2.Name = "txt_dj_pf2";
            txt_dj_pf2.ReadOnly = false;
            txt_dj_pf2.Size = new System.Drawing.Size(180, 30);
            txt_dj_pf2.TabIndex = 26;
            txt_dj_pf2.Title = "批发价2：";
            txt_dj_pf2.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_pf2.TitleWidth = 80;
            txt_dj_pf2.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_hy2
            // 
            txt_dj_hy2.BackColor = System.Drawing.Color.Transparent;
            txt_dj_hy2.Digit = 2;
            txt_dj_hy2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_hy2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_hy2.Location = new System.Drawing.Point(738, 346);
            txt_dj_hy2.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_hy2.Name = "txt_dj_hy2";
            txt_dj_hy2.ReadOnly = false;
            txt_dj_hy2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_dj_hy2.Size = new System.Drawing.Size(180, 30);
            txt_dj_hy2.TabIndex = 23;
            txt_dj_hy2.Title = "会员价2：";
            txt_dj_hy2.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_hy2.TitleWidth = 100;
            txt_dj_hy2.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_hy3
            // 
            txt_dj_hy3.BackColor = System.Drawing.Color.Transparent;
            txt_dj_hy3.Digit = 2;
            txt_dj_hy3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_hy3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_hy3.Location = new System.Drawing.Point(10, 380);
            txt_dj_hy3.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_hy3.Name = "txt_dj_hy3";
            txt_dj_hy3.ReadOnly = false;
            txt_dj_hy3.Size = new System.Drawing.Size(180, 30);
            txt_dj_hy3.TabIndex = 24;
            txt_dj_hy3.Title = "会员价3：";
            txt_dj_hy3.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_hy3.TitleWidth = 100;
            txt_dj_hy3.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_pf
            // 
            txt_dj_pf.BackColor = System.Drawing.Color.Transparent;
            txt_dj_pf.Digit = 2;
            txt_dj_pf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_pf.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_pf.Location = new System.Drawing.Point(192, 381);
            txt_dj_pf.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_pf.Name = "txt_dj_pf";
            txt_dj_pf.ReadOnly = false;
            txt_dj_pf.Size = new System.Drawing.Size(180, 30);
            txt_dj_pf.TabIndex = 25;
            txt_dj_pf.Title = "批发价：";
            txt_dj_pf.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_pf.TitleWidth = 100;
            txt_dj_pf.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_hy
            // 
            txt_dj_hy.BackColor = System.Drawing.Color.Transparent;
            txt_dj_hy.Digit = 2;
            txt_dj_hy.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_hy.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_hy.Location = new System.Drawing.Point(556, 346);
            txt_dj_hy.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_hy.Name = "txt_dj_hy";
            txt_dj_hy.ReadOnly = false;
            txt_dj_hy.Size = new System.Drawing.Size(180, 30);
            txt_dj_hy.TabIndex = 22;
            txt_dj_hy.Title = "会员价：";
            txt_dj_hy.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_hy.TitleWidth = 100;
            txt_dj_hy.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txt_dj_jh
            // 
            txt_dj_jh.BackColor = System.Drawing.Color.Transparent;
            txt_dj_jh.Digit = 2;
            txt_dj_jh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_jh.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_jh.Location = new System.Drawing.Point(10, 346);
            txt_dj_jh.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_jh.Name = "txt_dj_jh";
            txt_dj_jh.ReadOnly = false;
            txt_dj_jh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_dj_jh.Size = new System.Drawing.Size(180, 30);
            txt_dj_jh.TabIndex = 19;
            txt_dj_jh.Title = "进货价：";
            txt_dj_jh.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_jh.TitleWidth = 100;
            txt_dj_jh.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            txt_dj_jh.ValueChanged += new NumericEx.ValueChangedHandle(txt_dj_jh_ValueChanged);
            // 
            // txt_dj_ls
            // 
            txt_dj_ls.BackColor = System.Drawing.Color.Transparent;
            txt_dj_ls.Digit = 2;
            txt_dj_ls.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_dj_ls.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_dj_ls.Location = new System.Drawing.Point(192, 346);
            txt_dj_ls.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_dj_ls.Name = "txt_dj_ls";
            txt_dj_ls.ReadOnly = false;
            txt_dj_ls.Size = new System.Drawing.Size(180, 30);
            txt_dj_ls.TabIndex = 20;
            txt_dj_ls.Title = "零售价：";
            txt_dj_ls.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_dj_ls.TitleWidth = 100;
            txt_dj_ls.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            txt_dj_ls.ValueChanged += new NumericEx.ValueChangedHandle(txt_dj_ls_ValueChanged);
            // 
            // labelEx9
            // 
            labelEx9._BackColor = System.Drawing.Color.Transparent;
            labelEx9._Border = 0;
            labelEx9._BorderColor = System.Drawing.Color.White;
            labelEx9._Radius = 15;
            labelEx9.AutoSize = true;
            labelEx9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            labelEx9.ForeColor = System.Drawing.Color.Black;
            labelEx9.Location = new System.Drawing.Point(11, 321);
            labelEx9.Name = "labelEx9";
            labelEx9.Size = new System.Drawing.Size(65, 19);
            labelEx9.TabIndex = 43;
            labelEx9.Text = "价格信息";
            labelEx9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_bz
            // 
            txt_bz.BackColor = System.Drawing.Color.Transparent;
            txt_bz.Buttom = false;
            txt_bz.ButtomText = "";
            txt_bz.DataType = null;
            txt_bz.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_bz.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_bz.Location = new System.Drawing.Point(13, 246);
            txt_bz.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_bz.Name = "txt_bz";
            txt_bz.Need_flag = false;
            txt_bz.PasswordChar = '\0';
            txt_bz.Prompt = "备注";
            txt_bz.ReadOnly = false;
            txt_bz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_bz.Size = new System.Drawing.Size(668, 30);
            txt_bz.TabIndex = 18;
            txt_bz.Title = "备注：";
            txt_bz.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_bz.TitleWidth = 80;
            txt_bz.Value = "";
            // 
            // txtWeight
            // 
            txtWeight.BackColor = System.Drawing.Color.Transparent;
            txtWeight.Buttom = true;
            txtWeight.ButtomText = "KG";
            txtWeight.DataType = null;
            txtWeight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtWeight.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtWeight.Location = new System.Drawing.Point(688, 141);
            txtWeight.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtWeight.Name = "txtWeight";
            txtWeight.Need_flag = false;
            txtWeight.PasswordChar = '\0';
            txtWeight.Prompt = "0";
            txtWeight.ReadOnly = false;
            txtWeight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtWeight.Size = new System.Drawing.Size(202, 30);
            txtWeight.TabIndex = 9;
            txtWeight.Title = "重量：";
            txtWeight.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtWeight.TitleWidth = 92;
            txtWeight.Value = "";
            // 
            // txt_cd
            // 
            txt_cd.BackColor = System.Drawing.Color.Transparent;
            txt_cd.Buttom = false;
            txt_cd.ButtomText = "";
            txt_cd.DataType = null;
            txt_cd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_cd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_cd.Location = new System.Drawing.Point(13, 211);
            txt_cd.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_cd.Name = "txt_cd";
            txt_cd.Need_flag = false;
            txt_cd.PasswordChar = '\0';
            txt_cd.Prompt = "产地";
            txt_cd.ReadOnly = false;
            txt_cd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_cd.Size = new System.Drawing.Size(264, 30);
            txt_cd.TabIndex = 14;
            txt_cd.Title = "产地：";
            txt_cd.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_cd.TitleWidth = 80;
            txt_cd.Value = "";
            // 
            // picImage
            // 
            picImage.BackgroundImage = global::JalriMex.ERP.Properties.Resources.DefaultEmpty;
            picImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            picImage.Location = new System.Drawing.Point(707, 29);
            picImage.Name = "picImage";
            picImage.Size = new System.Drawing.Size(100, 100);
            picImage.TabIndex = 29;
            picImage.TabStop = false;
            // 
            // txtYXQ
            // 
            txtYXQ.BackColor = System.Drawing.Color.Transparent;
            txtYXQ.Buttom = true;
            txtYXQ.ButtomText = "天";
            txtYXQ.DataType = null;
            txtYXQ.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtYXQ.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtYXQ.Location = new System.Drawing.Point(506, 141);
            txtYXQ.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtYXQ.Name = "txtYXQ";
            txtYXQ.Need_flag = false;
            txtYXQ.PasswordChar = '\0';
            txtYXQ.Prompt = "保质期";
            txtYXQ.ReadOnly = false;
            txtYXQ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtYXQ.Size = new System.Drawing.Size(175, 30);
            txtYXQ.TabIndex = 8;
            txtYXQ.Tag = "";
            txtYXQ.Title = "保质期：";
            txtYXQ.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtYXQ.TitleWidth = 68;
            txtYXQ.Value = "";
            // 
            // txt_gg
            // 
            txt_gg.BackColor = System.Drawing.Color.Transparent;
            txt_gg.Buttom = false;
            txt_gg.ButtomText = "";
            txt_gg.DataType = null;
            txt_gg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_gg.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_gg.Location = new System.Drawing.Point(291, 176);
            txt_gg.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_gg.Name = "txt_gg";
            txt_gg.Need_flag = false;
            txt_gg.PasswordChar = '\0';
            txt_gg.Prompt = "规格";
            txt_gg.ReadOnly = false;
            txt_gg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_gg.Size = new System.Drawing.Size(204, 30);
            txt_gg.TabIndex = 11;
            txt_gg.Title = "规格：";
            txt_gg.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_gg.TitleWidth = 68;
            txt_gg.Value = "";
            // 
            // txt_flag_czfs_cbx
            // 
            txt_flag_czfs_cbx.BackColor = System.Drawing.Color.White;
            txt_flag_czfs_cbx.DropDownHeight = 200;
            txt_flag_czfs_cbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            txt_flag_czfs_cbx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            txt_flag_czfs_cbx.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_flag_czfs_cbx.ForeColor = System.Drawing.Color.Black;
            txt_flag_czfs_cbx.FormattingEnabled = true;
            txt_flag_czfs_cbx.IntegralHeight = false;
            txt_flag_czfs_cbx.Location = new System.Drawing.Point(577, 72);
            txt_flag_czfs_cbx.Name = "txt_flag_czfs_cbx";
            txt_flag_czfs_cbx.Size = new System.Drawing.Size(104, 25);
            txt_flag_czfs_cbx.TabIndex = 897;
            // 
            // btnCreateBarcode
            // 
            btnCreateBarcode._BackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnCreateBarcode._Border = 0;
            btnCreateBarcode._BorderColor = System.Drawing.Color.Transparent;
            btnCreateBarcode._Radius = 10;
            btnCreateBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            btnCreateBarcode.ForeColor = System.Drawing.Color.White;
            btnCreateBarcode.Location = new System.Drawing.Point(229, 34);
            btnCreateBarcode.Name = "btnCreateBarcode";
            btnCreateBarcode.Size = new System.Drawing.Size(43, 30);
            btnCreateBarcode.TabIndex = 16;
            btnCreateBarcode.Text = "生成";
            btnCreateBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnCreateBarcode.Click += new System.EventHandler(btnCreateBarcode_Click);
            // 
            // labelEx1
            // 
            labelEx1._BackColor = System.Drawing.Color.Transparent;
            labelEx1._Border = 0;
            labelEx1._BorderColor = System.Drawing.Color.White;
            labelEx1._Radius = 15;
            labelEx1.AutoSize = true;
            labelEx1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            labelEx1.ForeColor = System.Drawing.Color.Black;
            labelEx1.Location = new System.Drawing.Point(3, 3);
            labelEx1.Name = "labelEx1";
            labelEx1.Size = new System.Drawing.Size(65, 19);
            labelEx1.TabIndex = 13;
            labelEx1.Text = "基本信息";
            labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_sl_bh_minsale
            // 
            txt_sl_bh_minsale.BackColor = System.Drawing.Color.Transparent;
            txt_sl_bh_minsale.Digit = 2;
            txt_sl_bh_minsale.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txt_sl_bh_minsale.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txt_sl_bh_minsale.Location = new System.Drawing.Point(192, 509);
            txt_sl_bh_minsale.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txt_sl_bh_minsale.Name = "txt_sl_bh_minsale";
            txt_sl_bh_minsale.ReadOnly = false;
            txt_sl_bh_minsale.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txt_sl_bh_minsale.Size = new System.Drawing.Size(180, 30);
            txt_sl_bh_minsale.TabIndex = 36;
            txt_sl_bh_minsale.Title = "补货最低销量：";
            txt_sl_bh_minsale.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txt_sl_bh_minsale.TitleWidth = 100;
            txt_sl_bh_minsale.Value = new decimal(new int[] { 0, 0, 0, 131072 });
            // 
            // txtBarcode
            // 
            txtBarcode.BackColor = System.Drawing.Color.Transparent;
            txtBarcode.Buttom = false;
            txtBarcode.ButtomText = "";
            txtBarcode.DataType = null;
            txtBarcode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtBarcode.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            txtBarcode.Location = new System.Drawing.Point(23, 34);
            txtBarcode.Margin = new System.Windows.Forms.Padding(0, 0, 10, 4);
            txtBarcode.Name = "txtBarcode";
            txtBarcode.Need_flag = false;
            txtBarcode.PasswordChar = '\0';
            txtBarcode.Prompt = "商品条码";
            txtBarcode.ReadOnly = false;
            txtBarcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtBarcode.Size = new System.Drawing.Size(205, 30);
            txtBarcode.TabIndex = 1;
            txtBarcode.Title = "商品条码：";
            txtBarcode.TitleAlign = System.Drawing.ContentAlignment.MiddleRight;
            txtBarcode.TitleWidth = 70;
            txtBarcode.Value = "";
            // 
            // tabEx
            // 
            tabEx.Controls.Add(tabPage1);
            tabEx.Controls.Add(tabPage2);
            tabEx.Controls.Add(tabPage3);
            tabEx.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            tabEx.ItemSize = new System.Drawing.Size(0, 14);
            tabEx.Location = new System.Drawing.Point(12, 64);
            tabEx.Name = "tabEx";
            tabEx.Padding = new System.Drawing.Point(3, 0);
            tabEx.SelectedIndex = 0;
            tabEx.Size = new System.Drawing.Size(935, 601);
            tabEx.TabIndex = 0;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            label1.Location = new System.Drawing.Point(0, 668);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(948, 1);
            label1.TabIndex = 0;
            label1.Text = "label1";
            // 
            // btnSave
            // 
            btnSave._BackColor = System.Drawing.Color.White;
            btnSave._Border = 0;
            btnSave._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnSave._Radius = 5;
            btnSave.BackColor = System.Drawing.Color.White;
            btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSave.ForeColor = System.Drawing.Color.Blue;
            btnSave.IsSwitchStyle_Enable = true;
            btnSave.Location = new System.Drawing.Point(754, 677);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(78, 32);
            btnSave.TabIndex = 44;
            btnSave.Text = "保存(S)";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // buttonExEx1
            // 
            buttonExEx1._BackColor = System.Drawing.Color.White;
            buttonExEx1._Border = 0;
            buttonExEx1._BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            buttonExEx1._Radius = 5;
            buttonExEx1.BackColor = System.Drawing.Color.White;
            buttonExEx1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(99, 140, 246);
            buttonExEx1.FlatAppearance.BorderSize = 0;
            buttonExEx1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            buttonExEx1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            buttonExEx1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(99, 140, 246);
            buttonExEx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonExEx1.ForeColor = System.Drawing.Color.Blue;
            buttonExEx1.IsSwitchStyle_Enable = true;
            buttonExEx1.Location = new System.Drawing.Point(856, 677);
            buttonExEx1.Name = "buttonExEx1";
            buttonExEx1.Size = new System.Drawing.Size(78, 32);
            buttonExEx1.TabIndex = 45;
            buttonExEx1.Text = "取消(Esc)";
            buttonExEx1.UseVisualStyleBackColor = false;
            buttonExEx1.Click += new System.EventHandler(btnCancel_Click);
            // 
            // FrmItemAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 726);
            this.Controls.Add(buttonExEx1);
            this.Controls.Add(btnSave);
            this.Controls.Add(label1);
            this.Controls.Add(ckSaveAndAddNew);
            this.Controls.Add(ckSaveAndCopy);
            this.Controls.Add(headPanel1);
            this.Controls.Add(btnExit);
            this.Controls.Add(PanelHead);
            this.Controls.Add(tabEx);
            this.Name = "FrmItemAdd";
            this.Text = "test1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSP_Add_FormClosing);
            this.Load += new System.EventHandler(this.FrmSPAddNew_Load);
            this.Click += new System.EventHandler(this.FrmSP_Add_Click);
            PanelHead.ResumeLayout(false);
            PanelHead.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            panelEx1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picImage).EndInit();
            tabEx.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
