/*
 * Format that produces dBASE sources: CreateSource returns a DBFFileDataSource with the given
 * location and name, and TypeName supplies its fixed label. DataSourceFormat.AllKinds does not
 * list this format.
 */
namespace Domain.Providers.Reports
{
    public class DBFDataSourceFormat : DataSourceFormat
    {
        #region Overrided properties

        public override string TypeName
        {
            get { return "dbf файл"; }
        }

        #endregion

        #region Overrided methods

        public override IDataSource CreateSource(string location, string name)
        {
            return new DBFFileDataSource {
                Location = location,
                Name = name
            };
        }

        #endregion
    }
}
