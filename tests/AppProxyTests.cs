/*
 * Exercises AppProxy end to end through reflection, the same way the example host does, against a
 * database rebuilt from gs08.sql before each test. Call builds Table0 from a column list and rows,
 * and unwraps TargetInvocationException so assertions see the real exception. Column flattens one
 * column into a "v1;v2;" string for comparison.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Xunit;

using Obdalin.Applib.APGS08;
using Obdalin.DBAccess;
using Obdalin.Framework;

public class AppProxyTests
{
	///<summary>
	///	每个测试用由 gs08.sql 新建的 test.db
	///</summary>
	public AppProxyTests()
	{
		// xUnit creates a new instance for each test, so this runs before every test.
		File.Delete("test.db");
		// No request is needed just to run the schema script.
		DbAccess odb = new DbAccess(null);
		odb.Execute(File.ReadAllText("gs08.sql"), null);
		odb.Close();
	}

	///<summary>
	///	像宿主那样调用 AppProxy 的方法，Table0 的列为 columns，每行一个 rows
	///</summary>
	static ExchData Call(string method, string columns, params object[][] rows)
	{
		ExchTable table0 = new ExchTable();
		foreach (string column in columns.Split(','))
			table0.Columns.Add(column);
		foreach (object[] row in rows)
			table0.Rows.Add(row);
		ExchData request = new ExchData();
		request["Table0"] = table0;
		try
		{
			return (ExchData)typeof(AppProxy).GetMethod(method).Invoke(new AppProxy(), new object[] { request });
		}
		catch (TargetInvocationException ex)
		{
			// Rethrowing the inner exception lets ThrowsAny see the error from the called method
			// instead of the reflection wrapper.
			throw ex.InnerException;
		}
	}

	static string Column(DataTable table, string column)
	{
		string text = "";
		foreach (DataRow row in table.Rows)
			text += row[column] + ";";
		return text;
	}

	[Fact]
	public void SaveBrowseReadAndUpdateContracts()
	{
		Call("SaveDataH", "contract_no,remark", new object[] { "C1", "first" }, new object[] { "C2", "second" });
		Assert.Equal("C1;C2;", Column(Call("GetBrowH", "x")["mesgs08h"], "contract_no"));
		Assert.Equal("second;", Column(Call("GetDataH", "contract_no", new object[] { "C2" })["mesgs08h"], "remark"));
		// Expects that saving an existing contract_no updates it in place, so the browse still
		// returns two rows with C1 changed.
		ExchData saved = Call("SaveDataH", "contract_no,remark", new object[] { "C1", "changed" });
		Assert.Equal("changed;", Column(saved["mesgs08h"], "remark"));
		Assert.Equal("changed;second;", Column(Call("GetBrowH", "x")["mesgs08h"], "remark"));
	}

	[Fact]
	public void GuidIsNewEachCall()
	{
		object first = Call("GetGuidH", "x")["mesgs08h"].Rows[0]["guid"];
		object second = Call("GetGuidH", "x")["mesgs08h"].Rows[0]["guid"];
		Assert.IsType<Guid>(first);
		Assert.NotEqual(first, second);
	}

	[Fact]
	public void DeleteRemovesContract()
	{
		Call("SaveDataH", "contract_no,remark", new object[] { "C1", "a" }, new object[] { "C2", "b" });
		Call("DeleteH", "contract_no", new object[] { "C1" });
		Assert.Equal("C2;", Column(Call("GetBrowH", "x")["mesgs08h"], "contract_no"));
	}

	[Theory]
	[InlineData("1")]
	[InlineData("2")]
	[InlineData("3")]
	public void DetailLinesSaveReadAndDelete(string n)
	{
		// Rows arrive out of key order and include another contract, so the expected "a;b;" checks
		// both filtering by cont_no and ordering by el_no.
		Call("SaveDataD" + n, "cont_no,el_no,remark", new object[] { "C1", "2", "b" }, new object[] { "C2", "1", "x" }, new object[] { "C1", "1", "a" });
		Assert.Equal("a;b;", Column(Call("GetDataD" + n, "cont_no", new object[] { "C1" })["mesgs08d" + n], "remark"));
		Call("DelData" + n, "cont_no,el_no", new object[] { "C1", "1" });
		Assert.Equal("b;", Column(Call("GetDataD" + n, "cont_no", new object[] { "C1" })["mesgs08d" + n], "remark"));
	}

	[Fact]
	public void FailedSaveThrowsAndRollsBack()
	{
		// The second row's null contract_no makes the save fail, and the zero-row browse expects
		// the first row, C1, to be undone too.
		Assert.ThrowsAny<Exception>(() => Call("SaveDataH", "contract_no,remark", new object[] { "C1", "a" }, new object[] { null, "b" }));
		Assert.Equal(0, Call("GetBrowH", "x")["mesgs08h"].Rows.Count);
	}
}
