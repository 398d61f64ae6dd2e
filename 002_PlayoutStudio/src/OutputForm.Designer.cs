namespace PlayoutStudio
{
    partial class OutputForm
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.comboOutput = new System.Windows.Forms.ToolStripComboBox();
            this.checkOutput = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comboOutput,
            this.checkOutput});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(320, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // comboOutput
            // 
            this.comboOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutput.Enabled = false;
            this.comboOutput.Name = "comboOutput";
            this.comboOutput.Size = new System.Drawing.Size(180, 25);
            // 
            // checkOutput
            // 
            this.checkOutput.CheckOnClick = true;
            this.checkOutput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.checkOutput.Enabled = false;
            this.checkOutput.Name = "checkOutput";
            this.checkOutput.Size = new System.Drawing.Size(49, 22);
            this.checkOutput.Text = "Output";
            this.checkOutput.CheckedChanged += new System.EventHandler(this.checkOutput_CheckedChanged);
            // 
            // OutputForm
            // 
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.Controls.Add(this.toolStrip1);
            this.Name = "OutputForm";
            this.TabText = "Output";
            this.Text = "Output";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripComboBox comboOutput;
        public System.Windows.Forms.ToolStripButton checkOutput;
    }
}
