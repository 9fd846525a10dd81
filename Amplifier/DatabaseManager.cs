using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace 多级参数放大
{
    /// <summary>
    /// Keeps the PD readings and temperatures of the status replies in a SQLite file in the
    /// program's folder. Readings are queued and written in one transaction once ten are waiting.
    /// </summary>
    public class DatabaseManager
    {
        /// <summary>
        /// Rows below this count are held only in memory, and nothing here writes them out early.
        /// </summary>
        private const int BatchSize = 10;
        /// <summary>
        /// The file sits beside the executable, so that folder must be writable.
        /// </summary>
        private readonly string databasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Readings.db");
        private readonly Queue<object[]> pdQueue = new Queue<object[]>();
        private readonly Queue<object[]> tempQueue = new Queue<object[]>();

        private string ConnectionString
        {
            get { return "Data Source=" + databasePath + ";Version=3;"; }
        }

        /// <summary>
        /// Call this before the first enqueue, because WriteBatch expects both tables to exist. IF
        /// NOT EXISTS makes repeat calls harmless.
        /// </summary>
        public void InitializeDatabase()
        {
            if (!File.Exists(databasePath))
            {
                SQLiteConnection.CreateFile(databasePath);
            }
            using (SQLiteConnection connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();
                using (SQLiteCommand command = connection.CreateCommand())
                {
                    // ExecuteNonQuery runs both statements of this one command text.
                    command.CommandText = "CREATE TABLE IF NOT EXISTS PdData (Id INTEGER PRIMARY KEY AUTOINCREMENT, Time TEXT NOT NULL, PD1 INTEGER, PD2 INTEGER, PD3 INTEGER, PD4 INTEGER, PD5 INTEGER);"
                        + "CREATE TABLE IF NOT EXISTS TempData (Id INTEGER PRIMARY KEY AUTOINCREMENT, Time TEXT NOT NULL, T1 REAL, T2 REAL, T3 REAL, T4 REAL);";
                    command.ExecuteNonQuery();
                }
            }
        }

        public void EnqueuePdData(int pd1, int pd2, int pd3, int pd4, int pd5)
        {
            // Element order must match @p0, @p1 and so on: the time first, then the readings in
            // column order.
            pdQueue.Enqueue(new object[] { Now(), pd1, pd2, pd3, pd4, pd5 });
            if (pdQueue.Count >= BatchSize)
            {
                WriteBatch(pdQueue, "INSERT INTO PdData (Time, PD1, PD2, PD3, PD4, PD5) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)");
            }
        }

        public void EnqueueTempData(double t1, double t2, double t3, double t4)
        {
            tempQueue.Enqueue(new object[] { Now(), t1, t2, t3, t4 });
            if (tempQueue.Count >= BatchSize)
            {
                WriteBatch(tempQueue, "INSERT INTO TempData (Time, T1, T2, T3, T4) VALUES (@p0, @p1, @p2, @p3, @p4)");
            }
        }

        /// <summary>
        /// Local time to the second, stored as TEXT; this fixed field order sorts in time order.
        /// </summary>
        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Writes every queued row with the statement, whose parameters @p0, @p1, ... take the
        /// row's values in order, in one transaction.
        /// </summary>
        private void WriteBatch(Queue<object[]> queue, string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();
                // One transaction per batch, so ten rows cost a single commit.
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                using (SQLiteCommand command = new SQLiteCommand(sql, connection, transaction))
                {
                    while (queue.Count > 0)
                    {
                        object[] row = queue.Dequeue();
                        // Clear before re-adding, or this row would add a second @p0 beside the
                        // previous row's.
                        command.Parameters.Clear();
                        for (int i = 0; i < row.Length; i++)
                        {
                            command.Parameters.AddWithValue("@p" + i, row[i]);
                        }
                        command.ExecuteNonQuery();
                    }
                    // If an insert throws, Commit is skipped and disposal rolls the batch back,
                    // but rows already dequeued stay out of the queue.
                    transaction.Commit();
                }
            }
        }
    }
}
