namespace combo_at.child_form
{
    partial class ChildForm_Home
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

        private void InitializeComponent()
        {
            this.labelChooseModule = new System.Windows.Forms.Label();
            this.treeViewModule = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // labelChooseModule
            // 
            this.labelChooseModule.AutoSize = true;
            this.labelChooseModule.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelChooseModule.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelChooseModule.Location = new System.Drawing.Point(12, 12);
            this.labelChooseModule.Name = "labelChooseModule";
            this.labelChooseModule.Size = new System.Drawing.Size(82, 14);
            this.labelChooseModule.TabIndex = 0;
            this.labelChooseModule.Text = "选择模组：";
            // 
            // treeViewModule
            // 
            this.treeViewModule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewModule.Font = new System.Drawing.Font("宋体", 10F);
            this.treeViewModule.HideSelection = false;
            this.treeViewModule.Location = new System.Drawing.Point(12, 36);
            this.treeViewModule.Name = "treeViewModule";
            this.treeViewModule.Size = new System.Drawing.Size(300, 440);
            this.treeViewModule.TabIndex = 1;
            this.treeViewModule.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewModule_AfterSelect);
            // 
            // ChildForm_Home
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 500);
            this.Controls.Add(this.treeViewModule);
            this.Controls.Add(this.labelChooseModule);
            this.Name = "ChildForm_Home";
            this.Text = "ChildForm_Home";
            this.Load += new System.EventHandler(this.ChildForm_Home_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelChooseModule;
        private System.Windows.Forms.TreeView treeViewModule;
    }
}
