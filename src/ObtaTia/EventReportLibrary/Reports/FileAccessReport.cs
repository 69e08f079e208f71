/*
 * Lays out a landscape DevExpress report of file access events, with a header table in the group
 * header and one detail row per record from the QueryEventDesign data source. Most detail cells
 * are bound straight to fields. Three hidden labels carry the AccessType, Privilege and TypeAccess
 * fields. A BeforePrint handler on the timestamp cell reads those labels, writes the action text
 * and picks an icon from the ImageList by key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentConfigurations;
using ObtaTia.EventReportLibrary.DatabaseHelper;

namespace ObtaTia.EventReportLibrary.Reports
{
    /// <summary>
    /// GroupHeader1, GroupFooter1, Detail, GroupLabel and the title pictures set up in
    /// InitializeComponent come from EventReportBase, since they are not declared here.
    /// </summary>
    public class FileAccessReport : EventReportBase
    {
        /// <summary>
        /// Owns the ImageList, which is created with this container, so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set as the report DataSource; every cell binding path starts with "0.".
        /// </summary>
        private QueryEventDesign eventData;
        private XRTable eventHeaderTable;
        private XRTableRow eventHeaderTableRow;
        private XRTableCell sessionHeaderCell;
        private XRTableCell timestampHeaderCell;
        private XRTableCell actionHeaderCell;
        private XRTableCell objectHeaderCell;
        private XRTableCell machineHeaderCell;
        private XRTableCell succeededHeaderCell;
        private XRTableCell userHeaderCell;
        private XRTable fileEventsDataTable;
        private XRTableRow fileEventsDataTableRow1;
        private XRTableCell eventTimestamp;
        private XRTableCell machineName;
        private XRTableCell eventObject;
        private XRTableCell username;
        private XRTableCell action;
        private XRTableCell accessSuccessful;
        private XRTableCell sessionCell;
        private XRTableCell eventIconCell;
        private XRPictureBox eventIcon;
        /// <summary>
        /// The three labels are hidden. eventId holds Privilege, eventType holds AccessType, and
        /// eventLengthLabel holds TypeAccess, which is the same field the accessSuccessful cell
        /// shows.
        /// </summary>
        private XRLabel eventId;
        private XRLabel eventType;
        private XRLabel eventLengthLabel;
        private System.Windows.Forms.ImageList ImageList;

        public FileAccessReport()
        {
            // Creates every control, sets its binding and attaches the BeforePrint handler; the
            // handler's fields stay null until this has run.
            InitializeComponent();
        }

        /// <summary>
        /// Upper-cases the label text before matching, so the tokens passed in must be upper case.
        /// </summary>
        private bool ReadLabelCheck(XRLabel label, string text)
        {
            return label.Text.ToUpper().Contains(text);
        }

        /// <summary>
        /// Returns true when either token appears. For example, "&lt;readend&gt;" becomes
        /// "&lt;READEND&gt;" and matches the second token, while the first token "&lt;READ&gt;"
        /// does not match it because its "&gt;" differs.
        /// </summary>
        private bool RWLabelCheck(XRLabel label, string text, string otherText)
        {
            return (label.Text.ToUpper().Contains(text) || label.Text.ToUpper().Contains(otherText));
        }

        /// <summary>
        /// Attached to the timestamp cell's BeforePrint, so it runs once per detail row. It reads
        /// the hidden labels bound to the current row before the action cell and icon print.
        /// </summary>
        private void FileAccessReport_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Read, write, delete and permission come from the AccessType text; ownership and
            // rights come only from the Privilege text.
            bool isRead = RWLabelCheck(this.eventType, "<READ>", "<READEND>");
            bool isWrite = RWLabelCheck(this.eventType, "<WRITE>", "<WRITEEND>");
            bool isDelete = ReadLabelCheck(this.eventType, "<DELETE>");
            bool isPermission = ReadLabelCheck(this.eventType, "<PERMISSION>");

            bool isOwnership = ReadLabelCheck(this.eventId, "<OWNERSHIP>");
            // A "<RIGHTS>" token in eventId also counts as a permission change. It can only turn
            // the flag on, never off.
            isPermission = ReadLabelCheck(this.eventId, "<RIGHTS>") ? true : isPermission;

            // Permission, delete and ownership changes take over the row, so any read or write
            // tokens are dropped from both the text and the icon.
            if (isPermission || isDelete || isOwnership)
            {
                isRead = false;
                isWrite = false;
            }

            // actiondesc collects resource words, each followed by ", ". actionreadability becomes
            // the start of the icon key.
            string actiondesc = string.Empty;
            string actionreadability = string.Empty;

            if (isRead)
            {
                // Read is checked first, so assigning here loses nothing.
                actiondesc =  string.Format("{0}, ",ObtaTia.EventReportLibrary.Properties.Resources.Read);
                actionreadability = "Read";
            }

            // For example, read plus write gives "Read, Write, " with readability "Write". After
            // trimming, the cell shows "Read, Write" and, if access was granted, the icon key is
            // "Write_16.png".
            if (isWrite)            
            {
                actiondesc += string.Format("{0}, ",ObtaTia.EventReportLibrary.Properties.Resources.Write);
                // Only one icon is shown, so the last matching flag decides it; here write
                // replaces read.
                actionreadability = "Write";
            }

            if (isDelete)
            {
                // This runs before the delete text is appended, so "Delete" is chosen only when
                // nothing was described earlier.
                actionreadability = actiondesc == string.Empty ? "Delete" : "Change";
                actiondesc += string.Format("{0}, ", ObtaTia.EventReportLibrary.Properties.Resources.Delete);
            }

            // Ownership is appended before rights, so a row with both reads "Ownership, Rights" in
            // resource text.
            if (isOwnership || isPermission)
            {
                actiondesc += isOwnership ? string.Format("{0}, ", ObtaTia.EventReportLibrary.Properties.Resources.Ownership) : string.Empty;
                actiondesc += isPermission ? string.Format("{0}, ", ObtaTia.EventReportLibrary.Properties.Resources.Rights) : string.Empty;
                // Ownership and rights changes always pick the change icon, whatever was chosen
                // before.
                actionreadability = "Change";
            }

            // With no recognised token, the row shows the Other resource text.
            if (actiondesc == string.Empty)
            {
                // Readability is still empty in this case, so the icon later becomes "Open" or
                // "warning".
                this.action.Text = ObtaTia.EventReportLibrary.Properties.Resources.Other;
            }
            else 
            {
                //remove last instance of ','
                this.action.Text = actiondesc.Remove(actiondesc.Length - 2) ; 
            }

            //overwrite readability if Access denied
            if (this.eventLengthLabel.Text == ObtaTia.EventReportLibrary.Properties.Resources.Granted || this.eventLengthLabel.Text == "NOTICE")
            {
                //hide warning icon
                actionreadability = actionreadability == string.Empty ? "Open" : actionreadability;
            }
            else
            {
                //show warning icon
                actionreadability = actionreadability == string.Empty ? "warning" : actionreadability + "_warning";
            }
            // The key is built from the readability word, for example "Write" with access not
            // granted gives "Write_warning_16.png". ImageList key lookup ignores case, so it
            // matches "write_warning_16.png". A key with no entry in the list yields no image.
            eventIcon.Image = this.ImageList.Images[actionreadability + "_16.png"];
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the ImageList, so disposing it also releases the icons.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after the container is disposed, on both the disposing and finalizer paths.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileAccessReport));
            this.eventData = new QueryEventDesign();
            this.eventHeaderTable = new XRTable();
            this.eventHeaderTableRow = new XRTableRow();
            this.sessionHeaderCell = new XRTableCell();
            this.timestampHeaderCell = new XRTableCell();
            this.actionHeaderCell = new XRTableCell();
            this.objectHeaderCell = new XRTableCell();
            this.machineHeaderCell = new XRTableCell();
            this.succeededHeaderCell = new XRTableCell();
            this.userHeaderCell = new XRTableCell();
            this.fileEventsDataTable = new XRTable();
            this.fileEventsDataTableRow1 = new XRTableRow();
            this.eventTimestamp = new XRTableCell();
            this.machineName = new XRTableCell();
            this.eventIconCell = new XRTableCell();
            this.eventIcon = new XRPictureBox();
            this.eventObject = new XRTableCell();
            this.username = new XRTableCell();
            this.action = new XRTableCell();
            this.accessSuccessful = new XRTableCell();
            this.sessionCell = new XRTableCell();
            this.eventId = new XRLabel();
            this.eventType = new XRLabel();
            this.eventLengthLabel = new XRLabel();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.eventData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventHeaderTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileEventsDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
            this.eventHeaderTable});
            this.GroupHeader1.Height = 42;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Height = 27;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.eventLengthLabel,
            this.eventType,
            this.eventId,
            this.fileEventsDataTable});
            this.Detail.Height = 25;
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
            // eventData
            // 
            this.eventData.ColumnField = null;
            this.eventData.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("eventData.ColumnGroupFields")));
            this.eventData.Columns = 1;
            this.eventData.DataSetName = "QueryEventDesign";
            this.eventData.FieldStat = null;
            resources.ApplyResources(this.eventData, "eventData");
            this.eventData.StatGroupField = null;
            this.eventData.StatsOnly = false;
            this.eventData.StatsType = ObtaTia.DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType.Count;
            // 
            // eventHeaderTable
            // 
            resources.ApplyResources(this.eventHeaderTable, "eventHeaderTable");
            this.eventHeaderTable.Name = "eventHeaderTable";
            this.eventHeaderTable.Rows.AddRange(new XRTableRow[] {
            this.eventHeaderTableRow});
            this.eventHeaderTable.StyleName = "TableHeader";
            // 
            // eventHeaderTableRow
            // 
            this.eventHeaderTableRow.Cells.AddRange(new XRTableCell[] {
            this.timestampHeaderCell,
            this.machineHeaderCell,
            this.objectHeaderCell,
            this.actionHeaderCell,
            this.succeededHeaderCell,
            this.sessionHeaderCell,
            this.userHeaderCell});
            this.eventHeaderTableRow.Name = "eventHeaderTableRow";
            resources.ApplyResources(this.eventHeaderTableRow, "eventHeaderTableRow");
            // 
            // sessionHeaderCell
            // 
            this.sessionHeaderCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.sessionHeaderCell, "sessionHeaderCell");
            this.sessionHeaderCell.Name = "sessionHeaderCell";
            this.sessionHeaderCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.sessionHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // timestampHeaderCell
            // 
            this.timestampHeaderCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.timestampHeaderCell, "timestampHeaderCell");
            this.timestampHeaderCell.Name = "timestampHeaderCell";
            this.timestampHeaderCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.timestampHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // actionHeaderCell
            // 
            this.actionHeaderCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.actionHeaderCell, "actionHeaderCell");
            this.actionHeaderCell.Name = "actionHeaderCell";
            this.actionHeaderCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.actionHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // objectHeaderCell
            // 
            this.objectHeaderCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.objectHeaderCell, "objectHeaderCell");
            this.objectHeaderCell.Name = "objectHeaderCell";
            this.objectHeaderCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.objectHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // machineHeaderCell
            // 
            this.machineHeaderCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.machineHeaderCell, "machineHeaderCell");
            this.machineHeaderCell.Name = "machineHeaderCell";
            this.machineHeaderCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.machineHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // succeededHeaderCell
            // 
            this.succeededHeaderCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.succeededHeaderCell, "succeededHeaderCell");
            this.succeededHeaderCell.Name = "succeededHeaderCell";
            this.succeededHeaderCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.succeededHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // userHeaderCell
            // 
            this.userHeaderCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.userHeaderCell, "userHeaderCell");
            this.userHeaderCell.Name = "userHeaderCell";
            this.userHeaderCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.userHeaderCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // fileEventsDataTable
            // 
            this.fileEventsDataTable.EvenStyleName = "EvenRowsStyle";
            resources.ApplyResources(this.fileEventsDataTable, "fileEventsDataTable");
            this.fileEventsDataTable.Name = "fileEventsDataTable";
            this.fileEventsDataTable.OddStyleName = "OddRowsStyle";
            this.fileEventsDataTable.Rows.AddRange(new XRTableRow[] {
            this.fileEventsDataTableRow1});
            // 
            // fileEventsDataTableRow1
            // 
            this.fileEventsDataTableRow1.Cells.AddRange(new XRTableCell[] {
            this.eventTimestamp,
            this.machineName,
            this.eventIconCell,
            this.eventObject,
            this.username,
            this.action,
            this.accessSuccessful,
            this.sessionCell
            });
            this.fileEventsDataTableRow1.Name = "fileEventsDataTableRow1";
            resources.ApplyResources(this.fileEventsDataTableRow1, "fileEventsDataTableRow1");
            // 
            // eventTimestamp
            // 
            this.eventTimestamp.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.eventTimestamp.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.EventTime", "")});
            resources.ApplyResources(this.eventTimestamp, "eventTimestamp");
            this.eventTimestamp.Name = "eventTimestamp";
            this.eventTimestamp.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.eventTimestamp.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.eventTimestamp.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.FileAccessReport_BeforePrint);
            // 
            // machineName
            // 
            this.machineName.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.machineName.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.Computer", "")});
            resources.ApplyResources(this.machineName, "machineName");
            this.machineName.Name = "machineName";
            this.machineName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.machineName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // eventIconCell
            // 
            this.eventIconCell.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.eventIconCell.Controls.AddRange(new XRControl[] {
            this.eventIcon});
            this.eventIconCell.EvenStyleName = "EvenRowsStyle";
            resources.ApplyResources(this.eventIconCell, "eventIconCell");
            this.eventIconCell.Name = "eventActionIconCell";
            this.eventIconCell.OddStyleName = "OddRowsStyle";
            this.eventIconCell.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.eventIconCell.StylePriority.UsePadding = false;
            // 
            // eventActionIcon
            // 
            this.eventIcon.BorderWidth = 0;
            this.eventIcon.Image = ((System.Drawing.Image)(resources.GetObject("eventIcon.Image")));
            resources.ApplyResources(this.eventIcon, "eventIcon");
            this.eventIcon.Name = "eventActionIcon";
            this.eventIcon.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.eventIcon.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            this.eventIcon.StylePriority.UsePadding = false;
            // 
            // eventObject
            // 
            this.eventObject.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.eventObject.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.NomFichier", "")});
            resources.ApplyResources(this.eventObject, "eventObject");
            this.eventObject.Name = "eventObject";
            this.eventObject.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.eventObject.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // username
            // 
            this.username.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.username.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.UserName", "")});
            resources.ApplyResources(this.username, "username");
            this.username.Name = "username";
            this.username.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.username.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // action
            // 
            this.action.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            resources.ApplyResources(this.action, "action");
            this.action.Name = "action";
            this.action.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.action.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // accessSuccessful
            // 
            this.accessSuccessful.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.accessSuccessful.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.TypeAccess", "")});
            resources.ApplyResources(this.accessSuccessful, "accessSuccessful");
            this.accessSuccessful.Name = "accessSuccessful";
            this.accessSuccessful.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.accessSuccessful.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // sessionCell
            // 
            this.sessionCell.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.sessionCell.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.Domaine", "")});
            resources.ApplyResources(this.sessionCell, "sessionCell");
            this.sessionCell.Name = "sessionCell";
            this.sessionCell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.sessionCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // eventId
            // 
            this.eventId.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.Privilege", "")});
            resources.ApplyResources(this.eventId, "eventId");
            this.eventId.Name = "eventId";
            this.eventId.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.eventId.Visible = false;
            // 
            // eventType
            // 
            this.eventType.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.AccessType", "")});
            resources.ApplyResources(this.eventType, "eventType");
            this.eventType.Name = "eventType";
            this.eventType.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.eventType.Visible = false;
            // 
            // eventLengthLabel
            // 
            this.eventLengthLabel.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "0.TypeAccess", "")});
            resources.ApplyResources(this.eventLengthLabel, "eventLengthLabel");
            this.eventLengthLabel.Name = "eventLengthLabel";
            this.eventLengthLabel.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.eventLengthLabel.Visible = false;
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "access_16.png");
            this.ImageList.Images.SetKeyName(1, "write_16.png");
            this.ImageList.Images.SetKeyName(2, "delete_16.png");
            this.ImageList.Images.SetKeyName(3, "change_16.png");
            this.ImageList.Images.SetKeyName(4, "open_16.png");
            this.ImageList.Images.SetKeyName(5, "open_warning_16.png");
            this.ImageList.Images.SetKeyName(6, "write_warning_16.png");
            this.ImageList.Images.SetKeyName(7, "delete_warning_16.png");
            this.ImageList.Images.SetKeyName(8, "change_warning_16.png");
            this.ImageList.Images.SetKeyName(9, "warning_16.png");
            this.ImageList.Images.SetKeyName(10, "read_16.png");
            this.ImageList.Images.SetKeyName(11, "read_warning_16.png");
            // 
            // FileAccessReport
            // 
            this.DataSource = this.eventData;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            resources.ApplyResources(this, "$this");
            this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("FileAccessReport.ExportOptions.Csv.EncodingType")));
            this.ExportOptions.Html.CharacterSet = resources.GetString("FileAccessReport.ExportOptions.Html.CharacterSet");
            this.ExportOptions.Html.Title = resources.GetString("FileAccessReport.ExportOptions.Html.Title");
            this.ExportOptions.Mht.CharacterSet = resources.GetString("FileAccessReport.ExportOptions.Mht.CharacterSet");
            this.ExportOptions.Mht.Title = resources.GetString("FileAccessReport.ExportOptions.Mht.Title");
            this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString("FileAccessReport.ExportOptions.Pdf.DocumentOptions.Application");
            this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString("FileAccessReport.ExportOptions.Pdf.DocumentOptions.Author");
            this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString("FileAccessReport.ExportOptions.Pdf.DocumentOptions.Keywords");
            this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString("FileAccessReport.ExportOptions.Pdf.DocumentOptions.Subject");
            this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString("FileAccessReport.ExportOptions.Pdf.DocumentOptions.Title");
            this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("FileAccessReport.ExportOptions.Text.EncodingType")));
            this.ExportOptions.Xls.SheetName = resources.GetString("FileAccessReport.ExportOptions.Xls.SheetName");
            this.Landscape = true;
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this.eventData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventHeaderTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileEventsDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
