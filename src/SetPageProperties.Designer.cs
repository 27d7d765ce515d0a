namespace PrintMgr
{
    partial class SetPageProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label_scaleFactor = new System.Windows.Forms.Label();
            this.textBox_scale = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label_xShift = new System.Windows.Forms.Label();
            this.textBox_leftShift = new System.Windows.Forms.TextBox();
            this.label_yShift = new System.Windows.Forms.Label();
            this.textBox_topShift = new System.Windows.Forms.TextBox();
            this.label_LeftMM = new System.Windows.Forms.Label();
            this.label_topMM = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_scaleFactor
            // 
            this.label_scaleFactor.AutoSize = true;
            this.label_scaleFactor.Location = new System.Drawing.Point(12, 68);
            this.label_scaleFactor.Name = "label_scaleFactor";
            this.label_scaleFactor.Size = new System.Drawing.Size(53, 13);
            this.label_scaleFactor.TabIndex = 0;
            this.label_scaleFactor.Text = "Zvětšení:";
            // 
            // textBox_scale
            // 
            this.textBox_scale.Location = new System.Drawing.Point(130, 65);
            this.textBox_scale.Name = "textBox_scale";
            this.textBox_scale.Size = new System.Drawing.Size(61, 20);
            this.textBox_scale.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 111);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(145, 111);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label_xShift
            // 
            this.label_xShift.AutoSize = true;
            this.label_xShift.Location = new System.Drawing.Point(12, 23);
            this.label_xShift.Name = "label_xShift";
            this.label_xShift.Size = new System.Drawing.Size(109, 13);
            this.label_xShift.TabIndex = 4;
            this.label_xShift.Text = "Pozice levého okraje:";
            // 
            // textBox_leftShift
            // 
            this.textBox_leftShift.Location = new System.Drawing.Point(130, 20);
            this.textBox_leftShift.Name = "textBox_leftShift";
            this.textBox_leftShift.Size = new System.Drawing.Size(61, 20);
            this.textBox_leftShift.TabIndex = 5;
            // 
            // label_yShift
            // 
            this.label_yShift.AutoSize = true;
            this.label_yShift.Location = new System.Drawing.Point(12, 45);
            this.label_yShift.Name = "label_yShift";
            this.label_yShift.Size = new System.Drawing.Size(114, 13);
            this.label_yShift.TabIndex = 6;
            this.label_yShift.Text = "Pozice horního okraje:";
            // 
            // textBox_topShift
            // 
            this.textBox_topShift.Location = new System.Drawing.Point(130, 42);
            this.textBox_topShift.Name = "textBox_topShift";
            this.textBox_topShift.Size = new System.Drawing.Size(61, 20);
            this.textBox_topShift.TabIndex = 7;
            // 
            // label_LeftMM
            // 
            this.label_LeftMM.AutoSize = true;
            this.label_LeftMM.Location = new System.Drawing.Point(195, 24);
            this.label_LeftMM.Name = "label_LeftMM";
            this.label_LeftMM.Size = new System.Drawing.Size(23, 13);
            this.label_LeftMM.TabIndex = 8;
            this.label_LeftMM.Text = "mm";
            // 
            // label_topMM
            // 
            this.label_topMM.AutoSize = true;
            this.label_topMM.Location = new System.Drawing.Point(195, 46);
            this.label_topMM.Name = "label_topMM";
            this.label_topMM.Size = new System.Drawing.Size(23, 13);
            this.label_topMM.TabIndex = 9;
            this.label_topMM.Text = "mm";
            // 
            // SetPageProperties
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(247, 151);
            this.Controls.Add(this.label_topMM);
            this.Controls.Add(this.label_LeftMM);
            this.Controls.Add(this.textBox_topShift);
            this.Controls.Add(this.label_yShift);
            this.Controls.Add(this.textBox_leftShift);
            this.Controls.Add(this.label_xShift);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textBox_scale);
            this.Controls.Add(this.label_scaleFactor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPageProperties";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vlastnosti strany";
            this.Load += new System.EventHandler(this.SetPageProperties_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_scaleFactor;
        private System.Windows.Forms.TextBox textBox_scale;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label_xShift;
        private System.Windows.Forms.TextBox textBox_leftShift;
        private System.Windows.Forms.Label label_yShift;
        private System.Windows.Forms.TextBox textBox_topShift;
        private System.Windows.Forms.Label label_LeftMM;
        private System.Windows.Forms.Label label_topMM;
    }
}
