/*
 * Keeps running counts while records are loaded table by table, and passes each record to the
 * RecordAdded callback if one is set.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace NativeLibrary
{
	public class DataLoader
	{
		public delegate void RecordNotification(int totalRecords, int tables, int tableRecords, string currentTable, string currentRecord);

		public delegate void ProcessDataSet(ref DataSet dataSet);

		private int totalRecords;

		private int tableCount;

		private int tableRecords;

		private string currentTable;

		private string currentRecord;

		private DateTime startTime;

		public RecordNotification RecordAdded;

		public ProcessDataSet ProcessDataSetRoutine;

		public EventLog EventLog;

		public DataLoader()
		{
			totalRecords = 0;
			tableCount = 0;
			tableRecords = 0;
			currentTable = string.Empty;
			currentRecord = string.Empty;
			RecordAdded = null;
			startTime = DateTime.Now;
		}

		/// <summary>
		/// Counts a record loaded into a table, a new table when the name changes, and reports it
		/// through RecordAdded.
		/// </summary>
		public void AddRecord(string table, string record)
		{
			// A table counts as new whenever its name differs from the previous record's. Tables
			// A, A, B, A give tableCount 3 and end with tableRecords 1. Because currentTable
			// starts empty, a first record in table "" adds no table.
			if (table != currentTable)
			{
				currentTable = table;
				tableCount++;
				tableRecords = 0;
			}
			tableRecords++;
			totalRecords++;
			currentRecord = record;
			if (RecordAdded != null)
			{
				RecordAdded(totalRecords, tableCount, tableRecords, currentTable, currentRecord);
			}
		}
	}
}
