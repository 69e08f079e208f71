/*
 * Writes what the data queue hands over into the snapshot tables. Process sends a polled
 * computer's answer to Write and reports anything else as an error. Write uses one transaction per
 * computer: for each answered table it deletes the computer's rows in this snapshot and inserts
 * the new ones, then does the same for the computers list, and commits only at the end. Delete and
 * Insert build SQL with quoted names and named parameters through AddParameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using NativeLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary.DatabaseHelper.SchemaHandling;

namespace ObtaTia.WinReporterLibrary.Scanner
{
    /// <summary>
    /// A writer thread of the data queue. For each polled computer it replaces the computer's
    /// rows in the snapshot: in each table the answer holds, and in the computers of the
    /// snapshot; it reports each record it writes. The errors of the computers that could not be
    /// polled it reports as they come.
    /// </summary>
    public class DatabaseWriterThread : PooledWorkerThread
    {
        /// <summary>
        /// The parameter is a message string or, for a queued ScanError, the error object itself.
        /// </summary>
        public delegate void Notification(DatabaseWriterThread thread, NotifyLevel level, object parameter);

        private readonly DataQueue mQueue;
        private readonly DataLoader mLoader = new DataLoader();
        /// <summary>
        /// Chosen once per thread from the provider and connection string; it decides how Delete
        /// and Insert quote table and column names.
        /// </summary>
        private readonly SqlGenerator.DbImplementation mImplementation;

        public DatabaseWriterThread(DataQueue queue)
            : base(queue)
        {
            mQueue = queue;
            mImplementation = SqlGenerator.GetDatabaseImplementation(queue.Settings.DatabaseProvider, queue.Settings.ConnectionString);
            // Routes the loader's record callback to RecordAdded, which turns it into Info
            // notifications.
            mLoader.RecordAdded = new DataLoader.RecordNotification(RecordAdded);
        }

        private void RecordAdded(int totalRecords, int tables, int tableRecords, string currentTable, string currentRecord)
        {
            mQueue.Notify(this, NotifyLevel.Info, string.Format(Properties.Resources.RecordWritten, currentRecord, currentTable, tableRecords, totalRecords));
        }

        protected override void Process(object work)
        {
            // The queue also holds ScanError objects, so a cast would throw; anything that is not
            // a ConnectionItem goes on unchanged as an Error notification.
            ConnectionItem item = work as ConnectionItem;
            if (item == null)
            {
                mQueue.Notify(this, NotifyLevel.Error, work);
                return;
            }

            try
            {
                Write(item);
            }
            catch (Exception err)
            {
                // A failure in Write leaves the transaction uncommitted, so disposing it rolls
                // back every row of this computer, and the item gets Error instead of Conected.
                mQueue.Notify(this, NotifyLevel.Error, string.Format("{0}: {1}", item, err.Message));
                return;
            }
            mQueue.Notify(this, NotifyLevel.Conected, item.ToString());
        }

        private void Write(ConnectionItem item)
        {
            // The name the computer gave itself, not the address it was reached by, keys every
            // delete and insert.
            string computer = item.ComputerName;
            using (DbConnection connection = mQueue.Settings.GetConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    foreach (DataTable table in item.Data.Tables)
                    {
                        // Clearing the computer's rows in this snapshot before inserting makes a
                        // rewrite replace them instead of adding duplicates.
                        Delete(transaction, table.TableName, computer);
                        foreach (DataRow row in table.Rows)
                        {
                            List<string> columns = new List<string>();
                            List<object> values = new List<object>();
                            foreach (DataColumn column in table.Columns)
                            {
                                columns.Add(column.ColumnName);
                                values.Add(row[column]);
                            }
                            Insert(transaction, table.TableName, computer, columns, values);
                            mLoader.AddRecord(table.TableName, computer);
                        }
                    }

                    // The computers entry is written last and in the same transaction, so it is
                    // committed only together with the inventory rows.
                    Delete(transaction, DatabaseViews.Computers, computer);
                    Insert(transaction, DatabaseViews.Computers, computer,
                        new List<string>(new string[] { DatabaseFields.ComputerName, DatabaseFields.Domain }),
                        new List<object>(new object[] { computer, item.Computer.DomainName }));
                    mLoader.AddRecord(DatabaseViews.Computers, computer);
                    transaction.Commit();
                }
            }
        }

        private void Delete(DbTransaction transaction, string table, string computer)
        {
            using (DbCommand command = transaction.Connection.CreateCommand())
            {
                // Commands on a connection with an open transaction must be enlisted in it;
                // providers such as SqlClient refuse to run them otherwise.
                command.Transaction = transaction;
                // Table and column names cannot be parameters, so they are quoted into the text
                // while the values stay parameters.
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1} = @snapshot AND {2} = @computer",
                    SchemaHandler.QuoteName(table, mImplementation),
                    SchemaHandler.QuoteName(SnapshotTable.SnapshotField, mImplementation),
                    SchemaHandler.QuoteName(ComputerDomainTable.ComputerField, mImplementation));
                AddParameter(command, "@snapshot", mQueue.Snapshot);
                AddParameter(command, "@computer", computer);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds a row of the snapshot and computer with the given columns.
        /// </summary>
        private void Insert(DbTransaction transaction, string table, string computer, List<string> columns, List<object> values)
        {
            using (DbCommand command = transaction.Connection.CreateCommand())
            {
                command.Transaction = transaction;
                string names = SchemaHandler.QuoteName(SnapshotTable.SnapshotField, mImplementation) + ", "
                    + SchemaHandler.QuoteName(ComputerDomainTable.ComputerField, mImplementation);
                string parameters = "@snapshot, @computer";
                AddParameter(command, "@snapshot", mQueue.Snapshot);
                AddParameter(command, "@computer", computer);
                // Example: columns Name and Size give (snapshot, computer, Name, Size) VALUES
                // (@snapshot, @computer, @p0, @p1), each @p index matching the column's place.
                for (int i = 0; i < columns.Count; i++)
                {
                    names += ", " + SchemaHandler.QuoteName(columns[i], mImplementation);
                    parameters += ", @p" + i;
                    AddParameter(command, "@p" + i, values[i]);
                }
                command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})",
                    SchemaHandler.QuoteName(table, mImplementation), names, parameters);
                command.ExecuteNonQuery();
            }
        }

        internal static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value becomes DBNull so that the provider writes SQL NULL; DataQueue uses
            // this helper too.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }
}
