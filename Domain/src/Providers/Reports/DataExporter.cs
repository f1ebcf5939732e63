/*
 * Splits a batch of payments into report sources by the name the format builds for each payment.
 * It opens one source per distinct name and appends each payment to its source. Every payment gets
 * the same export time before its name is built, and all sources are closed at the end. If
 * creating, opening or appending fails, every source opened so far is closed and deleted, and the
 * original exception is rethrown.
 */
using System;
using System.Collections.Generic;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    [Serializable]
    public class DataExporter
    {
        #region Properties

        public IDataSourceFormat Format { get; set; }
        public string ReportsLocation { get; set; }

        public DateTime ExportDateTime { get; set; }

        #endregion

        /// <summary>
        /// Sources opened during the current BuildReports call, keyed by built name; the dictionary
        /// is recreated on each call.
        /// </summary>
        private Dictionary<string, IDataSource> activeSources;

        #region Methods

        public virtual void BuildReports(List<Payment> payments)
        {
            activeSources = new Dictionary<string, IDataSource>();
            ExportDateTime = DateTime.Now;
            foreach (Payment each in payments)
            {
                // The time is stamped before naming because ExportDateField name parts read
                // ProcessingDateTime.
                each.ProcessingDateTime = ExportDateTime;
                string sourceName = Format.BuildSourceNameFor(each);
                try
                {
                    IDataSource source;
                    bool inDict = activeSources.TryGetValue(sourceName, out source);
                    if (!inDict)
                    {
                        source = Format.CreateSource(ReportsLocation, sourceName);
                        // The source is registered before OpenOnNewFile, so a failure while
                        // opening still reaches the cleanup.
                        activeSources.Add(sourceName, source);
                        source.OpenOnNewFile();
                    }
                    source.Append(each);
                }
                catch (Exception)
                {
                    CloseActiveSources();
                    DeleteActiveSources();
                    throw;
                }
            }
            CloseActiveSources();
        }

        public void BuildTestReport()
        {
            Payment testPayment = Format.CreateTestPayment();
            BuildReports(new List<Payment> { testPayment });
        }

        #endregion

        private void DeleteActiveSources()
        {
            foreach (KeyValuePair<string, IDataSource> pair in activeSources)
            {
                pair.Value.Delete();
            }
        }

        private void CloseActiveSources()
        {
            foreach (KeyValuePair<string, IDataSource> pair in activeSources)
            {
                pair.Value.Close();
            }
        }
    }
}
