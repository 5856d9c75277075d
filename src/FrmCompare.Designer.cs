using System;
using System.Drawing;
using System.Windows.Forms;

namespace TranslationKIT
{
	public partial class FrmCompare : Form
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Panel PnlBackground;
        private OpenFileDialog OpdInitFile;
		private Button BtnSourceFileSelect;
		private TextBox EdtSourceFile;
		private Label LblSourceFile;
		private TextBox EdtResult;
		private Button BtnCompareFileSelect;
		private Button BtnSwap;
		private TextBox EdtCompareFile;
		private Label LblCompareFile;
		private Button BtnCompare;
		private Button BtnOK;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.PnlBackground = new System.Windows.Forms.Panel();
			this.EdtResult = new System.Windows.Forms.TextBox();
			this.BtnCompareFileSelect = new System.Windows.Forms.Button();
			this.BtnSwap = new System.Windows.Forms.Button();
			this.EdtCompareFile = new System.Windows.Forms.TextBox();
			this.LblCompareFile = new System.Windows.Forms.Label();
			this.BtnSourceFileSelect = new System.Windows.Forms.Button();
			this.EdtSourceFile = new System.Windows.Forms.TextBox();
			this.LblSourceFile = new System.Windows.Forms.Label();
			this.BtnCompare = new System.Windows.Forms.Button();
			this.BtnOK = new System.Windows.Forms.Button();
			this.OpdInitFile = new System.Windows.Forms.OpenFileDialog();
			this.PnlBackground.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnlBackground
			// 
			this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.PnlBackground.BackColor = System.Drawing.Color.White;
			this.PnlBackground.Controls.Add(this.EdtResult);
			this.PnlBackground.Controls.Add(this.BtnCompareFileSelect);
			this.PnlBackground.Controls.Add(this.BtnSwap);
			this.PnlBackground.Controls.Add(this.EdtCompareFile);
			this.PnlBackground.Controls.Add(this.LblCompareFile);
			this.PnlBackground.Controls.Add(this.BtnSourceFileSelect);
			this.PnlBackground.Controls.Add(this.EdtSourceFile);
			this.PnlBackground.Controls.Add(this.LblSourceFile);
			this.PnlBackground.Location = new System.Drawing.Point(0, 1);
			this.PnlBackground.Name = "PnlBackground";
			this.PnlBackground.Size = new System.Drawing.Size(735, 366);
			this.PnlBackground.TabIndex = 0;
			// 
			// EdtResult
			// 
			this.EdtResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.EdtResult.Location = new System.Drawing.Point(12, 151);
			this.EdtResult.MaxLength = 128767;
			this.EdtResult.Multiline = true;
			this.EdtResult.Name = "EdtResult";
			this.EdtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.EdtResult.Size = new System.Drawing.Size(714, 212);
			this.EdtResult.TabIndex = 6;
			// 
			// BtnCompareFileSelect
			// 
			this.BtnCompareFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnCompareFileSelect.Location = new System.Drawing.Point(691, 60);
			this.BtnCompareFileSelect.Name = "BtnCompareFileSelect";
			this.BtnCompareFileSelect.Size = new System.Drawing.Size(35, 26);
			this.BtnCompareFileSelect.TabIndex = 5;
			this.BtnCompareFileSelect.Text = "...";
			this.BtnCompareFileSelect.UseVisualStyleBackColor = true;
			this.BtnCompareFileSelect.Click += new System.EventHandler(this.BtnCompareFileSelect_Click);
			// 
			// BtnSwap
			// 
			this.BtnSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSwap.Location = new System.Drawing.Point(691, 92);
			this.BtnSwap.Name = "BtnSwap";
			this.BtnSwap.Size = new System.Drawing.Size(35, 26);
			this.BtnSwap.TabIndex = 7;
			this.BtnSwap.Text = "<>";
			this.BtnSwap.UseVisualStyleBackColor = true;
			this.BtnSwap.Click += new System.EventHandler(this.BtnSwap_Click);
			// 
			// EdtCompareFile
			// 
			this.EdtCompareFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.EdtCompareFile.Location = new System.Drawing.Point(172, 60);
			this.EdtCompareFile.Multiline = true;
			this.EdtCompareFile.Name = "EdtCompareFile";
			this.EdtCompareFile.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.EdtCompareFile.Size = new System.Drawing.Size(513, 74);
			this.EdtCompareFile.TabIndex = 4;
			// 
			// LblCompareFile
			// 
			this.LblCompareFile.AutoSize = true;
			this.LblCompareFile.Location = new System.Drawing.Point(21, 63);
			this.LblCompareFile.Name = "LblCompareFile";
			this.LblCompareFile.Size = new System.Drawing.Size(77, 15);
			this.LblCompareFile.TabIndex = 3;
			this.LblCompareFile.Text = "Compare file";
			// 
			// BtnSourceFileSelect
			// 
			this.BtnSourceFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSourceFileSelect.Location = new System.Drawing.Point(691, 19);
			this.BtnSourceFileSelect.Name = "BtnSourceFileSelect";
			this.BtnSourceFileSelect.Size = new System.Drawing.Size(35, 26);
			this.BtnSourceFileSelect.TabIndex = 2;
			this.BtnSourceFileSelect.Text = "...";
			this.BtnSourceFileSelect.UseVisualStyleBackColor = true;
			this.BtnSourceFileSelect.Click += new System.EventHandler(this.BtnSourceFileSelect_Click);
			// 
			// EdtSourceFile
			// 
			this.EdtSourceFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.EdtSourceFile.Location = new System.Drawing.Point(172, 19);
			this.EdtSourceFile.Name = "EdtSourceFile";
			this.EdtSourceFile.Size = new System.Drawing.Size(513, 21);
			this.EdtSourceFile.TabIndex = 1;
			// 
			// LblSourceFile
			// 
			this.LblSourceFile.AutoSize = true;
			this.LblSourceFile.Location = new System.Drawing.Point(21, 22);
			this.LblSourceFile.Name = "LblSourceFile";
			this.LblSourceFile.Size = new System.Drawing.Size(65, 15);
			this.LblSourceFile.TabIndex = 0;
			this.LblSourceFile.Text = "Source file";
			// 
			// BtnCompare
			// 
			this.BtnCompare.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.BtnCompare.Location = new System.Drawing.Point(254, 375);
			this.BtnCompare.Name = "BtnCompare";
			this.BtnCompare.Size = new System.Drawing.Size(110, 26);
			this.BtnCompare.TabIndex = 1;
			this.BtnCompare.Text = "Compare";
			this.BtnCompare.UseVisualStyleBackColor = true;
			this.BtnCompare.Click += new System.EventHandler(this.BtnCompare_Click);
			// 
			// BtnOK
			// 
			this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BtnOK.Location = new System.Drawing.Point(370, 375);
			this.BtnOK.Name = "BtnOK";
			this.BtnOK.Size = new System.Drawing.Size(110, 26);
			this.BtnOK.TabIndex = 2;
			this.BtnOK.Text = "OK";
			this.BtnOK.UseVisualStyleBackColor = true;
			// 
			// OpdInitFile
			// 
			this.OpdInitFile.Filter = "(*.INI)|*.ini";
			// 
			// FrmCompare
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(734, 409);
			this.Controls.Add(this.BtnOK);
			this.Controls.Add(this.BtnCompare);
			this.Controls.Add(this.PnlBackground);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.Name = "FrmCompare";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Compare translations";
			this.PnlBackground.ResumeLayout(false);
			this.PnlBackground.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
