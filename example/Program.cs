// 示例宿主：代替应用服务器，把一个请求交给 AppProxy 并打印返回的各表。
// 用法: Example.exe 方法名 [列=值 ...]
using System;
using System.Collections.Generic;
using System.Data;

using Obdalin.Applib.APGS08;
using Obdalin.Framework;

class Program
{
	static void Main(string[] args)
	{
		ExchTable table0 = new ExchTable();
		// args[0] is the method name, so the remaining args give one value each, all placed in a
		// single row of Table0.
		object[] values = new object[args.Length - 1];
		for (int i = 1; i < args.Length; i++)
		{
			// The limit of 2 keeps any later '=' in the value: "remark=a=b" gives column remark
			// and value "a=b".
			string[] pair = args[i].Split(new char[] { '=' }, 2);
			table0.Columns.Add(pair[0]);
			values[i - 1] = pair[1];
		}
		table0.Rows.Add(values);
		ExchData request = new ExchData();
		request["Table0"] = table0;
		// Reflection picks the public AppProxy method named by args[0]; the cast requires it to
		// return ExchData.
		ExchData reply = (ExchData)typeof(AppProxy).GetMethod(args[0]).Invoke(new AppProxy(), new object[] { request });
		foreach (KeyValuePair<string, ExchTable> table in reply)
		{
			Console.WriteLine(table.Key);
			foreach (DataRow row in table.Value.Rows)
			{
				string line = "";
				foreach (DataColumn column in table.Value.Columns)
					line += column.ColumnName + "=" + row[column] + " ";
				Console.WriteLine(line.Trim());
			}
		}
	}
}
