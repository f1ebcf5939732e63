/*
 * Writes payments as rows of a dBASE table through the Jet OLE DB provider. A static table of
 * column names and type strings is turned once into the shared Fields dictionary. The CREATE TABLE
 * column list and the INSERT column and placeholder lists are all generated from that dictionary,
 * so all three follow the same key order. Opening connects to the Location directory and creates
 * the table named by FullFilename; each Append runs one parameterised INSERT on that connection,
 * and Close closes it. An open must come before Append or Close, since only the open methods
 * assign the connection field.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using Domain.Payments;

namespace Domain.Providers.Reports
{
    public class DBFFileDataSource : DataSource
    {
        /// <summary>
        /// Public and static, so every instance and both clause builders share it; replacing it
        /// changes the schema for all sources.
        /// </summary>
        public static Dictionary<string, DBFField> Fields { get; set; }

        static DBFFileDataSource()
        {
            // Each pair is a column name and its type text. Names must be unique: the loop below
            // uses Dictionary.Add, which throws on a duplicate and would make the type initializer
            // fail.
            string[][] fields = new[] {
                new[] {"kgp", "char(7)"},
                new[] {"num", "numeric(9,0)"},
                new[] {"kgpi", "char(7)"},
                new[] {"numin", "numeric(9,0)"},
                new[] {"dcr", "Date"},
                new[] {"tback", "Date"},
                new[] {"sum", "numeric(9,2)"},
                new[] {"sumi", "numeric(9,2)"},
                new[] {"o", "numeric(1,0)"},
                new[] {"tipo", "numeric(1,0)"},
                new[] {"tipi", "numeric(1,0)"},
                new[] {"indi", "numeric(6,0)"},
                new[] {"obli", "char(20)"},
                new[] {"adri", "char(70)"},
                new[] {"fami", "char(48)"},
                new[] {"teli", "char(12)"},
                new[] {"indo", "numeric(6,0)"},
                new[] {"oblo", "char(20)"},
                new[] {"adro", "char(70)"},
                new[] {"famo", "char(48)"},
                new[] {"telo", "char(12)"},
                new[] {"inni", "char(12)"},
                new[] {"biki", "char(9)"},
                new[] {"schi", "char(20)"},
                new[] {"kschi", "char(20)"},
                new[] {"nampi", "char(48)"},
                new[] {"nambi", "char(55)"},
                new[] {"inno", "char(12)"},
                new[] {"biko", "char(9)"},
                new[] {"scho", "char(20)"},
                new[] {"kscho", "char(20)"},
                new[] {"nampo", "char(48)"},
                new[] {"nambo", "char(55)"},
                new[] {"msg", "char(70)"},
                new[] {"pri", "char(2)"},
                new[] {"numout", "numeric(9,0)"},
                new[] {"nplt", "numeric(9,0)"},
                new[] {"dplt", "Date"},
                new[] {"tipp", "numeric(1,0)"},
                new[] {"time", "char(8)"},
                new[] {"tpri", "char(32)"},
                new[] {"sump", "numeric(9,0)"},
                new[] {"dcrin", "Date"}
            };
            Fields = new Dictionary<string, DBFField>();
            foreach (string[] pair in fields)
            {
                DBFField field = DBFField.From(pair[0], pair[1]);
                Fields.Add(pair[0], field);
            }
        }

        /// <summary>
        /// Builds text of the form ([kgp] T,[num] T,...), where each T is that field's TypeName,
        /// for use after CREATE TABLE.
        /// </summary>
        public static string TableCreationClause()
        {
            StringBuilder result = new StringBuilder();
            result.Append("(");
            foreach (KeyValuePair<string, DBFField> pair in Fields)
            {
                result.Append("[").
                    Append(pair.Key).
                    Append("] ").
                    Append(pair.Value.TypeName).
                    Append(",");
            }
            // Drops the trailing comma before the closing parenthesis; this relies on Fields being
            // non-empty, otherwise the opening parenthesis would be removed instead.
            result.Remove(result.Length - 1, 1);
            result.Append(")");
            return result.ToString();
        }

        public static string TableInsertClause()
        {
            StringBuilder result = new StringBuilder();
            result.Append("(");
            foreach (string each in Fields.Keys)
            {
                result.Append("[").Append(each).Append("],");
            }
            result.Remove(result.Length - 1, 1);
            result.Append(") values (");
            foreach (string each in Fields.Keys)
            {
                result.Append("@").Append(each).Append(",");
            }
            result.Remove(result.Length - 1, 1);
            result.Append(")");
            return result.ToString();
        }

        private OleDbConnection connection;

        public override void Append(Payment payment)
        {
            OleDbCommand command = connection.CreateCommand();
            command.CommandText = "INSERT INTO ";
            command.CommandText += FullFilename;
            command.CommandText += " " + TableInsertClause();
            // OleDb binds parameters by position, so one AddParamTo call is made per field, in the
            // dictionary order TableInsertClause used. Each call receives DBNull.Value, which is
            // what a column gets when nothing below sets it.
            foreach (DBFField each in Fields.Values)
            {
                each.AddParamTo(command, DBNull.Value);
            }
            // Every ExtraData key must be a column name in Fields, or the indexer throws
            // KeyNotFoundException. These values are applied before the fixed assignments below,
            // so those assignments win when both touch the same column.
            foreach (KeyValuePair<string, object> each in payment.ExtraData)
            {
                Fields[each.Key].SetParamTo(command, each.Value);
            }
            Fields["kgp"].SetParamTo(command, payment.Point.Id);
            Fields["num"].SetParamTo(command, payment.Id);
            Fields["kgpi"].SetParamTo(command, payment.Point.Id);
            Fields["numin"].SetParamTo(command, payment.Id);
            Fields["dcr"].SetParamTo(command, payment.CreationDateTime);
            Fields["tback"].SetParamTo(command, DBNull.Value);
            // The amounts are multiplied by 100 and cast to int, which truncates toward zero: an
            // Amount of 12.345 gives 1234.
            Fields["sum"].SetParamTo(command, (int) (payment.Amount*100));
            Fields["sumi"].SetParamTo(command, (int) (payment.AmountAll*100));
            Fields["o"].SetParamTo(command, 1);
            Fields["tipo"].SetParamTo(command, 3);
            Fields["tipi"].SetParamTo(command, 0);
            // CreationDateTime must have a value here, because Nullable.Value throws
            // InvalidOperationException otherwise. The time of day is written as HH:mm:ss text,
            // for example 14:05:09.
            Fields["time"].SetParamTo(command, payment.CreationDateTime.Value.ToString("HH:mm:ss"));
            Fields["dcrin"].SetParamTo(command, payment.CreationDateTime);
            command.ExecuteNonQuery();
        }

        public override void Close()
        {
            connection.Close();
        }

        public override List<Invoice> GetData()
        {
            // This source only writes; importing through it throws.
            throw new NotSupportedException();
        }

        public override void OpenOnNewFile()
        {
            // The backup step runs first; then the connection is opened and the table created.
            BackupExistedFile();
            OpenOnExistedFile();
        }

        /// <summary>
        /// Besides opening the connection, this always runs CREATE TABLE for FullFilename.
        /// </summary>
        public override void OpenOnExistedFile()
        {
            string connectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;";
            // With the dBASE IV ISAM the Data Source is a directory and each table is a file in
            // it, so Location serves as the directory and FullFilename as the table.
            connectionString += "Data Source=" + Location;
            connectionString += ";Extended Properties=dBASE IV;User ID=Admin;Password=";
            connection = new OleDbConnection(connectionString);
            connection.Open();
            OleDbCommand command = connection.CreateCommand();
            command.CommandText = "CREATE TABLE " + FullFilename;
            command.CommandText += " " + TableCreationClause();
            command.ExecuteNonQuery();
        }
    }
}
