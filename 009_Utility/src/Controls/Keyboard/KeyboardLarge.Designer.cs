namespace Utility.Controls.Keyboard
{
    partial class KeyboardLarge 
    {

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private System.Windows.Forms.FlowLayoutPanel KEYBACK;
        private RLabel KEY01;
        private RLabel KEY04;
        private RLabel KEY07;
        private RLabel KEY00;
        private RLabel KEY02;
        private RLabel KEY05;
        private RLabel KEY08;
        private RLabel KEY0;
        private RLabel KEY03;
        private RLabel KEY06;
        private RLabel KEY09;
        private RLabel KEYD;
        private System.Windows.Forms.Panel BACKSPACE;
        private RLabel ENTER;
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.KEYBACK = new System.Windows.Forms.FlowLayoutPanel();
            this.KEY01 = new Utility.Controls.Keyboard.RLabel();
            this.KEY04 = new Utility.Controls.Keyboard.RLabel();
            this.KEY07 = new Utility.Controls.Keyboard.RLabel();
            this.KEY00 = new Utility.Controls.Keyboard.RLabel();
            this.KEY02 = new Utility.Controls.Keyboard.RLabel();
            this.KEY05 = new Utility.Controls.Keyboard.RLabel();
            this.KEY08 = new Utility.Controls.Keyboard.RLabel();
            this.KEY0 = new Utility.Controls.Keyboard.RLabel();
            this.KEY03 = new Utility.Controls.Keyboard.RLabel();
            this.KEY06 = new Utility.Controls.Keyboard.RLabel();
            this.KEY09 = new Utility.Controls.Keyboard.RLabel();
            this.KEYD = new Utility.Controls.Keyboard.RLabel();
            this.BACKSPACE = new System.Windows.Forms.Panel();
            this.ENTER = new Utility.Controls.Keyboard.RLabel();
            this.KEYBACK.SuspendLayout();
            this.SuspendLayout();
            // 
            // KEYBACK
            // 
            this.KEYBACK.BackColor = System.Drawing.Color.Transparent;
            this.KEYBACK.Controls.Add(this.KEY01);
            this.KEYBACK.Controls.Add(this.KEY04);
            this.KEYBACK.Controls.Add(this.KEY07);
            this.KEYBACK.Controls.Add(this.KEY00);
            this.KEYBACK.Controls.Add(this.KEY02);
            this.KEYBACK.Controls.Add(this.KEY05);
            this.KEYBACK.Controls.Add(this.KEY08);
            this.KEYBACK.Controls.Add(this.KEY0);
            this.KEYBACK.Controls.Add(this.KEY03);
            this.KEYBACK.Controls.Add(this.KEY06);
            this.KEYBACK.Controls.Add(this.KEY09);
            this.KEYBACK.Controls.Add(this.KEYD);
            this.KEYBACK.Controls.Add(this.BACKSPACE);
            this.KEYBACK.Controls.Add(this.ENTER);
            this.KEYBACK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KEYBACK.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.KEYBACK.Location = new System.Drawing.Point(0, 0);
            this.KEYBACK.Name = "KEYBACK";
            this.KEYBACK.Size = new System.Drawing.Size(545, 288);
            this.KEYBACK.TabIndex = 4;
            // 
            // KEY01
            // 
            this.KEY01._BackColor = System.Drawing.Color.White;
            this.KEY01._Border = 1;
            this.KEY01._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY01._ForeColor = System.Drawing.Color.Black;
            this.KEY01._Radius = 8;
            this.KEY01.BackColor = System.Drawing.Color.White;
            this.KEY01.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY01.ForeColor = System.Drawing.Color.Black;
            this.KEY01.Location = new System.Drawing.Point(1, 3);
            this.KEY01.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.KEY01.Name = "KEY01";
            this.KEY01.Size = new System.Drawing.Size(130, 65);
            this.KEY01.TabIndex = 0;
            this.KEY01.Text = "1";
            this.KEY01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY04
            // 
            this.KEY04._BackColor = System.Drawing.Color.White;
            this.KEY04._Border = 1;
            this.KEY04._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY04._ForeColor = System.Drawing.Color.Black;
            this.KEY04._Radius = 8;
            this.KEY04.BackColor = System.Drawing.Color.White;
            this.KEY04.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY04.ForeColor = System.Drawing.Color.Black;
            this.KEY04.Location = new System.Drawing.Point(1, 74);
            this.KEY04.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.KEY04.Name = "KEY04";
            this.KEY04.Size = new System.Drawing.Size(130, 65);
            this.KEY04.TabIndex = 0;
            this.KEY04.Text = "4";
            this.KEY04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY07
            // 
            this.KEY07._BackColor = System.Drawing.Color.White;
            this.KEY07._Border = 1;
            this.KEY07._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY07._ForeColor = System.Drawing.Color.Black;
            this.KEY07._Radius = 8;
            this.KEY07.BackColor = System.Drawing.Color.White;
            this.KEY07.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY07.ForeColor = System.Drawing.Color.Black;
            this.KEY07.Location = new System.Drawing.Point(1, 145);
            this.KEY07.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.KEY07.Name = "KEY07";
            this.KEY07.Size = new System.Drawing.Size(130, 65);
            this.KEY07.TabIndex = 0;
            this.KEY07.Text = "7";
            this.KEY07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY00
            // 
            this.KEY00._BackColor = System.Drawing.Color.White;
            this.KEY00._Border = 1;
            this.KEY00._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY00._ForeColor = System.Drawing.Color.Black;
            this.KEY00._Radius = 8;
            this.KEY00.BackColor = System.Drawing.Color.White;
            this.KEY00.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY00.ForeColor = System.Drawing.Color.Black;
            this.KEY00.Location = new System.Drawing.Point(1, 216);
            this.KEY00.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.KEY00.Name = "KEY00";
            this.KEY00.Size = new System.Drawing.Size(130, 65);
            this.KEY00.TabIndex = 0;
            this.KEY00.Text = "00";
            this.KEY00.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY02
            // 
            this.KEY02._BackColor = System.Drawing.Color.White;
            this.KEY02._Border = 1;
            this.KEY02._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY02._ForeColor = System.Drawing.Color.Black;
            this.KEY02._Radius = 8;
            this.KEY02.BackColor = System.Drawing.Color.White;
            this.KEY02.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY02.ForeColor = System.Drawing.Color.Black;
            this.KEY02.Location = new System.Drawing.Point(137, 3);
            this.KEY02.Margin = new System.Windows.Forms.Padding(3);
            this.KEY02.Name = "KEY02";
            this.KEY02.Size = new System.Drawing.Size(130, 65);
            this.KEY02.TabIndex = 0;
            this.KEY02.Text = "2";
            this.KEY02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY05
            // 
            this.KEY05._BackColor = System.Drawing.Color.White;
            this.KEY05._Border = 1;
            this.KEY05._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY05._ForeColor = System.Drawing.Color.Black;
            this.KEY05._Radius = 8;
            this.KEY05.BackColor = System.Drawing.Color.White;
            this.KEY05.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY05.ForeColor = System.Drawing.Color.Black;
            this.KEY05.Location = new System.Drawing.Point(137, 74);
            this.KEY05.Margin = new System.Windows.Forms.Padding(3);
            this.KEY05.Name = "KEY05";
            this.KEY05.Size = new System.Drawing.Size(130, 65);
            this.KEY05.TabIndex = 0;
            this.KEY05.Text = "5";
            this.KEY05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY08
            // 
            this.KEY08._BackColor = System.Drawing.Color.White;
            this.KEY08._Border = 1;
            this.KEY08._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY08._ForeColor = System.Drawing.Color.Black;
            this.KEY08._Radius = 8;
            this.KEY08.BackColor = System.Drawing.Color.White;
            this.KEY08.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY08.ForeColor = System.Drawing.Color.Black;
            this.KEY08.Location = new System.Drawing.Point(137, 145);
            this.KEY08.Margin = new System.Windows.Forms.Padding(3);
            this.KEY08.Name = "KEY08";
            this.KEY08.Size = new System.Drawing.Size(130, 65);
            this.KEY08.TabIndex = 0;
            this.KEY08.Text = "8";
            this.KEY08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY0
            // 
            this.KEY0._BackColor = System.Drawing.Color.White;
            this.KEY0._Border = 1;
            this.KEY0._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY0._ForeColor = System.Drawing.Color.Black;
            this.KEY0._Radius = 8;
            this.KEY0.BackColor = System.Drawing.Color.White;
            this.KEY0.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY0.ForeColor = System.Drawing.Color.Black;
            this.KEY0.Location = new System.Drawing.Point(137, 216);
            this.KEY0.Margin = new System.Windows.Forms.Padding(3);
            this.KEY0.Name = "KEY0";
            this.KEY0.Size = new System.Drawing.Size(130, 65);
            this.KEY0.TabIndex = 0;
            this.KEY0.Text = "0";
            this.KEY0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY03
            // 
            this.KEY03._BackColor = System.Drawing.Color.White;
            this.KEY03._Border = 1;
            this.KEY03._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY03._ForeColor = System.Drawing.Color.Black;
            this.KEY03._Radius = 8;
            this.KEY03.BackColor = System.Drawing.Color.White;
            this.KEY03.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY03.ForeColor = System.Drawing.Color.Black;
            this.KEY03.Location = new System.Drawing.Point(273, 3);
            this.KEY03.Margin = new System.Windows.Forms.Padding(3);
            this.KEY03.Name = "KEY03";
            this.KEY03.Size = new System.Drawing.Size(130, 65);
            this.KEY03.TabIndex = 0;
            this.KEY03.Text = "3";
            this.KEY03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY06
            // 
            this.KEY06._BackColor = System.Drawing.Color.White;
            this.KEY06._Border = 1;
            this.KEY06._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY06._ForeColor = System.Drawing.Color.Black;
            this.KEY06._Radius = 8;
            this.KEY06.BackColor = System.Drawing.Color.White;
            this.KEY06.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY06.ForeColor = System.Drawing.Color.Black;
            this.KEY06.Location = new System.Drawing.Point(273, 74);
            this.KEY06.Margin = new System.Windows.Forms.Padding(3);
            this.KEY06.Name = "KEY06";
            this.KEY06.Size = new System.Drawing.Size(130, 65);
            this.KEY06.TabIndex = 0;
            this.KEY06.Text = "6";
            this.KEY06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEY09
            // 
            this.KEY09._BackColor = System.Drawing.Color.White;
            this.KEY09._Border = 1;
            this.KEY09._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEY09._ForeColor = System.Drawing.Color.Black;
            this.KEY09._Radius = 8;
            this.KEY09.BackColor = System.Drawing.Color.White;
            this.KEY09.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEY09.ForeColor = System.Drawing.Color.Black;
            this.KEY09.Location = new System.Drawing.Point(273, 145);
            this.KEY09.Margin = new System.Windows.Forms.Padding(3);
            this.KEY09.Name = "KEY09";
            this.KEY09.Size = new System.Drawing.Size(130, 65);
            this.KEY09.TabIndex = 0;
            this.KEY09.Text = "9";
            this.KEY09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KEYD
            // 
            this.KEYD._BackColor = System.Drawing.Color.White;
            this.KEYD._Border = 1;
            this.KEYD._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.KEYD._ForeColor = System.Drawing.Color.Black;
            this.KEYD._Radius = 8;
            this.KEYD.BackColor = System.Drawing.Color.White;
            this.KEYD.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KEYD.ForeColor = System.Drawing.Color.Black;
            this.KEYD.Location = new System.Drawing.Point(273, 216);
            this.KEYD.Margin = new System.Windows.Forms.Padding(3);
            this.KEYD.Name = "KEYD";
            this.KEYD.Size = new System.Drawing.Size(130, 65);
            this.KEYD.TabIndex = 0;
            this.KEYD.Text = ".";
            this.KEYD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BACKSPACE
            // 
            this.BACKSPACE.BackColor = System.Drawing.Color.Transparent;
            this.BACKSPACE.BackgroundImage = global::Utility.Properties.Resources.key_l_del;
            this.BACKSPACE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BACKSPACE.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BACKSPACE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.BACKSPACE.Location = new System.Drawing.Point(409, 3);
            this.BACKSPACE.Name = "BACKSPACE";
            this.BACKSPACE.Size = new System.Drawing.Size(130, 65);
            this.BACKSPACE.TabIndex = 0;
            // 
            // ENTER
            // 
            this.ENTER._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(168)))), ((int)(((byte)(44)))));
            this.ENTER._Border = 1;
            this.ENTER._BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.ENTER._ForeColor = System.Drawing.Color.White;
            this.ENTER._Radius = 8;
            this.ENTER.BackColor = System.Drawing.Color.Transparent;
            this.ENTER.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ENTER.ForeColor = System.Drawing.Color.White;
            this.ENTER.Image = global::Utility.Properties.Resources.key_l_confirm;
            this.ENTER.Location = new System.Drawing.Point(409, 74);
            this.ENTER.Margin = new System.Windows.Forms.Padding(3);
            this.ENTER.Name = "ENTER";
            this.ENTER.Size = new System.Drawing.Size(130, 207);
            this.ENTER.TabIndex = 0;
            this.ENTER.Text = "结账";
            this.ENTER.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KeyboardLarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.KEYBACK);
            this.Name = "KeyboardLarge";
            this.Size = new System.Drawing.Size(545, 288);
            this.Resize += new System.EventHandler(this.KeyboardLarge_Resize);
            this.KEYBACK.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion

    }
}
