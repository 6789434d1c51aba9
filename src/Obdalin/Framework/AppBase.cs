/*
 * Base for application classes: it holds a DbAccess, and on error rolls back the open transaction,
 * then rethrows with the message prefixed.
 */
using System;

using Obdalin.DBAccess;

namespace Obdalin.Framework
{
	/// <summary>
	/// 应用基类
	/// </summary>
	public class AppBase
	{
		protected DbAccess Odb;

		public AppBase(ExchData exData) : this(new DbAccess(exData)) {}
		public AppBase(DbAccess odb)
		{
			Odb = odb;
		}

		///<summary>
		///	回滚事务，把错误交给调用方
		///</summary>
		protected void OnAppBaseError(Exception ex, string msg)
		{
			Odb.Rollback();
			throw new Exception(msg + ex.Message, ex);
		}
	}
}
