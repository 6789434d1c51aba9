/*
 * Request and reply data travel as named DataTables: ExchTable is a DataTable with a fixed name,
 * and ExchData maps names to them. Both keep serialization constructors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Obdalin.Framework
{
	/// <summary>
	/// 交换表
	/// </summary>
	[Serializable]
	public class ExchTable : DataTable
	{
		public ExchTable() : base("ExchTable") {}
		protected ExchTable(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}

	/// <summary>
	/// 交换数据：按名存放的交换表
	/// </summary>
	[Serializable]
	public class ExchData : Dictionary<string, ExchTable>
	{
		public ExchData() {}
		protected ExchData(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
