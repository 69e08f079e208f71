namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// Base of the configurations whose document is a report.
    /// </summary>
    public abstract class ReportConfiguration : DocumentConfiguration
    {
        /// <summary>
        /// The report lists the raw rows instead of its layout.
        /// </summary>
        public bool RawDataMode;

        public bool SimplifiedDesign;

        /// <summary>
        /// The files an unattended run writes, each enabled with its path.
        /// </summary>
        public TypeBoolString FileToGenerate1;
        public TypeBoolString FileToGenerate2;
        public TypeBoolString FileToGenerate3;

        /// <summary>
        /// True for a report that can only list its raw rows, which has no layout page.
        /// </summary>
        public virtual bool RawModeOnly
        {
            get { return false; }
        }

        /// <summary>
        /// The database profile the Database page offers.
        /// </summary>
        public virtual string Profile
        {
            get { return string.Empty; }
        }

        public virtual string DescriptionReportFooter
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Data for the report; null leaves the report with its own data source.
        /// </summary>
        public virtual object DataSource
        {
            get { return null; }
        }
    }
}
