/*
 * Defines an event report whose layout, styles and export settings are built in
 * InitializeComponent, partly from embedded resources, and whose data source is queryEvent. Each
 * detail row fills its cells through bindings to fields of "RObj_eventview". The row icon is
 * chosen in pictureIcon_BeforePrint from iconList, using the hidden labelIcon's bound ImageIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.EventReportLibrary.Reports {
	/// <summary>
	/// Start/stop event report; the layout and bindings come from InitializeComponent and the
	/// embedded resources.
	/// </summary>
	public class ComputerStartStop : EventReportBase {
		private System.ComponentModel.IContainer components;
		private XRTable xrTable2;
		private XRTableRow xrTableRow1;
		private XRTableCell cellSource;
		/// <summary>
		/// Report DataSource; its DataSetName "RObj_eventview" is the prefix every binding path
		/// uses.
		/// </summary>
		private DatabaseHelper.QueryEventDesign queryEvent;
		private XRTableCell cellDateTime;
		private XRTableCell cellCategory;
		private XRTableCell cellEventID;
		private XRTable xrTable3;
		private XRTableRow xrTableRow6;
		private XRTableCell cellType;
		private XRTableCell cellUser;
		private XRTableCell cellComputer;
		private XRTableCell cellDescription;
		private XRPictureBox pictureIcon;
		private XRTableCell cellIcon;
		/// <summary>
		/// Hidden, so its bound value is only read by pictureIcon_BeforePrint and never printed.
		/// </summary>
		private XRLabel labelIcon;
		private ImageList iconList;
		private XRLabel labelIconText;

		/// <summary>
		/// Visual Designer Support Function.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComputerStartStop));
			this.queryEvent = new ObtaTia.EventReportLibrary.DatabaseHelper.QueryEventDesign();
			this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
			this.cellDateTime = new DevExpress.XtraReports.UI.XRTableCell();
			this.cellEventID = new DevExpress.XtraReports.UI.XRTableCell();
			this.cellCategory = new DevExpress.XtraReports.UI.XRTableCell();
			this.cellSource = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
			this.cellIcon = new DevExpress.XtraReports.UI.XRTableCell();
			this.pictureIcon = new DevExpress.XtraReports.UI.XRPictureBox();
			this.cellType = new DevExpress.XtraReports.UI.XRTableCell();
			this.cellUser = new DevExpress.XtraReports.UI.XRTableCell();
			this.cellComputer = new DevExpress.XtraReports.UI.XRTableCell();
			this.cellDescription = new DevExpress.XtraReports.UI.XRTableCell();
			this.labelIcon = new DevExpress.XtraReports.UI.XRLabel();
			this.labelIconText = new DevExpress.XtraReports.UI.XRLabel();
			this.iconList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.queryEvent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
			this.GroupHeader1.Height = 42;
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labelIconText,
            this.labelIcon,
            this.xrTable3});
			this.Detail.Height = 17;
			resources.ApplyResources(this.GroupLabel, "GroupLabel");
			resources.ApplyResources(this.titlePictureRight, "titlePictureRight");
			resources.ApplyResources(this.titlePictureLeft, "titlePictureLeft");
			// 
			// queryEvent
			// 
			this.queryEvent.ColumnField = null;
			this.queryEvent.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("queryEvent.ColumnGroupFields")));
			this.queryEvent.Columns = 1;
			this.queryEvent.DataSetName = "RObj_eventview";
			this.queryEvent.FieldStat = null;
			resources.ApplyResources(this.queryEvent, "queryEvent");
			this.queryEvent.StatGroupField = null;
			this.queryEvent.StatsOnly = false;
			this.queryEvent.StatsType = ObtaTia.DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType.Count;
			// 
			// xrTable2
			// 
			resources.ApplyResources(this.xrTable2, "xrTable2");
			this.xrTable2.Name = "xrTable2";
			this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
			this.xrTable2.StyleName = "GroupHeader";
			// 
			// xrTableRow1
			// 
			this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellDateTime,
            this.cellEventID,
            this.cellCategory,
            this.cellSource});
			this.xrTableRow1.Name = "xrTableRow1";
			resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
			// 
			// cellDateTime
			// 
			this.cellDateTime.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
						| DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom));
			resources.ApplyResources(this.cellDateTime, "cellDateTime");
			this.cellDateTime.Name = "cellDateTime";
			this.cellDateTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.cellDateTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// cellEventID
			// 
			this.cellEventID.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top)
						| DevExpress.XtraPrinting.BorderSide.Bottom)));
			resources.ApplyResources(this.cellEventID, "cellEventID");
			this.cellEventID.Name = "cellEventID";
			this.cellEventID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.cellEventID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// cellCategory
			// 
			this.cellCategory.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top)
						| DevExpress.XtraPrinting.BorderSide.Bottom)));
			resources.ApplyResources(this.cellCategory, "cellCategory");
			this.cellCategory.Name = "cellCategory";
			this.cellCategory.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.cellCategory.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// cellSource
			// 
			this.cellSource.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top)
						| DevExpress.XtraPrinting.BorderSide.Bottom)));
			resources.ApplyResources(this.cellSource, "cellSource");
			this.cellSource.Name = "cellSource";
			this.cellSource.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.cellSource.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrTable3
			// 
			this.xrTable3.EvenStyleName = "EvenStyle";
			resources.ApplyResources(this.xrTable3, "xrTable3");
			this.xrTable3.Name = "xrTable3";
			this.xrTable3.OddStyleName = "OddStyle";
			this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6});
			// 
			// xrTableRow6
			// 
			this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellIcon,
            this.cellType,
            this.cellUser,
            this.cellComputer,
            this.cellDescription});
			this.xrTableRow6.Name = "xrTableRow6";
			resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
			// 
			// cellIcon
			// 
			this.cellIcon.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.cellIcon.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pictureIcon});
			this.cellIcon.EvenStyleName = "EvenStyle";
			resources.ApplyResources(this.cellIcon, "cellIcon");
			this.cellIcon.Name = "cellIcon";
			this.cellIcon.OddStyleName = "OddStyle";
			this.cellIcon.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			// 
			// pictureIcon
			// 
			this.pictureIcon.BorderWidth = 0;
			this.pictureIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureIcon.Image")));
			resources.ApplyResources(this.pictureIcon, "pictureIcon");
			this.pictureIcon.Name = "pictureIcon";
			this.pictureIcon.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.pictureIcon.StylePriority.UsePadding = false;
			this.pictureIcon.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.pictureIcon_BeforePrint);
			// 
			// cellType
			// 
			this.cellType.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.cellType.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "RObj_eventview.TypeText", "")});
			resources.ApplyResources(this.cellType, "cellType");
			this.cellType.Name = "cellType";
			this.cellType.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
			this.cellType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// cellUser
			// 
			this.cellUser.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.cellUser.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "RObj_eventview.EventID1", "")});
			resources.ApplyResources(this.cellUser, "cellUser");
			this.cellUser.Name = "cellUser";
			this.cellUser.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.cellUser.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// cellComputer
			// 
			this.cellComputer.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.cellComputer.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "RObj_eventview.Computer", "")});
			resources.ApplyResources(this.cellComputer, "cellComputer");
			this.cellComputer.Name = "cellComputer";
			this.cellComputer.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
			this.cellComputer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// cellDescription
			// 
			this.cellDescription.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
			this.cellDescription.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "RObj_eventview.TypeLogoReport", "")});
			resources.ApplyResources(this.cellDescription, "cellDescription");
			this.cellDescription.Name = "cellDescription";
			this.cellDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(6, 2, 0, 0, 100F);
			this.cellDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// labelIcon
			// 
			this.labelIcon.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "RObj_eventview.ImageIndex", "")});
			resources.ApplyResources(this.labelIcon, "labelIcon");
			this.labelIcon.Name = "labelIcon";
			this.labelIcon.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.labelIcon.Visible = false;
			// 
			// labelIconText
			// 
			this.labelIconText.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "RObj_eventview.ImageIndexText", "")});
			resources.ApplyResources(this.labelIconText, "labelIconText");
			this.labelIconText.Name = "labelIconText";
			this.labelIconText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.labelIconText.Visible = false;
			// 
			// iconList
			// 
			this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconList.ImageStream")));
			this.iconList.TransparentColor = System.Drawing.Color.Transparent;
			this.iconList.Images.SetKeyName(0, "infoIcon.bmp");
			this.iconList.Images.SetKeyName(1, "warnIcon.bmp");
			this.iconList.Images.SetKeyName(2, "errorIcon.bmp");
			// 
			// ComputerStartStop
			// 
			this.DataSource = this.queryEvent;
			this.DefaultPrinterSettingsUsing.UsePaperKind = true;
			resources.ApplyResources(this, "$this");
			this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("ComputerStartStop.ExportOptions.Csv.EncodingType")));
			this.ExportOptions.Html.CharacterSet = resources.GetString("ComputerStartStop.ExportOptions.Html.CharacterSet");
			this.ExportOptions.Html.Title = resources.GetString("ComputerStartStop.ExportOptions.Html.Title");
			this.ExportOptions.Mht.CharacterSet = resources.GetString("ComputerStartStop.ExportOptions.Mht.CharacterSet");
			this.ExportOptions.Mht.Title = resources.GetString("ComputerStartStop.ExportOptions.Mht.Title");
			this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString("ComputerStartStop.ExportOptions.Pdf.DocumentOptions.Application");
			this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString("ComputerStartStop.ExportOptions.Pdf.DocumentOptions.Author");
			this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString("ComputerStartStop.ExportOptions.Pdf.DocumentOptions.Keywords");
			this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString("ComputerStartStop.ExportOptions.Pdf.DocumentOptions.Subject");
			this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString("ComputerStartStop.ExportOptions.Pdf.DocumentOptions.Title");
			this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("ComputerStartStop.ExportOptions.Text.EncodingType")));
			this.ExportOptions.Xls.SheetName = resources.GetString("ComputerStartStop.ExportOptions.Xls.SheetName");
			this.Version = "14.1";
			((System.ComponentModel.ISupportInitialize)(this.queryEvent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components owns iconList, so iconList is released here.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public ComputerStartStop() {
			// Creates every field and hooks pictureIcon.BeforePrint, so nothing works before this
			// runs.
			this.InitializeComponent();
		}

		/// <summary>
		/// Runs once per detail row. The hidden labelIcon carries the row's ImageIndex, the
		/// position of its icon in iconList (0 "infoIcon.bmp", 1 "warnIcon.bmp", 2 "errorIcon.bmp").
		/// Empty text leaves the image unchanged, so the previous row's icon is shown again.
		/// </summary>
		private void pictureIcon_BeforePrint(object sender, PrintEventArgs e) {
			if ( !string.IsNullOrEmpty( labelIcon.Text ) ) {
				// The text must parse as an integer from 0 to 2; other values throw.
				pictureIcon.Image = iconList.Images[Convert.ToInt32( labelIcon.Text )];
			}
		}
	}
}
