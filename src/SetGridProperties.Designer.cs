namespace PrintMgr
{
    partial class SetGridProperties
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
            this.textBox_horizontalStep = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_horizontalStep = new System.Windows.Forms.CheckBox();
            this.checkBox_verticalStep = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_verticalStep = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_horizontalStep
            // 
            this.textBox_horizontalStep.Location = new System.Drawing.Point(129, 17);
            this.textBox_horizontalStep.Name = "textBox_horizontalStep";
            this.textBox_horizontalStep.Size = new System.Drawing.Size(64, 20);
            this.textBox_horizontalStep.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "mm";
            // 
            // checkBox_horizontalStep
            // 
            this.checkBox_horizontalStep.AutoSize = true;
            this.checkBox_horizontalStep.Location = new System.Drawing.Point(19, 20);
            this.checkBox_horizontalStep.Name = "checkBox_horizontalStep";
            this.checkBox_horizontalStep.Size = new System.Drawing.Size(104, 17);
            this.checkBox_horizontalStep.TabIndex = 3;
            this.checkBox_horizontalStep.Text = "Vodorovný krok:";
            this.checkBox_horizontalStep.UseVisualStyleBackColor = true;
            // 
            // checkBox_verticalStep
            // 
            this.checkBox_verticalStep.AutoSize = true;
            this.checkBox_verticalStep.Location = new System.Drawing.Point(19, 46);
            this.checkBox_verticalStep.Name = "checkBox_verticalStep";
            this.checkBox_verticalStep.Size = new System.Drawing.Size(80, 17);
            this.checkBox_verticalStep.TabIndex = 6;
            this.checkBox_verticalStep.Text = "Svislý krok:";
            this.checkBox_verticalStep.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(199, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "mm";
            // 
            // textBox_verticalStep
            // 
            this.textBox_verticalStep.Location = new System.Drawing.Point(129, 43);
            this.textBox_verticalStep.Name = "textBox_verticalStep";
            this.textBox_verticalStep.Size = new System.Drawing.Size(64, 20);
            this.textBox_verticalStep.TabIndex = 4;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(73, 98);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 7;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(154, 98);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 8;
            this.button_cancel.Text = "Zrušit";
            this.button_cancel.UseVisualStyleBackColor = true;
            // 
            // SetGridProperties
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(280, 144);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.checkBox_verticalStep);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_verticalStep);
            this.Controls.Add(this.checkBox_horizontalStep);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_horizontalStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetGridProperties";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení mřížky";
            this.Load += new System.EventHandler(this.SetGridProperties_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_horizontalStep;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox_horizontalStep;
        private System.Windows.Forms.CheckBox checkBox_verticalStep;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_verticalStep;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_cancel;
    }
}
