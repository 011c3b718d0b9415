namespace SceneGen
{
	partial class MainForm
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
            this.text_ImageFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.OpenImage = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.text_SceneFile = new System.Windows.Forms.TextBox();
            this.OpenScene = new System.Windows.Forms.Button();
            this.button_Convert = new System.Windows.Forms.Button();
            this.text_Entity = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // text_ImageFile
            // 
            this.text_ImageFile.Location = new System.Drawing.Point(63, 13);
            this.text_ImageFile.Name = "text_ImageFile";
            this.text_ImageFile.Size = new System.Drawing.Size(317, 20);
            this.text_ImageFile.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Image:";
            // 
            // OpenImage
            // 
            this.OpenImage.Location = new System.Drawing.Point(387, 9);
            this.OpenImage.Name = "OpenImage";
            this.OpenImage.Size = new System.Drawing.Size(24, 23);
            this.OpenImage.TabIndex = 2;
            this.OpenImage.Text = "...";
            this.OpenImage.UseVisualStyleBackColor = true;
            this.OpenImage.Click += new System.EventHandler(this.OpenImage_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Scene:";
            // 
            // text_SceneFile
            // 
            this.text_SceneFile.Location = new System.Drawing.Point(63, 40);
            this.text_SceneFile.Name = "text_SceneFile";
            this.text_SceneFile.Size = new System.Drawing.Size(317, 20);
            this.text_SceneFile.TabIndex = 4;
            // 
            // OpenScene
            // 
            this.OpenScene.Location = new System.Drawing.Point(387, 38);
            this.OpenScene.Name = "OpenScene";
            this.OpenScene.Size = new System.Drawing.Size(24, 23);
            this.OpenScene.TabIndex = 5;
            this.OpenScene.Text = "...";
            this.OpenScene.UseVisualStyleBackColor = true;
            this.OpenScene.Click += new System.EventHandler(this.OpenScene_Click);
            // 
            // button_Convert
            // 
            this.button_Convert.Location = new System.Drawing.Point(336, 118);
            this.button_Convert.Name = "button_Convert";
            this.button_Convert.Size = new System.Drawing.Size(75, 23);
            this.button_Convert.TabIndex = 6;
            this.button_Convert.Text = "convert";
            this.button_Convert.UseVisualStyleBackColor = true;
            this.button_Convert.Click += new System.EventHandler(this.button_Convert_Click);
            // 
            // text_Entity
            // 
            this.text_Entity.Location = new System.Drawing.Point(63, 66);
            this.text_Entity.Name = "text_Entity";
            this.text_Entity.Size = new System.Drawing.Size(317, 20);
            this.text_Entity.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Entity:";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 153);
            this.Controls.Add(this.text_Entity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_Convert);
            this.Controls.Add(this.OpenScene);
            this.Controls.Add(this.text_SceneFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.OpenImage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.text_ImageFile);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
        private System.Windows.Forms.TextBox text_ImageFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OpenImage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox text_SceneFile;
        private System.Windows.Forms.Button OpenScene;
        private System.Windows.Forms.Button button_Convert;
        private System.Windows.Forms.TextBox text_Entity;
        private System.Windows.Forms.Label label3;
    }
}
