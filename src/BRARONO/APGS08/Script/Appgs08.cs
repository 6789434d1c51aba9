/*
 * Exposes read, browse, GUID, delete and save operations for one header table, mesgs08h, and three
 * detail tables, mesgs08d1 to mesgs08d3. Each table is described by a small TableBase subclass
 * that sets its table name, key columns and read view. Appgs08 runs every operation the same way:
 * it builds the table object on Odb, calls the inherited TableBase method, stores any returned
 * ExchTable in Odb.SendParam under the table's name, and closes Odb in a finally block. AppProxy
 * is the remotable entry point, and for each request it wraps the incoming ExchData in a new
 * Appgs08. Only the header save runs between BeginTran and Commit.
 */
using System;
using System.Data;
using System.Runtime.Remoting.Lifetime;

using Obdalin.Framework;
using Obdalin.DBAccess;

namespace Obdalin.Applib.APGS08  
{
	#region mesgs08h
	/// <summary>
	/// mesgs08h 
	/// </summary>
	class mesgs08h : TableBase
	{
		/// <summary>
		/// Header rows are keyed by contract_no alone and read through vw_gs08h; unlike the detail
		/// classes, no TableHKey is set.
		/// </summary>
		public mesgs08h(DbAccess odb) : base(odb)     
		{
			TableName="mesgs08h";
			TableKeys = "contract_no";
			TableView="vw_gs08h";
		}
	}
	#endregion
	/// <summary>
	/// Every public method closes Odb in its finally block, and AppProxy builds a new Appgs08 for
	/// each request instead of reusing one.
	/// </summary>
	public class Appgs08 : AppBase
	{
		/// <summary>
		/// AppProxy uses the ExchData overload; the DbAccess overload takes a connection object
		/// directly.
		/// </summary>
		public Appgs08(ExchData exData):base(exData){}
		public Appgs08(DbAccess Odb):base(Odb){}


		#region 订舱信息表（mesgs08h）

		///<summary>
		///	获取合同信息
		///</summary>
		public ExchData GetDataH()
		{
			try
			{

				// The table object is built on Odb, the same connection the finally block closes,
				// so it should not be used after this method returns.
				mesgs08h mydata=new mesgs08h(Odb);
				ExchTable outtable=mydata.GetData();
				// Callers find the result in SendParam under the key mesgs08h.
				Odb.SendParam["mesgs08h"] =outtable;
			}
			catch (Exception ex)
			{
				// Exceptions stop here and go to OnAppBaseError with an empty message. The method
				// still returns SendParam, and this call then adds no mesgs08h entry.
				OnAppBaseError(ex,"");
			}
			finally
			{
				// Runs on success and failure alike, so the connection is released even after a
				// handled exception.
				Odb.Close();
			}
			// The whole SendParam object is returned, with the table as one keyed entry.
			return Odb.SendParam;
		}

