namespace PictureFlip
{
    partial class pictureflipForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button RefreshBtn;
        private System.Windows.Forms.Button UpdateBtn;        
        private System.Windows.Forms.Button ConnectBtn;
        private System.Windows.Forms.Button PreviewBtn;
        private System.Windows.Forms.GroupBox flippingGB;
        private System.Windows.Forms.CheckBox yCB;
        private System.Windows.Forms.CheckBox xCB;
        private System.Windows.Forms.Label widthLbl;
        private System.Windows.Forms.Label heightLbl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox gainTB;
        private System.Windows.Forms.TextBox exposureTB;
        private System.Windows.Forms.TextBox yOffsetTB;
        private System.Windows.Forms.TextBox xOffsetTB;
        private System.Windows.Forms.TextBox heigthTB;
        private System.Windows.Forms.TextBox widthTB;
        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.ComboBox SelectCameraCB;
        private System.Windows.Forms.GroupBox InterfaceGP;
        private System.Windows.Forms.RadioButton GigeRB;
        private System.Windows.Forms.RadioButton Usb2RB;
        private System.Windows.Forms.GroupBox frameProperties_GB;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pictureflipForm));
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.UpdateBtn = new System.Windows.Forms.Button();            
            this.ConnectBtn = new System.Windows.Forms.Button();
            this.PreviewBtn = new System.Windows.Forms.Button();
            this.flippingGB = new System.Windows.Forms.GroupBox();
            this.yCB = new System.Windows.Forms.CheckBox();
            this.xCB = new System.Windows.Forms.CheckBox();
            this.widthLbl = new System.Windows.Forms.Label();
            this.heightLbl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.gainTB = new System.Windows.Forms.TextBox();
            this.exposureTB = new System.Windows.Forms.TextBox();
            this.yOffsetTB = new System.Windows.Forms.TextBox();
            this.xOffsetTB = new System.Windows.Forms.TextBox();
            this.heigthTB = new System.Windows.Forms.TextBox();
            this.widthTB = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SelectCameraCB = new System.Windows.Forms.ComboBox();
            this.InterfaceGP = new System.Windows.Forms.GroupBox();
            this.GigeRB = new System.Windows.Forms.RadioButton();
            this.Usb2RB = new System.Windows.Forms.RadioButton();
            this.frameProperties_GB = new System.Windows.Forms.GroupBox();            
            this.flippingGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.InterfaceGP.SuspendLayout();
            this.frameProperties_GB.SuspendLayout();
            this.SuspendLayout();
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.Location = new System.Drawing.Point(9, 175);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(75, 23);
            this.RefreshBtn.TabIndex = 9;
            this.RefreshBtn.Text = "&Refresh";
            this.RefreshBtn.UseVisualStyleBackColor = true;
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // UpdateBtn
            // 
            this.UpdateBtn.Location = new System.Drawing.Point(90, 175);
            this.UpdateBtn.Name = "UpdateBtn";
            this.UpdateBtn.Size = new System.Drawing.Size(75, 23);
            this.UpdateBtn.TabIndex = 10;
            this.UpdateBtn.Text = "&Update";
            this.UpdateBtn.UseVisualStyleBackColor = true;
            this.UpdateBtn.Click += new System.EventHandler(this.UpdateBtn_Click);
            // 
            // ConnectBtn
            // 
            this.ConnectBtn.Location = new System.Drawing.Point(14, 85);
            this.ConnectBtn.Margin = new System.Windows.Forms.Padding(5);
            this.ConnectBtn.Name = "ConnectBtn";
            this.ConnectBtn.Size = new System.Drawing.Size(75, 25);
            this.ConnectBtn.TabIndex = 1;
            this.ConnectBtn.Text = "&Connect";
            this.ConnectBtn.UseVisualStyleBackColor = true;
            this.ConnectBtn.Click += new System.EventHandler(this.ConnectBtn_Click);
            // 
            // PreviewBtn
            // 
            this.PreviewBtn.Location = new System.Drawing.Point(95, 85);
            this.PreviewBtn.Name = "PreviewBtn";
            this.PreviewBtn.Size = new System.Drawing.Size(75, 25);
            this.PreviewBtn.TabIndex = 2;
            this.PreviewBtn.Text = "&Preview";
            this.PreviewBtn.UseVisualStyleBackColor = true;
            this.PreviewBtn.Click += new System.EventHandler(this.PreviewBtn_Click);
            // 
            // flippingGB
            // 
            this.flippingGB.Controls.Add(this.yCB);
            this.flippingGB.Controls.Add(this.xCB);
            this.flippingGB.Location = new System.Drawing.Point(5, 115);
            this.flippingGB.Name = "flippingGB";
            this.flippingGB.Size = new System.Drawing.Size(171, 37);
            this.flippingGB.TabIndex = 11;
            this.flippingGB.TabStop = false;
            this.flippingGB.Text = "Flipping Axis";
            // 
            // yCB
            // 
            this.yCB.AutoSize = true;
            this.yCB.Location = new System.Drawing.Point(90, 14);
            this.yCB.Name = "yCB";
            this.yCB.Size = new System.Drawing.Size(42, 17);
            this.yCB.TabIndex = 1;
            this.yCB.Text = "&Flip";
            this.yCB.UseVisualStyleBackColor = true;
            this.yCB.CheckedChanged += new System.EventHandler(this.xCB_CheckedChanged);
            // 
            // xCB
            // 
            this.xCB.AutoSize = true;
            this.xCB.Location = new System.Drawing.Point(9, 16);
            this.xCB.Name = "xCB";
            this.xCB.Size = new System.Drawing.Size(52, 17);
            this.xCB.TabIndex = 0;
            this.xCB.Text = "&Mirror";
            this.xCB.UseVisualStyleBackColor = true;
            this.xCB.CheckedChanged += new System.EventHandler(this.xCB_CheckedChanged);
            // 
            // widthLbl
            // 
            this.widthLbl.AutoSize = true;
            this.widthLbl.Location = new System.Drawing.Point(6, 74);
            this.widthLbl.Name = "widthLbl";
            this.widthLbl.Size = new System.Drawing.Size(35, 13);
            this.widthLbl.TabIndex = 2;
            this.widthLbl.Text = "Width";
            // 
            // heightLbl
            // 
            this.heightLbl.AutoSize = true;
            this.heightLbl.Location = new System.Drawing.Point(6, 100);
            this.heightLbl.Name = "heightLbl";
            this.heightLbl.Size = new System.Drawing.Size(38, 13);
            this.heightLbl.TabIndex = 5;
            this.heightLbl.Text = "Height";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "X Offset";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Gain";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Exposure (ms)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Y Offset";
            // 
            // gainTB
            // 
            this.gainTB.Location = new System.Drawing.Point(90, 45);
            this.gainTB.Name = "gainTB";
            this.gainTB.Size = new System.Drawing.Size(75, 20);
            this.gainTB.TabIndex = 8;
            this.gainTB.Text = "2";
            // 
            // exposureTB
            // 
            this.exposureTB.Location = new System.Drawing.Point(90, 19);
            this.exposureTB.Name = "exposureTB";
            this.exposureTB.Size = new System.Drawing.Size(75, 20);
            this.exposureTB.TabIndex = 7;
            this.exposureTB.Text = "10";
            // 
            // yOffsetTB
            // 
            this.yOffsetTB.Location = new System.Drawing.Point(90, 149);
            this.yOffsetTB.Name = "yOffsetTB";
            this.yOffsetTB.Size = new System.Drawing.Size(75, 20);
            this.yOffsetTB.TabIndex = 6;
            this.yOffsetTB.Text = "0";
            // 
            // xOffsetTB
            // 
            this.xOffsetTB.Location = new System.Drawing.Point(90, 123);
            this.xOffsetTB.Name = "xOffsetTB";
            this.xOffsetTB.Size = new System.Drawing.Size(75, 20);
            this.xOffsetTB.TabIndex = 4;
            this.xOffsetTB.Text = "0";
            // 
            // heigthTB
            // 
            this.heigthTB.Location = new System.Drawing.Point(90, 97);
            this.heigthTB.Name = "heigthTB";
            this.heigthTB.Size = new System.Drawing.Size(75, 20);
            this.heigthTB.TabIndex = 5;
            this.heigthTB.Text = "480";
            // 
            // widthTB
            // 
            this.widthTB.Location = new System.Drawing.Point(90, 71);
            this.widthTB.Name = "widthTB";
            this.widthTB.Size = new System.Drawing.Size(75, 20);
            this.widthTB.TabIndex = 3;
            this.widthTB.Text = "640";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(186, 7);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(508, 358);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // SelectCameraCB
            // 
            this.SelectCameraCB.FormattingEnabled = true;
            this.SelectCameraCB.Location = new System.Drawing.Point(9, 43);
            this.SelectCameraCB.Margin = new System.Windows.Forms.Padding(4);
            this.SelectCameraCB.Name = "SelectCameraCB";
            this.SelectCameraCB.Size = new System.Drawing.Size(156, 21);
            this.SelectCameraCB.TabIndex = 2;
            this.SelectCameraCB.Enter += new System.EventHandler(this.CameraSelectionCB_Enter);
            // 
            // InterfaceGP
            // 
            this.InterfaceGP.Controls.Add(this.GigeRB);
            this.InterfaceGP.Controls.Add(this.SelectCameraCB);
            this.InterfaceGP.Controls.Add(this.Usb2RB);
            this.InterfaceGP.Location = new System.Drawing.Point(5, 5);
            this.InterfaceGP.Margin = new System.Windows.Forms.Padding(0);
            this.InterfaceGP.Name = "InterfaceGP";
            this.InterfaceGP.Padding = new System.Windows.Forms.Padding(0);
            this.InterfaceGP.Size = new System.Drawing.Size(171, 75);
            this.InterfaceGP.TabIndex = 0;
            this.InterfaceGP.TabStop = false;
            this.InterfaceGP.Text = "Camera Connection";
            // 
            // GigeRB
            // 
            this.GigeRB.AutoSize = true;
            this.GigeRB.Location = new System.Drawing.Point(90, 17);
            this.GigeRB.Margin = new System.Windows.Forms.Padding(4);
            this.GigeRB.Name = "GigeRB";
            this.GigeRB.Size = new System.Drawing.Size(48, 17);
            this.GigeRB.TabIndex = 1;
            this.GigeRB.Text = "&GigE";
            this.GigeRB.UseVisualStyleBackColor = true;
            this.GigeRB.CheckedChanged += new System.EventHandler(this.InterfaceRB_ChechedChange);
            // 
            // Usb2RB
            // 
            this.Usb2RB.AutoSize = true;
            this.Usb2RB.Checked = true;
            this.Usb2RB.Location = new System.Drawing.Point(9, 17);
            this.Usb2RB.Margin = new System.Windows.Forms.Padding(4);
            this.Usb2RB.Name = "Usb2RB";
            this.Usb2RB.Size = new System.Drawing.Size(47, 17);
            this.Usb2RB.TabIndex = 0;
            this.Usb2RB.TabStop = true;
            this.Usb2RB.Text = "&USB";
            this.Usb2RB.UseVisualStyleBackColor = true;
            this.Usb2RB.CheckedChanged += new System.EventHandler(this.InterfaceRB_ChechedChange);
            // 
            // frameProperties_GB
            // 
            this.frameProperties_GB.Controls.Add(this.exposureTB);
            this.frameProperties_GB.Controls.Add(this.label4);
            this.frameProperties_GB.Controls.Add(this.label5);
            this.frameProperties_GB.Controls.Add(this.label3);
            this.frameProperties_GB.Controls.Add(this.widthTB);
            this.frameProperties_GB.Controls.Add(this.UpdateBtn);
            this.frameProperties_GB.Controls.Add(this.heigthTB);
            this.frameProperties_GB.Controls.Add(this.RefreshBtn);
            this.frameProperties_GB.Controls.Add(this.gainTB);
            this.frameProperties_GB.Controls.Add(this.xOffsetTB);
            this.frameProperties_GB.Controls.Add(this.widthLbl);
            this.frameProperties_GB.Controls.Add(this.yOffsetTB);
            this.frameProperties_GB.Controls.Add(this.heightLbl);
            this.frameProperties_GB.Controls.Add(this.label6);
            this.frameProperties_GB.Location = new System.Drawing.Point(5, 160);
            this.frameProperties_GB.Margin = new System.Windows.Forms.Padding(5);
            this.frameProperties_GB.Name = "frameProperties_GB";
            this.frameProperties_GB.Size = new System.Drawing.Size(171, 205);
            this.frameProperties_GB.TabIndex = 17;
            this.frameProperties_GB.TabStop = false;
            this.frameProperties_GB.Text = "Frame Properties";
            // 
            // pictureflipForm
            // 
            this.AcceptButton = this.UpdateBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 371);
            this.Controls.Add(this.frameProperties_GB);
            this.Controls.Add(this.InterfaceGP);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ConnectBtn);
            this.Controls.Add(this.flippingGB);
            this.Controls.Add(this.PreviewBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "pictureflipForm";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Picture Flip";
            this.Load += new System.EventHandler(this.pictureflipForm_Load);
            this.ResizeEnd += new System.EventHandler(this.window_ResizeEnd);
            this.flippingGB.ResumeLayout(false);
            this.flippingGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.InterfaceGP.ResumeLayout(false);
            this.InterfaceGP.PerformLayout();
            this.frameProperties_GB.ResumeLayout(false);
            this.frameProperties_GB.PerformLayout();
            this.ResumeLayout(false);

        }
         #endregion
    } 
}
