namespace ShaftModelingTool
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxOriginX = new System.Windows.Forms.TextBox();
            this.textBoxOriginY = new System.Windows.Forms.TextBox();
            this.textBoxOriginZ = new System.Windows.Forms.TextBox();
            this.textBoxVecZX = new System.Windows.Forms.TextBox();
            this.textBoxVecZY = new System.Windows.Forms.TextBox();
            this.textBoxVecZZ = new System.Windows.Forms.TextBox();
            this.textBoxVecXX = new System.Windows.Forms.TextBox();
            this.textBoxVecXY = new System.Windows.Forms.TextBox();
            this.textBoxVecXZ = new System.Windows.Forms.TextBox();
            this.textBoxDiameter = new System.Windows.Forms.TextBox();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.buttonClipGroove = new System.Windows.Forms.Button();
            this.buttonCtypeClip = new System.Windows.Forms.Button();
            this.buttonEtypeClip = new System.Windows.Forms.Button();
            this.buttonKeySlot = new System.Windows.Forms.Button();
            this.buttonSingleFlat = new System.Windows.Forms.Button();
            this.buttonWrenchFlats = new System.Windows.Forms.Button();
            this.buttonBlindTap = new System.Windows.Forms.Button();
            this.buttonThroughTap = new System.Windows.Forms.Button();
            this.buttonStepGroove = new System.Windows.Forms.Button();
            this.buttonPartsPlace = new System.Windows.Forms.Button();
            this.buttonParaIn = new System.Windows.Forms.Button();
            this.labelX = new System.Windows.Forms.Label();
            this.labelY = new System.Windows.Forms.Label();
            this.labelZ = new System.Windows.Forms.Label();
            this.labelOrigin = new System.Windows.Forms.Label();
            this.labelVecZ = new System.Windows.Forms.Label();
            this.labelVecX = new System.Windows.Forms.Label();
            this.labelDiameter = new System.Windows.Forms.Label();
            this.labelDistance = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxOriginX
            // 
            this.textBoxOriginX.Location = new System.Drawing.Point(80, 28);
            this.textBoxOriginX.Name = "textBoxOriginX";
            this.textBoxOriginX.Size = new System.Drawing.Size(70, 19);
            this.textBoxOriginX.TabIndex = 0;
            this.textBoxOriginX.Text = "0";
            // 
            // textBoxOriginY
            // 
            this.textBoxOriginY.Location = new System.Drawing.Point(160, 28);
            this.textBoxOriginY.Name = "textBoxOriginY";
            this.textBoxOriginY.Size = new System.Drawing.Size(70, 19);
            this.textBoxOriginY.TabIndex = 1;
            this.textBoxOriginY.Text = "0";
            // 
            // textBoxOriginZ
            // 
            this.textBoxOriginZ.Location = new System.Drawing.Point(240, 28);
            this.textBoxOriginZ.Name = "textBoxOriginZ";
            this.textBoxOriginZ.Size = new System.Drawing.Size(70, 19);
            this.textBoxOriginZ.TabIndex = 2;
            this.textBoxOriginZ.Text = "0";
            // 
            // textBoxVecZX
            // 
            this.textBoxVecZX.Location = new System.Drawing.Point(80, 53);
            this.textBoxVecZX.Name = "textBoxVecZX";
            this.textBoxVecZX.Size = new System.Drawing.Size(70, 19);
            this.textBoxVecZX.TabIndex = 3;
            this.textBoxVecZX.Text = "0";
            // 
            // textBoxVecZY
            // 
            this.textBoxVecZY.Location = new System.Drawing.Point(160, 53);
            this.textBoxVecZY.Name = "textBoxVecZY";
            this.textBoxVecZY.Size = new System.Drawing.Size(70, 19);
            this.textBoxVecZY.TabIndex = 4;
            this.textBoxVecZY.Text = "0";
            // 
            // textBoxVecZZ
            // 
            this.textBoxVecZZ.Location = new System.Drawing.Point(240, 53);
            this.textBoxVecZZ.Name = "textBoxVecZZ";
            this.textBoxVecZZ.Size = new System.Drawing.Size(70, 19);
            this.textBoxVecZZ.TabIndex = 5;
            this.textBoxVecZZ.Text = "1";
            // 
            // textBoxVecXX
            // 
            this.textBoxVecXX.Location = new System.Drawing.Point(80, 78);
            this.textBoxVecXX.Name = "textBoxVecXX";
            this.textBoxVecXX.Size = new System.Drawing.Size(70, 19);
            this.textBoxVecXX.TabIndex = 6;
            this.textBoxVecXX.Text = "1";
            // 
            // textBoxVecXY
            // 
            this.textBoxVecXY.Location = new System.Drawing.Point(160, 78);
            this.textBoxVecXY.Name = "textBoxVecXY";
            this.textBoxVecXY.Size = new System.Drawing.Size(70, 19);
            this.textBoxVecXY.TabIndex = 7;
            this.textBoxVecXY.Text = "0";
            // 
            // textBoxVecXZ
            // 
            this.textBoxVecXZ.Location = new System.Drawing.Point(240, 78);
            this.textBoxVecXZ.Name = "textBoxVecXZ";
            this.textBoxVecXZ.Size = new System.Drawing.Size(70, 19);
            this.textBoxVecXZ.TabIndex = 8;
            this.textBoxVecXZ.Text = "0";
            // 
            // textBoxDiameter
            // 
            this.textBoxDiameter.Location = new System.Drawing.Point(80, 103);
            this.textBoxDiameter.Name = "textBoxDiameter";
            this.textBoxDiameter.Size = new System.Drawing.Size(70, 19);
            this.textBoxDiameter.TabIndex = 9;
            this.textBoxDiameter.Text = "20";
            // 
            // textBoxDistance
            // 
            this.textBoxDistance.Location = new System.Drawing.Point(80, 128);
            this.textBoxDistance.Name = "textBoxDistance";
            this.textBoxDistance.Size = new System.Drawing.Size(70, 19);
            this.textBoxDistance.TabIndex = 10;
            this.textBoxDistance.Text = "0";
            // 
            // buttonClipGroove
            // 
            this.buttonClipGroove.Location = new System.Drawing.Point(12, 160);
            this.buttonClipGroove.Name = "buttonClipGroove";
            this.buttonClipGroove.Size = new System.Drawing.Size(110, 25);
            this.buttonClipGroove.TabIndex = 11;
            this.buttonClipGroove.Text = "止め輪溝";
            this.buttonClipGroove.UseVisualStyleBackColor = true;
            this.buttonClipGroove.Click += new System.EventHandler(this.buttonClipGroove_Click);
            // 
            // buttonCtypeClip
            // 
            this.buttonCtypeClip.Location = new System.Drawing.Point(128, 160);
            this.buttonCtypeClip.Name = "buttonCtypeClip";
            this.buttonCtypeClip.Size = new System.Drawing.Size(110, 25);
            this.buttonCtypeClip.TabIndex = 12;
            this.buttonCtypeClip.Text = "C形止め輪";
            this.buttonCtypeClip.UseVisualStyleBackColor = true;
            this.buttonCtypeClip.Click += new System.EventHandler(this.buttonCtypeClip_Click);
            // 
            // buttonEtypeClip
            // 
            this.buttonEtypeClip.Location = new System.Drawing.Point(244, 160);
            this.buttonEtypeClip.Name = "buttonEtypeClip";
            this.buttonEtypeClip.Size = new System.Drawing.Size(110, 25);
            this.buttonEtypeClip.TabIndex = 13;
            this.buttonEtypeClip.Text = "E形止め輪";
            this.buttonEtypeClip.UseVisualStyleBackColor = true;
            this.buttonEtypeClip.Click += new System.EventHandler(this.buttonEtypeClip_Click);
            // 
            // buttonKeySlot
            // 
            this.buttonKeySlot.Location = new System.Drawing.Point(12, 191);
            this.buttonKeySlot.Name = "buttonKeySlot";
            this.buttonKeySlot.Size = new System.Drawing.Size(110, 25);
            this.buttonKeySlot.TabIndex = 14;
            this.buttonKeySlot.Text = "キー溝";
            this.buttonKeySlot.UseVisualStyleBackColor = true;
            this.buttonKeySlot.Click += new System.EventHandler(this.buttonKeySlot_Click);
            // 
            // buttonSingleFlat
            // 
            this.buttonSingleFlat.Location = new System.Drawing.Point(128, 191);
            this.buttonSingleFlat.Name = "buttonSingleFlat";
            this.buttonSingleFlat.Size = new System.Drawing.Size(110, 25);
            this.buttonSingleFlat.TabIndex = 15;
            this.buttonSingleFlat.Text = "1面幅";
            this.buttonSingleFlat.UseVisualStyleBackColor = true;
            this.buttonSingleFlat.Click += new System.EventHandler(this.buttonSingleFlat_Click);
            // 
            // buttonWrenchFlats
            // 
            this.buttonWrenchFlats.Location = new System.Drawing.Point(244, 191);
            this.buttonWrenchFlats.Name = "buttonWrenchFlats";
            this.buttonWrenchFlats.Size = new System.Drawing.Size(110, 25);
            this.buttonWrenchFlats.TabIndex = 16;
            this.buttonWrenchFlats.Text = "2面幅";
            this.buttonWrenchFlats.UseVisualStyleBackColor = true;
            this.buttonWrenchFlats.Click += new System.EventHandler(this.buttonWrenchFlats_Click);
            // 
            // buttonBlindTap
            // 
            this.buttonBlindTap.Location = new System.Drawing.Point(12, 222);
            this.buttonBlindTap.Name = "buttonBlindTap";
            this.buttonBlindTap.Size = new System.Drawing.Size(110, 25);
            this.buttonBlindTap.TabIndex = 17;
            this.buttonBlindTap.Text = "ねじ穴(止まり穴)";
            this.buttonBlindTap.UseVisualStyleBackColor = true;
            this.buttonBlindTap.Click += new System.EventHandler(this.buttonBlindTap_Click);
            // 
            // buttonThroughTap
            // 
            this.buttonThroughTap.Location = new System.Drawing.Point(128, 222);
            this.buttonThroughTap.Name = "buttonThroughTap";
            this.buttonThroughTap.Size = new System.Drawing.Size(110, 25);
            this.buttonThroughTap.TabIndex = 18;
            this.buttonThroughTap.Text = "ねじ穴(貫通穴)";
            this.buttonThroughTap.UseVisualStyleBackColor = true;
            this.buttonThroughTap.Click += new System.EventHandler(this.buttonThroughTap_Click);
            // 
            // buttonStepGroove
            // 
            this.buttonStepGroove.Location = new System.Drawing.Point(244, 222);
            this.buttonStepGroove.Name = "buttonStepGroove";
            this.buttonStepGroove.Size = new System.Drawing.Size(110, 25);
            this.buttonStepGroove.TabIndex = 19;
            this.buttonStepGroove.Text = "段付き溝";
            this.buttonStepGroove.UseVisualStyleBackColor = true;
            this.buttonStepGroove.Click += new System.EventHandler(this.buttonStepGroove_Click);
            // 
            // buttonPartsPlace
            // 
            this.buttonPartsPlace.Location = new System.Drawing.Point(12, 253);
            this.buttonPartsPlace.Name = "buttonPartsPlace";
            this.buttonPartsPlace.Size = new System.Drawing.Size(110, 25);
            this.buttonPartsPlace.TabIndex = 20;
            this.buttonPartsPlace.Text = "部品読込";
            this.buttonPartsPlace.UseVisualStyleBackColor = true;
            this.buttonPartsPlace.Click += new System.EventHandler(this.buttonPartsPlace_Click);
            // 
            // buttonParaIn
            // 
            this.buttonParaIn.Location = new System.Drawing.Point(128, 253);
            this.buttonParaIn.Name = "buttonParaIn";
            this.buttonParaIn.Size = new System.Drawing.Size(110, 25);
            this.buttonParaIn.TabIndex = 21;
            this.buttonParaIn.Text = "インポート";
            this.buttonParaIn.UseVisualStyleBackColor = true;
            this.buttonParaIn.Click += new System.EventHandler(this.buttonParaIn_Click);
            // 
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Location = new System.Drawing.Point(100, 12);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(7, 12);
            this.labelX.TabIndex = 22;
            this.labelX.Text = "X";
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Location = new System.Drawing.Point(180, 12);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(7, 12);
            this.labelY.TabIndex = 23;
            this.labelY.Text = "Y";
            // 
            // labelZ
            // 
            this.labelZ.AutoSize = true;
            this.labelZ.Location = new System.Drawing.Point(260, 12);
            this.labelZ.Name = "labelZ";
            this.labelZ.Size = new System.Drawing.Size(7, 12);
            this.labelZ.TabIndex = 24;
            this.labelZ.Text = "Z";
            // 
            // labelOrigin
            // 
            this.labelOrigin.AutoSize = true;
            this.labelOrigin.Location = new System.Drawing.Point(12, 31);
            this.labelOrigin.Name = "labelOrigin";
            this.labelOrigin.Size = new System.Drawing.Size(37, 12);
            this.labelOrigin.TabIndex = 25;
            this.labelOrigin.Text = "基準点";
            // 
            // labelVecZ
            // 
            this.labelVecZ.AutoSize = true;
            this.labelVecZ.Location = new System.Drawing.Point(12, 56);
            this.labelVecZ.Name = "labelVecZ";
            this.labelVecZ.Size = new System.Drawing.Size(31, 12);
            this.labelVecZ.TabIndex = 26;
            this.labelVecZ.Text = "Z方向";
            // 
            // labelVecX
            // 
            this.labelVecX.AutoSize = true;
            this.labelVecX.Location = new System.Drawing.Point(12, 81);
            this.labelVecX.Name = "labelVecX";
            this.labelVecX.Size = new System.Drawing.Size(31, 12);
            this.labelVecX.TabIndex = 27;
            this.labelVecX.Text = "X方向";
            // 
            // labelDiameter
            // 
            this.labelDiameter.AutoSize = true;
            this.labelDiameter.Location = new System.Drawing.Point(12, 106);
            this.labelDiameter.Name = "labelDiameter";
            this.labelDiameter.Size = new System.Drawing.Size(25, 12);
            this.labelDiameter.TabIndex = 28;
            this.labelDiameter.Text = "軸径";
            // 
            // labelDistance
            // 
            this.labelDistance.AutoSize = true;
            this.labelDistance.Location = new System.Drawing.Point(12, 131);
            this.labelDistance.Name = "labelDistance";
            this.labelDistance.Size = new System.Drawing.Size(25, 12);
            this.labelDistance.TabIndex = 29;
            this.labelDistance.Text = "距離";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 287);
            this.Controls.Add(this.labelDistance);
            this.Controls.Add(this.labelDiameter);
            this.Controls.Add(this.labelVecX);
            this.Controls.Add(this.labelVecZ);
            this.Controls.Add(this.labelOrigin);
            this.Controls.Add(this.labelZ);
            this.Controls.Add(this.labelY);
            this.Controls.Add(this.labelX);
            this.Controls.Add(this.buttonParaIn);
            this.Controls.Add(this.buttonPartsPlace);
            this.Controls.Add(this.buttonStepGroove);
            this.Controls.Add(this.buttonThroughTap);
            this.Controls.Add(this.buttonBlindTap);
            this.Controls.Add(this.buttonWrenchFlats);
            this.Controls.Add(this.buttonSingleFlat);
            this.Controls.Add(this.buttonKeySlot);
            this.Controls.Add(this.buttonEtypeClip);
            this.Controls.Add(this.buttonCtypeClip);
            this.Controls.Add(this.buttonClipGroove);
            this.Controls.Add(this.textBoxDistance);
            this.Controls.Add(this.textBoxDiameter);
            this.Controls.Add(this.textBoxVecXZ);
            this.Controls.Add(this.textBoxVecXY);
            this.Controls.Add(this.textBoxVecXX);
            this.Controls.Add(this.textBoxVecZZ);
            this.Controls.Add(this.textBoxVecZY);
            this.Controls.Add(this.textBoxVecZX);
            this.Controls.Add(this.textBoxOriginZ);
            this.Controls.Add(this.textBoxOriginY);
            this.Controls.Add(this.textBoxOriginX);
            this.Name = "Form1";
            this.Text = "ShaftModelingTool";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxOriginX;
        private System.Windows.Forms.TextBox textBoxOriginY;
        private System.Windows.Forms.TextBox textBoxOriginZ;
        private System.Windows.Forms.TextBox textBoxVecZX;
        private System.Windows.Forms.TextBox textBoxVecZY;
        private System.Windows.Forms.TextBox textBoxVecZZ;
        private System.Windows.Forms.TextBox textBoxVecXX;
        private System.Windows.Forms.TextBox textBoxVecXY;
        private System.Windows.Forms.TextBox textBoxVecXZ;
        private System.Windows.Forms.TextBox textBoxDiameter;
        private System.Windows.Forms.TextBox textBoxDistance;
        private System.Windows.Forms.Button buttonClipGroove;
        private System.Windows.Forms.Button buttonCtypeClip;
        private System.Windows.Forms.Button buttonEtypeClip;
        private System.Windows.Forms.Button buttonKeySlot;
        private System.Windows.Forms.Button buttonSingleFlat;
        private System.Windows.Forms.Button buttonWrenchFlats;
        private System.Windows.Forms.Button buttonBlindTap;
        private System.Windows.Forms.Button buttonThroughTap;
        private System.Windows.Forms.Button buttonStepGroove;
        private System.Windows.Forms.Button buttonPartsPlace;
        private System.Windows.Forms.Button buttonParaIn;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.Label labelOrigin;
        private System.Windows.Forms.Label labelVecZ;
        private System.Windows.Forms.Label labelVecX;
        private System.Windows.Forms.Label labelDiameter;
        private System.Windows.Forms.Label labelDistance;
    }
}
