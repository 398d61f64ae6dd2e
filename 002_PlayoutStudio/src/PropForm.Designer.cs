namespace PlayoutStudio {
    using System.ComponentModel;
    using System.Drawing;

    public partial class PropForm : ToolBox {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // PropForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 260);
            this.Name = "PropForm";
            this.TabText = "Properties";
            this.Text = "Properties";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
