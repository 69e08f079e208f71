/*
 * Defines a landscape DevExpress report, derived from EventReportBase, that prints records as a
 * seven-column table. The group header holds the column headings, and the detail band prints one
 * bound row for each record of the "Table" member of queryEventDesign1. Most sizes, texts and
 * export settings are loaded from the class's resource file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentLibrary;

namespace ObtaTia.EventReportLibrary.Reports
{
    public class PrintingReport : EventReportBase
    {
        IContainer components;
        /// <summary>
        /// Heading table, placed in GroupHeader1, which repeats on every page.
        /// </summary>
        XRTable xrTable1;
        XRTableRow xrTableRow1;
        XRTableCell xrTableCell1;
        XRTableCell xrTableCell2;
        XRTableCell xrTableCell3;
        XRTableCell xrTableCell13;
        XRTableCell xrTableCell15;
        XRTableCell xrTableCell17;
        XRTableCell xrTableCell19;
        /// <summary>
        /// Detail table, whose cells switch between EvenStyle and OddStyle on alternating rows.
        /// </summary>
        XRTable xrTable2;
        XRTableRow xrTableRow3;
        XRTableCell xrTableCell4;
        XRTableCell xrTableCell5;
        XRTableCell xrTableCell8;
        XRTableCell xrTableCell10;
        XRTableCell xrTableCell12;
        XRTableCell xrTableCell14;
        XRTableCell xrTableCell16;
        /// <summary>
        /// Only queryEventDesign1 is set as the report's DataSource.
        /// </summary>
        DatabaseHelper.QueryEventDesign queryEventDesign1;
        DatabaseHelper.QueryEventDesign queryEventDesign2;

        public PrintingReport()
        {
            // This call fills the inherited GroupHeader1 and Detail bands, so it must run before
            // the report is bound or printed.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null here, and base disposal runs either way.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header cells and detail cells line up by position, so a reorder in one row needs the
        /// same reorder in the other. Only the first header cell draws a left border, which avoids
        /// doubled shared edges. A page of 1169 by 827 hundredths of an inch is A4 landscape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintingReport));
            this.queryEventDesign2 = new DatabaseHelper.QueryEventDesign();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableCell15 = new XRTableCell();
            this.xrTableCell17 = new XRTableCell();
            this.xrTableCell19 = new XRTableCell();
            this.xrTable2 = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableCell12 = new XRTableCell();
            this.xrTableCell14 = new XRTableCell();
            this.xrTableCell16 = new XRTableCell();
            this.queryEventDesign1 = new DatabaseHelper.QueryEventDesign();
            ((ISupportInitialize)(this.queryEventDesign2)).BeginInit();
            ((ISupportInitialize)(this.xrTable1)).BeginInit();
            ((ISupportInitialize)(this.xrTable2)).BeginInit();
            ((ISupportInitialize)(this.queryEventDesign1)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
            this.xrTable1});
            this.GroupHeader1.GroupUnion = GroupUnion.WithFirstDetail;
            this.GroupHeader1.Height = 50;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.RepeatEveryPage = true;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrTable2});
            this.Detail.Height = 17;
            // 
            // GroupLabel
            // 
            resources.ApplyResources(this.GroupLabel, "GroupLabel");
            // 
            // titlePictureRight
            // 
            resources.ApplyResources(this.titlePictureRight, "titlePictureRight");
            // 
            // titlePictureLeft
            // 
            resources.ApplyResources(this.titlePictureLeft, "titlePictureLeft");
            // 
            // queryEventDesign2
            // 
            this.queryEventDesign2.ColumnField = null;
            this.queryEventDesign2.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<System.String>)(resources.GetObject("queryEventDesign2.ColumnGroupFields")));
            this.queryEventDesign2.Columns = 1;
            this.queryEventDesign2.DataSetName = "queryEventDesign1";
            this.queryEventDesign2.FieldStat = null;
            resources.ApplyResources(this.queryEventDesign2, "queryEventDesign2");
            this.queryEventDesign2.StatGroupField = null;
            this.queryEventDesign2.StatsOnly = false;
            this.queryEventDesign2.StatsType = ObtaTia.DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType.None;
            // 
            // xrTable1
            // 
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow1});
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell13,
            this.xrTableCell1,
            this.xrTableCell15,
            this.xrTableCell17,
            this.xrTableCell2,
            this.xrTableCell19,
            this.xrTableCell3});
            this.xrTableRow1.Name = "xrTableRow1";
            resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StyleName = "TableHeadingText";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StyleName = "TableHeadingText";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell3.StyleName = "TableHeadingText";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.All;
            resources.ApplyResources(this.xrTableCell13, "xrTableCell13");
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell13.StyleName = "TableHeadingText";
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.xrTableCell15, "xrTableCell15");
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell15.StyleName = "TableHeadingText";
            this.xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.xrTableCell17, "xrTableCell17");
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell17.StyleName = "TableHeadingText";
            this.xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.xrTableCell19, "xrTableCell19");
            this.xrTableCell19.Multiline = true;
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell19.StyleName = "TableHeadingText";
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable2
            // 
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow3});
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell4,
            this.xrTableCell5,
            this.xrTableCell8,
            this.xrTableCell10,
            this.xrTableCell12,
            this.xrTableCell14,
            this.xrTableCell16});
            this.xrTableRow3.Name = "xrTableRow3";
            resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell4.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.UserName", "")});
            this.xrTableCell4.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.xrTableCell4, "xrTableCell4");
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.OddStyleName = "OddStyle";
            this.xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell5.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.EventTime", "")});
            this.xrTableCell5.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.xrTableCell5, "xrTableCell5");
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.OddStyleName = "OddStyle";
            this.xrTableCell5.Padding = new PaddingInfo(6, 2, 0, 0, 100F);
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell8.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.Param2", "")});
            this.xrTableCell8.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.xrTableCell8, "xrTableCell8");
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.OddStyleName = "OddStyle";
            this.xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell10.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.Taille", "")});
            this.xrTableCell10.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.xrTableCell10, "xrTableCell10");
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.OddStyleName = "OddStyle";
            this.xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell12.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.Param7", "")});
            this.xrTableCell12.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.xrTableCell12, "xrTableCell12");
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.OddStyleName = "OddStyle";
            this.xrTableCell12.Padding = new PaddingInfo(6, 2, 0, 0, 100F);
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell14.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.Param3", "")});
            this.xrTableCell14.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.xrTableCell14, "xrTableCell14");
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.OddStyleName = "OddStyle";
            this.xrTableCell14.Padding = new PaddingInfo(6, 2, 0, 0, 100F);
            this.xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell16.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "Table.Computer", "")});
            this.xrTableCell16.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.xrTableCell16, "xrTableCell16");
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.OddStyleName = "OddStyle";
            this.xrTableCell16.Padding = new PaddingInfo(6, 2, 0, 0, 100F);
            this.xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // queryEventDesign1
            // 
            this.queryEventDesign1.ColumnField = null;
            this.queryEventDesign1.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<System.String>)(resources.GetObject("queryEventDesign1.ColumnGroupFields")));
            this.queryEventDesign1.Columns = 1;
            this.queryEventDesign1.DataSetName = "queryEventDesign1";
            this.queryEventDesign1.FieldStat = null;
            resources.ApplyResources(this.queryEventDesign1, "queryEventDesign1");
            this.queryEventDesign1.StatGroupField = null;
            this.queryEventDesign1.StatsOnly = false;
            this.queryEventDesign1.StatsType = ObtaTia.DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType.None;
            // 
            // PrintingReport
            // 
            this.DataMember = "Table";
            this.DataSource = this.queryEventDesign1;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            resources.ApplyResources(this, "$this");
            this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("PrintingReport.ExportOptions.Csv.EncodingType")));
            this.ExportOptions.Html.CharacterSet = resources.GetString("PrintingReport.ExportOptions.Html.CharacterSet");
            this.ExportOptions.Html.Title = resources.GetString("PrintingReport.ExportOptions.Html.Title");
            this.ExportOptions.Mht.CharacterSet = resources.GetString("PrintingReport.ExportOptions.Mht.CharacterSet");
            this.ExportOptions.Mht.Title = resources.GetString("PrintingReport.ExportOptions.Mht.Title");
            this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString("PrintingReport.ExportOptions.Pdf.DocumentOptions.Application");
            this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString("PrintingReport.ExportOptions.Pdf.DocumentOptions.Author");
            this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString("PrintingReport.ExportOptions.Pdf.DocumentOptions.Keywords");
            this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString("PrintingReport.ExportOptions.Pdf.DocumentOptions.Subject");
            this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString("PrintingReport.ExportOptions.Pdf.DocumentOptions.Title");
            this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("PrintingReport.ExportOptions.Text.EncodingType")));
            this.ExportOptions.Xls.SheetName = resources.GetString("PrintingReport.ExportOptions.Xls.SheetName");
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(99, 77, 68, 100);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Version = "10.1";
            ((ISupportInitialize)(this.queryEventDesign2)).EndInit();
            ((ISupportInitialize)(this.xrTable1)).EndInit();
            ((ISupportInitialize)(this.xrTable2)).EndInit();
            ((ISupportInitialize)(this.queryEventDesign1)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
