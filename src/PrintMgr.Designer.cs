namespace PrintMgr
{
    partial class PrintMgr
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItem_settings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_grid = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_workspace = new System.Windows.Forms.Panel();
            this.MediaPage = new System.Windows.Forms.Panel();
            this.pictureboxContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem_pageProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_hidePage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem_crop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_scale = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panel_workspace.SuspendLayout();
            this.pictureboxContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_settings});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(817, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // menuItem_settings
            // 
            this.menuItem_settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_grid});
            this.menuItem_settings.Name = "menuItem_settings";
            this.menuItem_settings.Size = new System.Drawing.Size(69, 20);
            this.menuItem_settings.Text = "Nastavení";
            // 
            // menuItem_grid
            // 
            this.menuItem_grid.Name = "menuItem_grid";
            this.menuItem_grid.Size = new System.Drawing.Size(152, 22);
            this.menuItem_grid.Text = "Mřížka...";
            this.menuItem_grid.Click += new System.EventHandler(this.menuItem_grid_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 629);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(817, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // panel_workspace
            // 
            this.panel_workspace.AutoScroll = true;
            this.panel_workspace.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel_workspace.Controls.Add(this.MediaPage);
            this.panel_workspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_workspace.Location = new System.Drawing.Point(0, 24);
            this.panel_workspace.Name = "panel_workspace";
            this.panel_workspace.Size = new System.Drawing.Size(817, 605);
            this.panel_workspace.TabIndex = 1;
            // 
            // MediaPage
            // 
            this.MediaPage.AllowDrop = true;
            this.MediaPage.BackColor = System.Drawing.Color.White;
            this.MediaPage.Location = new System.Drawing.Point(12, 12);
            this.MediaPage.Name = "MediaPage";
            this.MediaPage.Size = new System.Drawing.Size(793, 561);
            this.MediaPage.TabIndex = 0;
            this.MediaPage.DragDrop += new System.Windows.Forms.DragEventHandler(this.PrintMgr_DragDrop);
            this.MediaPage.DragEnter += new System.Windows.Forms.DragEventHandler(this.PrintMgr_DragEnter);
            this.MediaPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MediaPage_MouseDown);
            // 
            // pictureboxContextMenu
            // 
            this.pictureboxContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_pageProperties,
            this.menuItem_hidePage,
            this.menuSeparator,
            this.menuItem_crop,
            this.menuItem_scale});
            this.pictureboxContextMenu.Name = "pictureboxContextMenu";
            this.pictureboxContextMenu.Size = new System.Drawing.Size(170, 98);
            // 
            // menuItem_pageProperties
            // 
            this.menuItem_pageProperties.Name = "menuItem_pageProperties";
            this.menuItem_pageProperties.Size = new System.Drawing.Size(169, 22);
            this.menuItem_pageProperties.Text = "Vlastnosti strany...";
            this.menuItem_pageProperties.Click += new System.EventHandler(this.menuItem_pageProperties_Click);
            // 
            // menuItem_hidePage
            // 
            this.menuItem_hidePage.Name = "menuItem_hidePage";
            this.menuItem_hidePage.Size = new System.Drawing.Size(169, 22);
            this.menuItem_hidePage.Text = "Skrýt stranu";
            this.menuItem_hidePage.Click += new System.EventHandler(this.menuItem_hidePage_Click);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "menuSeparator";
            this.menuSeparator.Size = new System.Drawing.Size(166, 6);
            // 
            // menuItem_crop
            // 
            this.menuItem_crop.Name = "menuItem_crop";
            this.menuItem_crop.Size = new System.Drawing.Size(169, 22);
            this.menuItem_crop.Text = "Oříznutí";
            this.menuItem_crop.Click += new System.EventHandler(this.menuItem_crop_Click);
            // 
            // menuItem_scale
            // 
            this.menuItem_scale.Checked = true;
            this.menuItem_scale.Name = "menuItem_scale";
            this.menuItem_scale.Size = new System.Drawing.Size(169, 22);
            this.menuItem_scale.Text = "Změna měřítka";
            this.menuItem_scale.Click += new System.EventHandler(this.menuItem_scale_Click);
            // 
            // PrintMgr
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 651);
            this.Controls.Add(this.panel_workspace);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "PrintMgr";
            this.Text = "PrintMgr";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PrintMgr_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.PrintMgr_DragEnter);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel_workspace.ResumeLayout(false);
            this.pictureboxContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItem_settings;
        private System.Windows.Forms.ToolStripMenuItem menuItem_grid;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Panel panel_workspace;
        public System.Windows.Forms.Panel MediaPage;
        public System.Windows.Forms.ContextMenuStrip pictureboxContextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItem_pageProperties;
        private System.Windows.Forms.ToolStripMenuItem menuItem_hidePage;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuItem_crop;
        private System.Windows.Forms.ToolStripMenuItem menuItem_scale;
    }
}
