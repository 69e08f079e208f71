using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.EventReportLibrary.Reports
{
    /// <summary>
    /// The detailed generic event report: each event's line is followed by its message and the
    /// parameters it carries.
    /// </summary>
    public class GenericEventReportDetail : GenericEventReport
    {
        private readonly XRLabel messageLabel = new XRLabel();
        private readonly XRLabel parametersLabel = new XRLabel();

        public GenericEventReportDetail()
        {
            messageLabel.DataBindings.Add("Text", null, "Table.Message");
            messageLabel.Multiline = true;
            Detail.Controls.Add(messageLabel);
            Detail.Controls.Add(parametersLabel);
            parametersLabel.BeforePrint += new PrintEventHandler(parametersLabel_BeforePrint);
        }

        /// <summary>
        /// Lists the parameters that have a value, as "Param1=value; Param2=value".
        /// </summary>
        private void parametersLabel_BeforePrint(object sender, PrintEventArgs e)
        {
            string parameters = string.Empty;
            for (int i = 1; i <= 20; i++)
            {
                string value = GetCurrentColumnString("Param" + i);
                if (value.Length > 0)
                {
                    SqlGenerator.MergeWithSeparator(ref parameters, "Param" + i + "=" + value, "; ");
                }
            }
            parametersLabel.Text = parameters;
            e.Cancel = parameters.Length == 0;
        }
    }
}
