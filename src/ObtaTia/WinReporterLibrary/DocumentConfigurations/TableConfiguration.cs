using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary.DatabaseHelper.SchemaHandling;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;

namespace ObtaTia.WinReporterLibrary.DocumentConfigurations
{
    /// <summary>
    /// Base of the inventory table reports: for the chosen snapshot, the rows of the table whose
    /// definition the configuration's display name names, with that definition's fields, for the
    /// computers the filter page chooses, grouped and sorted as the sort page says. Each row
    /// shows the name of its computer first.
    /// </summary>
    public abstract class TableConfiguration : ComputerReportConfiguration
    {
        /// <summary>
        /// The name of the table: the configuration's display name.
        /// </summary>
        private string DefinitionName
        {
            get
            {
                object[] attributes = GetType().GetCustomAttributes(typeof(DisplayAttribute), false);
                return attributes.Length == 0 ? GetType().Name : ((DisplayAttribute)attributes[0]).DisplayName;
            }
        }

        /// <summary>
        /// The table definition named by the display name; null when the database has none.
        /// </summary>
        protected TableDefinition Table
        {
            get { return new DatabaseDefinition().GetTable(DefinitionName); }
        }

        /// <summary>
        /// The fields of the table that have a column, in the order of the definition.
        /// </summary>
        private static List<FieldDefinition> GetFields(TableDefinition table)
        {
            List<FieldDefinition> fields = new List<FieldDefinition>();
            foreach (FieldDefinition field in table.Fields)
            {
                if (!String.IsNullOrEmpty(field.Name))
                {
                    fields.Add(field);
                }
            }
            return fields;
        }

        private string QuoteName(string name)
        {
            return SchemaHandler.QuoteName(name, m_DatabaseImplementation);
        }

        /// <summary>
        /// The table's rows (t) of the snapshot, with the group field and name of their computer
        /// (g), for the computers (d) that the filter keeps; the views the filter adds are joined
        /// to d alone, so that they add no rows.
        /// </summary>
        public override string Query
        {
            get
            {
                TableDefinition table = Table;
                if (table == null)
                {
                    throw new InvalidOperationException(Properties.Resources.NoTableDefinition + " " + DefinitionName);
                }
                string select = "SELECT g.{0}, g." + DatabaseFields.ComputerName;
                foreach (FieldDefinition tableField in GetFields(table))
                {
                    select += ", t." + QuoteName(tableField.Name);
                }
                string template = select
                    + " FROM " + QuoteName(table.TableName) + " t INNER JOIN " + DatabaseViews.Computers + " g ON g." + SnapshotTable.SnapshotField + " = t." + SnapshotTable.SnapshotField
                    + " AND g." + ComputerDomainTable.ComputerField + " = t." + ComputerDomainTable.ComputerField
                    + " WHERE t." + SnapshotTable.SnapshotField + " = {3} AND t." + ComputerDomainTable.ComputerField + " IN (SELECT d." + ComputerDomainTable.ComputerField
                    + " FROM " + DatabaseViews.Computers + " d{1} WHERE d." + SnapshotTable.SnapshotField + " = {3}{2}){4}{5}";
                return GenerateSimpleQuery(template, String.Empty);
            }
        }

        /// <summary>
        /// The computer name, then each field of the table.
        /// </summary>
        public override SortGroupField[] SortFields
        {
            get
            {
                List<SortGroupField> sortFields = new List<SortGroupField>();
                sortFields.Add(new SortGroupField(ObtaTia.DocumentConfigurations.Properties.Resources.ComputerName, DatabaseFields.ComputerName));
                TableDefinition table = Table;
                if (table != null)
                {
                    foreach (FieldDefinition tableField in GetFields(table))
                    {
                        sortFields.Add(new SortGroupField(tableField.DisplayName, "t." + QuoteName(tableField.Name)));
                    }
                }
                return sortFields.ToArray();
            }
        }

        public override object DataSource
        {
            get
            {
                return new QueryDataTable(m_ConnectionString, m_DatabaseProvider, Query);
            }
        }

        public override string Description
        {
            get
            {
                return AddGlobalDescriptions(String.Empty);
            }
        }

        /// <summary>
        /// A report with a column for the computer name and for each field of the table, its rows
        /// grouped by the group field.
        /// </summary>
        public override object GetDocument()
        {
            TableDefinition table = Table;
            ReportBase report = new ReportBase();
            PageHeaderBand header = new PageHeaderBand();
            GroupHeaderBand group = new GroupHeaderBand();
            DetailBand detail = new DetailBand();

            string groupField = GroupingField;
            group.GroupFields.Add(new GroupField(groupField, XRColumnSortOrder.Ascending));
            XRLabel groupLabel = new XRLabel();
            groupLabel.DataBindings.Add("Text", null, groupField);
            group.Controls.Add(groupLabel);

            ReportBase.AddColumn(header, detail, ObtaTia.DocumentConfigurations.Properties.Resources.ComputerName, DatabaseFields.ComputerName);
            if (table != null)
            {
                foreach (FieldDefinition field in GetFields(table))
                {
                    ReportBase.AddColumn(header, detail, field.DisplayName, field.Name);
                }
            }

            report.Bands.AddRange(new Band[] { header, group, detail });
            PrepareDatabaseReport(report);
            return report;
        }
    }
}
