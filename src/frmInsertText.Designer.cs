namespace norbeNo
{
    partial class frmInsertText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.cboWorkType = new System.Windows.Forms.ComboBox();
            this.cboBooks = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lvChapters = new System.Windows.Forms.ListView();
            this.chkTranslation = new System.Windows.Forms.CheckBox();
            this.chkReferences = new System.Windows.Forms.CheckBox();
            this.lvTranslation = new System.Windows.Forms.ListView();
            this.label4 = new System.Windows.Forms.Label();
            this.btnInsert = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Work Type:";
            // 
            // cboWorkType
            // 
            this.cboWorkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorkType.FormattingEnabled = true;
            this.cboWorkType.Location = new System.Drawing.Point(124, 12);
            this.cboWorkType.Name = "cboWorkType";
            this.cboWorkType.Size = new System.Drawing.Size(327, 21);
            this.cboWorkType.TabIndex = 1;
            this.cboWorkType.SelectedIndexChanged += new System.EventHandler(this.cboWorkType_SelectedIndexChanged);
            // 
            // cboBooks
            // 
            this.cboBooks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBooks.FormattingEnabled = true;
            this.cboBooks.Location = new System.Drawing.Point(124, 39);
            this.cboBooks.Name = "cboBooks";
            this.cboBooks.Size = new System.Drawing.Size(327, 21);
            this.cboBooks.TabIndex = 3;
            this.cboBooks.SelectedIndexChanged += new System.EventHandler(this.cboBooks_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Select Books:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Chapters/Poems:";
            // 
            // lvChapters
            // 
            this.lvChapters.CheckBoxes = true;
            this.lvChapters.Location = new System.Drawing.Point(124, 66);
            this.lvChapters.Name = "lvChapters";
            this.lvChapters.Size = new System.Drawing.Size(327, 124);
            this.lvChapters.TabIndex = 6;
            this.lvChapters.UseCompatibleStateImageBehavior = false;
            // 
            // chkTranslation
            // 
            this.chkTranslation.AutoSize = true;
            this.chkTranslation.Location = new System.Drawing.Point(124, 198);
            this.chkTranslation.Name = "chkTranslation";
            this.chkTranslation.Size = new System.Drawing.Size(78, 17);
            this.chkTranslation.TabIndex = 8;
            this.chkTranslation.Text = "Translation";
            this.chkTranslation.UseVisualStyleBackColor = true;
            // 
            // chkReferences
            // 
            this.chkReferences.AutoSize = true;
            this.chkReferences.Location = new System.Drawing.Point(264, 198);
            this.chkReferences.Name = "chkReferences";
            this.chkReferences.Size = new System.Drawing.Size(81, 17);
            this.chkReferences.TabIndex = 9;
            this.chkReferences.Text = "References";
            this.chkReferences.UseVisualStyleBackColor = true;
            // 
            // lvTranslation
            // 
            this.lvTranslation.CheckBoxes = true;
            this.lvTranslation.Location = new System.Drawing.Point(124, 229);
            this.lvTranslation.Name = "lvTranslation";
            this.lvTranslation.Size = new System.Drawing.Size(327, 124);
            this.lvTranslation.TabIndex = 10;
            this.lvTranslation.UseCompatibleStateImageBehavior = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 229);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Translations:";
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(376, 359);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(75, 23);
            this.btnInsert.TabIndex = 12;
            this.btnInsert.Text = "Insert";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // frmInsertText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 391);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lvTranslation);
            this.Controls.Add(this.chkReferences);
            this.Controls.Add(this.chkTranslation);
            this.Controls.Add(this.lvChapters);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboBooks);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboWorkType);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "frmInsertText";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Insert Text of Sir Allama Muhammad Talsania\'s Work:::...";
            this.Load += new System.EventHandler(this.frmInsertText_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboWorkType;
        private System.Windows.Forms.ComboBox cboBooks;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView lvChapters;
        private System.Windows.Forms.CheckBox chkTranslation;
        private System.Windows.Forms.CheckBox chkReferences;
        private System.Windows.Forms.ListView lvTranslation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnInsert;
    }
}
