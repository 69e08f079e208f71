/*
 * Runs one event-cleanup SQL command against the configured database and reports progress to an
 * optional form. ExecuteCleanup fills the provider's cleanup template, opens a connection,
 * executes the command, then calls TellProgress with started, finished (carrying any error text)
 * and ended states, in that order.
 */
using System;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using System.Data.Common;
using ObtaTia.DocumentConfigurations.ConfigurationSections;

namespace EventCleanup
{
	class EventCleanerRunner
	{
		const int PROGRESS_ENDED = 0;
		const int PROGRESS_STARTED = 1;
		const int PROGRESS_FINISHED = 2;

		EventCleanerConfigBase _config;
		EventCleanerFormBase _form;

		public EventCleanerRunner(EventCleanerConfigBase config)
		{
			_config = config;
		}

		public void Start(EventCleanerFormBase form)
		{
			ExecuteCleanup(form);
		}

		public void ExecuteCleanup(EventCleanerFormBase form)
		{
			_form = form;

			string errorMessage = String.Empty;
			SqlGenerator.DbImplementation dbImplementation = SqlGenerator.GetDatabaseImplementation(
				_config.DatabaseProvider, _config.ConnectionString);

			DatabaseConnectionSettings dbConfig = new DatabaseConnectionSettings(_config.ConnectionString, _config.DatabaseProvider);
			string clause = dbImplementation.SqlCommandCleanupEvents;
			string orClause = string.Empty;
			// Operation 1 adds a condition for events older than ConfigurationDays before now,
			// e.g. 30 days back; any other value leaves the OR clause empty.
			if(_config.Operation == 1)
				orClause = String.Format("OR (`EventTime` < {0})", SqlGenerator.GetSqlTime(DateTime.Now.AddDays(-_config.ConfigurationDays), dbImplementation));
			// The template's {0} receives the database name and {1} the optional OR clause.
			clause = String.Format(clause, _config.DatabaseName, orClause);

			using (DbConnection connection = dbConfig.GetConnection())
			{
				connection.Open();

				TellProgress(PROGRESS_STARTED, null);

				try
				{

					DbCommand databaseCommand = connection.CreateCommand();
					databaseCommand.CommandText = clause;
					try
					{
						// A failure to set the timeout is ignored so the command still runs.
						databaseCommand.CommandTimeout = 300;
					}
					catch { }
					databaseCommand.ExecuteNonQuery();
				}
				catch (Exception ex)
				{
					// Command errors are not rethrown; their message goes to the form with the
					// finished notification.
					errorMessage = ex.Message;
				}

				TellProgress(PROGRESS_FINISHED, errorMessage);
			}

			TellProgress(PROGRESS_ENDED, null);


		}

		private void TellProgress(int progressState, object param)
		{
			// With no form attached, progress notifications are dropped.
			if (_form != null)
				_form.NotifyProgress(progressState, this, param);
		}
	}
}
