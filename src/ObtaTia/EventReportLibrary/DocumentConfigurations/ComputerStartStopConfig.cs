/*
 * Configures the computer start/stop event report. Load reads a computer-name filter and three
 * kind flags (stop, start, unexpected) from the ComputerStopStartSection. Query turns these into
 * SQL over ET_Events, selected by event ID. Description renders the same choices as RTF text, and
 * GetDocument builds a ComputerStartStop report. Load must run before Query or Description,
 * because _computerName is only assigned there and is null before. Event 6008 rows can be selected
 * twice: once with their own description, and once through the second template, labelled 'Started'
 * and given a time one minute later.
 */
namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using ConfigurationItems;

    using DevExpress.XtraReports.UI;

    using ObtaTia.DocumentLibrary;

    using ObtaTia.EventReportLibrary.ConfigurationSections;
    using ObtaTia.EventReportLibrary.Reports;
    using ObtaTia.DocumentLibrary.DatabaseHelper;
    using ObtaTia.DocumentConfigurations;

    [Localization.LocalizedDisplay("ComputerStartStopConfig_Title", EventReportsFolders.EventReports, Security.SecurityTask.COMPUTERSTARTSTOP)]
    public class ComputerStartStopConfig : EventLogReportConfiguration
    {
        /// <summary>
        /// The first String.Format fills {0} with the time expression, {1} with the cast
        /// description (used for both TypeLogoReport and EventIDText) and {2} with the event ID
        /// list. The doubled braces come out as literal {3} and {4}, which stay in the text handed
        /// on to GenerateSimpleQuery.
        /// </summary>
        private const string GenericSqlQuery =
@"
SELECT RecordNumber, {0} as Temps, Type as TypeText, Computer, {1} as TypeLogoReport, {1} as EventIDText, EventID as EventID1
FROM ET_Events
WHERE EventID IN ({2})
{{3}}
{{4}}
";

        /// <summary>
        /// Same shape as the generic template, but the ID list is fixed to 6008, so only {0} and
        /// {1} are supplied; it yields the 'Started' copies of the 6008 rows.
        /// </summary>
        private const string GenericSqlQuery6008Only =
@"
SELECT RecordNumber, {0} as Temps, Type as TypeText, Computer, {1} as TypeLogoReport, {1} as EventIDText, EventID as EventID1
FROM ET_Events
WHERE EventID IN (6008)
{{3}}
{{4}}
";


        private readonly string _configurationPageText;
        private TypeBoolString _computerName;
        /// <summary>
        /// All three flags default to false, and Load reads false when a key is absent; Query
        /// treats all-false the same as all-true.
        /// </summary>
        private bool _stopCondition;
        private bool _startCondition;
        private bool _unexpectedCondition;

        public override SortGroupField[] GroupFields 
        { 
            get { return _groupFields; } 
        }

        private SortGroupField[] _groupFields =
            new SortGroupField[] 
            {
                new SortGroupField(Properties.Resources.Computer, "Computer", true, null, null,true),
                new SortGroupField(Properties.Resources.EventCategory, "Description", true, null, null,true),
            }; 
    
        /// <summary>
        /// protected virtual method which is called at the end of the Load procedure
        /// use it for adding pages to the configuration dialog
        /// </summary>
        protected override void AddPages()
        {
            base.AddPage("Computer Start/Stop", _configurationPageText, typeof(ComputerStopStartSection));
            base.AddPages();
        }

        /// <summary>
        /// Loads the document from a configuration xml object (saved by the GetConfiguration function)
        /// </summary>
        /// <param name="configuration">configuration xml document with all the information</param>
        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);
            XmlSection section = GetSection("ComputerStopStartSection");
            // Keys are the names as stored in the section: checkComboConfig1 holds the computer
            // filter, and checkBoxConfig1 to checkBoxConfig3 hold stop, start and unexpected in
            // that order.
            _computerName = section.ReadStringBoolEx("checkComboConfig1", null);
            _stopCondition = section.ReadBool("checkBoxConfig1", false);
            _startCondition = section.ReadBool("checkBoxConfig2", false);
            _unexpectedCondition = section.ReadBool("checkBoxConfig3", false);
        }

        /// <summary>
        /// returns the document instance that was built using the parameters of this configuration instance
        /// </summary>
        public override object GetDocument()
        {
            ComputerStartStop report = new ComputerStartStop();
            report.MinTimeField = "StopMinTime";
            report.MaxTimeField = "StartMaxTime";
            PrepareEventReport(report);
            return report;
        }

        /// <summary>
        /// Gets the query which will be used for obtaining the data source
        /// </summary>
        public override string Query
        {
            get
            {
                string and = string.Empty;
                string query = string.Empty;

                // The computer filter is applied to UPPER(Computer). It goes to
                // GenerateSimpleQuery as its second argument rather than into the built query
                // text.
                and = _computerName.AddCondition("UPPER(Computer)");

                // Setting no flag or every flag selects every kind: 6006, 6005, 6009 and 6008 with
                // their descriptions, plus a UNION of the 6008 rows as 'Started'. This text
                // contains the UNION separator, so it is not wrapped into K below.
                if ((!_startCondition && !_stopCondition && !_unexpectedCondition) || (_startCondition && _stopCondition && _unexpectedCondition))
                {
                    query =
                        String.Format(GenericSqlQuery
                            , this.GetSqlTime(new DateTime(1, 1, 1, 0, 0, 0), SqlGenerator.DateTimeImplementation.Specific)
                            , this.GetSqlCast("Description", "text")
                            , "6006,6005,6009,6008");
                    query +=
                        "\r\nUNION\r\n"
                        + String.Format(GenericSqlQuery6008Only
                            , this.GetSqlTime(new DateTime(1, 1, 1, 0, 1, 0), SqlGenerator.DateTimeImplementation.Specific)
                            , this.GetSqlCast("'Started'", "text")
                            );
                }
                else
                {
                    // The event IDs of the chosen kinds: 6006 a stop, 6005 and 6009 a start. With
                    // only the unexpected option set this yields the stop, but it is not used then
                    // because no plain query is built.
                    String eventIds = (_startCondition && _stopCondition)
                            ? "6006,6005,6009"
                            : (_startCondition) ? "6005,6009"
                                : "6006";

                    // Start and/or stop gives a plain query here. With only unexpected set, query
                    // stays empty and the first 6008 part below begins it. For example, start plus
                    // unexpected gives IDs 6005,6009, then UNION 6008, then UNION the 6008
                    // 'Started' rows.
                    if (_stopCondition || _startCondition)
                    {
                        query =
                            String.Format(GenericSqlQuery
                            , this.GetSqlTime(new DateTime(1, 1, 1, 0, 0, 0), SqlGenerator.DateTimeImplementation.Specific)
                            , this.GetSqlCast("Description", "text")
                            , eventIds);
                    }

                    if (_unexpectedCondition)
                    {
                        // The unexpected shutdowns themselves and their 'Started' rows are appended
                        // with UNION when a query already exists; otherwise the first stands alone.
                        SqlGenerator.MergeWithSeparator(ref query
                            , String.Format(GenericSqlQuery
                            , this.GetSqlTime(new DateTime(1, 1, 1, 0, 0, 0), SqlGenerator.DateTimeImplementation.Specific)
                            , this.GetSqlCast("Description", "text")
                            , "6008"), "\r\nUNION\r\n");
                        SqlGenerator.MergeWithSeparator(ref query
                            , String.Format(GenericSqlQuery6008Only
                            , this.GetSqlTime(new DateTime(1, 1, 1, 0, 1, 0), SqlGenerator.DateTimeImplementation.Specific)
                            , this.GetSqlCast("'Started'", "text")
                            ), "\r\nUNION\r\n");
                    }
                }

                // A single query is read from a derived table named K; a UNION is left unwrapped.
                if (!query.Contains("\r\nUNION\r\n"))
                {
                    query = "SELECT * FROM (\r\n" + query + "\r\n) as K";
                }
                
                // Newest rows come first; the order is set on the instance before
                // GenerateSimpleQuery is called.
                this.OrderClauseField = "Temps DESC";
                return GenerateSimpleQuery(query + "\r\n", and);
            }
        }

        public override string Description
        {
            get
            {
                string result = String.Empty;
                
                // Each kind is listed when its flag is set or when no flag is set, matching the
                // query's all-kinds case. With all three set, all three are listed too.
                result += ((_startCondition) || ((!_stopCondition) && (!_startCondition) && (!_unexpectedCondition))) ?
                    RtfHelper.GetBoolSectionDescription("Start") : String.Empty;

                result += ((_stopCondition) || ((!_stopCondition) && (!_startCondition) && (!_unexpectedCondition))) ?
                    RtfHelper.GetBoolSectionDescription("Stop") : String.Empty;

                result += ((_unexpectedCondition) || ((!_stopCondition) && (!_startCondition) && (!_unexpectedCondition))) ?
                    RtfHelper.GetBoolSectionDescription("Unexpected Shut Down") : String.Empty;

                result += _computerName.AddConditionDescription(String.Format("{0}: ",Properties.Resources.ComputerName));

                // Only a non-empty result gets the section heading; the global event descriptions
                // are added either way.
                if (result != String.Empty)
                    result = RtfHelper.GetSectionDescription(_configurationPageText, result);

                return this.AddEventGlobalDescriptions(result);                                 
            }
        }

        /// <summary>
        /// The page text set here serves both as the dialog page text in AddPages and as the
        /// section heading in Description.
        /// </summary>
        public ComputerStartStopConfig()
        {
            _configurationPageText = Properties.Resources.Configuration;
        }
    }
}
