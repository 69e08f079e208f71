using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.ConfigurationSections;

namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    /// <summary>
    /// Base of the event report configurations. It adds the event page (period, grouping and
    /// sorting) before the database pages, and fills the numbered slots of a configuration's
    /// query template:
    /// {0} the group field followed by ", " when the report is grouped, else nothing;
    /// {1} the alias "e" of the event table, which the configurations' conditions use;
    /// {2} nothing (the place of extra fixed filters);
    /// {3} the configuration's condition with WhereAndTimeCondition, joined by AND and opened with
    ///     AND, or with WHERE where the template has no WHERE of its own;
    /// {4} WhereGroup, opened with AND, when set;
    /// {5} the ORDER BY clause.
    /// </summary>
    public abstract class EventLogReportConfiguration : DatabaseReportConfiguration
    {
        protected TypeBool<int> GroupBy = new TypeBool<int>(false, 0);
        protected int EventSortField;

        /// <summary>
        /// A condition that restricts the rows to the chosen group; empty for none.
        /// </summary>
        protected string WhereGroup = string.Empty;

        /// <summary>
        /// The ORDER BY terms: they follow the group field; beginning with a comma they also
        /// follow the chosen sort field; empty, only the group field orders the rows.
        /// </summary>
        protected string OrderClauseField = string.Empty;

        private string m_ExtraCondition = string.Empty;
        private int m_Period;
        private int m_Days = 7;
        private DateTime m_From = DateTime.MinValue;
        private DateTime m_To = DateTime.MaxValue;

        protected override void AddPages()
        {
            AddPage("Events", Properties.Resources.Time, typeof(EventSection), SortFields, GroupFields);
            base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);
            XmlSection section = GetSection("EventSection");
            m_Period = section.ReadInt("Period", 0);
            m_Days = section.ReadInt("Days", 7);
            m_From = ReadDate(section, "From", DateTime.MinValue);
            m_To = ReadDate(section, "To", DateTime.MaxValue);
            GroupBy = section.ReadIndexBool("GroupBy", 0);
            EventSortField = section.ReadInt("SortField", 0);
        }

        private static DateTime ReadDate(XmlSection section, string name, DateTime defaultValue)
        {
            DateTime value;
            return DateTime.TryParse(section.ReadString(name, null), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : defaultValue;
        }

        /// <summary>
        /// The condition the configuration adds to the event filter and the condition on the
        /// period, each opened with AND. Set, it takes the configuration's own condition.
        /// </summary>
        protected string WhereAndTimeCondition
        {
            get { return AndConditions(new[] { "EventTime" }); }
            set { m_ExtraCondition = value ?? string.Empty; }
        }

        private string AndConditions(string[] timeFields)
        {
            string conditions = string.Empty;
            if (m_ExtraCondition.Length > 0)
            {
                conditions += " AND " + m_ExtraCondition;
            }
            foreach (string timeField in timeFields)
            {
                conditions += TimeCondition(timeField);
            }
            return conditions;
        }

        /// <summary>
        /// The condition on the chosen period for a time field, opened with AND.
        /// </summary>
        protected string TimeCondition(string timeField)
        {
            switch (m_Period)
            {
                case 1:
                    return string.Format(" AND {0} >= {1}", timeField, GetSqlTime(DateTime.Today.AddDays(-m_Days), SqlGenerator.DateTimeImplementation.Specific));
                case 2:
                    return string.Format(" AND {0} >= {1} AND {0} <= {2}", timeField,
                        GetSqlTime(m_From, SqlGenerator.DateTimeImplementation.Specific), GetSqlTime(m_To, SqlGenerator.DateTimeImplementation.Specific));
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 1 when the chosen period starts at a date (DateTimeBegin), 0 when it starts with the
        /// first event.
        /// </summary>
        protected int BeginMode
        {
            get { return m_Period == 0 ? 0 : 1; }
        }

        protected DateTime DateTimeBegin
        {
            get { return m_Period == 1 ? DateTime.Today.AddDays(-m_Days) : m_From; }
        }

        /// <summary>
        /// 1 when the chosen period ends at a date (DateTimeEnd), 0 when it ends with the last
        /// event.
        /// </summary>
        protected int EndMode
        {
            get { return m_Period == 2 ? 1 : 0; }
        }

        protected DateTime DateTimeEnd
        {
            get { return m_To; }
        }

        /// <summary>
        /// The chosen group field, or null when the report is not grouped.
        /// </summary>
        private SortGroupField GroupingField
        {
            get
            {
                SortGroupField[] fields = GroupFields;
                return GroupBy.Enabled && fields != null && GroupBy.Value >= 0 && GroupBy.Value < fields.Length && fields[GroupBy.Value].GroupField
                    ? fields[GroupBy.Value] : null;
            }
        }

        private string OrderBy
        {
            get
            {
                SortGroupField grouping = GroupingField;
                string order = grouping == null ? string.Empty : grouping.FieldName;
                if (OrderClauseField.StartsWith(","))
                {
                    SortGroupField[] sortFields = SortFields;
                    if (sortFields != null && EventSortField >= 0 && EventSortField < sortFields.Length)
                    {
                        SqlGenerator.MergeWithComa(ref order, sortFields[EventSortField].FieldName);
                    }
                    order = order.Length > 0 ? order + OrderClauseField : OrderClauseField.Substring(1);
                }
                else
                {
                    SqlGenerator.MergeWithComa(ref order, OrderClauseField);
                }
                return order.Length > 0 ? "ORDER BY " + order : string.Empty;
            }
        }

        protected string GenerateSimpleQuery(string queryTemplate)
        {
            return GenerateSimpleQuery(queryTemplate, string.Empty);
        }

        /// <summary>
        /// Fills the template's slots (see the class); the time fields are those the period
        /// applies to, EventTime when none is given.
        /// </summary>
        protected string GenerateSimpleQuery(string queryTemplate, string condition, params string[] timeFields)
        {
            SortGroupField grouping = GroupingField;
            string where = (condition ?? string.Empty).Trim();
            string more = AndConditions(timeFields.Length > 0 ? timeFields : new[] { "EventTime" });
            if (where.Length == 0 && more.Length > 0 && !Regex.IsMatch(queryTemplate, @"\bWHERE\b", RegexOptions.IgnoreCase))
            {
                more = "WHERE" + more.Substring(" AND".Length);
            }
            where = (where.Length > 0 && !where.StartsWith("WHERE", StringComparison.OrdinalIgnoreCase) && !where.StartsWith("AND", StringComparison.OrdinalIgnoreCase) ? "AND " : string.Empty) + where + more;

            return string.Format(queryTemplate,
                grouping == null ? string.Empty : grouping.FieldName + ", ",
                "e",
                string.Empty,
                where,
                WhereGroup.Length > 0 ? " AND " + WhereGroup : string.Empty,
                OrderBy);
        }

        /// <summary>
        /// Prepares an event report: the common report values, its data read with the query, and
        /// its grouping when the configuration chose one and the report has none.
        /// </summary>
        protected void PrepareEventReport(EventReportBase report)
        {
            PrepareDatabaseReport(report);
            SortGroupField grouping = GroupingField;
            if (grouping != null && string.IsNullOrEmpty(report.GroupField))
            {
                report.GroupField = grouping.FieldName;
            }
            QueryDataSetBase data = report.DataSource as QueryDataSetBase;
            if (data != null)
            {
                data.Fill(m_ConnectionString, m_DatabaseProvider, Query);
            }
        }

        /// <summary>
        /// Completes a configuration's description with the period and the grouping, as RTF.
        /// </summary>
        protected string AddEventGlobalDescriptions(string sectionDescription)
        {
            string period = m_Period == 1 ? string.Format("{0} {1}", EventSection.Periods[1], m_Days)
                : m_Period == 2 ? string.Format("{0} {1} {2} {3}", m_From, Properties.Resources.to, m_To, string.Empty).Trim()
                : EventSection.Periods[0];
            string description = RtfHelper.GetBoolSectionDescription(Properties.Resources.Time + ":", period);
            SortGroupField grouping = GroupingField;
            if (grouping != null)
            {
                description += RtfHelper.GetBoolSectionDescription(Properties.Resources.DisplayBy + ":", grouping.DisplayName);
            }
            SqlGenerator.MergeWithSeparator(ref description, sectionDescription, "\n");
            return RtfHelper.GetFormatGlobalDescription(description);
        }
    }
}
