using System;
using System.Data.Common;
using System.Text;
using NHibernate;

namespace Storages.Base.Platforms {
	/// <summary>
	/// Runs the database's stored procedures on a session's connection, inside its transaction.
	/// On PostgreSQL a procedure is a function, called as "select Name(@p0, @p1, ...)".
	/// </summary>
	public static class DBPlatform {
		public static void ExecuteProc(ISession session, string name, params object[] args) {
			using (DbCommand command = CreateProcCommand(session, name, args)) {
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs a procedure that creates a row and yields the new row's id.
		/// </summary>
		public static int ExecuteGenerationProc(ISession session, string name, params object[] args) {
			using (DbCommand command = CreateProcCommand(session, name, args)) {
				return Convert.ToInt32(command.ExecuteScalar());
			}
		}

		private static DbCommand CreateProcCommand(ISession session, string name, object[] args) {
			DbCommand command = session.Connection.CreateCommand();
			session.GetCurrentTransaction()?.Enlist(command);

			StringBuilder text = new StringBuilder("select ").Append(name).Append("(");
			for (int i = 0; i < args.Length; i++) {
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = "p" + i;
				parameter.Value = args[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);

				text.Append(i == 0 ? "@p" : ", @p").Append(i);
			}
			command.CommandText = text.Append(")").ToString();

			return command;
		}
	}
}
