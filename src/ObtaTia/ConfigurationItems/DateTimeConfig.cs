/*
 * Presents a date editor and a time editor side by side, and stores their combined value in a
 * report configuration XML node. The date is stored as a day count relative to today and the time
 * as time-of-day ticks, so a loaded configuration lands at the same offset from the current day
 * rather than on a fixed calendar date. Edits in either editor raise the base change notification,
 * and handlers added to OnChanged are wired straight onto both editors. The DateTime property
 * joins the two editors by adding the time editor's time of day to the date editor's midnight.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using ObtaTia.DocumentLibrary;

namespace ObtaTia.ConfigurationItems
{
    public class DateTimeConfig : ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationItem
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DateEdit dateTimeEdit;
        private DevExpress.XtraEditors.TimeEdit timeEdit;

        #region VS Required Stuff

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateTimeEdit = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimeEdit
            // 
            this.dateTimeEdit.EditValue = new System.DateTime(2007, 9, 10, 19, 29, 0, 905);
            this.dateTimeEdit.Location = new System.Drawing.Point(14, 5);
            this.dateTimeEdit.Name = "dateTimeEdit";
            this.dateTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimeEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTimeEdit.Size = new System.Drawing.Size(119, 20);
            this.dateTimeEdit.TabIndex = 0;
            this.dateTimeEdit.DateTimeChanged += new System.EventHandler(OnDateTimeChanged);
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2007, 9, 10, 19, 29, 0, 905);
            this.timeEdit.Location = new System.Drawing.Point(139, 5);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Size = new System.Drawing.Size(100, 20);
            this.timeEdit.TabIndex = 1;
            this.timeEdit.EditValueChanged += new System.EventHandler(this.OnDateTimeChanged);
            // 
            // DateTimeConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.timeEdit);
            this.Controls.Add(this.dateTimeEdit);
            this.Name = "DateTimeConfig";
            this.Size = new System.Drawing.Size(258, 30);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        public DateTimeConfig()
        {
            PrereqCheck.Run();

            InitializeComponent();

            dateTimeEdit.DateTime = DateTime.Today;
            timeEdit.Time = DateTime.Today;
        }

        # region grayed functionality
        public override bool Grayed
        {
            get
            {
                return base.Grayed;
            }
            set
            {
                // Greying disables both editors before the base records the state.
                timeEdit.Enabled = !value;
                dateTimeEdit.Enabled = !value;
                base.Grayed = value;
            }
        }
        #endregion

        #region save and load
        public override void LoadConfig(XmlNode xmlRptCfg)
        {
            XmlNode xmlCfg = GetMyNode(xmlRptCfg);

            // DaysOffset counts days back from today, so 3 restores the date three days ago and a
            // negative value restores a future date; a missing entry defaults to 0, which is
            // today.
            dateTimeEdit.DateTime = DateTime.Today - new TimeSpan(XmlDataHelper.ReadInt(xmlCfg, "DaysOffset", 0), 0, 0, 0);
            // The stored ticks are added to midnight today, so 90,000,000,000 ticks restores
            // 02:30.
            timeEdit.Time = DateTime.Today + new TimeSpan(XmlDataHelper.ReadLong(xmlCfg, "TimeSpanTimeOfDay", 0));
        }

        /// <summary>
        /// DateTime including date and time controls snapshotted
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                DateTime datePart = dateTimeEdit.DateTime;
                TimeSpan timePart = timeEdit.Time.TimeOfDay;

                // Any time of day held by the date editor is dropped through Date, so only the
                // time editor supplies the hours and minutes.
                return new DateTime(datePart.Date.Ticks + timePart.Ticks);
            }
        }

        /// <summary>
        /// Date part of datetime control
        /// </summary>
        public DateTime Date
        {
            get
            {
                return dateTimeEdit.DateTime.Date;
            }
            set
            {
                dateTimeEdit.DateTime = value;
            }
        }

        /// <summary>
        /// Time part of datetime control
        /// </summary>
        public DateTime Time
        {
            get
            {
                return timeEdit.Time;
            }
            set
            {
                timeEdit.Time = value;
            }
        }

        public override void SaveConfig(XmlNode xmlRptCfg)
        {
            XmlNode xmlCfg = GetCreateMyNode(xmlRptCfg);

            XmlDataHelper.WriteDateTime(xmlCfg, "DateTimeFull", new DateTime(dateTimeEdit.DateTime.Date.Ticks + timeEdit.Time.TimeOfDay.Ticks));
            XmlDataHelper.WriteLong(xmlCfg, "TimeSpanTimeOfDay", timeEdit.Time.TimeOfDay.Ticks);

            // A date after today gives a negative span, which LoadConfig turns back into a future
            // date.
            TimeSpan offsetPart = DateTime.Today - dateTimeEdit.DateTime.Date;
            // Both ends are midnights, so the span is a whole number of days.
            XmlDataHelper.WriteInt(xmlCfg, "DaysOffset", (int) offsetPart.TotalDays);
        }

        private void OnDateTimeChanged(object sender, EventArgs e)
        {
            TriggerChangeNotification();
        }

        public override event System.EventHandler OnChanged
        {
            add
            {
                // Subscribers are attached to both editors directly, so they receive the editor as
                // sender and are called once for each editor event.
                dateTimeEdit.DateTimeChanged += value;
                timeEdit.EditValueChanged += value;
            }
            remove
            {
                dateTimeEdit.DateTimeChanged -= value;
                timeEdit.EditValueChanged -= value;
            }
        }
        #endregion
    }
}
