#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using ObtaTia.DocumentConfigurations;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Windows.Forms;
using ObtaTia.EventReportLibrary.DatabaseHelper;

#endregion

namespace ObtaTia.EventReportLibrary.Reports
{
	/// <summary>
	/// Landscape session report; the BeforePrint handlers restyle each detail row from the hidden
	/// ColumnGroup flags.
	/// </summary>
	public class SessionHistoryReport : EventReportBase
	{
		private ObtaTia.EventReportLibrary.DatabaseHelper.QueryEventDesign queryEventDesign;
		private System.ComponentModel.IContainer components;
		private XRTable headerTable;
		private XRTableRow headerRow;
		private XRTableCell headerCell1;
		private XRTableCell headerCell2;
		private XRTableCell headerCell3;
		private XRTableCell headerCell4;
		private XRTableCell headerCell5;
		private XRTableCell headerCell6;
		private XRTableCell headerCell7;
		private XRTable detailTable;
		private XRTableRow detailRow;
		private XRTableCell dateCell;
		private XRTableCell typeCell;
		private XRTableCell userNameCell;
		private XRTableCell machineNameCell;
		private XRTableCell notesCell;
		private XRTableCell sessionViewCell;
		private XRTableCell reasonCell;
		private XRTableCell iconCell;
		private XRPictureBox iconPicture;
		private XRLabel columnGroupLabel;
		private XRTableCell statusCell;
		private XRPictureBox statusPicture;
		private XRLabel columnGroup2Label;
		private System.Windows.Forms.ImageList imageList;

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (SessionHistoryReport));
			this.queryEventDesign = new DatabaseHelper.QueryEventDesign();
			this.headerTable = new DevExpress.XtraReports.UI.XRTable();
			this.headerRow = new DevExpress.XtraReports.UI.XRTableRow();
			this.headerCell1 = new DevExpress.XtraReports.UI.XRTableCell();
			this.headerCell2 = new DevExpress.XtraReports.UI.XRTableCell();
			this.headerCell3 = new DevExpress.XtraReports.UI.XRTableCell();
			this.headerCell4 = new DevExpress.XtraReports.UI.XRTableCell();
			this.headerCell5 = new DevExpress.XtraReports.UI.XRTableCell();
			this.headerCell6 = new DevExpress.XtraReports.UI.XRTableCell();
			this.headerCell7 = new DevExpress.XtraReports.UI.XRTableCell();
			this.detailTable = new DevExpress.XtraReports.UI.XRTable();
			this.detailRow = new DevExpress.XtraReports.UI.XRTableRow();
			this.iconCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.iconPicture = new DevExpress.XtraReports.UI.XRPictureBox();
			this.dateCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.statusCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.statusPicture = new DevExpress.XtraReports.UI.XRPictureBox();
			this.typeCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.userNameCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.machineNameCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.notesCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.sessionViewCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.reasonCell = new DevExpress.XtraReports.UI.XRTableCell();
			this.columnGroupLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.columnGroup2Label = new DevExpress.XtraReports.UI.XRLabel();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize) (this.queryEventDesign)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.headerTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.detailTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																				this.headerTable});
			this.GroupHeader1.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
			this.GroupHeader1.Height = 42;
			this.GroupHeader1.KeepTogether = true;
			this.GroupHeader1.RepeatEveryPage = true;
			// 
			// GroupFooter1
			// 
			this.GroupFooter1.Height = 22;
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																			this.columnGroup2Label,
																			this.columnGroupLabel,
																			this.detailTable});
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
			// queryEventDesign
			// 
			this.queryEventDesign.ColumnField = null;
			this.queryEventDesign.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("TEVXWabRee.ColumnGroupFields")));
			this.queryEventDesign.Columns = 1;
			this.queryEventDesign.DataSetName = "rptExportStatsToolStripMenuItem1";
			this.queryEventDesign.FieldStat = null;
			resources.ApplyResources(this.queryEventDesign, "TEVXWabRee");
			this.queryEventDesign.StatGroupField = null;
			this.queryEventDesign.StatsOnly = false;
			this.queryEventDesign.StatsType = ObtaTia.DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType.Column;
			// 
			// headerTable
			// 
			resources.ApplyResources(this.headerTable, "HjmpLf08xS");
			this.headerTable.Name = "HjmpLf08xS";
			this.headerTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
																		  this.headerRow});
			this.headerTable.StyleName = "BandBlue";
			// 
			// headerRow
			// 
			this.headerRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
																			this.headerCell1,
																			this.headerCell2,
																			this.headerCell3,
																			this.headerCell4,
																			this.headerCell5,
																			this.headerCell6,
																			this.headerCell7});
			this.headerRow.Name = "RucpKNejkW";
			resources.ApplyResources(this.headerRow, "RucpKNejkW");
			// 
			// headerCell1
			// 
			this.headerCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
				| DevExpress.XtraPrinting.BorderSide.Top) 
				| DevExpress.XtraPrinting.BorderSide.Bottom))));
			resources.ApplyResources(this.headerCell1, "CM5pUFZpxD");
			this.headerCell1.Name = "CM5pUFZpxD";
			this.headerCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// headerCell2
			// 
			this.headerCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top) 
				| DevExpress.XtraPrinting.BorderSide.Bottom))));
			resources.ApplyResources(this.headerCell2, "aXKpEoARAN");
			this.headerCell2.Name = "aXKpEoARAN";
			this.headerCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// headerCell3
			// 
			this.headerCell3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top) 
				| DevExpress.XtraPrinting.BorderSide.Bottom))));
			resources.ApplyResources(this.headerCell3, "UJJpYdJ6NZ");
			this.headerCell3.Name = "UJJpYdJ6NZ";
			this.headerCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// headerCell4
			// 
			this.headerCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top) 
				| DevExpress.XtraPrinting.BorderSide.Bottom))));
			resources.ApplyResources(this.headerCell4, "zT6pl8LGBM");
			this.headerCell4.Name = "zT6pl8LGBM";
			this.headerCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// headerCell5
			// 
			this.headerCell5.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top) 
				| DevExpress.XtraPrinting.BorderSide.Bottom))));
			resources.ApplyResources(this.headerCell5, "Npppz9PcPW");
			this.headerCell5.Name = "Npppz9PcPW";
			this.headerCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// headerCell6
			// 
			this.headerCell6.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top) 
				| DevExpress.XtraPrinting.BorderSide.Bottom))));
			resources.ApplyResources(this.headerCell6, "qD8XF78wua");
			this.headerCell6.Name = "qD8XF78wua";
			this.headerCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// headerCell7
			// 
			this.headerCell7.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top) 
				| DevExpress.XtraPrinting.BorderSide.Bottom))));
			resources.ApplyResources(this.headerCell7, "S5XXBiNkYY");
			this.headerCell7.Name = "S5XXBiNkYY";
			this.headerCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.headerCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// detailTable
			// 
			this.detailTable.EvenStyleName = "Even";
			resources.ApplyResources(this.detailTable, "zE0XokHONd");
			this.detailTable.Name = "zE0XokHONd";
			this.detailTable.OddStyleName = "Odd";
			this.detailTable.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
																		 this.detailRow});
			// 
			// detailRow
			// 
			this.detailRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
																			this.iconCell,
																			this.dateCell,
																			this.statusCell,
																			this.typeCell,
																			this.userNameCell,
																			this.machineNameCell,
																			this.notesCell,
																			this.sessionViewCell,
																			this.reasonCell});
			this.detailRow.Name = "XluX76RwPV";
			resources.ApplyResources(this.detailRow, "XluX76RwPV");
			// 
			// iconCell
			// 
			this.iconCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.iconCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																			 this.iconPicture});
			this.iconCell.EvenStyleName = "Even";
			resources.ApplyResources(this.iconCell, "fxrXHmi1Jv");
			this.iconCell.Name = "fxrXHmi1Jv";
			this.iconCell.OddStyleName = "Odd";
			this.iconCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.iconCell.StylePriority.UsePadding = false;
			// 
			// iconPicture
			// 
			this.iconPicture.BorderWidth = 0;
			this.iconPicture.Image = ((System.Drawing.Image) (resources.GetObject("fO9XnMYjff.Image")));
			resources.ApplyResources(this.iconPicture, "fO9XnMYjff");
			this.iconPicture.Name = "fO9XnMYjff";
			this.iconPicture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
			this.iconPicture.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.iconPicture_BeforePrint);
			// 
			// dateCell
			// 
			this.dateCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
			this.dateCell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "LogonTime", "")});
			resources.ApplyResources(this.dateCell, "XiHXhXs8rc");
			this.dateCell.Name = "XiHXhXs8rc";
			this.dateCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.dateCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.dateCell.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.dateCell_BeforePrint);
			// 
			// statusCell
			// 
			this.statusCell.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.statusCell.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																			 this.statusPicture});
			resources.ApplyResources(this.statusCell, "Y1RXkhYgeo");
			this.statusCell.Name = "Y1RXkhYgeo";
			this.statusCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.statusCell.StylePriority.UsePadding = false;
			// 
			// statusPicture
			// 
			this.statusPicture.BorderWidth = 0;
			resources.ApplyResources(this.statusPicture, "dqwXPrljGp");
			this.statusPicture.Name = "dqwXPrljGp";
			this.statusPicture.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
			this.statusPicture.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.statusPicture_BeforePrint);
			// 
			// typeCell
			// 
			this.typeCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
			this.typeCell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "Type", "")});
			resources.ApplyResources(this.typeCell, "rPSXCScKGJ");
			this.typeCell.Name = "rPSXCScKGJ";
			this.typeCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.typeCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.typeCell.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.typeCell_BeforePrint);
			// 
			// userNameCell
			// 
			this.userNameCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
			this.userNameCell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "UserName", "")});
			resources.ApplyResources(this.userNameCell, "itFXGPSidr");
			this.userNameCell.Name = "itFXGPSidr";
			this.userNameCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
			this.userNameCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// machineNameCell
			// 
			this.machineNameCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
			this.machineNameCell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "Workstation", "")});
			resources.ApplyResources(this.machineNameCell, "Na6Xpxg1jB");
			this.machineNameCell.Name = "Na6Xpxg1jB";
			this.machineNameCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.machineNameCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// notesCell
			// 
			this.notesCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
			this.notesCell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "LogoffTime", "")});
			resources.ApplyResources(this.notesCell, "ChDXXmb0K1");
			this.notesCell.Name = "ChDXXmb0K1";
			this.notesCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
			this.notesCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// sessionViewCell
			// 
			this.sessionViewCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
			this.sessionViewCell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "SessionId", "")});
			resources.ApplyResources(this.sessionViewCell, "GWFXJIswbE");
			this.sessionViewCell.Name = "GWFXJIswbE";
			this.sessionViewCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
			this.sessionViewCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// reasonCell
			// 
			this.reasonCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom));
			this.reasonCell.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "FullSession", "")});
			resources.ApplyResources(this.reasonCell, "EIhXv3TcfV");
			this.reasonCell.Name = "EIhXv3TcfV";
			this.reasonCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
			this.reasonCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// columnGroupLabel
			// 
			this.columnGroupLabel.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				new DevExpress.XtraReports.UI.XRBinding("Text", null, "ColumnGroup", "")});
			resources.ApplyResources(this.columnGroupLabel, "HSVXNw6x3r");
			this.columnGroupLabel.Name = "HSVXNw6x3r";
			this.columnGroupLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.columnGroupLabel.Visible = false;
			// 
			// columnGroup2Label
			// 
			this.columnGroup2Label.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
																				 new DevExpress.XtraReports.UI.XRBinding("Text", null, "ColumnGroup2", "")});
			resources.ApplyResources(this.columnGroup2Label, "VkxXqOUj1h");
			this.columnGroup2Label.Name = "VkxXqOUj1h";
			this.columnGroup2Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.columnGroup2Label.Visible = false;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("EZgX6h3jQ1.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "red.png");
			this.imageList.Images.SetKeyName(1, "black.png");
			this.imageList.Images.SetKeyName(2, "none.png");
			// 
			// SessionHistoryReport
			// 
			this.DataSource = this.queryEventDesign;
			this.DefaultPrinterSettingsUsing.UsePaperKind = true;
			resources.ApplyResources(this, "$this");
			this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType) (resources.GetObject("SessionHistoryReport.ExportOptions.Csv.EncodingType")));
			this.ExportOptions.Html.CharacterSet = resources.GetString("SessionHistoryReport.ExportOptions.Html.CharacterSet");
			this.ExportOptions.Html.Title = resources.GetString("SessionHistoryReport.ExportOptions.Html.Title");
			this.ExportOptions.Mht.CharacterSet = resources.GetString("SessionHistoryReport.ExportOptions.Mht.CharacterSet");
			this.ExportOptions.Mht.Title = resources.GetString("SessionHistoryReport.ExportOptions.Mht.Title");
			this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString("SessionHistoryReport.ExportOptions.Pdf.DocumentOptions.Application");
			this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString("SessionHistoryReport.ExportOptions.Pdf.DocumentOptions.Author");
			this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString("SessionHistoryReport.ExportOptions.Pdf.DocumentOptions.Keywords");
			this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString("SessionHistoryReport.ExportOptions.Pdf.DocumentOptions.Subject");
			this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString("SessionHistoryReport.ExportOptions.Pdf.DocumentOptions.Title");
			this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType) (resources.GetObject("SessionHistoryReport.ExportOptions.Text.EncodingType")));
			this.ExportOptions.Xls.SheetName = resources.GetString("SessionHistoryReport.ExportOptions.Xls.SheetName");
			this.Landscape = true;
			this.PageHeight = 827;
			this.PageWidth = 1169;
			this.Version = "8.1";
			((System.ComponentModel.ISupportInitialize) (this.queryEventDesign)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.headerTable)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.detailTable)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this)).EndInit();
		}

		#endregion

		#region Constructor

		public SessionHistoryReport()
		{
			// Required for Designer support.
			InitializeComponent();
		}

		#endregion

		private void typeCell_BeforePrint(object o, System.Drawing.Printing.PrintEventArgs t)
		{
			// The hidden labels bound to ColumnGroup and ColumnGroup2 sit in the Detail band only
			// so their text can be read here; removing them breaks all four handlers.
			if (columnGroupLabel.Text == "True" || columnGroupLabel.Text == "true")
			{
				// Any ColumnGroup2 value other than Error, Warning or Info, including empty, gives
				// "Session with Comments".
				switch (columnGroup2Label.Text)
				{
					case "Error": typeCell.Text = "Session with Errors"; break;
					case "Warning":
					{
						typeCell.Text = "Session with Warnings";
						
						break;
					}
					case "Info":
					{
						typeCell.Text = "Session without Problems";

							break;
					}
					default: typeCell.Text = "Session with Comments"; break;
				}
			}
		}

		private void dateCell_BeforePrint(object o, System.Drawing.Printing.PrintEventArgs t)
		{
			if (columnGroupLabel.Text == "True")
			{
				// Only the exact text "True" blanks the bound LogonTime; "true" does not.
				dateCell.Text = "";
			}
		}

		private void statusPicture_BeforePrint(object o, System.Drawing.Printing.PrintEventArgs t)
		{
			if (columnGroupLabel.Text == "True")
			{
				statusPicture.Image = null;
			}
			else
			{

				// Rows without the "True" flag always get the red image.
				this.statusPicture.Image = this.imageList.Images["red.png"];
			}
			}

		private void iconPicture_BeforePrint(object o, System.Drawing.Printing.PrintEventArgs t)
		{
			if (columnGroupLabel.Text == "True")
			{
				// These keys must match the names given with SetKeyName in InitializeComponent.
				iconPicture.Image = this.imageList.Images["black.png"];
			}
			else
			{
				this.iconPicture.Image = this.imageList.Images["none.png"];
			}
		}
	}
}
