using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentConfigurations;
using ObtaTia.EventReportLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;

namespace ObtaTia.EventReportLibrary.Reports
{
    /// <summary>
    /// The printing statistics of each user: a line per user with the first and last print, the
    /// pages, the size in MB and the documents, as PrintingUserStatsConfig's query selects them.
    /// </summary>
    public class PrintingUserStatsReport : EventReportBase
    {
        private QueryEventDesign DataSet;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;

        public PrintingUserStatsReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DataSet = new QueryEventDesign();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableCell5 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTable2 = new XRTable();
            xrTableRow2 = new XRTableRow();
            xrTableCell7 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTableCell9 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            ((ISupportInitialize)(DataSet)).BeginInit();
            ((ISupportInitialize)(xrTable1)).BeginInit();
            ((ISupportInitialize)(xrTable2)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] {
            xrTable1});
            GroupHeader1.GroupUnion = GroupUnion.WithFirstDetail;
            GroupHeader1.Height = 50;
            GroupHeader1.RepeatEveryPage = true;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] {
            xrTable2});
            Detail.Height = 17;
            // 
            // xrTable1
            // 
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] {
            xrTableRow1});
            xrTableRow1.Cells.AddRange(new XRTableCell[] {
            xrTableCell1,
            xrTableCell2,
            xrTableCell3,
            xrTableCell4,
            xrTableCell5,
            xrTableCell6});
            xrTableRow1.Name = "xrTableRow1";
            xrTableCell1.Text = Resources.UserName;
            xrTableCell2.Text = Resources.StartDate;
            xrTableCell3.Text = Resources.StopDate;
            xrTableCell4.Text = Resources.PagesNumber;
            xrTableCell5.Text = Resources.TotalSize;
            xrTableCell6.Text = Resources.DocumentsNumber;
            foreach (XRTableCell cell in xrTableRow1.Cells)
            {
                cell.Borders = BorderSide.All;
                cell.StyleName = "TableHeadingText";
                cell.TextAlignment = TextAlignment.MiddleCenter;
            }
            // 
            // xrTable2
            // 
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] {
            xrTableRow2});
            xrTableRow2.Cells.AddRange(new XRTableCell[] {
            xrTableCell7,
            xrTableCell8,
            xrTableCell9,
            xrTableCell10,
            xrTableCell11,
            xrTableCell12});
            xrTableRow2.Name = "xrTableRow2";
            xrTableCell7.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.UserName", "")});
            xrTableCell8.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.MinDate", "")});
            xrTableCell9.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.MaxDate", "")});
            xrTableCell10.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.NbPages", "")});
            xrTableCell11.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.Taille", "{0:0.00}")});
            xrTableCell12.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.NbDoc", "")});
            foreach (XRTableCell cell in xrTableRow2.Cells)
            {
                cell.Borders = BorderSide.Right | BorderSide.Bottom;
                cell.EvenStyleName = "EvenStyle";
                cell.OddStyleName = "OddStyle";
                cell.TextAlignment = TextAlignment.MiddleRight;
            }
            xrTableCell7.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // PrintingUserStatsReport
            // 
            DataMember = "Table";
            DataSource = DataSet;
            ((ISupportInitialize)(DataSet)).EndInit();
            ((ISupportInitialize)(xrTable1)).EndInit();
            ((ISupportInitialize)(xrTable2)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
