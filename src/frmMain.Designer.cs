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
