/*
 * Maps one table column to an OleDb command parameter. From stores a column name and a type string
 * such as "numeric(10,2)", and ParseTypeData derives DbType and DbSize from that string.
 * AddParamTo must run first for a command: it adds the parameter "@" + Name, and SetParamTo later
 * finds that parameter by the same name to change its value.
 */
using System.Data.OleDb;

namespace Domain.Providers.Reports
{
    public class DBFField
    {
        public static DBFField From(string name, string typeName)
        {
            DBFField result = new DBFField {
                Name = name,
                TypeName = typeName
            };
            result.ParseTypeData();
            return result;
        }

        public string Name { get; set; }
        public string TypeName { get; set; }

        public OleDbType DbType { get; set; }
        public int DbSize { get; set; }

        public void AddParamTo(OleDbCommand command, object value)
        {
            command.Parameters.Add("@" + Name, DbType, DbSize).Value = value;
        }

        public void SetParamTo(OleDbCommand command, object value)
        {
            command.Parameters["@" + Name].Value = value;
        }

        public void ParseTypeData()
        {
            // Prefixes are matched case-sensitively. A type string that matches none of them
            // leaves DbType unchanged.
            if (TypeName.StartsWith("char"))
            {
                DbType = OleDbType.Char;
            } else if (TypeName.StartsWith("numeric"))
            {
                DbType = OleDbType.Numeric;
            } else if (TypeName.StartsWith("Date"))
            {
                DbType = OleDbType.Date;
            }
            // The size is the number between "(" and the first "," or ")": "numeric(10,2)" gives
            // 10 and "char(20)" gives 20. With no "(" DbSize stays 0, and text that is not a
            // number makes int.Parse throw.
            int start = TypeName.IndexOf("(");
            if (start < 0)
            {
                return;
            }
            int end = TypeName.IndexOf(",", start);
            if (end < 0)
            {
                end = TypeName.IndexOf(")", start);
            }
            string sizeString = TypeName.Substring(start + 1, end - start - 1);
            DbSize = int.Parse(sizeString);
        }
    }
}
