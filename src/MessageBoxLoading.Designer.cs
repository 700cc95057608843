namespace TorneVel.QR
{
    partial class MessageBoxLoading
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxLoading));
            this.SuspendLayout();
            // 
            // MessageBoxLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(17F, 45F);
            this.ClientSize = new System.Drawing.Size(755, 285);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(8, 11, 8, 11);
            this.Name = "MessageBoxLoading";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
