namespace TranslationKIT
{
    partial class FrmEditor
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

        private void InitializeComponent()
        {
            this.MemEditor = new System.Windows.Forms.TextBox();
            this.PnlButtons = new System.Windows.Forms.Panel();
            this.BtnClose = new System.Windows.Forms.Button();
            this.BtnProperties = new System.Windows.Forms.Button();
            this.BtnSave = new System.Windows.Forms.Button();
            this.PnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // MemEditor
            // 
            this.MemEditor.AcceptsReturn = true;
            this.MemEditor.AcceptsTab = true;
            this.MemEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemEditor.Location = new System.Drawing.Point(0, 0);
            this.MemEditor.MaxLength = 2147483647;
            this.MemEditor.Multiline = true;
            this.MemEditor.Name = "MemEditor";
            this.MemEditor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.MemEditor.Size = new System.Drawing.Size(784, 480);
            this.MemEditor.TabIndex = 0;
            this.MemEditor.WordWrap = false;
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.BtnClose);
            this.PnlButtons.Controls.Add(this.BtnProperties);
            this.PnlButtons.Controls.Add(this.BtnSave);
            this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlButtons.Location = new System.Drawing.Point(0, 480);
            this.PnlButtons.Name = "PnlButtons";
            this.PnlButtons.Size = new System.Drawing.Size(784, 41);
            this.PnlButtons.TabIndex = 1;
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(453, 7);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(110, 26);
            this.BtnClose.TabIndex = 4;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // BtnProperties
            // 
            this.BtnProperties.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnProperties.Location = new System.Drawing.Point(337, 7);
            this.BtnProperties.Name = "BtnProperties";
            this.BtnProperties.Size = new System.Drawing.Size(110, 26);
            this.BtnProperties.TabIndex = 3;
            this.BtnProperties.Text = "Properties";
            this.BtnProperties.UseVisualStyleBackColor = true;
            this.BtnProperties.Click += new System.EventHandler(this.BtnProperties_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnSave.Location = new System.Drawing.Point(221, 7);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(110, 26);
            this.BtnSave.TabIndex = 2;
            this.BtnSave.Text = "Save";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // FrmEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(784, 521);
            this.Controls.Add(this.MemEditor);
            this.Controls.Add(this.PnlButtons);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FrmEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editor";
            this.PnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox MemEditor;
        private System.Windows.Forms.Panel PnlButtons;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.Button BtnProperties;
        private System.Windows.Forms.Button BtnClose;
    }
}
