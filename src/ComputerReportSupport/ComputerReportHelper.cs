/*
 * Turns the saved snapshot-report sort and filter settings into SQL fragments and RTF report text
 * for a database report configuration. LoadParameters reads the sort section and then the filter
 * section into the fields. The where clause, order-by text, grouping field, extra view and
 * description builders all read those fields, so they reflect whatever LoadParameters last loaded.
 * AddComputerPages and DefaultGroupFields are static and serve the configuration's page setup and
 * group list without needing an instance.
 */
#region Using directives

using System;
using System.Windows.Forms;

using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentConfigurations.Properties;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary.DocumentConfigurations;

using DevExpress.XtraReports.UI;

#endregion

namespace ComputerReportSupport
{
    internal class ComputerReportHelper
    {
        /// <summary>
        /// Owning configuration; it supplies the settings sections, the database connection
        /// settings and the SortFields list that the sort indexes point into.
        /// </summary>
        protected ObtaTia.DocumentConfigurations.DocumentConfigurations.DatabaseReportConfiguration reportConfiguration;

        /// <summary>
        /// Index into reportConfiguration.SortFields of the primary sort column; -1 makes
        /// BuildSortFields fall back to the computer name.
        /// </summary>
        protected int sortFieldIndex;

        /// <summary>
        /// Optional second sort column; its Value indexes SortFields and is used only when Enabled.
        /// </summary>
        protected TypeBool<int> secondarySortIndex;

        /// <summary>
        /// 0 groups by domain, any other value by AD container.
        /// </summary>
        protected int groupFieldIndex;
        /// <summary>
        /// 0 means ascending, any other value descending; it drives both the SQL order and the
        /// report's group order.
        /// </summary>
        protected int sortDescending;

        /// <summary>
        /// Value 0 selects workstations, any other value servers.
        /// </summary>
        protected TypeBool<int> computerLevel;
        /// <summary>
        /// Text filters from the filter section; each supplies its own SQL condition and
        /// description text.
        /// </summary>
        protected TypeBoolString computerName;
        protected TypeBoolString domain;
        protected TypeBoolString adContainer;
        protected TypeBoolString subnet;

        /// <summary>
        /// Group fields offered on the sort and group page
        /// </summary>
        public static DatabaseReportConfiguration.SortGroupField[] DefaultGroupFields = new DatabaseReportConfiguration.SortGroupField[]
                   {
                       new DatabaseReportConfiguration.SortGroupField(Resources.Domain, DatabaseFields.Domain),
                       new DatabaseReportConfiguration.SortGroupField(Resources.ADContainer, DatabaseFields.Container)
                   };

        /// <summary>
        /// Only stores the parent; no settings are read until LoadParameters runs.
        /// </summary>
        public ComputerReportHelper(ObtaTia.DocumentConfigurations.DocumentConfigurations.DatabaseReportConfiguration parent)
        {
            reportConfiguration = parent;
        }

        /// <summary>
        /// BuildFilterDescription: description of the computer filter
        /// </summary>
        public string BuildFilterDescription()
        {
            // Each condition's description is appended in turn, so the text follows the order
            // level, name, domain, container, subnet.
            string filter = string.Empty;

            // The level is described by the Workstations or Servers label rather than its raw
            // index.
            filter += computerLevel.AddConditionDescription(Resources.Level,
                computerLevel.Value == 0 ? Resources.Workstations : Resources.Servers);

            filter += computerName.AddConditionDescription(Resources.ComputerName, computerName.DisplayValue);
            filter += domain.AddConditionDescription(Resources.Domain);
            filter += adContainer.AddConditionDescription(Resources.ADContainer);
            filter += subnet.AddConditionDescription(Resources.Subnet);

            // The Computer filter heading is added only when some condition produced text, so an
            // unfiltered report gets no empty section.
            if (filter != string.Empty)
                filter = RtfHelper.GetSectionDescription(Resources.ComputerFilter, filter);
            return filter;
        }

        /// <summary>
        /// BuildGlobalDescription: global description shown on the report
        /// </summary>
        public string BuildGlobalDescription(string sectionDescription, string titleHeader)
        {
            string globalDescription = string.Empty;

            // Title header, section description and filter description are merged in that order
            // with a blank line as the separator.
            SqlGenerator.MergeWithSeparator(ref globalDescription, RtfHelper.GetTitleHeader(titleHeader), "\n\n");
            SqlGenerator.MergeWithSeparator(ref globalDescription, sectionDescription, "\n\n");
            SqlGenerator.MergeWithSeparator(ref globalDescription, BuildFilterDescription(), "\n\n");

            // Closes the merged text with an RTF paragraph mark before the global formatting is
            // applied.
            globalDescription += @"\par";
            return RtfHelper.GetFormatGlobalDescription(globalDescription);
        }

