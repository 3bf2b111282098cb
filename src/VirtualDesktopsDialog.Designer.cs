namespace BRILEBEX.VirtualDesktops
{
    partial class VirtualDesktopsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FlowLayoutPanel pnlDesktops;
        private System.Windows.Forms.Timer tmrAutoHide;
        private System.Windows.Forms.Timer tmrDesktopName;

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
            this.pnlDesktops = new System.Windows.Forms.FlowLayoutPanel();
            this.tmrAutoHide = new System.Windows.Forms.Timer(this.components);
            this.tmrDesktopName = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pnlDesktops
            // 
            this.pnlDesktops.AutoSize = true;
            this.pnlDesktops.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlDesktops.Location = new System.Drawing.Point(0, 0);
            this.pnlDesktops.Name = "pnlDesktops";
            this.pnlDesktops.Padding = new System.Windows.Forms.Padding(3);
            this.pnlDesktops.Size = new System.Drawing.Size(6, 6);
            this.pnlDesktops.TabIndex = 0;
            // 
            // tmrAutoHide
            // 
            this.tmrAutoHide.Tick += new System.EventHandler(this.tmrAutoHide_Tick);
            // 
            // tmrDesktopName
            // 
            this.tmrDesktopName.Interval = 1500;
            this.tmrDesktopName.Tick += new System.EventHandler(this.tmrDesktopName_Tick);
            // 
            // VirtualDesktopsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(120, 40);
            this.ControlBox = false;
            this.Controls.Add(this.pnlDesktops);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(20, 20);
            this.Name = "VirtualDesktopsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Virtual Desktops";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VirtualDesktopsDialog_FormClosed);
            this.Load += new System.EventHandler(this.VirtualDesktopsDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