		///<summary>
		///	获得浏览
		///</summary>
		public ExchData GetBrowH()
		{
			try
			{

				mesgs08h mydata=new mesgs08h(Odb);
				// Uses GetBrow instead of GetData, but writes to the same mesgs08h key as
				// GetDataH.
				ExchTable outtable=mydata.GetBrow();
				Odb.SendParam["mesgs08h"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///    获取Guid
		///</summary>
		public ExchData GetGuidH()
		{
			try
			{
				mesgs08h mydata=new mesgs08h(Odb);
				// GetGuid's table also goes under mesgs08h, so a client can tell the three read
				// results apart only by the method it called.
				ExchTable outtable=mydata.GetGuid();
				Odb.SendParam["mesgs08h"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}
		///<summary>
		///	删除
		///	提交的参数:Table0.contract_no
		///	返回的参数:无
		/// </summary>		
		public ExchData DelDataH()
		{
			try
			{
				mesgs08h mydata=new mesgs08h(Odb);

				// Delete returns no table, so SendParam comes back with no entry from this call; a
				// failed delete shows up only through OnAppBaseError.
				mydata.Delete();
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///    保存
		///</summary>
		public ExchData SaveDataH()
		{
			try
			{
				// The transaction is opened before the table object is created, so the whole
				// SaveData call runs after BeginTran on the same Odb.
				Odb.BeginTran();
				mesgs08h mydata=new mesgs08h(Odb);
				ExchTable outtable=mydata.SaveData();
				Odb.Commit();
                // This is written only after Commit, so if SaveData or Commit throws, the catch
                // runs and this call adds no mesgs08h entry.
                Odb.SendParam["mesgs08h"] = outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}
		#endregion
		#region 
		///<summary>
		///	获取信息表（mesgs08d1）
		///</summary>
		public ExchData GetDataD1()
		{
			try
			{

				// Detail reads follow the header pattern, with mesgs08d1 as both the class and the
				// SendParam key.
				mesgs08d1 mydata=new mesgs08d1(Odb);
				ExchTable outtable=mydata.GetData();
				Odb.SendParam["mesgs08d1"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///	删除
		///	返回的参数:无
		/// </summary>		
		public ExchData DelDataD1()
		{
			try
			{
				mesgs08d1 mydata=new mesgs08d1(Odb);
				mydata.Delete();
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///    保存
		///</summary>
		public ExchData SaveDataD1()
		{
			try
			{
				// Unlike SaveDataH, this save issues no BeginTran or Commit.
				mesgs08d1 mydata=new mesgs08d1(Odb);
				ExchTable outtable=mydata.SaveData();
				Odb.SendParam["mesgs08d1"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		#endregion 
		#region 
		///<summary>
		///	获取信息表（mesgs08d2）
		///</summary>
		public ExchData GetDataD2()
		{
			try
			{

				// Same read pattern for mesgs08d2.
				mesgs08d2 mydata=new mesgs08d2(Odb);
				ExchTable outtable=mydata.GetData();
				Odb.SendParam["mesgs08d2"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///	删除
		///	返回的参数:无
		/// </summary>		
		public ExchData DelDataD2()
		{
			try
			{
				mesgs08d2 mydata=new mesgs08d2(Odb);
				mydata.Delete();
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///    保存
		///</summary>
		public ExchData SaveDataD2()
		{
			try
			{
				// Like SaveDataD1, this save opens no transaction.
				mesgs08d2 mydata=new mesgs08d2(Odb);
				ExchTable outtable=mydata.SaveData();
				Odb.SendParam["mesgs08d2"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		#endregion 
		#region 
		///<summary>
		///	获取信息表（mesgs08d3）
		///</summary>
		public ExchData GetDataD3()
		{
			try
			{

				// Same read pattern for mesgs08d3.
				mesgs08d3 mydata=new mesgs08d3(Odb);
				ExchTable outtable=mydata.GetData();
				Odb.SendParam["mesgs08d3"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///	删除
		///	返回的参数:无
		/// </summary>		
		public ExchData DelDataD3()
		{
			try
			{
				mesgs08d3 mydata=new mesgs08d3(Odb);
				mydata.Delete();
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		///<summary>
		///    保存
		///</summary>
		public ExchData SaveDataD3()
		{
			try
			{
				// Like the other detail saves, this save opens no transaction.
				mesgs08d3 mydata=new mesgs08d3(Odb);
				ExchTable outtable=mydata.SaveData();
				Odb.SendParam["mesgs08d3"] =outtable;
            }
			catch (Exception ex)
			{
				OnAppBaseError(ex,"");
			}
			finally
			{
				Odb.Close();
			}
			return Odb.SendParam;
		}

		#endregion 
	}
}

namespace Obdalin.Applib.APGS08
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets remoting clients call these methods through a proxy
	/// while they run in the hosting process. Each method keeps no state and hands the request to a
	/// fresh Appgs08.
	/// </summary>
	public class AppProxy : System.MarshalByRefObject
	{
		#region 订舱信息表（mesgs08h）
		#region GetBrow
		/// <summary>
		/// 浏览
		/// </summary>
		public ExchData GetBrowH(ExchData exData)
		{
			// A new Appgs08 is built for every call, because each of its methods closes the
			// connection when done.
			Appgs08 api=new Appgs08(exData);
			return api.GetBrowH();
		}
		#endregion
		#region Guid
		/// <summary>
		/// 获取Guid
		/// </summary>
		public ExchData GetGuidH(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.GetGuidH();
		}
		#endregion
		#region GetData
		/// <summary>
		/// 获取基本信息
		/// 文件mesgs08h
		/// 返回参数; mesgs08h
		/// </summary>
		public ExchData GetDataH(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.GetDataH();
		}
		#endregion
		#region Delete
		/// <summary>
		/// 删除
		/// </summary>
		public ExchData DeleteH(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			// Exposed as DeleteH, while the method it calls is DelDataH.
			return api.DelDataH();
		}

		#endregion  
		#region SaveData
		/// <summary>
		/// 保存
		/// </summary>		
		public ExchData SaveDataH(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.SaveDataH();
		}
		#endregion

		#endregion 
		#region 订舱信息表（mesgs08d1）
		#region GetDataD1
		/// <summary>
		/// 获取信息
		/// 文件mesgs08d1
		/// 返回参数; mesgs08d1
		/// </summary>
		public ExchData GetDataD1(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.GetDataD1();
		}
		#endregion
		#region SaveData
		/// <summary>
		/// 保存
		/// </summary>		

		public ExchData SaveDataD1(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.SaveDataD1();
		}
		#endregion
		#region Delete
		/// <summary>
		/// 删除
		/// </summary>
		public ExchData DelData1(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			// Remote callers use the name DelData1, which calls DelDataD1.
			return api.DelDataD1();
		}
 
		#endregion  

		#endregion 
		#region 订舱信息表（mesgs08d2）
		#region GetDataD2
		/// <summary>
		/// 获取信息
		/// 文件mesgs08d2
		/// 返回参数; mesgs08d2
		/// </summary>
		public ExchData GetDataD2(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.GetDataD2();
		}
		#endregion
		#region SaveData
		/// <summary>
		/// 保存
		/// </summary>		

		public ExchData SaveDataD2(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.SaveDataD2();
		}
		#endregion
		#region Delete
		/// <summary>
		/// 删除
		/// </summary>
		public ExchData DelData2(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.DelDataD2();
		}

		#endregion  

		#endregion 
		#region 订舱信息表（mesgs08d3）
		#region GetDataD3
		/// <summary>
		/// 获取信息
		/// 文件mesgs08d3
		/// 返回参数; mesgs08d3
		/// </summary>
		public ExchData GetDataD3(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.GetDataD3();
		}
		#endregion
		#region SaveData
		/// <summary>
		/// 保存
		/// </summary>		

		public ExchData SaveDataD3(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			return api.SaveDataD3();
		}
		#endregion
		#region Delete
		/// <summary>
		/// 删除
		/// </summary>
		public ExchData DelData3(ExchData exData)
		{
			Appgs08 api=new Appgs08(exData);
			// Returns the SendParam that DelDataD3 produced, with no table added by the delete.
			return api.DelDataD3();
		}

		#endregion  

		#endregion 
	}
}