        /// <summary>
        /// BuildWhereClause: filter conditions of the snapshot reports
        /// </summary>
        public string BuildWhereClause() //filter conditions
        {
            // The level and name-pattern conditions built here start with " AND ", so the result
            // is meant to follow an existing WHERE clause.
            string sqlQuery = string.Empty;
            if (computerLevel.Enabled)
                sqlQuery += " AND " + (computerLevel.Value == 0 ? DatabaseQueries.OSWorkstationSQL : DatabaseQueries.OSServerSQL);

            // A name containing a group marker becomes a LIKE pattern; any other name goes through
            // the filter's own AddCondition.
            if (computerName.Enabled &&
                (computerName.Value.Contains(ComputerFilterSection.CN_SUFFIX_GROUP) ||
                 computerName.Value.Contains(ComputerFilterSection.CN_PREFIX_GROUP)))
            {
                // Each suffix, prefix and nth marker becomes %, and single quotes are doubled to
                // keep the value inside the SQL literal, so PC'1 becomes PC''1.
                string likePattern =
                    computerName.Value.Replace(ComputerFilterSection.CN_SUFFIX_GROUP, "%")
                        .Replace(ComputerFilterSection.CN_PREFIX_GROUP, "%")
                        .Replace(ComputerFilterSection.NTH_GROUP, "%")
                        .Replace("'", "''");
                // The collation clause is chosen for the configured provider and connection string
                // so that the LIKE match ignores case.
                DatabaseConnectionSettings settings = reportConfiguration.DatabaseSettings;
                sqlQuery += String.Format(" AND d.ComputerName LIKE '{0}' {1} ", likePattern, SqlGenerator.GetCaseInsensitiveCollation(
                    SqlGenerator.GetDatabaseImplementation(settings.DatabaseProvider, settings.ConnectionString)));
            }
            else
                sqlQuery += computerName.AddCondition("d.ComputerName");

            sqlQuery += domain.AddCondition("d.Domain");
            sqlQuery += adContainer.AddCondition("d.Container");
            sqlQuery += subnet.AddCondition("d.Subnet");

            return sqlQuery;
        }

        /// <summary>
        /// LoadParameters: reads the sort and filter settings of the snapshot reports
        /// </summary>
        public void LoadParameters()
        {
            // Defaults of 0 mean the first sort field, ascending, grouped by domain, with no
            // secondary sort.
            XmlSection section = reportConfiguration.GetSection( SectionNames.SnapshotComputerSortSection );
			sortFieldIndex = section.ReadInt( ComputerSortSection.SortFieldIndex, 0 );
            secondarySortIndex = section.ReadIndexBool(ComputerSortSection.SecondarySortField, 0);
			sortDescending = section.ReadInt( ComputerSortSection.SortOrder, 0 );
			groupFieldIndex = section.ReadInt( ComputerSortSection.GroupField, 0 );

            section = reportConfiguration.GetSection( SectionNames.SnapshotComputerFilterSection );
            // Text filters that are absent from the section fall back to NoValue.
            computerLevel = section.ReadIndexBool(ComputerFilterSection.OS, 0);
			computerName = section.ReadStringBoolEx( ComputerFilterSection.ComputerName, ComputerFilterSection.NoValue );
			domain = section.ReadStringBoolEx( ComputerFilterSection.Domain, ComputerFilterSection.NoValue );
			adContainer = section.ReadStringBoolEx( ComputerFilterSection.Container, ComputerFilterSection.NoValue );
			subnet = section.ReadStringBoolEx( ComputerFilterSection.Subnet, ComputerFilterSection.NoValue );
        }

        /// <summary>
        /// GetGroupingField
        /// </summary>
        public string GetGroupingField()
        {
            // Index 0 maps to Domain and any other value to Container, the same order as
            // DefaultGroupFields.
            return (groupFieldIndex == 0 ? DatabaseFields.Domain : DatabaseFields.Container);
        }

        /// <summary>
        /// GetSelectFrom: additional views of the snapshot reports
        /// </summary>
        public string GetSelectFrom() //connection clause
        {
            // The subnet filter needs the subnet view in the FROM list, so ", " plus the view is
            // returned to be appended; otherwise the result is empty.
            return (subnet.Enabled ? ", " + DatabaseViews.CSubnet : "");
        }

        /// <summary>
        /// AddComputerPages
        /// </summary>
        public static void AddComputerPages(DatabaseReportConfiguration parent)
        {
            // The filter page is added only when the parent shows the computer filter, while the
            // sort and group page is always added with the parent's sort and group lists.
            if (parent.DisplaySectionComputerFilter)
                parent.AddPage(ReportNames.ReportTitles.ComputerSelection, Resources.ComputerFilter,
                               typeof (ComputerFilterSection));
            parent.AddPage(ReportNames.ReportTitles.ColumnsSort, Resources.SortGroup,
                           typeof (ComputerSortSection), parent.SortFields, parent.GroupFields);
        }

        /// <summary>
        /// GroupFieldSortOrder
        /// </summary>
        public XRColumnSortOrder GetSortOrder()
        {
            // Uses the same flag as BuildSortFields so the report's group order matches the SQL
            // ordering.
            return (sortDescending == 0 ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending);
        }

        /// <summary>
        /// SelectedSortFields
        /// </summary>
        public string BuildSortFields()
        {
            // The same direction keyword is appended to both the primary and the secondary field.
            string orderType = (sortDescending == 0 ? DatabaseKeywords.Ascending : DatabaseKeywords.Descending);

            // With no configuration, no sort list, or an index of -1, sorting falls back to the
            // computer name.
            if (reportConfiguration == null || reportConfiguration.SortFields == null || sortFieldIndex == -1)
                return DatabaseFields.ComputerName + orderType;

            // For example, sortFieldIndex 2 with sortDescending 1 yields the third SortFields
            // entry's FieldName followed by the descending keyword.
            string orderby = reportConfiguration.SortFields[sortFieldIndex].FieldName + orderType;

            // The secondary field follows a comma, so with both fields set the result reads
            // primary field, direction, then a comma, the secondary field and the same direction.
            if (secondarySortIndex.Enabled)
                orderby += ", " + reportConfiguration.SortFields[secondarySortIndex.Value].FieldName + orderType;
            return orderby;
        }
    }
}
