/*
 * Reads invoices from a named file. The format creates a source for the filename, its Location is
 * then set to ImportLocation, and GetData returns the rows.
 */
using System.Collections.Generic;

namespace Domain.Providers.Reports
{
    public class DataImporter
    {
        public IDataSourceFormat Format { get; set; }
        public string ImportLocation { get; set; }

        public List<Invoice> GetDataFrom(string filename)
        {
            IDataSource source = Format.CreateSource("", filename);
            source.Location = ImportLocation;
            return source.GetData();
        }
    }
}
