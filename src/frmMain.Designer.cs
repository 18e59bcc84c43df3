namespace Start
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            this.dsMain = new Start.dsMain();
            this._MenuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._MenuTableAdapter = new Start.dsMainTableAdapters._MenuTableAdapter();
            this._FavoriteBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.office2010SilverTheme1 = new Telerik.WinControls.Themes.Office2010SilverTheme();
            this._FavoriteTableAdapter = new Start.dsMainTableAdapters._FavoriteTableAdapter();
            this.radPanorama1 = new RendanixHIS.Controls.UI.KPanorama();
            this.applicationsGroup = new Telerik.WinControls.UI.TileGroupElement();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.radCollapsiblePanel1 = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radDock1 = new Telerik.WinControls.UI.Docking.RadDock();
            this.documentWindow1 = new Telerik.WinControls.UI.Docking.DocumentWindow();
            this.documentContainer1 = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.documentTabStrip1 = new Telerik.WinControls.UI.Docking.DocumentTabStrip();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._Favorite1TableAdapter = new Start.dsMainTableAdapters._Favorite1TableAdapter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTouchTheme();
            this.tableAdapterManager = new Start.dsMainTableAdapters.TableAdapterManager();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.lblPeriodName = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblCurUser = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator2 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblToday = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator3 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblCompanyName = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator4 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDbVersion = new Telerik.WinControls.UI.RadLabelElement();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            this.btnChangeUser = new System.Windows.Forms.Button();
            this.lblUpdateDate = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator5 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.commandBarSeparator6 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.lblDBName = new Telerik.WinControls.UI.RadLabelElement();
            this.lblServer = new Telerik.WinControls.UI.RadLabelElement();
            this.commandBarSeparator7 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.bsPrices = new System.Windows.Forms.BindingSource(this.components);
            this.radCollapsiblePanel2 = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PanelContainer = this.radCollapsiblePanel2.PanelContainer;
            this.vshNumericLabel13 = new Components.vshNumericLabel();
            this.vshNumericLabel12 = new Components.vshNumericLabel();
            this.vshNumericLabel11 = new Components.vshNumericLabel();
            this.vshNumericLabel10 = new Components.vshNumericLabel();
            this.vshNumericLabel9 = new Components.vshNumericLabel();
            this.vshNumericLabel8 = new Components.vshNumericLabel();
            this.vshNumericLabel7 = new Components.vshNumericLabel();
            this.vshNumericLabel6 = new Components.vshNumericLabel();
            this.vshNumericLabel5 = new Components.vshNumericLabel();
            this.vshNumericLabel4 = new Components.vshNumericLabel();
            this.vshNumericLabel3 = new Components.vshNumericLabel();
            this.vshNumericLabel2 = new Components.vshNumericLabel();
            this.vshNumericLabel1 = new Components.vshNumericLabel();
            this.label16 = new Components.vshNumericLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.WebConnectStatus = new System.Windows.Forms.PictureBox();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.label19 = new System.Windows.Forms.Label();
            this.linkLabel5 = new Components.vshNumericLabel();
            this.label20 = new System.Windows.Forms.Label();
            this.linkLabel6 = new Components.vshNumericLabel();
            this.label21 = new System.Windows.Forms.Label();
            var desk = new System.Windows.Forms.Panel();
            var totals = new System.Windows.Forms.FlowLayoutPanel();
            // 
            // dsMain and its binding sources
            // 
            this._MenuBindingSource.DataMember = "_Menu";
            this._MenuBindingSource.DataSource = this.dsMain;
            this._FavoriteBindingSource.DataMember = "_Favorite";
            this._FavoriteBindingSource.DataSource = this.dsMain;
            this.bindingSource1.DataMember = "_Favorite1";
            this.bindingSource1.DataSource = this.dsMain;
            this.bsPrices.DataMember = "dtPrices";
            this.bsPrices.DataSource = this.dsMain;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Name = "menuStrip1";
            // 
            // radPanel1: the logos and the Exit, Lock and Change-user buttons
            // 
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Height = 100;
            this.radPanel1.Name = "radPanel1";
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox4.Image = Start.Properties.Resources.hesabdari_copy;
            this.pictureBox4.Location = new System.Drawing.Point(904, 5);
            this.pictureBox4.Size = new System.Drawing.Size(110, 90);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox5.BackgroundImage = Start.Properties.Resources.PelralixFinal;
            this.pictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox5.Location = new System.Drawing.Point(750, 5);
            this.pictureBox5.Size = new System.Drawing.Size(154, 90);
            foreach (var logo in new[] { this.pictureBox1, this.pictureBox3, this.pictureBox6, this.pictureBox7 })
                logo.Size = new System.Drawing.Size(90, 90);
            this.pictureBox1.Location = new System.Drawing.Point(400, 5);
            this.pictureBox3.Location = new System.Drawing.Point(500, 5);
            this.pictureBox6.Location = new System.Drawing.Point(600, 5);
            this.pictureBox7.Location = new System.Drawing.Point(300, 5);
            int left = 10;
            foreach (var button in new[] { (this.btnExit, "btnExit", "خروج"), (this.btnLock, "btnLock", "قفل"), (this.btnChangeUser, "btnChangeUser", "تغییر کاربر") })
            {
                button.Item1.Name = button.Item2;
                button.Item1.Text = button.Item3;
                button.Item1.Location = new System.Drawing.Point(left, 35);
                button.Item1.Size = new System.Drawing.Size(90, 30);
                left += 95;
            }
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            this.btnChangeUser.Click += new System.EventHandler(this.btnChangeUser_Click);
            this.radPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.pictureBox4, this.pictureBox5, this.pictureBox1, this.pictureBox3,
                this.pictureBox6, this.pictureBox7, this.btnExit, this.btnLock, this.btnChangeUser });
            // 
            // radStatusStrip1
            // 
            this.radStatusStrip1.Items.AddRange(this.lblPeriodName, this.commandBarSeparator1, this.lblCurUser, this.commandBarSeparator2, this.lblToday,
                this.commandBarSeparator3, this.lblCompanyName, this.commandBarSeparator4, this.lblDbVersion, this.commandBarSeparator5, this.lblUpdateDate,
                this.commandBarSeparator6, this.lblDBName, this.commandBarSeparator7, this.lblServer);
            this.radStatusStrip1.Name = "radStatusStrip1";
            // 
            // panel1: the daily totals and the web orders
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 30;
            totals.Dock = System.Windows.Forms.DockStyle.Fill;
            totals.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.label21.Text = "فروش خالص امروز:";
            this.label20.Text = "دریافتی امروز:";
            this.label18.Text = "سفارش‌های جدید وب:";
            this.label19.Text = "سفارش‌های پرداخت نشده:";
            foreach (var label in new System.Windows.Forms.Label[] { this.label21, this.linkLabel6, this.label20, this.linkLabel5, this.label18, this.linkLabel3, this.label19, this.linkLabel4 })
            {
                label.AutoSize = true;
                label.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            }
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            this.WebConnectStatus.Name = "WebConnectStatus";
            this.WebConnectStatus.Size = new System.Drawing.Size(24, 24);
            this.WebConnectStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            foreach (var control in new System.Windows.Forms.Control[] { this.label18, this.linkLabel3, this.label19, this.linkLabel4, this.WebConnectStatus })
                control.Visible = false;
            totals.Controls.AddRange(new System.Windows.Forms.Control[] { this.label21, this.linkLabel6, this.label20, this.linkLabel5, this.WebConnectStatus,
                this.label18, this.linkLabel3, this.label19, this.linkLabel4 });
            this.panel1.Controls.Add(totals);
            // 
            // radCollapsiblePanel2: the prices panel, its labels bound to the columns of dtPrices
            // 
            this.radCollapsiblePanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.radCollapsiblePanel2.HeaderText = "قیمت‌ها";
            this.radCollapsiblePanel2.Name = "radCollapsiblePanel2";
            this.radCollapsiblePanel2.Width = 240;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.label17.Text = "قیمت‌های روز";
            this.label17.AutoSize = true;
            this.tableLayoutPanel2.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel2.SetColumnSpan(this.label17, 2);
            var captions = new System.Windows.Forms.Label[] { this.label2, this.label3, this.label4, this.label5, this.label6, this.label7, this.label8,
                this.label9, this.label10, this.label11, this.label12, this.label13, this.label14, this.label15 };
            var values = new System.Windows.Forms.Label[] { this.vshNumericLabel1, this.vshNumericLabel2, this.vshNumericLabel3, this.vshNumericLabel4,
                this.vshNumericLabel5, this.vshNumericLabel6, this.vshNumericLabel7, this.vshNumericLabel8, this.vshNumericLabel9, this.vshNumericLabel10,
                this.vshNumericLabel11, this.vshNumericLabel12, this.vshNumericLabel13, this.label16 };
            for (int i = 0; i < values.Length; i++)
            {
                var column = this.dsMain.dtPrices.Columns[i];
                captions[i].Text = column.Caption;
                captions[i].AutoSize = values[i].AutoSize = true;
                values[i].Name = "price" + column.ColumnName;
                values[i].DataBindings.Add("Text", this.bsPrices, column.ColumnName, true);
                this.tableLayoutPanel2.Controls.Add(captions[i], 0, i + 1);
                this.tableLayoutPanel2.Controls.Add(values[i], 1, i + 1);
            }
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.tableLayoutPanel2);
            // 
            // radPanorama1 in documentWindow1, the dock's own document
            // 
            this.applicationsGroup.Name = "applicationsGroup";
            this.radPanorama1.Groups.Add(this.applicationsGroup);
            this.radPanorama1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanorama1.Name = "radPanorama1";
            this.radPanorama1.SizeChanged += new System.EventHandler(this.radPanorama1_SizeChanged);
            this.radPanorama1.Enter += new System.EventHandler(this.radPanorama1_Enter);
            this.documentWindow1.Controls.Add(this.radPanorama1);
            this.documentWindow1.Name = "documentWindow1";
            this.documentWindow1.Text = "میز کار";
            this.documentContainer1.Controls.Add(this.documentTabStrip1);
            this.radDock1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radDock1.Name = "radDock1";
            this.radDock1.AddDocument(this.documentWindow1);
            this.radDock1.ActiveWindowChanged += new Telerik.WinControls.UI.Docking.DockWindowEventHandler(this.radDock1_ActiveWindowChanged);
            // 
            // tableLayoutPanel1: the favourites side panel (with panel3 below it) beside the background panel2 and the dock
            // 
            this.radCollapsiblePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCollapsiblePanel1.HeaderText = "علاقه‌مندی‌ها";
            this.radCollapsiblePanel1.Name = "radCollapsiblePanel1";
            this.radCollapsiblePanel1.Expanding += new System.ComponentModel.CancelEventHandler(this.radCollapsiblePanel1_Expanding);
            this.radCollapsiblePanel1.Expanded += new System.EventHandler(this.radCollapsiblePanel1_Expanded);
            this.radCollapsiblePanel1.Collapsed += new System.EventHandler(this.radCollapsiblePanel1_Collapsed);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblVersion, this.linkLabel1 });
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            desk.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel2, this.radDock1 });
            desk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.radCollapsiblePanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(desk, 1, 0);
            this.tableLayoutPanel1.SetRowSpan(desk, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.tableLayoutPanel1, this.radCollapsiblePanel2, this.panel1, this.radStatusStrip1,
                this.radPanel1, this.menuStrip1 });
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
        }

        private dsMain dsMain;
        private System.Windows.Forms.BindingSource _MenuBindingSource;
        private Start.dsMainTableAdapters._MenuTableAdapter _MenuTableAdapter;
        private System.Windows.Forms.BindingSource _FavoriteBindingSource;
        private Telerik.WinControls.Themes.Office2010SilverTheme office2010SilverTheme1;
        private Start.dsMainTableAdapters._FavoriteTableAdapter _FavoriteTableAdapter;
        private RendanixHIS.Controls.UI.KPanorama radPanorama1;
        private Telerik.WinControls.UI.TileGroupElement applicationsGroup;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.Docking.RadDock radDock1;
        private Telerik.WinControls.UI.Docking.DocumentWindow documentWindow1;
        private Telerik.WinControls.UI.Docking.DocumentContainer documentContainer1;
        private Telerik.WinControls.UI.Docking.DocumentTabStrip documentTabStrip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Start.dsMainTableAdapters._Favorite1TableAdapter _Favorite1TableAdapter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Telerik.WinControls.Themes.TelerikMetroTouchTheme telerikMetroTheme1;
        private Start.dsMainTableAdapters.TableAdapterManager tableAdapterManager;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadLabelElement lblPeriodName;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadLabelElement lblCurUser;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator2;
        private Telerik.WinControls.UI.RadLabelElement lblToday;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator3;
        private Telerik.WinControls.UI.RadLabelElement lblCompanyName;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator4;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblVersion;
        private Telerik.WinControls.UI.RadLabelElement lblDbVersion;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.Button btnChangeUser;
        private Telerik.WinControls.UI.RadLabelElement lblUpdateDate;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator5;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator6;
        private Telerik.WinControls.UI.RadLabelElement lblDBName;
        private Telerik.WinControls.UI.RadLabelElement lblServer;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.BindingSource bsPrices;
        private Telerik.WinControls.UI.RadCollapsiblePanel radCollapsiblePanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Components.vshNumericLabel vshNumericLabel13;
        private Components.vshNumericLabel vshNumericLabel12;
        private Components.vshNumericLabel vshNumericLabel11;
        private Components.vshNumericLabel vshNumericLabel10;
        private Components.vshNumericLabel vshNumericLabel9;
        private Components.vshNumericLabel vshNumericLabel8;
        private Components.vshNumericLabel vshNumericLabel7;
        private Components.vshNumericLabel vshNumericLabel6;
        private Components.vshNumericLabel vshNumericLabel5;
        private Components.vshNumericLabel vshNumericLabel4;
        private Components.vshNumericLabel vshNumericLabel3;
        private Components.vshNumericLabel vshNumericLabel2;
        private Components.vshNumericLabel vshNumericLabel1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Components.vshNumericLabel label16;
        private Telerik.WinControls.UI.RadScrollablePanelContainer PanelContainer;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.PictureBox WebConnectStatus;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.Label label19;
        private Components.vshNumericLabel linkLabel5;
        private System.Windows.Forms.Label label20;
        private Components.vshNumericLabel linkLabel6;
        private System.Windows.Forms.Label label21;
    }
}
