/*
 * Adds a product category, either top-level or under a parent chosen in a selection dialog. On
 * load it checks the NEWFL grant: a warning-level refusal opens FrmGrant and closes the form if
 * that is not confirmed, and any other failure shows its message and closes. The level buttons
 * restyle themselves and show or hide the parent picker, whose chosen Tb_Spfl is kept in
 * lbl_father.Tag for the save handler to read. Saving runs AddSpfl through DoWorkAsync and closes
 * with DialogResult.OK on success.
 */
using BLL;
using log4net;
using Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;

namespace UI
{
    public partial class FrmAddShopSpfl : FormBase
    {
        FrmKeyboardNew frmKeyboard;
        List<Tb_Shopsp> bodyList = new List<Tb_Shopsp>();

        Tb_SpflBLL tb_spflBLL = new Tb_SpflBLL();
        public FrmAddShopSpfl()
        {
            InitializeComponent();
            this._Radius = 15;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            // Only the first open FrmKeyboardNew is closed; breaking right after Close matters,
            // because closing a form removes it from OpenForms while that collection is being
            // enumerated.
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    break;
                }
            }
            this.Close();
        }

        private void FrmFunctionCptj_Load(object sender, EventArgs e)
        {
            // Runs when the form loads, so a refused grant closes the form before the user can
            // enter anything.
            BaseResult br = new GrantBLL().IsGrant(Model.Enums.BmFunction.NEWFL);
            if (!br.Success && br.Level == Model.Enums.ErrorLevel.Warning)
            {
                using (FrmGrant frm = new FrmGrant(Model.Enums.BmFunction.NEWFL))
                {
                    if (frm.ShowDialog(this) != DialogResult.OK)
                    {
                        this.Close();
                    }
                }
            }
            else if (!br.Success)
            {
                new Messages(br.Message.FirstOrDefault(), false).ShowDialog();
                this.Close();
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Panel p = sender as Panel;
            // Draws a one-pixel light grey outline; the width and height minus one keep the right
            // and bottom edges inside the drawable area.
            Pen myPen = new Pen(Color.FromArgb(215, 215, 215), 1);   //实例化画笔
            myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            e.Graphics.DrawRectangle(myPen, new Rectangle(0, 0, p.Width - 1, p.Height - 1));
        }

        void Label_Click(object sender, EventArgs e)
        {
            if (sender.Equals(searchTips))
            {
                searchText.Focus();
                searchText.Focus();
            }
        }

        void Text_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(searchText))
            {
                // searchTips serves as a placeholder over the text box and shows only while the
                // text is empty.
                searchTips.Visible = searchText.Text.Length < 1;
            }
        }
        private void searchClean_Click(object sender, EventArgs e)
        {
            searchText.Text = string.Empty;
        }

        private void btn_click(object sender, EventArgs e)
        {
            if (sender.Equals(btn_1))
            {
                // Top-level mode hides the parent picker and resets its text and Tag, so a parent
                // chosen earlier in second-level mode is not submitted.
                xPanel3.Visible = false;
                lbl_father.Text = "请选择上级分类";
                lbl_father.Tag = null;
                btn_1._BackColor = Color.FromArgb(30, 180, 152);
                btn_1._ForeColor = Color.White;
                btn_1._Border = 0;
                btn_2._BackColor = Color.Transparent;
                btn_2._Border = 1;
                btn_2._BorderColor = Color.FromArgb(30, 180, 152);
                btn_2._ForeColor = Color.FromArgb(30, 180, 152);
            }
            else
            {
                xPanel3.Visible = true;
                btn_2._BackColor = Color.FromArgb(30, 180, 152);
                btn_2._ForeColor = Color.White;
                btn_2._Border = 0;
                btn_1._BackColor = Color.Transparent;
                btn_1._Border = 1;
                btn_1._BorderColor = Color.FromArgb(30, 180, 152);
                btn_1._ForeColor = Color.FromArgb(30, 180, 152);
            }
        }

        private void lbl_father_Click(object sender, EventArgs e)
        {
            using (FrmSelectShopSpfl frm = new FrmSelectShopSpfl())
            {
                if (frm.ShowDialog(this)==DialogResult.OK)
                {
                    // The whole entity is stored in Tag; btnConfirm_Click casts it back and sends
                    // its id as the parent.
                    lbl_father.Tag = frm.tb_Spfl;
                    lbl_father.Text=frm.tb_Spfl.mc;
                }
            }
        }

        private void xLabel4_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    break;
                }
            }
            this.Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    break;
                }
            }
            // Tag is null in top-level mode, or in second-level mode until a parent has been
            // picked.
            Tb_Spfl entity = (Tb_Spfl)lbl_father.Tag;
            // A missing parent is rejected only while the picker is visible; in top-level mode the
            // null entity is allowed and sends a null parent id.
            if (entity == null  &&xPanel3.Visible==true)
            {
                using (Messages msg = new Messages("请选择一级分类", false))
                {
                    msg.ShowDialog();
                }
                return;
            }
            this.DoWorkAsync(
                br =>
                {

                    // Sends the typed name and the parent id, which is null when no parent is set.
                    br = new Tb_SpflBLL().AddSpfl("", searchText.Text, entity?.id);
                    return br;
                },
                br =>
                {
                    if (br.Success)
                    {
                       

                        using (Messages msg = new Messages("新增成功", false))
                        {
                            msg.ShowDialog();
                            // DialogResult is set before Close so the caller's ShowDialog returns
                            // OK, which tells it a category was added.
                            DialogResult = DialogResult.OK;
                            this.Close();

                        }
                    }
                    else
                    {
                        using (Messages msg = new Messages(br.Message.FirstOrDefault(), false))
                        {
                            msg.ShowDialog();
                        }
                    }
                }
                );
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and the key is still passed to the base handler.
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Changes how keyboard_Click behaves: the first click with a keyboard open closes it and
        /// opens a new one, and later clicks close it and return.
        /// </summary>
        bool first = true;
        /// <summary>
        /// Trace: click one finds no keyboard and opens one; click two closes it, sees first true,
        /// clears it and reopens; click three closes it and returns; click four opens one again.
        /// </summary>
        private void keyboard_Click(object sender, EventArgs e)
        {
            foreach (Form item in Application.OpenForms)
            {
                if (item is FrmKeyboardNew)
                {
                    item.Close();
                    if (!first)
                    {
                        return;
                    }
                    first = false;
                    break;
                }
            }
            frmKeyboard = new FrmKeyboardNew
            {
                StartPosition = FormStartPosition.Manual
            };
            // Centres the keyboard horizontally on this form and lines its bottom up with the
            // form's bottom; a 400-pixel-wide keyboard on this 450-pixel form gives x = Location.X
            // + 25.
            var x = (this.Width - frmKeyboard.Width) / 2 + this.Location.X;
            var y = this.Height - frmKeyboard.Height + this.Location.Y;
            frmKeyboard.Location = new Point(x, y);
            frmKeyboard.KeyboardStyle(false);
            frmKeyboard.Show();
            // The keyboard is made topmost instead of this form, and Focus then returns input
            // focus here so its keys reach this form.
            this.TopMost = false;
            frmKeyboard.TopMost = true;
            this.Focus();
        }



    }
}
