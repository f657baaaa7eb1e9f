namespace LightSensorTest
{
    partial class frmLSPrompt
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
            this.btnOk = new System.Windows.Forms.Button();
            this.lblLightPrompt = new System.Windows.Forms.Label();
            this.picQualImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picQualImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(98, 385);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(252, 74);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblLightPrompt
            // 
            this.lblLightPrompt.AutoSize = true;
            this.lblLightPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLightPrompt.Location = new System.Drawing.Point(12, 9);
            this.lblLightPrompt.MaximumSize = new System.Drawing.Size(436, 66);
            this.lblLightPrompt.Name = "lblLightPrompt";
            this.lblLightPrompt.Size = new System.Drawing.Size(368, 48);
            this.lblLightPrompt.TabIndex = 1;
            this.lblLightPrompt.Text = "Make sure the Ambient Light Sensor is not obstructed";
            // 
            // picQualImage
            // 
            this.picQualImage.Location = new System.Drawing.Point(12, 78);
            this.picQualImage.Name = "picQualImage";
            this.picQualImage.Size = new System.Drawing.Size(436, 301);
            this.picQualImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picQualImage.TabIndex = 2;
            this.picQualImage.TabStop = false;
            // 
            // frmLSPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 461);
            this.Controls.Add(this.picQualImage);
            this.Controls.Add(this.lblLightPrompt);
            this.Controls.Add(this.btnOk);
            this.Name = "frmLSPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LSPrompt";
            ((System.ComponentModel.ISupportInitialize)(this.picQualImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.Label lblLightPrompt;
        public System.Windows.Forms.PictureBox picQualImage;
    }
}
