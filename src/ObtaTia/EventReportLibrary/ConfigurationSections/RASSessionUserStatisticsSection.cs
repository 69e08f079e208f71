using System;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    public partial class RASSessionUserStatisticsSection : EventReportSectionBase
    {
        public RASSessionUserStatisticsSection()
        {
            InitializeComponent();
        }

        protected override void UpdateQueries()
        {
            // The local conditions start anew, and the ones below follow.
            ResetLocalConditions();

            // Drops rows whose YEAR is 0 and rows whose MONTH is 0, but keeps rows with a null
            // MONTH.
            LocalConditions.Add(new ConditionListItem("(ISCOMDATA.DBO.RASHistory.YEAR <> 0 and (ISCOMDATA.DBO.RASHistory.MONTH <> 0 OR ISCOMDATA.DBO.RASHistory.MONTH IS NULL))"));
            LocalConditions.Add(new ConditionListItem("(ISCOMDATA.DBO.RASHistory.UserID IS NOT NULL OR ISCOMDATA.DBO.RASHistory.CallerStationID IS NOT NULL OR	ISCOMDATA.DBO.RASHistory.ConnectTime IS NOT NULL OR ISCOMDATA.DBO.RASHistory.SessionDuration IS NOT NULL or ISCOMDATA.DBO.RASHistory.CalledStationID IS NOT NULL)"));

            AddLocalCondition(UserIDCheckComboConfigBase1, "ISCOMDATA.DBO.RASHistory.UserID");
            AddLocalCondition(PortCheckComboConfigBase1, "ISCOMDATA.DBO.RASHistory.CallerStationID");
            AddLocalCondition(ServerCheckComboConfigBase1, "ISCOMDATA.DBO.RASHistory.CalledStationID");

            GenerateQuery(UserIDCheckComboConfigBase1, "ISCOMDATA.DBO.RASHistory.UserID");
            GenerateQuery(PortCheckComboConfigBase1, "ISCOMDATA.DBO.RASHistory.CallerStationID");
            GenerateQuery(ServerCheckComboConfigBase1, "ISCOMDATA.DBO.RASHistory.CalledStationID");
        }

        /// <summary>
        /// Called whenever the interval length changes, so the label beside it always shows that
        /// length in hours.
        /// </summary>
        private void ConvertTime(object sender, EventArgs e)
        {
            this.ConvertMinuteInHour(IntervalLengthCheckOperatorListConfigBase1, labelControl1);
        }

        private void EnableIntervalLength(object sender, EventArgs e)
        {
            // The interval length is usable only while the averaging interval is checked;
            // unchecking it disables the interval length.
            if (IntervalCheckComboConfigBase1.Checked)
                IntervalLengthCheckOperatorListConfigBase1.Enabled = true;
            else
                IntervalLengthCheckOperatorListConfigBase1.Enabled = false;
        }

        private void RASSessionUserStatisticsSection_Load(object sender, EventArgs e)
        {
            // Runs both handlers once on load so the interval length's enabled state and the hours
            // label match the starting values before any change event fires.
            EnableIntervalLength(sender, e);
            ConvertTime(sender, e);
        }
    }
}
