namespace ProjectFileConverter
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblProjectName = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblCoordinateSystem = new System.Windows.Forms.Label();
            this.txtCoordinateSystem = new System.Windows.Forms.TextBox();
            this.lblRegion = new System.Windows.Forms.Label();
            this.txtRegion = new System.Windows.Forms.TextBox();
            this.lblProjection = new System.Windows.Forms.Label();
            this.txtProjection = new System.Windows.Forms.TextBox();
            this.lblDatum = new System.Windows.Forms.Label();
            this.txtDatum = new System.Windows.Forms.TextBox();
            this.lblGeoid = new System.Windows.Forms.Label();
            this.txtGeoid = new System.Windows.Forms.TextBox();
            this.lblUnitOfLength = new System.Windows.Forms.Label();
            this.cmbUnitOfLength = new System.Windows.Forms.ComboBox();
            this.btnFiles = new System.Windows.Forms.Button();
            this.pnlFiles = new System.Windows.Forms.Panel();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new System.Drawing.Point(12, 15);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(130, 20);
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Text = "プロジェクト名";
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(150, 12);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(422, 19);
            this.txtProjectName.TabIndex = 1;
            // 
            // lblCoordinateSystem
            // 
            this.lblCoordinateSystem.Location = new System.Drawing.Point(12, 43);
            this.lblCoordinateSystem.Name = "lblCoordinateSystem";
            this.lblCoordinateSystem.Size = new System.Drawing.Size(130, 20);
            this.lblCoordinateSystem.TabIndex = 2;
            this.lblCoordinateSystem.Text = "座標系";
            // 
            // txtCoordinateSystem
            // 
            this.txtCoordinateSystem.Location = new System.Drawing.Point(150, 40);
            this.txtCoordinateSystem.Name = "txtCoordinateSystem";
            this.txtCoordinateSystem.Size = new System.Drawing.Size(422, 19);
            this.txtCoordinateSystem.TabIndex = 3;
            // 
            // lblRegion
            // 
            this.lblRegion.Location = new System.Drawing.Point(12, 71);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(130, 20);
            this.lblRegion.TabIndex = 4;
            this.lblRegion.Text = "地域";
            // 
            // txtRegion
            // 
            this.txtRegion.Location = new System.Drawing.Point(150, 68);
            this.txtRegion.Name = "txtRegion";
            this.txtRegion.Size = new System.Drawing.Size(422, 19);
            this.txtRegion.TabIndex = 5;
            // 
            // lblProjection
            // 
            this.lblProjection.Location = new System.Drawing.Point(12, 99);
            this.lblProjection.Name = "lblProjection";
            this.lblProjection.Size = new System.Drawing.Size(130, 20);
            this.lblProjection.TabIndex = 6;
            this.lblProjection.Text = "投影法";
            // 
            // txtProjection
            // 
            this.txtProjection.Location = new System.Drawing.Point(150, 96);
            this.txtProjection.Name = "txtProjection";
            this.txtProjection.Size = new System.Drawing.Size(422, 19);
            this.txtProjection.TabIndex = 7;
            // 
            // lblDatum
            // 
            this.lblDatum.Location = new System.Drawing.Point(12, 127);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(130, 20);
            this.lblDatum.TabIndex = 8;
            this.lblDatum.Text = "測地系";
            // 
            // txtDatum
            // 
            this.txtDatum.Location = new System.Drawing.Point(150, 124);
            this.txtDatum.Name = "txtDatum";
            this.txtDatum.Size = new System.Drawing.Size(422, 19);
            this.txtDatum.TabIndex = 9;
            // 
            // lblGeoid
            // 
            this.lblGeoid.Location = new System.Drawing.Point(12, 155);
            this.lblGeoid.Name = "lblGeoid";
            this.lblGeoid.Size = new System.Drawing.Size(130, 20);
            this.lblGeoid.TabIndex = 10;
            this.lblGeoid.Text = "ジオイド";
            // 
            // txtGeoid
            // 
            this.txtGeoid.Location = new System.Drawing.Point(150, 152);
            this.txtGeoid.Name = "txtGeoid";
            this.txtGeoid.Size = new System.Drawing.Size(422, 19);
            this.txtGeoid.TabIndex = 11;
            // 
            // lblUnitOfLength
            // 
            this.lblUnitOfLength.Location = new System.Drawing.Point(12, 183);
            this.lblUnitOfLength.Name = "lblUnitOfLength";
            this.lblUnitOfLength.Size = new System.Drawing.Size(130, 20);
            this.lblUnitOfLength.TabIndex = 12;
            this.lblUnitOfLength.Text = "長さの単位";
            // 
            // cmbUnitOfLength
            // 
            this.cmbUnitOfLength.Location = new System.Drawing.Point(150, 180);
            this.cmbUnitOfLength.Name = "cmbUnitOfLength";
            this.cmbUnitOfLength.Size = new System.Drawing.Size(120, 20);
            this.cmbUnitOfLength.TabIndex = 13;
            this.cmbUnitOfLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitOfLength.Items.AddRange(new object[] {
            "m",
            "ft",
            "Usft"});
            // 
            // btnFiles
            // 
            this.btnFiles.Location = new System.Drawing.Point(12, 214);
            this.btnFiles.Name = "btnFiles";
            this.btnFiles.Size = new System.Drawing.Size(120, 28);
            this.btnFiles.TabIndex = 14;
            this.btnFiles.Text = "ファイル選択";
            this.btnFiles.Click += new System.EventHandler(this.btnFiles_Click);
            // 
            // pnlFiles
            // 
            this.pnlFiles.Location = new System.Drawing.Point(12, 250);
            this.pnlFiles.Name = "pnlFiles";
            this.pnlFiles.Size = new System.Drawing.Size(560, 150);
            this.pnlFiles.TabIndex = 15;
            this.pnlFiles.AutoScroll = true;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(12, 410);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(120, 28);
            this.btnConvert.TabIndex = 16;
            this.btnConvert.Text = "変換";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(140, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 28);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Enabled = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(392, 410);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(180, 28);
            this.btnUpdate.TabIndex = 18;
            this.btnUpdate.Text = "座標系情報の更新";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 450);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.pnlFiles);
            this.Controls.Add(this.btnFiles);
            this.Controls.Add(this.cmbUnitOfLength);
            this.Controls.Add(this.lblUnitOfLength);
            this.Controls.Add(this.txtGeoid);
            this.Controls.Add(this.lblGeoid);
            this.Controls.Add(this.txtDatum);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.txtProjection);
            this.Controls.Add(this.lblProjection);
            this.Controls.Add(this.txtRegion);
            this.Controls.Add(this.lblRegion);
            this.Controls.Add(this.txtCoordinateSystem);
            this.Controls.Add(this.lblCoordinateSystem);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.lblProjectName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProjectFileConverter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblCoordinateSystem;
        private System.Windows.Forms.TextBox txtCoordinateSystem;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.TextBox txtRegion;
        private System.Windows.Forms.Label lblProjection;
        private System.Windows.Forms.TextBox txtProjection;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.TextBox txtDatum;
        private System.Windows.Forms.Label lblGeoid;
        private System.Windows.Forms.TextBox txtGeoid;
        private System.Windows.Forms.Label lblUnitOfLength;
        private System.Windows.Forms.ComboBox cmbUnitOfLength;
        private System.Windows.Forms.Button btnFiles;
        private System.Windows.Forms.Panel pnlFiles;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUpdate;
    }
}
