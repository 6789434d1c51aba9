/*
 * Runs SQL against the database named by the "Obdalin" connection string. It opens one connection
 * lazily on first use and keeps at most one transaction on it. Commands created while a
 * transaction is open join it. Close rolls back anything uncommitted, so callers must Commit
 * explicitly.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

using Obdalin.Framework;

namespace Obdalin.DBAccess
{
	/// <summary>
	/// 数据库访问，连接取自配置文件的 connectionStrings["Obdalin"]
	/// </summary>
	public class DbAccess
	{
		/// <summary>
		/// Request tables; TableBase reads its Table0 from here.
		/// </summary>
		public ExchData RecvParam;
		public ExchData SendParam = new ExchData();
		DbConnection conn;
		DbTransaction tran;

		public DbAccess(ExchData exData)
		{
			RecvParam = exData;
		}

		DbConnection Conn
		{
			get
			{
				if (conn == null)
				{
					ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["Obdalin"];
					// The factory is looked up by the setting's ProviderName, so the provider
					// comes from configuration rather than code.
					conn = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection();
					conn.ConnectionString = cs.ConnectionString;
					conn.Open();
				}
				return conn;
			}
		}

		public void BeginTran()
		{
			tran = Conn.BeginTransaction();
		}

		public void Commit()
		{
			// Assumes BeginTran ran; clearing tran afterwards lets a later Rollback or Close skip
			// it.
			tran.Commit();
			tran = null;
		}

		public void Rollback()
		{
			if (tran != null)
			{
				tran.Rollback();
				tran = null;
			}
		}

		///<summary>
		///	回滚未提交的事务并关闭连接
		///</summary>
		public void Close()
		{
			Rollback();
			if (conn != null)
			{
				conn.Close();
				conn = null;
			}
		}

		///<summary>
		///	row 的各列按 @列名 绑定
		///</summary>
		DbCommand Command(string sql, DataRow row)
		{
			DbCommand cmd = Conn.CreateCommand();
			cmd.CommandText = sql;
			cmd.Transaction = tran;
			if (row != null)
				foreach (DataColumn column in row.Table.Columns)
				{
					DbParameter p = cmd.CreateParameter();
					// Every column of the row becomes a parameter, even ones the SQL never
					// references.
					p.ParameterName = "@" + column.ColumnName;
					p.Value = row[column];
					cmd.Parameters.Add(p);
				}
			return cmd;
		}

		public ExchTable Query(string sql, DataRow row)
		{
			ExchTable table = new ExchTable();
			using (DbDataReader reader = Command(sql, row).ExecuteReader())
				table.Load(reader);
			return table;
		}

		///<summary>
		///	执行，返回影响的行数
		///</summary>
		public int Execute(string sql, DataRow row)
		{
			return Command(sql, row).ExecuteNonQuery();
		}
	}
}
