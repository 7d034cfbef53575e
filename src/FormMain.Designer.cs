using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace Right_Click_Editor
{
	partial class FormMain
	{
		private IContainer components;

		public ObjectListView objectListViewCommands;
		private MenuStrip menuStrip;
		private ToolStripContainer toolStripContainerMain;
		private ToolStrip toolStripMain;
		public OLVColumn olvColumnName;
		public OLVColumn olvColumnMenuKey;
		public OLVColumn olvColumnCommand;
		public OLVColumn olvColumnExtensions;
		public ToolStripButton toolStripButtonToggleShellExtensions;
		private ContextMenuStrip contextMenuStrip;
		public ToolStripMenuItem removeToolStripMenuItem;
		public ToolStripButton toolStripButtonRemove;
		public ToolStripButton toolStripButtonExport;
		public ToolStripMenuItem helpMenuToolStripMenuItem;
		public ToolStripMenuItem helpToolStripMenuItem;
		public ToolStripMenuItem supportToolStripMenuItem;
		public ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ImageList imageList;
		private SplitContainer splitContainerMain;
		private FilterTextBox filterTextBoxSearch;
        public ToolStripMenuItem registrationMenuToolStripMenuItem;
        public ToolStripMenuItem orderOnlineToolStripMenuItem;
        public ToolStripMenuItem registrationToolStripMenuItem;
        public ToolStripMenuItem exportToolStripMenuItem;
		public ToolStripMenuItem actionToolStripMenuItem;
		public ToolStripMenuItem removeActionSelectedToolStripMenuItem;
		public ToolStripMenuItem exportActionSelectedToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		public ToolStripMenuItem exitToolStripMenuItem;
		public ToolStripMenuItem languageToolStripMenuItem;
		public ToolStripMenuItem editToolStripMenuItem;
		private ToolStripButton toolStripButtonEdit;
		public ToolStripMenuItem editActionToolStripMenuItem;
	    public OLVColumn olvColumnProductName;
	    public OLVColumn olvColumnProductCompany;
        public OLVColumn olvColumnDescription;
        public OLVColumn olvColumnHidden;
        public ToolStripMenuItem openInRegEditToolStripMenuItem;
        public ToolStripMenuItem toggleHiddenToolStripMenuItem;
        public ToolStripButton toolStripButtonToggleHidden;
        private PictureBox pictureBoxLoading;
        private ToolStripMenuItem installCustomizeThisMenuToolStripMenuItem;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.objectListViewCommands = new BrightIdeasSoftware.ObjectListView();
            this.olvColumnName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnMenuKey = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnCommand = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnHidden = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnExtensions = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnDescription = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnProductName = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnProductCompany = new BrightIdeasSoftware.OLVColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openInRegEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleHiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installCustomizeThisMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editActionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeActionSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportActionSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrationMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.filterTextBoxSearch = new FilterTextBox();
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonToggleShellExtensions = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonToggleHidden = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewCommands)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.LeftToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // objectListViewCommands
            // 
            this.objectListViewCommands.AllColumns.Add(this.olvColumnName);
            this.objectListViewCommands.AllColumns.Add(this.olvColumnMenuKey);
            this.objectListViewCommands.AllColumns.Add(this.olvColumnCommand);
            this.objectListViewCommands.AllColumns.Add(this.olvColumnHidden);
            this.objectListViewCommands.AllColumns.Add(this.olvColumnExtensions);
            this.objectListViewCommands.AllColumns.Add(this.olvColumnDescription);
            this.objectListViewCommands.AllColumns.Add(this.olvColumnProductName);
            this.objectListViewCommands.AllColumns.Add(this.olvColumnProductCompany);
            this.objectListViewCommands.CellEditUseWholeCell = false;
            this.objectListViewCommands.CheckBoxes = true;
            this.objectListViewCommands.CheckedAspectName = "Enabled";
            this.objectListViewCommands.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnName,
            this.olvColumnMenuKey,
            this.olvColumnCommand,
            this.olvColumnHidden,
            this.olvColumnExtensions,
            this.olvColumnDescription,
            this.olvColumnProductName,
            this.olvColumnProductCompany});
            this.objectListViewCommands.ContextMenuStrip = this.contextMenuStrip;
            this.objectListViewCommands.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListViewCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewCommands.FullRowSelect = true;
            this.objectListViewCommands.LargeImageList = this.imageList;
            this.objectListViewCommands.Location = new System.Drawing.Point(0, 0);
            this.objectListViewCommands.Name = "objectListViewCommands";
            this.objectListViewCommands.ShowCommandMenuOnRightClick = true;
            this.objectListViewCommands.ShowItemCountOnGroups = true;
            this.objectListViewCommands.Size = new System.Drawing.Size(697, 342);
            this.objectListViewCommands.SmallImageList = this.imageList;
            this.objectListViewCommands.TabIndex = 0;
            this.objectListViewCommands.UseCompatibleStateImageBehavior = false;
            this.objectListViewCommands.UseFilterIndicator = true;
            this.objectListViewCommands.UseFiltering = true;
            this.objectListViewCommands.View = System.Windows.Forms.View.Details;
            this.objectListViewCommands.SelectionChanged += new System.EventHandler(this.objectListViewCommands_SelectionChanged);
            // 
            // olvColumnName
            // 
            this.olvColumnName.AspectName = "Name";
            this.olvColumnName.ImageAspectName = "FileType.ProgID";
            this.olvColumnName.Text = "Name";
            this.olvColumnName.Width = 168;
            // 
            // olvColumnMenuKey
            // 
            this.olvColumnMenuKey.AspectName = "KeyName";
            this.olvColumnMenuKey.Text = "KeyName";
            this.olvColumnMenuKey.Width = 141;
            // 
            // olvColumnCommand
            // 
            this.olvColumnCommand.AspectName = "Command";
            this.olvColumnCommand.Text = "Command";
            this.olvColumnCommand.Width = 250;
            // 
            // olvColumnHidden
            // 
            this.olvColumnHidden.AspectName = "Hidden";
            this.olvColumnHidden.Text = "Hidden";
            this.olvColumnHidden.Width = 100;
            // 
            // olvColumnExtensions
            // 
            this.olvColumnExtensions.Text = "Extensions";
            this.olvColumnExtensions.Width = 134;
            // 
            // olvColumnDescription
            // 
            this.olvColumnDescription.AspectName = "Description";
            this.olvColumnDescription.Text = "Description";
            this.olvColumnDescription.Width = 200;
            // 
            // olvColumnProductName
            // 
            this.olvColumnProductName.AspectName = "ProductName";
            this.olvColumnProductName.Text = "Product Name";
            this.olvColumnProductName.Width = 200;
            // 
            // olvColumnProductCompany
            // 
            this.olvColumnProductCompany.AspectName = "ProductCompany";
            this.olvColumnProductCompany.Text = "Product Company";
            this.olvColumnProductCompany.Width = 200;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openInRegEditToolStripMenuItem,
            this.toggleHiddenToolStripMenuItem,
            this.editToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(160, 114);
            // 
            // openInRegEditToolStripMenuItem
            // 
            this.openInRegEditToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.regedit;
            this.openInRegEditToolStripMenuItem.Name = "openInRegEditToolStripMenuItem";
            this.openInRegEditToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.openInRegEditToolStripMenuItem.Text = "Open in RegEdit";
            this.openInRegEditToolStripMenuItem.Click += new System.EventHandler(this.openInRegEditToolStripMenuItem_Click);
            // 
            // toggleHiddenToolStripMenuItem
            // 
            this.toggleHiddenToolStripMenuItem.Enabled = false;
            this.toggleHiddenToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.hide_detail_16;
            this.toggleHiddenToolStripMenuItem.Name = "toggleHiddenToolStripMenuItem";
            this.toggleHiddenToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.toggleHiddenToolStripMenuItem.Text = "Toggle Hidden";
            this.toggleHiddenToolStripMenuItem.Click += new System.EventHandler(this.toggleHiddenToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.gear_16;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.delete_16;
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.document_export_16;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.helpMenuToolStripMenuItem,
            this.registrationMenuToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(734, 24);
            this.menuStrip.TabIndex = 1;
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.installCustomizeThisMenuToolStripMenuItem,
            this.editActionToolStripMenuItem,
            this.removeActionSelectedToolStripMenuItem,
            this.exportActionSelectedToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.actionToolStripMenuItem.Text = "Action";
            // 
            // installCustomizeThisMenuToolStripMenuItem
            // 
            this.installCustomizeThisMenuToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.customize_menu;
            this.installCustomizeThisMenuToolStripMenuItem.Name = "installCustomizeThisMenuToolStripMenuItem";
            this.installCustomizeThisMenuToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.installCustomizeThisMenuToolStripMenuItem.Text = "Install Customize this Menu";
            this.installCustomizeThisMenuToolStripMenuItem.Click += new System.EventHandler(this.installCustomizeThisMenuToolStripMenuItem_Click);
            // 
            // editActionToolStripMenuItem
            // 
            this.editActionToolStripMenuItem.Enabled = false;
            this.editActionToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.gear_16;
            this.editActionToolStripMenuItem.Name = "editActionToolStripMenuItem";
            this.editActionToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.editActionToolStripMenuItem.Text = "Edit Selected";
            this.editActionToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // removeActionSelectedToolStripMenuItem
            // 
            this.removeActionSelectedToolStripMenuItem.Enabled = false;
            this.removeActionSelectedToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.delete_16;
            this.removeActionSelectedToolStripMenuItem.Name = "removeActionSelectedToolStripMenuItem";
            this.removeActionSelectedToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.removeActionSelectedToolStripMenuItem.Text = "Remove Selected";
            this.removeActionSelectedToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // exportActionSelectedToolStripMenuItem
            // 
            this.exportActionSelectedToolStripMenuItem.Enabled = false;
            this.exportActionSelectedToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.document_export_16;
            this.exportActionSelectedToolStripMenuItem.Name = "exportActionSelectedToolStripMenuItem";
            this.exportActionSelectedToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exportActionSelectedToolStripMenuItem.Text = "Export Selected";
            this.exportActionSelectedToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.languageToolStripMenuItem.Text = "Language";
            this.languageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languageToolStripMenuItem_DropDownItemClicked);
            // 
            // helpMenuToolStripMenuItem
            // 
            this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpMenuToolStripMenuItem.Name = "helpMenuToolStripMenuItem";
            this.helpMenuToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpMenuToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.book_16;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.comment_box_16;
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.supportToolStripMenuItem.Text = "Support";
            this.supportToolStripMenuItem.Click += new System.EventHandler(this.supportToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.info_rhombus_16;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // registrationMenuToolStripMenuItem
            // 
            this.registrationMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.orderOnlineToolStripMenuItem,
            this.registrationToolStripMenuItem});
            this.registrationMenuToolStripMenuItem.Name = "registrationMenuToolStripMenuItem";
            this.registrationMenuToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.registrationMenuToolStripMenuItem.Text = "Registration";
            // 
            // orderOnlineToolStripMenuItem
            // 
            this.orderOnlineToolStripMenuItem.Image = global::Right_Click_Editor.Properties.Resources.cart_full_16;
            this.orderOnlineToolStripMenuItem.Name = "orderOnlineToolStripMenuItem";
            this.orderOnlineToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.orderOnlineToolStripMenuItem.Text = "Order Online";
            this.orderOnlineToolStripMenuItem.Click += new System.EventHandler(this.orderOnlineToolStripMenuItem_Click);
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.registrationToolStripMenuItem.Text = "Registration";
            this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.splitContainerMain);
            this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(697, 372);
            this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainerMain.LeftToolStripPanel
            // 
            this.toolStripContainerMain.LeftToolStripPanel.Controls.Add(this.toolStripMain);
            this.toolStripContainerMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            this.toolStripContainerMain.Size = new System.Drawing.Size(734, 397);
            this.toolStripContainerMain.TabIndex = 2;
            this.toolStripContainerMain.Text = "toolStripContainer1";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.filterTextBoxSearch);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBoxLoading);
            this.splitContainerMain.Panel2.Controls.Add(this.objectListViewCommands);
            this.splitContainerMain.Size = new System.Drawing.Size(697, 372);
            this.splitContainerMain.SplitterDistance = 26;
            this.splitContainerMain.TabIndex = 1;
            // 
            // filterTextBoxSearch
            // 
            this.filterTextBoxSearch.BackColor = System.Drawing.SystemColors.Info;
            this.filterTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filterTextBoxSearch.ClearButtonImage = global::Right_Click_Editor.Properties.Resources.cross_16;
            this.filterTextBoxSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterTextBoxSearch.Location = new System.Drawing.Point(0, 0);
            this.filterTextBoxSearch.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.filterTextBoxSearch.Name = "filterTextBoxSearch";
            this.filterTextBoxSearch.Size = new System.Drawing.Size(697, 21);
            this.filterTextBoxSearch.TabIndex = 0;
            this.filterTextBoxSearch.TextChanged += new System.EventHandler(this.filterTextBoxSearch_TextChanged);
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLoading.Enabled = false;
            this.pictureBoxLoading.Image = global::Right_Click_Editor.Properties.Resources.Loading;
            this.pictureBoxLoading.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(697, 342);
            this.pictureBoxLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLoading.TabIndex = 1;
            this.pictureBoxLoading.TabStop = false;
            this.pictureBoxLoading.Visible = false;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMain.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonToggleShellExtensions,
            this.toolStripButtonEdit,
            this.toolStripButtonToggleHidden,
            this.toolStripButtonRemove,
            this.toolStripButtonExport});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMain.Size = new System.Drawing.Size(37, 372);
            this.toolStripMain.Stretch = true;
            this.toolStripMain.TabIndex = 0;
            // 
            // toolStripButtonToggleShellExtensions
            // 
            this.toolStripButtonToggleShellExtensions.CheckOnClick = true;
            this.toolStripButtonToggleShellExtensions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonToggleShellExtensions.Image = global::Right_Click_Editor.Properties.Resources.convert_gray_to_color_32;
            this.toolStripButtonToggleShellExtensions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonToggleShellExtensions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonToggleShellExtensions.Name = "toolStripButtonToggleShellExtensions";
            this.toolStripButtonToggleShellExtensions.Size = new System.Drawing.Size(35, 36);
            this.toolStripButtonToggleShellExtensions.Text = "Switch to Shell Extensions";
            this.toolStripButtonToggleShellExtensions.Click += new System.EventHandler(this.toolStripButtonToggleShellExtensions_Click);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEdit.Enabled = false;
            this.toolStripButtonEdit.Image = global::Right_Click_Editor.Properties.Resources.gear_32;
            this.toolStripButtonEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Size = new System.Drawing.Size(35, 36);
            this.toolStripButtonEdit.Text = "Edit";
            this.toolStripButtonEdit.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // toolStripButtonToggleHidden
            // 
            this.toolStripButtonToggleHidden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonToggleHidden.Enabled = false;
            this.toolStripButtonToggleHidden.Image = global::Right_Click_Editor.Properties.Resources.hide_detail_32;
            this.toolStripButtonToggleHidden.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonToggleHidden.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonToggleHidden.Name = "toolStripButtonToggleHidden";
            this.toolStripButtonToggleHidden.Size = new System.Drawing.Size(35, 36);
            this.toolStripButtonToggleHidden.Text = "Toggle Hidden";
            this.toolStripButtonToggleHidden.Click += new System.EventHandler(this.toggleHiddenToolStripMenuItem_Click);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemove.Enabled = false;
            this.toolStripButtonRemove.Image = global::Right_Click_Editor.Properties.Resources.delete_32;
            this.toolStripButtonRemove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Size = new System.Drawing.Size(35, 36);
            this.toolStripButtonRemove.Text = "Remove";
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExport.Enabled = false;
            this.toolStripButtonExport.Image = global::Right_Click_Editor.Properties.Resources.document_export_32;
            this.toolStripButtonExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(35, 36);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 421);
            this.Controls.Add(this.toolStripContainerMain);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(600, 460);
            this.Name = "FormMain";
            this.Text = "Right Click Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewCommands)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.LeftToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.LeftToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
