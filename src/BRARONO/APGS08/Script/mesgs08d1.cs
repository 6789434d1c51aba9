/*
 * Binds mesgs08d1 rows to TableBase: key cont_no plus el_no, read through vw_gs08d1, TableHKey
 * cont_no.
 */
using Obdalin.Framework;
using Obdalin.DBAccess;

namespace Obdalin.Applib.APGS08
{
	/// <summary>
	/// mesgs08d1 的摘要说明
	/// </summary>
	class mesgs08d1 : TableBase
	{
		public mesgs08d1(DbAccess odb) : base(odb)     
		{
			TableName="mesgs08d1";
			TableKeys = "cont_no,el_no";
			TableView="vw_gs08d1";
			TableHKey = "cont_no";
		}
	}
}
