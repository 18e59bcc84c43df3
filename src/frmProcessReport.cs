namespace Start
{
    /// <summary>The production process report: the first process viewer; a link clicked in a viewer opens the next one below it.</summary>
    public partial class frmProcessReport : Lib.frmBase
    {
        public frmProcessReport()
        {
            InitializeComponent();
            plvMain.MainTablePanel = tlpMain;
        }
    }
}
