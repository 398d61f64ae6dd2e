using System.Windows.Forms;
namespace PlayoutStudio
{
    partial class TnGForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private ToolStripButton tsbnAddText;
        private ToolStripButton tsbnAddImage;
        private ColumnHeader columnHeader4;
        private OpenFileDialog openFileImage;
        public ListView listItems;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbnUp;
        private ToolStripButton tsbnDown;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TnGForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbnAddText = new System.Windows.Forms.ToolStripButton();
            this.tsbnAddImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbnUp = new System.Windows.Forms.ToolStripButton();
            this.tsbnDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.listItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.openFileImage = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbnAddText,
            this.tsbnAddImage,
            this.toolStripSeparator1,
            this.tsbnUp,
            this.tsbnDown,
            this.toolStripSeparator2,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.toolStrip1.Size = new System.Drawing.Size(364, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbnAddText
            // 
            this.tsbnAddText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbnAddText.Image = global::PlayoutStudio.Properties.Resources.TextboxHS;
            this.tsbnAddText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbnAddText.Name = "tsbnAddText";
            this.tsbnAddText.Size = new System.Drawing.Size(23, 22);
            this.tsbnAddText.Text = "Add Text";
            this.tsbnAddText.Click += new System.EventHandler(this.tsbnAddText_Click);
            // 
            // tsbnAddImage
            // 
            this.tsbnAddImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbnAddImage.Image = ((System.Drawing.Image)(resources.GetObject("tsbnAddImage.Image")));
            this.tsbnAddImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbnAddImage.Name = "tsbnAddImage";
            this.tsbnAddImage.Size = new System.Drawing.Size(23, 22);
            this.tsbnAddImage.Text = "Add Image";
            this.tsbnAddImage.Click += new System.EventHandler(this.tsbnAddImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbnUp
            // 
            this.tsbnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbnUp.Image = global::PlayoutStudio.Properties.Resources.icon_up;
            this.tsbnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbnUp.Name = "tsbnUp";
            this.tsbnUp.Size = new System.Drawing.Size(23, 22);
            this.tsbnUp.Text = "Move Up";
            this.tsbnUp.Click += new System.EventHandler(this.tsbnUp_Click);
            // 
            // tsbnDown
            // 
            this.tsbnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbnDown.Image = global::PlayoutStudio.Properties.Resources.icon_dow;
            this.tsbnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbnDown.Name = "tsbnDown";
            this.tsbnDown.Size = new System.Drawing.Size(23, 22);
            this.tsbnDown.Text = "Move Down";
            this.tsbnDown.Click += new System.EventHandler(this.tsbnDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::PlayoutStudio.Properties.Resources.DeleteHS;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Remove";
            this.toolStripButton1.Click += new System.EventHandler(this.tsbnDel_Click);
            // 
            // listItems
            // 
            this.listItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3});
            this.listItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listItems.FullRowSelect = true;
            this.listItems.HideSelection = false;
            this.listItems.Location = new System.Drawing.Point(0, 25);
            this.listItems.MultiSelect = false;
            this.listItems.Name = "listItems";
            this.listItems.Size = new System.Drawing.Size(364, 235);
            this.listItems.TabIndex = 2;
            this.listItems.UseCompatibleStateImageBehavior = false;
            this.listItems.View = System.Windows.Forms.View.Details;
            this.listItems.SelectedIndexChanged += new System.EventHandler(this.listItems_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name/Text";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Location";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Size";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Speed";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // openFileImage
            // 
            this.openFileImage.Filter = "Graphic files (*.bmp, *jpg, *.tga, *.gif)|*.bmp; *jpg; *.tga; *.gif";
            this.openFileImage.Multiselect = true;
            this.openFileImage.RestoreDirectory = true;
            // 
            // TnGForm
            // 
            this.ClientSize = new System.Drawing.Size(364, 260);
            this.Controls.Add(this.listItems);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TnGForm";
            this.TabText = "Texts&&Graphics Overlay";
            this.Text = "Texts&&Graphics Overlay";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
