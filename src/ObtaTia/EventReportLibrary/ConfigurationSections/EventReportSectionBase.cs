using System.Collections.Generic;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// Base of the event report pages whose lists read the values of the events. Each list item
    /// that the page registers with AddLocalCondition adds, while it is checked and holds a
    /// value, a condition on its field to the page's local conditions; the query of each list
    /// (GenerateQuery) reads the distinct values of its field under the conditions of the other
    /// items, so that the lists narrow each other. UpdateQueries rebuilds them; it runs whenever
    /// the page hears a change.
    /// </summary>
    public class EventReportSectionBase : ConfigurationSection
    {
        private const string EventTable = "ET_Events";

        private readonly Dictionary<CheckComboConfig, string> m_Fields = new Dictionary<CheckComboConfig, string>();
        private readonly Dictionary<ConditionListItem, CheckComboConfig> m_ConditionItems = new Dictionary<ConditionListItem, CheckComboConfig>();

        protected virtual void UpdateQueries()
        {
        }

        public override void ReceiveChangeNotification(string SourceItem, ConfigurationControl configControl, object param)
        {
            base.ReceiveChangeNotification(SourceItem, configControl, param);
            UpdateQueries();
        }

        /// <summary>
        /// Starts the local conditions anew.
        /// </summary>
        protected void ResetLocalConditions()
        {
            LocalConditions.Clear();
            m_ConditionItems.Clear();
            m_Fields.Clear();
        }

        protected void AddLocalCondition(CheckComboConfig item, string field)
        {
            AddLocalCondition(item, field, false);
        }

        /// <summary>
        /// Registers an item on a field; with partial set, its value matches any value that
        /// contains it.
        /// </summary>
        protected void AddLocalCondition(CheckComboConfig item, string field, bool partial)
        {
            m_Fields[item] = field;
            string value = item.SelectedText;
            if (item.Checked && !string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(field))
            {
                string text = value.Replace("'", "''");
                ConditionListItem condition = new ConditionListItem(partial
                    ? string.Format("{0} LIKE '%{1}%'", field, text)
                    : string.Format("{0} = '{1}'", field, text));
                LocalConditions.Add(condition);
                m_ConditionItems[condition] = item;
            }
        }

        /// <summary>
        /// Registers an item under a name, with the field its condition tests.
        /// </summary>
        protected void AddLocalCondition(CheckComboConfig item, string name, string field)
        {
            AddLocalCondition(item, field, false);
            if (!string.IsNullOrEmpty(name))
            {
                m_Fields[item] = field;
            }
        }

        /// <summary>
        /// The local conditions but those of the given item, each opened with AND.
        /// </summary>
        protected string GetLocalCondition(CheckComboConfig excludedItem)
        {
            string conditions = string.Empty;
            foreach (ConditionListItem condition in LocalConditions)
            {
                CheckComboConfig item;
                if (!m_ConditionItems.TryGetValue(condition, out item) || item != excludedItem)
                {
                    conditions += " AND " + condition.Condition;
                }
            }
            return conditions;
        }

        protected string GenerateQuery(CheckComboConfig item)
        {
            string field;
            return GenerateQuery(item, m_Fields.TryGetValue(item, out field) ? field : item.DisplayMember);
        }

        /// <summary>
        /// Gives the item the query of its list: the query itself when the text is one; else the
        /// distinct values of a field (of ET_Events, or of the table that qualifies it) under the
        /// other items' conditions. A field with {0} is a condition on the item's value: its list
        /// then reads the values of the field the condition tests.
        /// </summary>
        protected string GenerateQuery(CheckComboConfig item, string field)
        {
            string query;
            if (field.TrimStart().StartsWith("SELECT", System.StringComparison.OrdinalIgnoreCase))
            {
                query = field;
            }
            else
            {
                string column = field.Contains("{0}") ? field.Substring(0, field.IndexOfAny(new[] { ' ', '=' })).Trim() : field;
                int dot = column.LastIndexOf('.');
                string table = dot > 0 ? column.Substring(0, dot) : EventTable;
                query = string.Format("SELECT DISTINCT {0} FROM {1} WHERE {0} IS NOT NULL{2} ORDER BY {0}",
                    column, table, GetLocalCondition(item));
            }
            item.Query = query;
            return query;
        }

        /// <summary>
        /// Shows in the label the minutes of a duration item as hours and minutes: 90 shows
        /// "1:30 h"; a value that is no number shows nothing.
        /// </summary>
        protected void ConvertMinuteInHour(CheckOperatorListConfig item, DevExpress.XtraEditors.LabelControl label)
        {
            int minutes;
            label.Text = int.TryParse(item.SelectedText, out minutes) ? string.Format("{0}:{1:00} h", minutes / 60, minutes % 60) : string.Empty;
        }
    }
}
