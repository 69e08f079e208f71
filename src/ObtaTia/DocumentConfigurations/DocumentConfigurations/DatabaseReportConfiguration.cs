/*
 * Base class for report configurations whose data comes from a database. Load reads the connection
 * string and provider from the configuration XML, with SqlServerProvider as the default provider.
 * It then resolves a database implementation from those two values. The protected SQL helpers pass
 * that implementation to SqlGenerator, so derived queries get provider-specific SQL only after
 * Load has run. PrepareDatabaseReport copies this configuration's state onto a report. GetSnapshot
 * turns a saved snapshot choice into a SubjectID taken from a caller-supplied table.
 */
using System;

using DevExpress.XtraPrinting;
using System.Xml;
using System.Data;

using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.DocumentConfigurations.DocumentConfigurations
{
	public abstract class DatabaseReportConfiguration : ReportConfiguration
	{
		protected string m_DatabaseProvider;
		protected string m_ConnectionString;
        /// <summary>
        /// Set only in Load, from the provider and connection string; until then it holds the
        /// enum's default value, and every SQL helper below reads it.
        /// </summary>
        protected SqlGenerator.DbImplementation m_DatabaseImplementation;

        public abstract string Query { get; }

		/// <summary>
		/// The database page is always added first and the document generation page last; the
		/// layout page is skipped when RawModeOnly is true.
		/// </summary>
		protected override void AddPages() 
		{
			AddPage(Language.DocumentConfigurations_Database, ObtaTia.DocumentConfigurations.Properties.Resources.Database,
				typeof(DatabaseSection), false, Profile);
			if (!RawModeOnly)
			{
				AddPage(Language.DocumentConfigurations_Layout, Properties.Resources.ReportLayout,
					typeof(ReportLayoutSection), false);
			}
			AddPage(Language.DocumentConfigurations_DocumentGeneration, ObtaTia.DocumentConfigurations.Properties.Resources.DocumentGeneration, 
				typeof(DocumentGenerationSection), true, Title);
		}

        public DatabaseConnectionSettings DatabaseSettings
        {
            get
            {
                // Builds a new settings object on each read, so it reflects the current connection
                // string and provider fields.
                return new DatabaseConnectionSettings(m_ConnectionString, m_DatabaseProvider);
            }
        }

		public override void Load(XmlDocument configuration)
		{
			base.Load (configuration);
			m_ConnectionString = ReadString("ConnectionString", "");
			m_DatabaseProvider = ReadString("DatabaseProvider", DatabaseSettingsControl.SqlServerProvider);
            // Must follow the two reads above, because the implementation is derived from both
            // values.
            m_DatabaseImplementation = SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString);
			// When a derived class sets DisableRawMode to true, RawDataMode is forced false and
			// any saved value is ignored.
			RawDataMode = !DisableRawMode && ReadBool("RawDataMode", false);
			SimplifiedDesign = ReadBool("SimplifiedDesign", false);

			// The three file-generation choices are read only in silent mode; otherwise those
			// properties keep whatever values they already had.
			if (SilentMode)
			{
				XmlSection section = GetSection("GenerationOfFiles");
				FileToGenerate1 = section.ReadStringBool("Calculate1", null);
				FileToGenerate2 = section.ReadStringBool("Calculate2", null);
				FileToGenerate3 = section.ReadStringBool("Calculate3", null);
			}
		}

		/// <summary>
		/// Query is implemented by derived classes and may throw; any exception is replaced with a
		/// fixed message, so reading this property does not fail.
		/// </summary>
		public override string DebugInformation 
		{
			get 
			{
				try
				{
					return Query;
				}
				catch {return "Error generating the query";}
			}
		}

        protected virtual void PrepareDatabaseReport(ReportBase report)
        {
            // Reads DataSource once. The report's existing data source is overwritten only when
            // this value is non-null.
            object dataSource = DataSource;
            if (dataSource != null)
            {
                report.DataSource = dataSource;
            }
            report.Description = Description;
            report.Title = Title;
            report.DescriptionReportFooter = DescriptionReportFooter;
            report.WorkerThread = WorkerThread;
            report.ReportForm = DocumentForm;
            report.SimplifiedDesign = SimplifiedDesign;
            report.RawDataMode = RawDataMode;
        }

        protected string GetSqlTime(DateTime dateTime)
        {
            return SqlGenerator.GetSqlTime(dateTime, m_DatabaseImplementation, SqlGenerator.DateTimeImplementation.Default);
        }

        protected string GetSqlTime(string fieldName)
        {
            return SqlGenerator.GetSqlTime(fieldName, m_DatabaseImplementation);
        }

        protected string GetSqlTime(DateTime dateTime, SqlGenerator.DateTimeImplementation dateTimeImplementation)
        {
            return SqlGenerator.GetSqlTime(dateTime, m_DatabaseImplementation, dateTimeImplementation);
        }

        protected string SqlBitOr(string fieldName, int bitOrder)
        {
            return SqlGenerator.SqlBitOr(fieldName, bitOrder, m_DatabaseImplementation);
        }

        protected string SqlBitExtraction(string fieldName, int bitOrder)
        {
            return SqlGenerator.SqlBitExtraction(fieldName, bitOrder, m_DatabaseImplementation);
        }

	    protected string GetSqlCast(string field, string data_type)
	    {
	        return SqlGenerator.GetSqlCast(field, data_type, m_DatabaseImplementation);
	    }

	    protected string SqlConvertInt(string value)
        {
            return SqlGenerator.SqlConvertInt(value, m_DatabaseImplementation);
        }

        /// <summary>
        /// Returns null unless a derived class overrides it; SortFields below follows the same
        /// pattern.
        /// </summary>
        public virtual SortGroupField[] GroupFields
        {
            get
            {
                return null;
            }
        }

        public virtual SortGroupField[] SortFields
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The shorter constructors chain into the full one. They default groupField to false,
        /// neededTable and neededCondition to null, and neededGroupField to false.
        /// </summary>
        public class SortGroupField
        {
            public string DisplayName;
            public string FieldName;
            public string NeededTable;
            public string NeededCondition;
            public bool GroupField;
            public bool NeededGroupField;

            public SortGroupField(string displayName, string fieldName)
                : this(displayName, fieldName, false)
            { }

            public SortGroupField(string displayName, string fieldName,
                bool groupField) : this(displayName, fieldName, groupField, null, null) { }

            public SortGroupField(string displayName, string fieldName,
                bool groupField, string neededTable, string neededCondition)
                : this(displayName, fieldName, groupField, neededTable, neededCondition, false)
            { }

            public SortGroupField(string displayName, string fieldName,
                bool groupField, string neededTable, string neededCondition, bool neededGroupField)
            {
                DisplayName = displayName;
                FieldName = fieldName;
                GroupField = groupField;
                NeededTable = neededTable;
                NeededCondition = neededCondition;
                NeededGroupField = neededGroupField;
            }
        }

        public class FieldsToCompare
        {
            public string DisplayName;
            public string SelectField;
            public string FromField;
            public string WhereField;
            public string DiffField;

            public FieldsToCompare(string displayName, string selectField, string fromField, string whereField, string diffField)
            {
                DisplayName = displayName;
                SelectField = selectField;
                FromField = fromField;
                WhereField = whereField;
                DiffField = diffField;
            }
        }

        /// <summary>
        /// Returns the saved snapshot ID unless a valid relative position was saved, in which case
        /// it takes the ID from the table instead.
        /// </summary>
        public static int GetSnapshot(XmlSection section, string controlName, DataTable snapshotTable)
        {
            int snapshot = section.ReadInt(controlName + "/Snapshot", -1);
            int offset = section.ReadInt(controlName + "/RelativePosition", -1);
            // An offset of -1 or past the last row falls back to the saved ID, which is itself -1
            // when never saved.
            if (offset > -1 && offset < snapshotTable.Rows.Count)                
            {
                // Counts the position from the table's last row. With 5 rows, offset 0 selects
                // index 4 and offset 2 selects index 2. The SubjectID value is cast to int.
                snapshot = (int)snapshotTable.Rows[snapshotTable.Rows.Count - offset - 1]["SubjectID"];
            }
            return snapshot;
        }

        /// <summary>
        /// Derived classes override this to return true when Load must force raw data mode off.
        /// </summary>
        protected virtual bool DisableRawMode
        {
            get
            {
                return false;
            }
        }

        public virtual bool DisplaySectionComputerFilter
        {
            get
            {
                return true;
            }
        }

	}
}
