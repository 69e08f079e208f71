/*
 * Builds the configuration for a report that pairs process-start events (ID 592) with process-stop
 * events (ID 593) from the 'Security' source of ET_Events. Load reads the filter settings from the
 * "ProcessTrackingSection" of an XML configuration. Query turns those settings into SQL by filling
 * two templates through string.Format, and it fills a temporary table when a process list was
 * loaded. Description and DescriptionReportFooter render the same settings as RTF. Load must run
 * before Query or either description, because the TypeBoolString and TypeBool fields stay null
 * until it does.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.EventReportLibrary.Reports;
using Licensing;
using Localization;

namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    [LocalizedDisplay("ProcessTrackingConfig_Title", EventReportsFolders.EventReports, 1)]
    public class ProcessTrackingConfig : EventLogReportConfiguration
    {
        /// <summary>
        /// A new array is built on each call. Query indexes it with EventSortField, so that value
        /// must be 0 (start date) or 1 (stop date).
        /// </summary>
        public override SortGroupField[] SortFields
        {
            get
            {
                return new SortGroupField[] { 
                    new SortGroupField(Properties.Resources.StartDate, "DateStart"),
                    new SortGroupField(Properties.Resources.StopDate, "DateStop")
                    };
            }
        }

        /// <summary>
        /// Returns the array built in the constructor. GetDocument indexes it with GroupBy.Value,
        /// so that value must be between 0 and 3.
        /// </summary>
        public override SortGroupField[] GroupFields
        {
            get
            {
                return m_GroupFields;
            }
        }

        /// <summary>
        /// Template for start events joined to their stops. {0} takes the join keyword, {1} the
        /// WHERE clause and {2} the columns from GetTypeCompleteColumns. Each {{3}} comes out of
        /// the first string.Format as a literal {3}, and that text is then passed on to
        /// GenerateSimpleQuery. A stop matches a start when it has the same ProcessID and Machine
        /// and is not earlier. The file names must also be equal, unless the stop has only 4
        /// parameters. Grouping on start-side columns only gives one row per start, even when
        /// several later stops match it.
        /// </summary>
        private const string m_pszStatementWithEnterStop =
                "\r\nSELECT EnterTable.DateStart , "
                + "{2},  '' as Nb, \r\n"
                + "EnterTable.ParamCount, EnterTable.OrderNb, EnterTable.EventID,\r\n"
                + "EnterTable.Machine, EnterTable.ProcessID, EnterTable.Fichier, '' as NomFichierCourt, EnterTable.PIDCreateur,\r\n"
                + "EnterTable.NomUser , EnterTable.NomDomain, EnterTable.IDSession "
                + "\r\nFROM  \r\n(\r\n"
                +"\t(SELECT ET_Events.EventTime as DateStart, ET_Events.RecordNumber as OrderNb,\r\n"
                +"\tET_Events.ParamCount, ET_Events.EventID, ET_Events.Computer as Machine,\r\n"
                +"\tET_Events.Param1 as ProcessID, ET_Events.Param2 as Fichier, ET_Events.Param3 as PIDCreateur,\r\n"
                +"\tET_Events.Param4 as NomUser , ET_Events.Param5 as NomDomain, ET_Events.Param6 as IDSession \r\n"
                +"\tFROM ET_Events WHERE ET_Events.EventId = 592 AND ET_Events.Source = 'Security'\r\n    {{3}}\r\n\t) as EnterTable\r\n"
                +"\r\n\t{0} JOIN\r\n\r\n"
                + "\t(SELECT ET_Events.EventTime as DateStop, ET_Events.Param1 as ProcessID, ET_Events.Computer as Machine\r\n    "
                +", ET_Events.Param2 as Fichier, ET_Events.ParamCount\r\n"
                + "\tFROM ET_Events WHERE ET_Events.EventId = 593 AND ET_Events.Source = 'Security'\r\n    {{3}}\t\r\n    ) as ExiteTable\r\n"
                + "\tON EnterTable.ProcessID = ExiteTable.ProcessID \r\n    "
                + "AND (ExiteTable.ParamCount = 4 OR EnterTable.Fichier = ExiteTable.Fichier)\r\n"
                + "\tAND EnterTable.DateStart <= ExiteTable.DateStop \r\n\tAND EnterTable.Machine = ExiteTable.Machine\r\n\r\n)\r\n"
                + "{1}\r\n\r\nGROUP BY  EnterTable.DateStart , EnterTable.Fichier, EnterTable.ProcessID, EnterTable.Machine, EnterTable.OrderNb, \r\n"
                + "EnterTable.EventID, EnterTable.PIDCreateur, EnterTable.NomUser , EnterTable.NomDomain,\r\n"
                + "EnterTable.IDSession , EnterTable.ParamCount\r\n\r\n";


        /// <summary>
        /// Template for stops with no start of their own. Its column order must match the first
        /// template so that UNION ALL lines the columns up. A 4-parameter stop has no file name, so
        /// the user, domain and session values start one parameter earlier than in stops with 5 or
        /// more parameters. The join also matches 593 events, so every stop matches itself. HAVING
        /// COUNT = 1 therefore keeps only stops with no earlier 592 or 593 event for the same
        /// ProcessID on the same machine. {0} takes the WHERE clause.
        /// </summary>
        private const string m_pszStatementAlone =
                "\r\nSELECT ExiteTable.DateStop as DateStart , 'Stop' as TypeComplet, ExiteTable.DateStop, '' as Nb, \r\n"
                + "ExiteTable.ParamCount, ExiteTable.OrderNb, ExiteTable.EventID,\r\n"
                + "ExiteTable.Machine, ExiteTable.ProcessID, ExiteTable.Fichier,'' as NomFichierCourt, '--' as PIDCreateur,\r\n"
                + "ExiteTable.NomUser , ExiteTable.NomDomain , ExiteTable.IDSession\r\n"

                + "\r\nFROM \r\n"
                + "( \r\n"
                + "\t(SELECT ET_Events.EventTime as DateStop,\r\n"
                + "\tET_Events.ParamCount as ParamCount, ET_Events.RecordNumber as OrderNb, ET_Events.EventID as EventID,\r\n"
                + "\tET_Events.Computer as Machine, ET_Events.Param1 as ProcessID, '' as Fichier,\r\n"
                + "\tET_Events.Param2 as NomUser , ET_Events.Param3 as  NomDomain , ET_Events.Param4 as IDSession\r\n"
                + "\tFROM ET_Events WHERE ET_Events.EventId = 593 AND ET_Events.ParamCount = 4  AND ET_Events.Source = 'Security'\r\n    {{3}}\t\r\n"
                + "\r\n\tUNION ALL\r\n\r\n"
                + "\tSELECT ET_Events.EventTime as DateStop,\r\n"
                + "\tET_Events.ParamCount as ParamCount, ET_Events.RecordNumber as OrderNb, ET_Events.EventID as EventID,\r\n"
                + "\tET_Events.Computer as Machine, ET_Events.Param1 as ProcessID, ET_Events.Param2 as Fichier, \r\n"
                + "\tET_Events.Param3 as NomUser , ET_Events.Param4 as  NomDomain , ET_Events.Param5  as IDSession\r\n"
                + "\tFROM ET_Events WHERE ET_Events.EventId = 593 AND ET_Events.ParamCount >= 5  AND ET_Events.Source = 'Security'\r\n    {{3}}\t\r\n"
                + "\t) as ExiteTable\r\n"
                + "\r\n\tINNER JOIN\r\n\r\n"
                + "\t(SELECT ET_Events.EventTime as DateStart, ET_Events.Param1 as ProcessID, ET_Events.Computer as Machine\r\n"
                + "\tFROM ET_Events WHERE ET_Events.EventId IN (592,593) AND ET_Events.Source = 'Security'\r\n    {{3}}\t\r\n"
                +"\t) as EnterTable\r\n"
                + "\r\n\tON EnterTable.ProcessID = ExiteTable.ProcessID\r\n\tAND EnterTable.DateStart <= ExiteTable.DateStop "
                + "\r\n\tAND EnterTable.Machine = ExiteTable.Machine\r\n)\r\n{0}\r\n"
                + "\r\nGROUP BY  ExiteTable.ProcessID, ExiteTable.OrderNb, ExiteTable.Machine, ExiteTable.Fichier,\r\n"

                + "ExiteTable.NomUser, ExiteTable.Machine, ExiteTable.NomDomain, ExiteTable.IDSession, \r\n"
                + "ExiteTable.DateStop, ExiteTable.EventID, ExiteTable.ParamCount\r\n" 
                + "HAVING COUNT(ExiteTable.ProcessID) = 1\r\n";

        /// <summary>
        /// Set once in the constructor. It is used as the page name in AddPages and as the RTF
        /// section title in both descriptions.
        /// </summary>
        private readonly string m_pszConfigurationCategory;
        /// <summary>
        /// Each filter is read in Load. Query turns it into a condition on NomUser, NomDomain,
        /// Machine and Fichier, in that order.
        /// </summary>
        private TypeBoolString m_pszUserName, m_pszDomainName, m_NomOrdinateur, m_pszProcess;
        private TypeBoolString m_pszNomFichier;

        private int m_CompletionFilter;
        /// <summary>
        /// When Enabled, this filter loads the process list in Load and makes Query and Description
        /// skip the file filter. Value 0 means approved; any other value means unapproved.
        /// </summary>
        private TypeBool<int> m_ApprovalFilter;

        bool m_ShowChildren;
        /// <summary>
        /// Entries are separated by "|", and a name is split from its value by "ґ". A value may
        /// hold several items separated by "╔". For example, "AґX╔Y|BґZ" yields the items X, Y and
        /// Z.
        /// </summary>
        string m_pszListOfProcess;
        string[] m_CompletionFilterTitles;

        protected override void AddPages()
        {
            // The filter page is added before the base class pages.
            base.AddPage(Properties.Resources.Filter, m_pszConfigurationCategory, typeof(ConfigurationSections.ProcessTrackingSection));
            base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            // The base Load must run first so that GetSection reads from the configuration just
            // loaded.
            base.Load(configuration);

            XmlSection simpleProcessTrackingSection = base.GetSection("ProcessTrackingSection");
            // Each TypeBoolString defaults to null content when its key is absent.
            m_pszUserName = simpleProcessTrackingSection.ReadStringBoolEx("cmbUser", null);
            m_pszDomainName = simpleProcessTrackingSection.ReadStringBoolEx("cmbApplication", null);
            m_NomOrdinateur = simpleProcessTrackingSection.ReadStringBoolEx("cmbMachine", null);
            m_pszProcess = simpleProcessTrackingSection.ReadStringBoolEx("cmbTable", null);
            m_CompletionFilter = simpleProcessTrackingSection.ReadInt("cmbProcDefn", 0);
            m_ApprovalFilter = simpleProcessTrackingSection.ReadIndexBool("cmbProcessActionName", 0);
            m_pszNomFichier = simpleProcessTrackingSection.ReadStringBoolEx("cmbDisplayedOn", null);
            m_ShowChildren = simpleProcessTrackingSection.ReadBool("chkSpecifyTables", false);
            // The key includes the filter value: Value 1 reads "ListOfProcessIndexFilter1". When
            // the filter is off, the list stays empty and Query skips the whole list step.
            m_pszListOfProcess = m_ApprovalFilter.Enabled ? simpleProcessTrackingSection.ReadString(string.Format("ListOfProcessIndexFilter{0}", m_ApprovalFilter.Value), "") : string.Empty;

        }

        public override object GetDocument()
        {
            // GroupFields is indexed even when grouping is disabled, so GroupBy.Value must still
            // be in range.
            ProcessTrackingReport report = new ProcessTrackingReport(GroupFields[GroupBy.Value].FieldName, GroupBy.Enabled);
            report.MinTimeField = "DateStart";
            report.MaxTimeField = "DateStop";
            
            // Called after the time fields are set, so preparation sees them.
            base.PrepareEventReport(report);
            return report;
        }

        /// <summary>
        /// Ignores a null or empty condition. The first condition starts the clause: "a=1" becomes
        /// "\r\nWHERE a=1". Later conditions are merged into it by SqlGenerator.MergeWithAnd.
        /// </summary>
        private void ConcatWithAnd(ref string conditions, string condition)
        {
            if (!string.IsNullOrEmpty(condition))
            {
                if (string.IsNullOrEmpty(conditions))
                {
                    conditions = string.Format("\r\nWHERE {0}", condition);
                }
                else
                {
                    SqlGenerator.MergeWithAnd(ref conditions, condition);
                }
            }
        }

        public override string Query
        {
            get
            {
                // Here we generate query depending on width parameters
                // a) Complete processes
                // b) Only incomplete processes
                // c) Considering process's children
                // d) Filter list of process

                string whereClause = string.Empty;
                
                string queryelement = string.Empty;

                ConcatWithAnd(ref whereClause, m_pszUserName.AddFieldCondition("NomUser"));
                ConcatWithAnd(ref whereClause, m_pszDomainName.AddFieldCondition("NomDomain"));
                ConcatWithAnd(ref whereClause, m_NomOrdinateur.AddFieldCondition("Machine"));
 
                
                // When the approval filter is on, the process list replaces the file filter.
                if(!m_ApprovalFilter.Enabled)
                    ConcatWithAnd(ref whereClause, m_pszProcess.AddFieldCondition("Fichier"));

                // Store the list for filtering all processes within the list
                if (!string.IsNullOrEmpty(m_pszListOfProcess))
                {
                    string szListOfProcess = m_pszListOfProcess;
                    SortedList<string, bool> listOfItems = new SortedList<string, bool>();

                    // An entry without "ґ" has no param[1], and reading it throws
                    // IndexOutOfRangeException.
                    foreach (string szOneProcess in szListOfProcess.Split('|'))
                    {
                        string[] param = szOneProcess.Split(new string[] {"ґ"}, StringSplitOptions.None);
                        if (param[1].Contains("╔"))
                        {
                            string[] itemsOfList = param[1].Split(new string[] {"╔"}, StringSplitOptions.None);
                            for (int i = 0; i < itemsOfList.Length; i++)
                            {
                                // Keys are upper-cased and set through the indexer, so "calc" and
                                // "CALC" become a single entry instead of throwing on a duplicate
                                // key.
                                listOfItems[itemsOfList[i].ToUpper()] = true;
                            }
                        }
                        else
                        {
                            listOfItems[param[1].ToUpper()] = true;
                        }
                    }
                    
                    // The connection is disposed as soon as the temporary table is filled. The
                    // query string built below refers to the table only by its name.
                    using (DbConnectionEx connection = new DbConnectionEx(DatabaseSettings))
                    {
                        TempTable<string> sSimpleProcessTrackinglist = new TempTable<string>("[ISTempTableSimpleProcessTrackinglist]",
                            "", TableDefinition.FieldType.Text);
                        sSimpleProcessTrackinglist.Fill(connection, listOfItems);
                    }

                    // In case of filter approved we consider only children of authorized process
                    ConcatWithAnd(ref whereClause, string.Format("\r\nOR (EnterTable.ProcessID IN (SELECT [param] COLLATE DATABASE_DEFAULT FROM [ISTempTableSimpleProcessTrackinglist]) {0})", 
                        m_ApprovalFilter.Value == 0 ? "AND EnterTable.NomFichier = '--'" : string.Empty));
                }

                string incompleteWhereClause;
                // Copied before the file-name condition is added, so the stop-only part gets its
                // own file condition further down instead of the start-side one. The replaced text
                // comes from DecryptString.
                string stopOnlyWhereClause = whereClause.Replace(NativeLoader.DecryptString(111958), NativeLoader.DecryptString(111982));

                if (m_pszNomFichier.Enabled)
                {
                    // Which format string is used depends on m_ShowChildren. Single quotes are
                    // doubled so the value stays one SQL literal: "a'b" becomes "a''b".
                    ConcatWithAnd(ref whereClause, string.Format(m_ShowChildren ? NativeLoader.DecryptString(112070) : NativeLoader.DecryptString(112006), m_pszNomFichier.Value.Replace("'", "''")));
                    // Stop-only rows pass when their file is the chosen one or '--'.
                    ConcatWithAnd(ref stopOnlyWhereClause, string.Format("EnterTable.Fichier IN ('{0}', '--')", m_pszNomFichier.Value.Replace("'", "''")));
                }

                // 0 shows all processes, 1 only completed ones and 2 only unfinished ones. This
                // order matches m_CompletionFilterTitles, which Description indexes with the same value, so
                // the value must stay between 0 and 2.
                switch (m_CompletionFilter)
                {
                    // The inner join keeps only starts that have a stop. No stop-only rows are
                    // added in this case.
                    case 1:             //'Only completed processes
                        queryelement = string.Format(m_pszStatementWithEnterStop,
                                Properties.Resource.InnerJoinSQLText,
                                whereClause, GetTypeCompleteColumns());
                        break;
                    case 2:             //'Only incompleted processes
                        incompleteWhereClause = whereClause;
                        // This drops starts that the left join matched with a stop, so only
                        // unmatched starts remain. Stops with no start are then appended below.
                        ConcatWithAnd(ref incompleteWhereClause, "ExiteTable.ProcessID IS NULL");
                        queryelement = string.Format(m_pszStatementWithEnterStop,
                                Properties.Resource.LeftJoinText,
                                incompleteWhereClause, GetTypeCompleteColumns());

                        // Appends the stops that have no start to the unmatched starts.
                        queryelement += "\r\n UNION ALL\r\n";
                        queryelement += string.Format(m_pszStatementAlone,
                                    stopOnlyWhereClause);
                        break;
                    // All processes: the left join keeps every start, matched or not, and the
                    // UNION ALL adds the stops that have no start. Values outside 0 to 2 also end
                    // up here.
                    default:
                        queryelement = string.Format(m_pszStatementWithEnterStop,
                                Properties.Resource.LeftJoinText,
                                whereClause, GetTypeCompleteColumns());
                        queryelement += "\r\n UNION ALL\r\n";
                        queryelement += string.Format(m_pszStatementAlone,
                                stopOnlyWhereClause);
                        break;
                }
                // Cleared before GenerateSimpleQuery is called.
                base.WhereAndTimeCondition = string.Empty;

                // This ordering is used only for completed processes sorted by stop date on SQL
                // Server. Every other case sorts by the chosen field from SortFields.
                if (m_CompletionFilter == 1 && EventSortField == 1 && SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider,m_ConnectionString) == SqlGenerator.DbImplementation.SQL)
                    base.OrderClauseField = "DateStart, TypeComplet";
                else
                    base.OrderClauseField = SortFields[EventSortField].FieldName;
                // The group-by text is appended after the whole UNION. "ET_Events.EventTime" is
                // given as the time field.
                return base.GenerateSimpleQuery(queryelement + Properties.Resource.GROUPBYText, string.Empty, "ET_Events.EventTime");
            }
        }

        /// <summary>
        /// Supplies the {2} columns of the first template. Oracle and MySql share one string. SQL
        /// Server and any other implementation get the other.
        /// </summary>
        private string GetTypeCompleteColumns()
        {
            switch (SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString))
            {
                case SqlGenerator.DbImplementation.Oracle:
                case SqlGenerator.DbImplementation.MySql:
                    return NativeLoader.DecryptString(129816);
                case SqlGenerator.DbImplementation.SQL:
                default:
                    return NativeLoader.DecryptString(130190);
            }
        }

        /// <summary>
        /// Lists each active filter as RTF. The list is wrapped in a configuration section only
        /// when it is not empty, and then the base class adds its global descriptions.
        /// </summary>
        public override string Description
        {
            get
            {
                string pszFilter = string.Empty;

                // m_CompletionFilter selects the title, so a value outside 0 to 2 throws here.
                pszFilter += RtfHelper.GetBoolSectionDescription(m_CompletionFilterTitles[m_CompletionFilter]);
                pszFilter += m_pszUserName.AddConditionDescription(string.Format(Properties.Resources.EmptyDescriptionText, Properties.Resources.UserName));
                pszFilter += m_pszDomainName.AddConditionDescription(string.Format(Properties.Resources.EmptyDescriptionText, Properties.Resources.DomainName));
                pszFilter += m_NomOrdinateur.AddConditionDescription(string.Format(Properties.Resources.EmptyDescriptionText, Properties.Resources.ComputerName));
                pszFilter += m_pszNomFichier.AddConditionDescription(string.Format(Properties.Resources.EmptyDescriptionText, Properties.Resources.ProcessID));
                // "Display children" is listed only when a file-name filter is active, because
                // that is the only place the query uses m_ShowChildren.
                pszFilter += m_ShowChildren && m_pszNomFichier.Enabled ? RtfHelper.GetBoolSectionDescription(Properties.Resources.DisplayChildren) : string.Empty;
                // Hidden when the approval filter is on, matching the way Query ignores the file
                // filter in that case.
                pszFilter += !m_ApprovalFilter.Enabled ? m_pszProcess.AddConditionDescription(string.Format(Properties.Resources.EmptyDescriptionText, Properties.Resources.FileName)) : string.Empty;
                // The same approval wording is used in DescriptionReportFooter.
                pszFilter += m_ApprovalFilter.AddConditionDescription(
                    string.Format(Properties.Resources.EmptyDescriptionText, Properties.Resources.Filter),
                    m_ApprovalFilter.Value == 0 ? Properties.Resources.Approved : Properties.Resources.Unapproved);

                if (pszFilter != string.Empty)
                {
                    pszFilter = RtfHelper.GetSectionDescription(m_pszConfigurationCategory, pszFilter);
                }
                
                return base.AddEventGlobalDescriptions(pszFilter);
            }
        }

        /// <summary>
        /// Shows the approval filter and, when it is enabled and a list was loaded, each process
        /// entry as a name and value. It returns an empty string when there is nothing to show.
        /// </summary>
        public override string DescriptionReportFooter
        {
            get
            {

                string pszFilter = m_ApprovalFilter.AddConditionDescription(
                    string.Format(Properties.Resources.EmptyDescriptionText, Properties.Resources.Filter),
                    m_ApprovalFilter.Value == 0 ? Properties.Resources.Approved : Properties.Resources.Unapproved);
                if (m_ApprovalFilter.Enabled && !string.IsNullOrEmpty(m_pszListOfProcess))
                {
                    string szRtf = string.Empty;
                    string szListOfProcess = m_pszListOfProcess;
                    // The test is "> 0", so a list that starts with "ґ" keeps its "╔" separators.
                    if (szListOfProcess.IndexOf("ґ") > 0)
                    {
                        // A copy is changed, so a later Query call still splits the loaded list
                        // at "╔".
                        szListOfProcess = szListOfProcess.Replace("╔", "\r\n");
                    }
                    foreach (string szOneProcess in szListOfProcess.Split(new string[] {"|"}, StringSplitOptions.None))
                    {
                        string[] param = szOneProcess.Split(new string[] {"ґ"}, StringSplitOptions.None);
                        // Each entry is shown as "name:" followed by its value. A value that held
                        // several items is shown one item per line after the replacement above.
                        szRtf += RtfHelper.GetBoolSectionDescription(param[0] + ":    ", param[1]); 

                    }
                    szRtf = RtfHelper.GetSectionDescription(Properties.Resources.ListOfProcesses, szRtf);
                    // The RTF \line control word puts the list below the approval filter text.
                    pszFilter +=  @"\line " + szRtf;
                }

                if (pszFilter != string.Empty)
                {
                    pszFilter = RtfHelper.GetSectionDescription(m_pszConfigurationCategory, pszFilter);
                }

                if (!string.IsNullOrEmpty(pszFilter))
                {
                    return RtfHelper.GetFormatGlobalDescription(pszFilter);
                }

                return string.Empty;
            }
        }

        public ProcessTrackingConfig()
            : base() 
        {
            m_pszConfigurationCategory = Properties.Resources.Configuration;

            // The order sets the GroupBy.Value indexes: 0 user, 1 computer, 2 domain, 3 file.
            m_GroupFields = new SortGroupField[]
            {
                 new SortGroupField(Properties.Resources.UserName, "NomUser", true, null, null, false),
                 new SortGroupField(Properties.Resources.Computer, "Machine", true, null, null, false),       
                 new SortGroupField(Properties.Resources.DomainName, "NomDomain", true, null, null, false),
                 new SortGroupField(Properties.Resources.FileName, "Fichier", true, null, null, false)
            };

            // The order must match the m_CompletionFilter values: 0 for all, 1 for completed and 2 for
            // incomplete.
            m_CompletionFilterTitles = new string[]
            {
                Properties.Resources.AllProcesses,
                Properties.Resources.OnlyFullProcesses,
                Properties.Resources.OnlyIncompleteProcesses
            };
        }

        /// <summary>
        /// Assigned only in the constructor and returned as-is by GroupFields.
        /// </summary>
        private SortGroupField[] m_GroupFields;
    }
}
