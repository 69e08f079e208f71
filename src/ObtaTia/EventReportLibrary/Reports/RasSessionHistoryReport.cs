/*
 * Builds a landscape report that lists session rows from a QueryEventDesign data source, under a
 * header table that repeats on every page. InitializeComponent creates the controls, binds detail
 * cells to fields such as DateStart, DateStop, MinuteStart, Computer1, UserName, Port, KoSend and
 * KoReceived, and takes texts, images and layout from the resource file. At print time one handler
 * blanks the stop value when it matches the start value.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.DatabaseHelper;

namespace ObtaTia.EventReportLibrary.Reports
{
	public class RasSessionHistoryReport : ObtaTia.DocumentConfigurations.EventReportBase
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraReports.UI.XRTable xrTable1;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
		private DevExpress.XtraReports.UI.XRTableCell headerCell1;
		private DevExpress.XtraReports.UI.XRTableCell headerCell2;
		private DevExpress.XtraReports.UI.XRTableCell headerCell3;
		private DevExpress.XtraReports.UI.XRTableCell headerCell4;
		private DevExpress.XtraReports.UI.XRTableCell headerCell5;
		private DevExpress.XtraReports.UI.XRTableCell headerCell6;
		private DevExpress.XtraReports.UI.XRTableCell headerCell7;
		private DevExpress.XtraReports.UI.XRTableCell headerCell8;
		private DevExpress.XtraReports.UI.XRTable xrTable2;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
		private DevExpress.XtraReports.UI.XRTableCell detailCell2;
		private DevExpress.XtraReports.UI.XRTableCell detailCell4;
		private DevExpress.XtraReports.UI.XRTableCell detailCell10;
		private QueryEventDesign queryEvent;
		private DevExpress.XtraReports.UI.XRTableCell detailCell5;
		private DevExpress.XtraReports.UI.XRTableCell detailCell6;
		private DevExpress.XtraReports.UI.XRTableCell detailCell7;
		private DevExpress.XtraReports.UI.XRTableCell detailCell8;
		private DevExpress.XtraReports.UI.XRTableCell detailCell9;
		private DevExpress.XtraReports.UI.XRTableCell detailCell1;
		private DevExpress.XtraReports.UI.XRTableCell detailCell3;
		private DevExpress.XtraReports.UI.XRPictureBox pictureBox1;
		private DevExpress.XtraReports.UI.XRPictureBox pictureBox2;

#region Designer generated code
		/// <summary>
		/// Disposes the components container only on an explicit dispose and only if it was
		/// created, then lets the base class release the rest.
		/// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RasSessionHistoryReport));
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.headerCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.detailCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.detailCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.pictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.detailCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.detailCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.queryEvent = new ObtaTia.EventReportLibrary.DatabaseHelper.QueryEventDesign();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.queryEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.xrTable1 });
            this.GroupHeader1.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
            this.GroupHeader1.Height = 58;
            this.GroupHeader1.KeepTogether = true;
            this.GroupHeader1.RepeatEveryPage = true;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.xrTable2 });
            this.Detail.Height = 17;
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Visible = false;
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
            // xrTable1
            // 
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "cn1oHVnDHu";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.xrTableRow1 });
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { this.headerCell1, this.headerCell2, this.headerCell3, this.headerCell4, this.headerCell5, this.headerCell6, this.headerCell7, this.headerCell8 });
            this.xrTableRow1.Name = "FPqonQlNcT";
            resources.ApplyResources(this.xrTableRow1, "FPqonQlNcT");
            // 
            // headerCell1
            // 
            this.headerCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell1, "m2BgSNRzQx2E48q1vokoOlcT_xrTableCell1");
            this.headerCell1.Name = "wWsoN2CHTd";
            this.headerCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell1.StyleName = "TableHeader";
            this.headerCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerCell2
            // 
            this.headerCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell2, "m0nB38VCn0sljaK7npHow4w1_xrTableCell2");
            this.headerCell2.Name = "zlJok3x6cl";
            this.headerCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell2.StyleName = "TableHeader";
            this.headerCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerCell3
            // 
            this.headerCell3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell3, "sIyrbHbF8TqEBeKdl4nyI8aU_xrTableCell3");
            this.headerCell3.Name = "ythoPXkdbj";
            this.headerCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell3.StyleName = "TableHeader";
            this.headerCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerCell4
            // 
            this.headerCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell4, "YvSAil5kHDVKP5iX5dUWjtqR_xrTableCell4");
            this.headerCell4.Name = "gLGoqof1j1";
            this.headerCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell4.StyleName = "TableHeader";
            this.headerCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerCell5
            // 
            this.headerCell5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell5, "ueWbtJfThUAW0HoHgIMLWaA3_xrTableCell5");
            this.headerCell5.Name = "oHDo6Wr2Yj";
            this.headerCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell5.StyleName = "TableHeader";
            this.headerCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerCell6
            // 
            this.headerCell6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell6, "vxkNgimvzZxT3vvvJVjlz1Ro_xrTableCell6");
            this.headerCell6.Name = "pTyofL6yoI";
            this.headerCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell6.StyleName = "TableHeader";
            this.headerCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerCell7
            // 
            this.headerCell7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell7, "xCOkHxFrsq9P9LFWZ6bjN_Raxrtablecell7");
            this.headerCell7.Name = "eL7oxUAN9I";
            this.headerCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell7.StyleName = "TableHeader";
            this.headerCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // headerCell8
            // 
            this.headerCell8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.headerCell8, "hUNtgwcJBenBKeqsYr2CWCgk_xrTableCell8");
            this.headerCell8.Name = "WMLoQ2XJmY";
            this.headerCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell8.StyleName = "TableHeader";
            this.headerCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTable2
            // 
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Name = "zL4oRDMpSW";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { this.xrTableRow2 });
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { this.detailCell1, this.detailCell2, this.detailCell3, this.detailCell4, this.detailCell5, this.detailCell6, this.detailCell7, this.detailCell8, this.detailCell9, this.detailCell10 });
            this.xrTableRow2.Name = "FiwouxmQ3Z";
            resources.ApplyResources(this.xrTableRow2, "FiwouxmQ3Z");
            // 
            // detailCell1
            // 
            this.detailCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.pictureBox1 });
            this.detailCell1.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell1, "zc7L0wPYRf38ebO6NDo76hjd_pictureBox1");
            this.detailCell1.Name = "HR8o9t73Ak";
            this.detailCell1.OddStyleName = "TableOddRow";
            this.detailCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderWidth = 0;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "JRIotBrGYb";
            this.pictureBox1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.pictureBox1.StylePriority.UsePadding = false;
            // 
            // detailCell2
            // 
            this.detailCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DateStart", "") });
            this.detailCell2.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell2, "i6bqzwpwtaLO7OJeFCDWPGRa_xrTableCell3");
            this.detailCell2.Name = "B1aoI3skt9";
            this.detailCell2.OddStyleName = "TableOddRow";
            this.detailCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
            this.detailCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // detailCell3
            // 
            this.detailCell3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.pictureBox2 });
            this.detailCell3.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell3, "QaCDhqfQWsuN3Ss13fO9MXFT_xrTableCell4");
            this.detailCell3.Name = "OfWoDnK4Us";
            this.detailCell3.OddStyleName = "TableOddRow";
            this.detailCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderWidth = 0;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox1.Image")));
            resources.ApplyResources(this.pictureBox2, "xrPictureBox1");
            this.pictureBox2.Name = "sRwosgmFTh";
            this.pictureBox2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.pictureBox2.StylePriority.UsePadding = false;
            // 
            // detailCell4
            // 
            this.detailCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "DateStop", "") });
            this.detailCell4.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell4, "UJaFDSPr9pEce32tbIdV1q5k_xrTableCell5");
            this.detailCell4.Name = "QiKowjRDZw";
            this.detailCell4.OddStyleName = "TableOddRow";
            this.detailCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
            this.detailCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.detailCell4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.detailCell4_BeforePrint);
            // 
            // detailCell5
            // 
            this.detailCell5.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "MinuteStart", "") });
            this.detailCell5.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell5, "tc1YUuAWzquE4bZrwHqRpCim_xrTableCell6");
            this.detailCell5.Name = "aJToO3oEyy";
            this.detailCell5.OddStyleName = "TableOddRow";
            this.detailCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
            this.detailCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // detailCell6
            // 
            this.detailCell6.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Computer1", "") });
            this.detailCell6.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell6, "x6UQr军vhqOwW5vwXr6K6a6E_xrTableCell7");
            this.detailCell6.Name = "pgZoABWkju";
            this.detailCell6.OddStyleName = "TableOddRow";
            this.detailCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
            this.detailCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // detailCell7
            // 
            this.detailCell7.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "UserName", "") });
            this.detailCell7.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell7, "P0023F7l4jto9VOaK5c3BmnY_Raxrtablecell8");
            this.detailCell7.Name = "JrPomDpQ4i";
            this.detailCell7.OddStyleName = "TableOddRow";
            this.detailCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
            this.detailCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // detailCell8
            // 
            this.detailCell8.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "Port", "") });
            this.detailCell8.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell8, "FpyIsgfYPYPiVHM3gQbodFwW_Raxrtablecell9");
            this.detailCell8.Name = "qZAoZFmg4t";
            this.detailCell8.OddStyleName = "TableOddRow";
            this.detailCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
            this.detailCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // detailCell9
            // 
            this.detailCell9.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "KoSend", "") });
            this.detailCell9.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell9, "mo9mH8EAXcrwHtg2AtMsOrYQ_Raxrtablecell10");
            this.detailCell9.Name = "Tcuo5O3cAy";
            this.detailCell9.OddStyleName = "TableOddRow";
            this.detailCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 6, 0, 0, 100F);
            this.detailCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // detailCell10
            // 
            this.detailCell10.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.detailCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] { new DevExpress.XtraReports.UI.XRBinding("Text", null, "KoReceived", "") });
            this.detailCell10.EvenStyleName = "TableEvenRow";
            resources.ApplyResources(this.detailCell10, "FXuXTvCd4XpP1Wh7MVltuXM6_Raxrtablecell11");
            this.detailCell10.Name = "Q6RoaPanUA";
            this.detailCell10.OddStyleName = "TableOddRow";
            this.detailCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 6, 0, 0, 100F);
            this.detailCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // queryEvent
            // 
            this.queryEvent.ColumnField = null;
            this.queryEvent.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("_queryEvent.ColumnGroupFields")));
            this.queryEvent.Columns = 1;
            this.queryEvent.DataSetName = "queryEvent";
            this.queryEvent.FieldStat = null;
            resources.ApplyResources(this.queryEvent, "_queryEvent");
            this.queryEvent.StatGroupField = null;
            this.queryEvent.StatsOnly = false;
            this.queryEvent.StatsType = ObtaTia.DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType.TableColumnGroups;
            this.DataSource = this.queryEvent;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            resources.ApplyResources(this, "$this");
            this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("$this.ExportOptions.Csv.EncodingType")));
            this.ExportOptions.Html.CharacterSet = resources.GetString("$this.ExportOptions.Html.CharacterSet");
            this.ExportOptions.Html.Title = resources.GetString("$this.ExportOptions.Html.Title");
            this.ExportOptions.Mht.CharacterSet = resources.GetString("$this.ExportOptions.Mht.CharacterSet");
            this.ExportOptions.Mht.Title = resources.GetString("$this.ExportOptions.Mht.Title");
            this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString("$this.ExportOptions.Pdf.DocumentOptions.Application");
            this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString("$this.ExportOptions.Pdf.DocumentOptions.Author");
            this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString("$this.ExportOptions.Pdf.DocumentOptions.Keywords");
            this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString("$this.ExportOptions.Pdf.DocumentOptions.Subject");
            this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString("$this.ExportOptions.Pdf.DocumentOptions.Title");
            this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("$this.ExportOptions.Text.EncodingType")));
            this.ExportOptions.Xls.SheetName = resources.GetString("$this.ExportOptions.Xls.SheetName");
            this.Landscape = true;
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queryEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		#region Constructor

		public RasSessionHistoryReport()
		{
			// Must run first, because the print handler reads cells that this call creates and
			// binds.
			InitializeComponent();
		}
		

#endregion
        #region Event Handling

        /// <summary>
        /// Runs for each detail row after binding has filled both cells, and compares their texts
        /// with ordinal string equality. For example, if both cells show the same text, the stop
        /// cell prints empty. Any difference, even in spacing, leaves the stop value shown.
        /// </summary>
        private void detailCell4_BeforePrint(object o, PrintEventArgs t)
        {
            if (detailCell4.Text.Equals(detailCell2.Text))
            {
                detailCell4.Text = "";
            }
            return;
        }
        #endregion
    }
}
