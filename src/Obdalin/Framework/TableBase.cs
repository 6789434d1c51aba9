/*
 * Builds generic read, delete and save SQL from a subclass's table settings and runs it through
 * DbAccess, taking parameter values from request rows in Table0. TableKeys and TableHKey are
 * comma-separated column lists that Match turns into @-parameter conditions. TableView is read and
 * TableName is written. SaveData upserts row by row, then returns GetData's result for the first
 * row.
 */
using System;
using System.Data;

using Obdalin.DBAccess;

namespace Obdalin.Framework
{
	/// <summary>
	/// 表基类：读视图 TableView，写表 TableName，请求的行在 Table0
	/// </summary>
	public class TableBase
	{
		DbAccess Odb;
		protected string TableName;
		protected string TableKeys;
		protected string TableView;
		protected string TableHKey;

		public TableBase(DbAccess odb)
		{
			Odb = odb;
		}

		DataTable Table0
		{
			// Throws KeyNotFoundException if the request has no "Table0" entry.
			get { return Odb.RecvParam["Table0"]; }
		}

		///<summary>
		///	"a=@a and b=@b"
		///</summary>
		static string Match(string columns, string separator)
		{
			string[] names = columns.Split(',');
			for (int i = 0; i < names.Length; i++)
				names[i] += "=@" + names[i];
			return string.Join(separator, names);
		}

		///<summary>
		///	按 Table0 首行的 TableHKey（未设时 TableKeys）取数据
		///</summary>
		public ExchTable GetData()
		{
			// Only the first Table0 row supplies values, and the result is ordered by TableKeys.
			return Odb.Query("select * from " + TableView + " where " + Match(TableHKey != null ? TableHKey : TableKeys, " and ") + " order by " + TableKeys, Table0.Rows[0]);
		}

		public ExchTable GetBrow()
		{
			return Odb.Query("select * from " + TableView + " order by " + TableKeys, null);
		}

		public ExchTable GetGuid()
		{
			ExchTable table = new ExchTable();
			table.Columns.Add("guid", typeof(Guid));
			table.Rows.Add(Guid.NewGuid());
			return table;
		}

		///<summary>
		///	按 Table0 各行的 TableKeys 删除
		///</summary>
		public void Delete()
		{
			string delete = "delete from " + TableName + " where " + Match(TableKeys, " and ");
			foreach (DataRow row in Table0.Rows)
				Odb.Execute(delete, row);
		}

		///<summary>
		///	Table0 各行：有则更新，无则插入；Table0 的列须是表 TableName 的列
		///</summary>
		public ExchTable SaveData()
		{
			// The empty query yields only the table's column schema, which is used to reject
			// unknown request columns before any write.
			DataColumnCollection known = Odb.Query("select * from " + TableName + " where 1=0", null).Columns;
			string[] names = new string[Table0.Columns.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = Table0.Columns[i].ColumnName;
				if (!known.Contains(names[i]))
					throw new ArgumentException("no such column: " + names[i]);
			}
			string columns = string.Join(",", names);
			string update = "update " + TableName + " set " + Match(columns, ",") + " where " + Match(TableKeys, " and ");
			string insert = "insert into " + TableName + " (" + columns + ") values (@" + string.Join(",@", names) + ")";
			foreach (DataRow row in Table0.Rows)
				if (Odb.Execute(update, row) == 0)
					Odb.Execute(insert, row);
			return GetData();
		}
	}
}
