/*
 * Binds mesgs08d3 rows to TableBase: key cont_no plus el_no, read through vw_gs08d3, TableHKey
 * cont_no.
 */
using Obdalin.Framework;
using Obdalin.DBAccess;

namespace Obdalin.Applib.APGS08
{
	/// <summary>
	/// mesgs08d3 的摘要说明
	/// </summary>
	class mesgs08d3 : TableBase
	{
		public mesgs08d3(DbAccess odb) : base(odb)     
		{
			TableName="mesgs08d3";
			TableKeys = "cont_no,el_no";
			TableView="vw_gs08d3";
			TableHKey = "cont_no";
		}
	}
}
