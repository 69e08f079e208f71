/*
 * Builds the SQL query, the report object and the text description for a report of Windows
 * Security event 560 on file objects, using filter settings loaded from the "FileAccessSection"
 * configuration. Load reads five filter values, and Query and Description turn each of them into
 * SQL conditions and description text. The query is four SELECTs joined by UNION and UNION ALL.
 * They cover two parameter layouts, one with at least 17 parameters and one with exactly 15, and
 * within each layout whether a client user is present. Each part renames its differently placed
 * parameters to the same column aliases, so the joined rows line up and can be sorted and grouped.
 */
using System;
using System.Xml;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.EventReportLibrary.Reports;
using Localization;

namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    /// <summary>
    /// Report configuration for file access events, listed under the event reports folder through
    /// the localized title key.
    /// </summary>
    [LocalizedDisplay("FileAccessConfig_Title", EventReportsFolders.EventReports, 4)]
    public class FileAccessConfig : EventLogReportConfiguration
    {
        #region Placeholders
        /// <summary>
        /// Layout with 17 or more parameters where Param12 is '-', so the user and domain come from
        /// Param9 and Param10. Doubled braces come out of string.Format as a literal {3}, so only
        /// {0} is filled here.
        /// </summary>
        private const string objPartPrimaryUser = @"
SELECT DISTINCT  ET_Events.EventTime as EventTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param15 as AccessType, ET_Events.Param16 as Privilege,
       ET_Events.Type as TypeAccess, ET_Events.Param9 as UserName, ET_Events.Param10 AS Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND ET_Events.ParamCount >=  17  
AND ET_Events.Param12 = '-'
{{3}}
{0}
";

        /// <summary>
        /// Same layout, but Param12 holds a real client user, so Param12 and Param13 supply the
        /// user and domain. Its WHERE clause excludes every row of the primary part.
        /// </summary>
        private const string objPartClientUser = @"
UNION
SELECT DISTINCT ET_Events.EventTime as EventTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param15 as AccessType, ET_Events.Param16 as Privilege, 
       ET_Events.Type as TypeAccess, ET_Events.Param12 as UserName, ET_Events.Param13 as Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND ET_Events.ParamCount >=  17  
AND  ET_Events.Param12 <> '-'
{{3}}
{0}
";

        /// <summary>
        /// Layout with exactly 15 parameters: every field sits one position earlier, and Param11 is
        /// the '-' test.
        /// </summary>
        private const string objPartShortPrimaryUser = @"
UNION ALL
SELECT DISTINCT ET_Events.EventTime as EventTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param14 as AccessType,ET_Events.Param15 as Privilege, 
       ET_Events.Type as TypeAccess, ET_Events.Param8 as UserName, ET_Events.Param9 as Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND ET_Events.ParamCount =  15 
AND ET_Events.Param11 = '-'
{{3}}
{0}
";

        /// <summary>
        /// Short layout with a client user. It is the last part, so it also carries the literal {5}
        /// left after formatting.
        /// </summary>
        private const string objPartShortClientUser = @"
UNION
SELECT DISTINCT ET_Events.EventTime as EventTime, ET_Events.Computer as Computer,  
       ET_Events.Param3 as NomFichier, ET_Events.Param14 as AccessType, ET_Events.Param15 as Privilege,  
       ET_Events.Type as TypeAccess, ET_Events.Param11 as UserName, ET_Events.Param12 as Domaine 
FROM ET_Events
WHERE ET_Events.EventId = 560 
AND ET_Events.Source = 'Security' 
AND ET_Events.Param2 = 'File'
AND ET_Events.ParamCount =  15 
AND  ET_Events.Param11 <> '-'
{{3}}
{0}
{{5}}
";
        #endregion Placeholders


        /// <summary>
        /// Used both as the configuration page title and as the heading of the description section.
        /// </summary>
        private readonly string _configSectionTitle = ObtaTia.EventReportLibrary.Properties.Resources.Configuration;


        #region Variables

        /// <summary>
        /// Query and Description call methods on these five filter fields, so Load must have set
        /// them first.
        /// </summary>
        private TypeBoolString ckUserName;
        private TypeBoolString ckDomainName;
        private TypeBoolString ckComputerName;
        private TypeBoolString ckAccessType;
        private TypeBoolString ckFileName;
        /// <summary>
        /// The column names match the aliases that every query part selects, so grouping works on
        /// rows from any part.
        /// </summary>
        private SortGroupField[] _groupFields =
        {
            new SortGroupField(ObtaTia.EventReportLibrary.Properties.Resources.UserName, "UserName", true), 
            new SortGroupField(ObtaTia.EventReportLibrary.Properties.Resources.DomainName, "Domaine", true), 
            new SortGroupField(ObtaTia.EventReportLibrary.Properties.Resources.Computer, "Computer", true)
        };

        private string[] Colonnesselectionnees = new string[4];
        #endregion Variables

        public override SortGroupField[] GroupFields => _groupFields;

        #region Methods

        /// <summary>
        /// The File Access page is registered before the base class adds its own pages.
        /// </summary>
        protected override void AddPages()
        {
            base.AddPage("File Access", _configSectionTitle, typeof(ObtaTia.EventReportLibrary.ConfigurationSections.FileAccessSection));

            base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);

            XmlSection section = GetSection("FileAccessSection");

            // Each setting is read by its key from the section. How a missing key is handled
            // depends on ReadStringBoolEx.
            ckUserName = section.ReadStringBoolEx("cboxMainQueryFileUserName", null);
            ckDomainName = section.ReadStringBoolEx("cboxMainQueryFileDomain", null);
            ckComputerName = section.ReadStringBoolEx("cboxMainQueryFileComputer", null);
            ckAccessType = section.ReadStringBoolEx("cboxMainQueryFileAccessType", null);
            ckFileName = section.ReadStringBoolEx("cboxMainQueryFileName", null);
        }

        public override object GetDocument()
        {
            FileAccessReport eventReport = new FileAccessReport();

            // The base class fills the new report from this configuration before it is returned.
            this.PrepareEventReport(eventReport);
            return eventReport;
        }

        #endregion Methods

        #region Properties

        public override string Query
        {
            get
            {
                string Conditions = string.Empty;     // user and domain conditions
                string SelOne = string.Empty;     // conditions shared by every part
                string SelUnion = string.Empty;     // union of all parts

                #region shared conditions
                // Computer, type and file name are in the same columns in all four parts, so these
                // conditions are built once and reused.
                SelOne += ckComputerName.AddCondition("ET_Events.Computer");
                SelOne += ckAccessType.AddCondition("ET_Events.Type");
                SelOne += ckFileName.AddCondition("ET_Events.Param3");
                #endregion shared conditions

                #region selection by user
                // User and domain columns shift between parts, so their conditions are rebuilt for
                // each part. For example, a user filter tests Param9 in the first part but Param11
                // in the last.
                Conditions = ckUserName.AddCondition("ET_Events.Param9");
                Conditions += ckDomainName.AddCondition("ET_Events.Param10");
                // The parts are appended in field order, so the first part, which has no UNION
                // keyword, leads the statement.
                SelUnion += string.Format(objPartPrimaryUser, SelOne + Conditions);

                Conditions = ckUserName.AddCondition("ET_Events.Param12");
                Conditions += ckDomainName.AddCondition("ET_Events.Param13");
                SelUnion += string.Format(objPartClientUser, SelOne + Conditions);

                Conditions = ckUserName.AddCondition("ET_Events.Param8");
                Conditions += ckDomainName.AddCondition("ET_Events.Param9");
                SelUnion += string.Format(objPartShortPrimaryUser, SelOne + Conditions);

                Conditions = ckUserName.AddCondition("ET_Events.Param11");
                Conditions += ckDomainName.AddCondition("ET_Events.Param12");
                SelUnion += string.Format(objPartShortClientUser, SelOne + Conditions);
                #endregion selection by user

                // add Order by
                OrderClauseField = "EventTime desc";
                return GenerateSimpleQuery(SelUnion, string.Empty);

            }

        }

        public override string Description
        {
            get
            {
                string sectionDescription = string.Empty;

                // Every filter adds its own labelled text to the description.
                sectionDescription += ckUserName.AddConditionDescription(string.Format("{0} ", ObtaTia.EventReportLibrary.Properties.Resources.UserName));
                sectionDescription += ckDomainName.AddConditionDescription(string.Format("{0} ", ObtaTia.EventReportLibrary.Properties.Resources.DomainName));
                sectionDescription += ckComputerName.AddConditionDescription(string.Format("{0} ", ObtaTia.EventReportLibrary.Properties.Resources.ComputerName));
                sectionDescription += ckAccessType.AddConditionDescription(string.Format("{0} ", ObtaTia.EventReportLibrary.Properties.Resources.AccessType));
                sectionDescription += ckFileName.AddConditionDescription(string.Format("{0} ", ObtaTia.EventReportLibrary.Properties.Resources.FileName));

                // The section heading is added only when at least one filter produced text. The
                // global event descriptions are appended either way.
                if (sectionDescription != string.Empty)
                    sectionDescription = RtfHelper.GetSectionDescription(_configSectionTitle, sectionDescription);

                return AddEventGlobalDescriptions(sectionDescription);
            }
        }

        #endregion Properties
    }
}
