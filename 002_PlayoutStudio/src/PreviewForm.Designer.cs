namespace PlayoutStudio
{
    partial class PreviewForm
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
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tscheckPreview = new System.Windows.Forms.ToolStripButton();
            this.tscheckKeepAspect = new System.Windows.Forms.ToolStripButton();
            this.tscheckLoop = new System.Windows.Forms.ToolStripButton();
            this.panelVideo = new System.Windows.Forms.Panel();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelPosCur = new System.Windows.Forms.Label();
            this.timerPos = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscheckPreview,
            this.tscheckKeepAspect,
            this.tscheckLoop});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(320, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tscheckPreview
            // 
            this.tscheckPreview.Checked = true;
            this.tscheckPreview.CheckOnClick = true;
            this.tscheckPreview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tscheckPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tscheckPreview.Name = "tscheckPreview";
            this.tscheckPreview.Size = new System.Drawing.Size(52, 22);
            this.tscheckPreview.Text = "Preview";
            this.tscheckPreview.Click += new System.EventHandler(this.tscheckPreview_Click);
            // 
            // tscheckKeepAspect
            // 
            this.tscheckKeepAspect.Checked = true;
            this.tscheckKeepAspect.CheckOnClick = true;
            this.tscheckKeepAspect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tscheckKeepAspect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tscheckKeepAspect.Name = "tscheckKeepAspect";
            this.tscheckKeepAspect.Size = new System.Drawing.Size(74, 22);
            this.tscheckKeepAspect.Text = "Keep Aspect";
            this.tscheckKeepAspect.Click += new System.EventHandler(this.tscheckKeepAspect_Click);
            // 
            // tscheckLoop
            // 
            this.tscheckLoop.CheckOnClick = true;
            this.tscheckLoop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tscheckLoop.Name = "tscheckLoop";
            this.tscheckLoop.Size = new System.Drawing.Size(38, 22);
            this.tscheckLoop.Text = "Loop";
            // 
            // panelVideo
            // 
            this.panelVideo.BackColor = System.Drawing.Color.Black;
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(0, 25);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(320, 199);
            this.panelVideo.TabIndex = 1;
            // 
            // labelFile
            // 
            this.labelFile.AutoEllipsis = true;
            this.labelFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelFile.Location = new System.Drawing.Point(0, 224);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(320, 18);
            this.labelFile.TabIndex = 2;
            // 
            // labelPosCur
            // 
            this.labelPosCur.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelPosCur.Location = new System.Drawing.Point(0, 242);
            this.labelPosCur.Name = "labelPosCur";
            this.labelPosCur.Size = new System.Drawing.Size(320, 18);
            this.labelPosCur.TabIndex = 3;
            this.labelPosCur.Text = "00:00:00:00 / 00:00:00:00";
            // 
            // timerPos
            // 
            this.timerPos.Interval = 200;
            this.timerPos.Tick += new System.EventHandler(this.timerPos_Tick);
            // 
            // PreviewForm
            // 
            this.ClientSize = new System.Drawing.Size(320, 260);
            this.Controls.Add(this.panelVideo);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.labelPosCur);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PreviewForm";
            this.TabText = "Preview";
            this.Text = "Preview";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton tscheckPreview;
        public System.Windows.Forms.ToolStripButton tscheckKeepAspect;
        public System.Windows.Forms.ToolStripButton tscheckLoop;
        public System.Windows.Forms.Panel panelVideo;
        public System.Windows.Forms.Label labelFile;
        public System.Windows.Forms.Label labelPosCur;
        public System.Windows.Forms.Timer timerPos;
    }
}
