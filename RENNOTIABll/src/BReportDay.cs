/*
 * Reads and changes daily ad report rows through Setting.iReportDay, writes those rows as CSV or
 * tab-separated text reports, and copies aggregated totals onto account, plan, group, keyword and
 * idea records. The list, table, insert, update and delete methods build SqlWhere or SqlSort
 * objects and hand them to the data layer. The report and total methods instead build SQLite text
 * directly and run it through GetModelReportAll, GetModelReportOther and ExecuteCustomNonQuery.
 * Each public report writer first stores the output format in the static WriteType field, which
 * getValue reads when it formats every cell, then fetches plans, looks up each plan's groups,
 * keywords and ideas, and writes one line per report row.
 */
using RENNOTIA.Common;
using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using static RENNOTIA.Model.MelrorixEnum;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

using MyTools = RENNOTIA.Common.MyTools;
namespace RENNOTIA.Bll
{
	/// <summary>
	/// Has no instance members; the only state is the static WriteType format shared by every
	/// report writer.
	/// </summary>
	public class BReportDay
	{
		/// <summary>
		/// Set at the start of WriteTypeDay, WriteTypeSumarize and WriteTypeSumarizeAll and read by
		/// getValue for every cell they write, so cell formatting follows whichever of them set it
		/// last.
		/// </summary>
		private static EnumWriteType WriteType;

		/// <summary>
		/// Loads only the RIndex column of every report row. A null sort gives an empty sort list,
		/// so rows come back in whatever order the data layer uses by default.
		/// </summary>
		public static List<MReportDay> GetListIndex(DBKey key, SqlSort sort)
		{
			List<SqlSort> sorts = new List<SqlSort>();
			if (sort != null)
			{
				sorts.Add(sort);
			}
			return Setting.iReportDay.GetList(key, null, sorts, null, null, new EReportDay[]
			{
				EReportDay.RIndex
			});
		}

		/// <summary>
		/// Fetches rows whose RIndex is one of the given values through a Contain search; unlike
		/// GetListIndex it passes an empty column array instead of RIndex alone.
		/// </summary>
		public static List<MReportDay> GetListByIndex(DBKey key, string[] indexs)
		{
			SqlWhere byIndex = new SqlWhere
			{
				ColumnName = EReportDay.RIndex.ToString(),
				Search = SearchSign.Contain,
				Value = indexs
			};
			return Setting.iReportDay.GetList(key, new List<SqlWhere>
			{
				byIndex
			}, null, null, null, new EReportDay[0]);
		}

		/// <summary>
		/// Builds a table shaped like a full report table but holding only RIndex values: the data
		/// layer returns just RIndex, that column becomes the primary key, and the other report
		/// columns are added with no values. Returns null when the data layer does.
		/// </summary>
		public static DataTable GetTableIndex(DBKey key, SqlSort sort)
		{
			List<SqlSort> sorts = new List<SqlSort>();
			if (sort != null)
			{
				sorts.Add(sort);
			}
			DataTable table = Setting.iReportDay.GetTable(key, null, sorts, null, null, new EReportDay[]
			{
				EReportDay.RIndex
			});
			if (table == null)
			{
				return null;
			}
			// DataTable refuses a primary key over repeated values, so this throws if two rows
			// share an RIndex; with the key set, rows can be looked up by RIndex through
			// Rows.Find.
			table.PrimaryKey = new DataColumn[]
			{
				table.Columns[EReportDay.RIndex.ToString()]
			};
			// Columns added by name alone default to the string type and hold DBNull in every row
			// already loaded.
			table.Columns.Add(EReportDay.RType.ToString());
			table.Columns.Add(EReportDay.RCost.ToString());
			table.Columns.Add(EReportDay.RDateTime.ToString());
			table.Columns.Add(EReportDay.AccountID.ToString());
			table.Columns.Add(EReportDay.PlanID.ToString());
			table.Columns.Add(EReportDay.GroupID.ToString());
			table.Columns.Add(EReportDay.KeywordID.ToString());
			table.Columns.Add(EReportDay.IdeaID.ToString());
			table.Columns.Add(EReportDay.RClick.ToString());
			table.Columns.Add(EReportDay.RCpc.ToString());
			table.Columns.Add(EReportDay.RImpression.ToString());
			table.Columns.Add(EReportDay.RCtr.ToString());
			table.Columns.Add(EReportDay.AccountName.ToString());
			table.Columns.Add(EReportDay.PlanName.ToString());
			table.Columns.Add(EReportDay.GroupName.ToString());
			table.Columns.Add(EReportDay.IdeaTitle.ToString());
			table.Columns.Add(EReportDay.KeywordName.ToString());
			table.Columns.Add(EReportDay.IdeaDes1.ToString());
			table.Columns.Add(EReportDay.IdeaDes2.ToString());
			table.Columns.Add(EReportDay.IdeaShowUrl.ToString());
			table.Columns.Add(EReportDay.IdeaVisitUrl.ToString());
			table.Columns.Add(EReportDay.IdeaShowUrl4Mobile.ToString());
			return table;
		}

		/// <summary>
		/// Same RIndex Contain filter as GetListByIndex, returned as a DataTable without the
		/// primary key or extra columns that GetTableIndex adds.
		/// </summary>
		public static DataTable GetTableByIndex(DBKey key, string[] indexs)
		{
			SqlWhere byIndex = new SqlWhere
			{
				ColumnName = EReportDay.RIndex.ToString(),
				Search = SearchSign.Contain,
				Value = indexs
			};
			return Setting.iReportDay.GetTable(key, new List<SqlWhere>
			{
				byIndex
			}, null, null, null, new EReportDay[0]);
		}

		/// <summary>
		/// Wraps the single model in a one-item list so single and batch inserts go through the
		/// same data layer call.
		/// </summary>
		public static void Insert(DBKey key, MReportDay model, AsyncCallback InsertAsyncCallbackEvent)
		{
			Setting.iReportDay.Insert(key, new List<MReportDay>
			{
				model
			}, InsertAsyncCallbackEvent);
		}

		public static void Insert(DBKey key, List<MReportDay> list, AsyncCallback InsertAsyncCallbackEvent)
		{
			Setting.iReportDay.Insert(key, list, InsertAsyncCallbackEvent);
		}

		/// <summary>
		/// Returns false when the insert throws or when its callback reports
		/// MyAsyncCallbackModel.StateType.Failure, and true otherwise; the caller's own callback,
		/// if given, still runs after the state is recorded.
		/// </summary>
		public static bool InsertBoolean(DBKey key, List<MReportDay> list, AsyncCallback InsertAsyncCallbackEvent)
		{
			// The insert reports a failed row only through its callback, so it is listened to here.
			bool failed = false;
			try
			{
				Setting.iReportDay.Insert(key, list, delegate(IAsyncResult result)
				{
					// Each callback run overwrites the flag, so the last reported state decides
					// the result.
					failed = ((MyAsyncCallbackModel)result.AsyncState).State == MyAsyncCallbackModel.StateType.Failure;
					if (InsertAsyncCallbackEvent != null)
					{
						InsertAsyncCallbackEvent(result);
					}
				});
			}
			catch
			{
				return false;
			}
			return !failed;
		}

		/// <summary>
		/// Single-model form of the batch Update below, wrapping the model in a one-item list.
		/// </summary>
		public static void Update(DBKey key, MReportDay model, AsyncCallback UpdateAsyncCallbackEvnet)
		{
			Setting.iReportDay.Update(key, new List<MReportDay>
			{
				model
			}, UpdateAsyncCallbackEvnet);
		}

		public static void Update(DBKey key, List<MReportDay> list, AsyncCallback UpdateAsyncCallbackEvnet)
		{
			Setting.iReportDay.Update(key, list, UpdateAsyncCallbackEvnet);
		}

		/// <summary>
		/// Deletes rows whose RIndex is among indexs, using the same Contain filter as the index
		/// lookups.
		/// </summary>
		public static void Delete(DBKey key, string[] indexs, AsyncCallback DeleteAsyncCallbackEvnet)
		{
			SqlWhere byIndex = new SqlWhere
			{
				ColumnName = EReportDay.RIndex.ToString(),
				Search = SearchSign.Contain,
				Value = indexs
			};
			Setting.iReportDay.Delete(key, new List<SqlWhere>
			{
				byIndex
			}, DeleteAsyncCallbackEvnet);
		}

		public static void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
		{
			Setting.iReportDay.Delete(key, wheres, DeleteAsyncCallbackEvnet);
		}

		/// <summary>
		/// Passes null in place of a filter list to the data layer's Delete.
		/// </summary>
		public static void DeleteAll(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
		{
			Setting.iReportDay.Delete(key, null, DeleteAsyncCallbackEvnet);
		}

		/// <summary>
		/// Hands the column and query parts straight to the data layer and returns its single value
		/// unchanged.
		/// </summary>
		public static object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
		{
			return Setting.iReportDay.ExecuteScalar(key, column, wheres, sorts, group, limit);
		}

		/// <summary>
		/// Returns rows whose RDateTime lies between beginDate and endDate, both ends included, for
		/// the account in key.Key. key.Key must convert to a 64-bit integer, because
		/// Convert.ToInt64 is applied to it while the filter list is built.
		/// </summary>
		public static List<MReportDay> GetReportByDate(DBKey key, DateTime beginDate, DateTime endDate)
		{
			return Setting.iReportDay.GetList(key, new List<SqlWhere>
			{
				new SqlWhere
				{
					ColumnName = EReportDay.RDateTime.ToString(),
					Search = SearchSign.GreaterEqual,
					Value = beginDate
				},
				new SqlWhere
				{
					Connection = ConnectionSign.And,
					ColumnName = EReportDay.RDateTime.ToString(),
					Search = SearchSign.LesserEqual,
					Value = endDate
				},
				new SqlWhere
				{
					Connection = ConnectionSign.And,
					ColumnName = EReportDay.AccountID.ToString(),
					Search = SearchSign.Equal,
					Value = Convert.ToInt64(key.Key)
				}
			}, null, null, null, new EReportDay[0]);
		}

		/// <summary>
		/// Same inclusive date range, but filtered by plan rather than account: the plan IDs are
		/// turned into strings and matched with a Contain search on PlanID. For example, PlanId {7,
		/// 9} becomes the values "7" and "9".
		/// </summary>
		public static List<MReportDay> GetReportByDatePlan(DBKey key, DateTime beginDate, DateTime endDate, long[] PlanId)
		{
			List<string> PlanIDsStr = new List<string>();
			Array.ForEach<long>(PlanId, delegate(long planid)
			{
				PlanIDsStr.Add(planid.ToString());
			});
			return Setting.iReportDay.GetList(key, new List<SqlWhere>
			{
				new SqlWhere
				{
					ColumnName = EReportDay.RDateTime.ToString(),
					Search = SearchSign.GreaterEqual,
					Value = beginDate
				},
				new SqlWhere
				{
					Connection = ConnectionSign.And,
					ColumnName = EReportDay.RDateTime.ToString(),
					Search = SearchSign.LesserEqual,
					Value = endDate
				},
				new SqlWhere
				{
					Connection = ConnectionSign.And,
					ColumnName = EReportDay.PlanID.ToString(),
					Search = SearchSign.Contain,
					Value = PlanIDsStr.ToArray()
				}
			}, null, null, null, new EReportDay[0]);
		}

		/// <summary>
		/// Writes a detail report: a title line with the date range, a header row, then one line
		/// per daily report row of each requested plan that has a nonzero CpcPlanId. Plans with no
		/// rows in the range are skipped before their groups, keywords and ideas are loaded. The
		/// groups, keywords and ideas lists keep growing across plans, so a row's group counts as
		/// existing if it belongs to any plan handled so far.
		/// </summary>
		public static void WriteTypeDay(DBKey key, DateTime aBeginDatetime, DateTime aEndDatetime, List<string> aPlanIDs, StreamWriter aStreamWriter, EnumWriteType aWriteType)
		{
			// Must come before any getValue call, since the header and every line are formatted
			// with it.
			BReportDay.WriteType = aWriteType;
			aStreamWriter.WriteLine("显示以下时间范围内的统计报告：" + aBeginDatetime.ToString("yyyy/MM/dd") + " - " + aEndDatetime.ToString("yyyy/MM/dd"));
			StringBuilder header = new StringBuilder(128);
			header.Append(BReportDay.getValue("日期"));
			header.Append(BReportDay.getValue("账号"));
			header.Append(BReportDay.getValue("推广计划"));
			header.Append(BReportDay.getValue("推广组"));
			header.Append(BReportDay.getValue("创意标题"));
			header.Append(BReportDay.getValue("创意描述1"));
			header.Append(BReportDay.getValue("创意描述2"));
			header.Append(BReportDay.getValue("访问url"));
			header.Append(BReportDay.getValue("展示url"));
			header.Append(BReportDay.getValue("移动访问url"));
			header.Append(BReportDay.getValue("移动展示url"));
			header.Append(BReportDay.getValue("关键词"));
			header.Append(BReportDay.getValue("消耗"));
			header.Append(BReportDay.getValue("点击价格"));
			header.Append(BReportDay.getValue("点击数"));
			header.Append(BReportDay.getValue("展示数"));
			header.Append(BReportDay.getValue("点击率"));
			aStreamWriter.WriteLine(header.ToString());
			List<MPlan> planByIDs = BPlan.GetPlanByIDs(key, aPlanIDs);
			List<MGroup> groups = new List<MGroup>();
			List<MKeyWord> keywords = new List<MKeyWord>();
			List<MIdea> ideas = new List<MIdea>();
			using (List<MPlan>.Enumerator enumerator = planByIDs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MPlan Plan = enumerator.Current;
					if (Plan.CpcPlanId != 0L)
					{
						List<MReportDay> reportByDatePlan = BReportDay.GetReportByDatePlan(key, aBeginDatetime, aEndDatetime, new long[]
						{
							Plan.CpcPlanId
						});
						if (reportByDatePlan != null && reportByDatePlan.Count >= 1)
						{
							groups.AddRange(BGroup.GetGroupByPlanuuid(key, Plan.Planuuid));
							keywords.AddRange(BKeyWord.GetKeywordsByPlan(key, Plan));
							ideas.AddRange(BIdea.GetIdeaByPlanuuid(key, Plan.Planuuid));
							foreach (MReportDay Report in reportByDatePlan)
							{
								// The last argument is false; a true value would make the private
								// writer return without writing anything.
								BReportDay.WriteTypeDay(Report, aStreamWriter, Plan, groups, keywords, ideas, false);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a marker appended to a name when the matching plan or group was not found, or an
		/// empty string when it was.
		/// </summary>
		private static string GetDeleteStr(bool IsExist)
		{
			if (!IsExist)
			{
				return "[已删除]";
			}
			return "";
		}

		/// <summary>
		/// Formats one daily report row. A PlanID or GroupID of zero counts as existing, so rows
		/// without a plan or group are never marked; other IDs are checked against the given plan's
		/// CpcPlanId and the GroupID values in groups. Cost and click price print with two
		/// decimals, as do click and impression counts after conversion to double.
		/// </summary>
		private static void WriteTypeDay(MReportDay reportDay, StreamWriter aStreamWriter, MPlan aPlan, List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas, bool isRemove)
		{
			if (isRemove)
			{
				return;
			}
			long planID = reportDay.PlanID;
			bool planExists = 0L.Equals(planID) || aPlan.CpcPlanId.Equals(planID);
			long aGroupID = reportDay.GroupID;
			bool groupExists = 0L.Equals(aGroupID) || groups.Exists((MGroup g) => g.GroupID.Equals(aGroupID));
			StringBuilder line = new StringBuilder(128);
			line.Append(BReportDay.getValue(reportDay.RDateTime.ToString("yyyy/MM/dd")));
			line.Append(BReportDay.getValue(reportDay.AccountName));
			line.Append(BReportDay.getValue(reportDay.PlanName) + BReportDay.GetDeleteStr(planExists));
			line.Append(BReportDay.getValue(reportDay.GroupName + BReportDay.GetDeleteStr(groupExists)));
			line.Append(BReportDay.getValue(reportDay.IdeaTitle));
			line.Append(BReportDay.getValue(reportDay.IdeaDes1));
			line.Append(BReportDay.getValue(reportDay.IdeaDes2));
			line.Append(BReportDay.getValue(reportDay.IdeaVisitUrl));
			line.Append(BReportDay.getValue(reportDay.IdeaShowUrl));
			line.Append(BReportDay.getValue(reportDay.IdeaShowUrl4Mobile));
			line.Append(BReportDay.getValue(reportDay.IdeaShowUrl4Mobile));
			line.Append(BReportDay.getValue(reportDay.KeywordName));
			// The stored click rate is divided by this scale before printing with a percent sign;
			// for example a stored 2,500,000 prints as "2.50%".
			int ctrScale = 1000000;
			line.Append(BReportDay.getValue(reportDay.RCost.ToString("0.00")));
			line.Append(BReportDay.getValue(reportDay.RCpc.ToString("0.00")));
			line.Append(BReportDay.getValue(Convert.ToDouble(reportDay.RClick).ToString("0.00")));
			line.Append(BReportDay.getValue(Convert.ToDouble(reportDay.RImpression).ToString("0.00")));
			double ctr = Convert.ToDouble(reportDay.RCtr);
			line.Append(BReportDay.getValue((ctr / (double)ctrScale).ToString("0.00") + "%"));
			aStreamWriter.WriteLine(line.ToString());
		}

		/// <summary>
		/// Writes a summary report with one line per account, plan, group, keyword and idea
		/// combination. The SQL sums cost, clicks and impressions per combination over the
		/// inclusive date range and derives click price and click rate from those sums. When
		/// PlanIDs is null or empty, neither the plan filter nor the GROUP BY is added, so SQLite
		/// returns a single aggregate row for the whole range. Each requested plan's aggregate rows
		/// are then written using that plan's own groups, keywords and ideas.
		/// </summary>
		public static void WriteTypeSumarize(DBKey key, string aAccountName, DateTime StarDatetime, DateTime EndDatetime, List<string> PlanIDs, StreamWriter aStreamWriter, EnumWriteType aWriteType)
		{
			BReportDay.WriteType = aWriteType;
			bool hasPlanIDs = PlanIDs != null && PlanIDs.Count > 0;
			string safePlanIDs = BReportDay.GetSafePlanIDs(PlanIDs);
			StringBuilder sql = new StringBuilder();
			// {0} takes the grouping columns and {1} the row count, both filled by string.Format
			// below. RCpc is total cost times 1,000,000 over total clicks, RCtr is total clicks
			// times 1,000,000 over total impressions, and RAvgRank and RTs are averaged over
			// count(1); SQLite yields NULL when a divisor is zero.
			sql.Append("select {0} total(RCost) as RCost,total(RCost) * 1000000 / total(RClick) as RCpc,total(RClick) as RClick,total(RImpression) as RImpression,total(RClick) * 1000000 / total(RImpression) as RCtr,total(RAvgRank)/count(1) as RAvgRank,total(RKeyCount) as RKeyCount,total(RTs)/count(1) as RTs,{1} as Num ");
			sql.Append("from ReportDay where  RDateTime BETWEEN " + BReportDay.getDatetimeToString(StarDatetime) + " and " + BReportDay.getDatetimeToString(EndDatetime));
			if (hasPlanIDs)
			{
				// The IN list always includes 0 along with the parsed plan IDs, so rows without a
				// plan also pass this filter.
				sql.Append(" and PlanID in (0," + safePlanIDs + ") GROUP BY AccountID,PlanID,GroupID,KeywordID,IdeaID");
			}
			// The plan IDs spliced into the IN list come from GetSafePlanIDs, which keeps only
			// entries that parse as long integers.
			string cmdText = string.Format(sql.ToString(), "AccountID,PlanID,GroupID,KeywordID,IdeaID,", "count(PlanID)");
			List<MyReportall> modelReportAll = Setting.iReportDay.GetModelReportAll(key, cmdText);
			aStreamWriter.WriteLine("显示以下时间范围内的统计报告：" + StarDatetime.ToString("yyyy/MM/dd") + " - " + EndDatetime.ToString("yyyy/MM/dd"));
			StringBuilder header = new StringBuilder(128);
			header.Append(BReportDay.getValue("账号"));
			header.Append(BReportDay.getValue("推广计划"));
			header.Append(BReportDay.getValue("推广组"));
			header.Append(BReportDay.getValue("关键词"));
			header.Append(BReportDay.getValue("创意标题"));
			header.Append(BReportDay.getValue("消耗"));
			header.Append(BReportDay.getValue("点击价格"));
			header.Append(BReportDay.getValue("点击数"));
			header.Append(BReportDay.getValue("展示数"));
			header.Append(BReportDay.getValue("点击率"));
			aStreamWriter.WriteLine(header.ToString());
			List<MPlan> planByIDs = BPlan.GetPlanByIDs(key, PlanIDs);
			using (List<MPlan>.Enumerator enumerator = planByIDs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MPlan Plan = enumerator.Current;
					List<MyReportall> planReports = new List<MyReportall>();
					if (modelReportAll != null && modelReportAll.Count > 0)
					{
						// Only rows whose nonzero PlanID equals this plan's CpcPlanId are written
						// under it.
						planReports = modelReportAll.FindAll((MyReportall m) => m.PlanID != 0L && m.PlanID.Equals(Plan.CpcPlanId));
					}
					if (planReports != null && planReports.Count >= 1)
					{
						List<MGroup> groups = BGroup.GetGroupByPlanuuid(key, Plan.Planuuid);
						List<MKeyWord> keywords = BKeyWord.GetKeywordsByPlan(key, Plan);
						List<MIdea> ideas = BIdea.GetIdeaByPlanuuid(key, Plan.Planuuid);
						foreach (MyReportall Reportall in planReports)
						{
							BReportDay.WriteTypeSumarize(Reportall, aStreamWriter, aAccountName, Plan, groups, keywords, ideas);
						}
					}
				}
			}
		}

		/// <summary>
		/// Resolves group name, keyword text and idea title for one aggregate row. For each of the
		/// three IDs, zero gives an empty cell, a match in the plan's lists gives its name, and a
		/// nonzero ID with no match drops the whole line. For example GroupID 0 writes an empty
		/// group cell, while GroupID 42 absent from groups writes nothing.
		/// </summary>
		private static void WriteTypeSumarize(MyReportall reportday, StreamWriter aStreamWriter, string aAccountName, MPlan plan, List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas)
		{
			string cpcPlanName = plan.CpcPlanName;
			long aGroupID = reportday.GroupID;
			string groupName;
			if (groups.Exists((MGroup group) => group.GroupID.Equals(aGroupID)))
			{
				groupName = groups.Find((MGroup group) => group.GroupID.Equals(aGroupID)).GroupName;
			}
			else
			{
				if (!0L.Equals(aGroupID))
				{
					return;
				}
				groupName = string.Empty;
			}
			long aCpcID = reportday.KeywordID;
			string keywordText;
			if (keywords.Exists((MKeyWord key) => key.CpcId.Equals(aCpcID)))
			{
				keywordText = keywords.Find((MKeyWord key) => key.CpcId.Equals(aCpcID)).Cpc;
			}
			else
			{
				if (!0L.Equals(aCpcID))
				{
					return;
				}
				keywordText = string.Empty;
			}
			long aIdeaID = reportday.IdeaID;
			string ideaTitle;
			if (ideas.Exists((MIdea idea) => idea.IdeaID.Equals(aIdeaID)))
			{
				ideaTitle = ideas.Find((MIdea idea) => idea.IdeaID.Equals(aIdeaID)).Title;
			}
			else
			{
				if (!0L.Equals(aIdeaID))
				{
					return;
				}
				ideaTitle = string.Empty;
			}
			StringBuilder line = new StringBuilder(128);
			line.Append(BReportDay.getValue(aAccountName));
			line.Append(BReportDay.getValue(cpcPlanName));
			line.Append(BReportDay.getValue(groupName));
			line.Append(BReportDay.getValue(keywordText));
			line.Append(BReportDay.getValue(ideaTitle));
			// Click rate was computed as clicks times 1,000,000 over impressions, so dividing by
			// 10,000 leaves a percentage: 5 clicks over 1,000 impressions gives 5,000, printed as
			// "0.50%".
			int ctrScale = 10000;
			double rcost = reportday.RCost;
			line.Append(BReportDay.getValue(rcost.ToString("0.00")));
			double rcpc = reportday.RCpc;
			// Undoes the 1,000,000 factor in the SQL: cost 12.5 over 5 clicks gives 2,500,000,
			// printed as "2.50".
			line.Append(BReportDay.getValue((rcpc / 1000000.0).ToString("0.00")));
			double rclick = reportday.RClick;
			line.Append(BReportDay.getValue(rclick.ToString("0.00")));
			double rimpression = reportday.RImpression;
			line.Append(BReportDay.getValue(rimpression.ToString("0.00")));
			double rctr = reportday.RCtr;
			line.Append(BReportDay.getValue((rctr / (double)ctrScale).ToString("0.00") + "%"));
			aStreamWriter.WriteLine(line.ToString());
		}

		/// <summary>
		/// Writes the full summary report: the same aggregate query as WriteTypeSumarize except
		/// that the IN list holds only the requested plan IDs, then a wider header that adds plan,
		/// group, keyword and idea settings. Each plan's aggregate rows are written with that
		/// plan's groups, keywords and ideas, and unlike WriteTypeSumarize a row is never dropped
		/// for an unknown ID.
		/// </summary>
		public static void WriteTypeSumarizeAll(DBKey key, string aAccountName, DateTime aBeginDatetime, DateTime aEndDatetime, List<string> aPlanIDs, StreamWriter aStreamWriter, EnumWriteType aWriteType)
		{
			BReportDay.WriteType = aWriteType;
			bool hasPlanIDs = aPlanIDs != null && aPlanIDs.Count > 0;
			string safePlanIDs = BReportDay.GetSafePlanIDs(aPlanIDs);
			StringBuilder sql = new StringBuilder();
			sql.Append("select {0} total(RCost) as RCost,total(RCost) * 1000000 / total(RClick) as RCpc,total(RClick) as RClick,total(RImpression) as RImpression,total(RClick) * 1000000 / total(RImpression) as RCtr,total(RAvgRank)/count(1) as RAvgRank,total(RKeyCount) as RKeyCount,total(RTs)/count(1) as RTs,{1} as Num ");
			sql.Append("from ReportDay where  RDateTime BETWEEN " + BReportDay.getDatetimeToString(aBeginDatetime) + " and " + BReportDay.getDatetimeToString(aEndDatetime));
			if (hasPlanIDs)
			{
				// Without requested plan IDs there is no IN filter and no GROUP BY, so the result
				// is one aggregate row over the whole range.
				sql.Append(" and PlanID in (" + safePlanIDs + ") GROUP BY AccountID,PlanID,GroupID,KeywordID,IdeaID");
			}
			string cmdText = string.Format(sql.ToString(), "AccountID,PlanID,GroupID,KeywordID,IdeaID,", "count(PlanID)");
			List<MyReportall> modelReportAll = Setting.iReportDay.GetModelReportAll(key, cmdText);
			aStreamWriter.WriteLine("显示以下时间范围内的统计报告：" + aBeginDatetime.ToString("yyyy/MM/dd") + " - " + aEndDatetime.ToString("yyyy/MM/dd"));
			StringBuilder header = new StringBuilder(128);
			// The header column count must match the cells written per row. That is account 1,
			// plan 5, group 4, keyword 10, idea 9 and metrics 5.
			header.Append(BReportDay.getValue("账号"));
			header.Append(BReportDay.getValue("推广计划"));
			header.Append(BReportDay.getValue("推广计划状态"));
			header.Append(BReportDay.getValue("推广计划启用/暂停"));
			header.Append(BReportDay.getValue("推广计划每日预算"));
			header.Append(BReportDay.getValue("内容关联"));
			header.Append(BReportDay.getValue("推广组"));
			header.Append(BReportDay.getValue("推广组出价"));
			header.Append(BReportDay.getValue("推广组启用/暂停"));
			header.Append(BReportDay.getValue("推广组状态"));
			header.Append(BReportDay.getValue("关键词"));
			header.Append(BReportDay.getValue("关键词状态"));
			header.Append(BReportDay.getValue("关键词启用/暂停"));
			header.Append(BReportDay.getValue("关键词质量度"));
			header.Append(BReportDay.getValue("关键词移动质量度"));
			header.Append(BReportDay.getValue("关键词匹配方式"));
			header.Append(BReportDay.getValue("关键词出价"));
			header.Append(BReportDay.getValue("关键词访问URL"));
			header.Append(BReportDay.getValue("关键词移动访问URL"));
			header.Append(BReportDay.getValue("能否展现"));
			header.Append(BReportDay.getValue("创意标题"));
			header.Append(BReportDay.getValue("创意描述1"));
			header.Append(BReportDay.getValue("创意描述2"));
			header.Append(BReportDay.getValue("创意启用/暂停"));
			header.Append(BReportDay.getValue("创意显示URL"));
			header.Append(BReportDay.getValue("创意访问URL"));
			header.Append(BReportDay.getValue("创意移动显示URL"));
			header.Append(BReportDay.getValue("创意移动访问URL"));
			header.Append(BReportDay.getValue("创意状态"));
			header.Append(BReportDay.getValue("消耗"));
			header.Append(BReportDay.getValue("点击价格"));
			header.Append(BReportDay.getValue("点击数"));
			header.Append(BReportDay.getValue("展示数"));
			header.Append(BReportDay.getValue("点击率"));
			aStreamWriter.WriteLine(header.ToString());
			List<MPlan> planByIDs = BPlan.GetPlanByIDs(key, aPlanIDs);
			using (List<MPlan>.Enumerator enumerator = planByIDs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MPlan Plan = enumerator.Current;
					List<MyReportall> planReports = new List<MyReportall>();
					// Rows are matched to plans the same way as in WriteTypeSumarize: nonzero
					// PlanID equal to the plan's CpcPlanId.
					planReports = modelReportAll.FindAll((MyReportall r) => r.PlanID != 0L && r.PlanID.Equals(Plan.CpcPlanId));
					if (planReports != null && planReports.Count >= 1)
					{
						List<MGroup> groups = BGroup.GetGroupByPlanuuid(key, Plan.Planuuid);
						List<MKeyWord> keywords = BKeyWord.GetKeywordsByPlan(key, Plan);
						List<MIdea> ideas = BIdea.GetIdeaByPlanuuid(key, Plan.Planuuid);
						foreach (MyReportall Reportall in planReports)
						{
							BReportDay.WriteTypeSumarizeAll(Reportall, aStreamWriter, aAccountName, Plan, groups, keywords, ideas);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds one wide line in the order of the header written by WriteTypeSumarizeAll. Each
		/// entity block is either filled from the plan, group, keyword or idea found for the row's
		/// IDs, or padded with the same number of empty cells, so columns stay aligned even when an
		/// ID is zero or unknown.
		/// </summary>
		private static void WriteTypeSumarizeAll(MyReportall reportday, StreamWriter aStreamWriter, string aAccountName, MPlan plan, List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas)
		{
			long aGroupID = reportday.GroupID;
			long aCpcID = reportday.KeywordID;
			long aIdeaID = reportday.IdeaID;
			StringBuilder line = new StringBuilder(128);
			line.Append(BReportDay.getValue(aAccountName));
			// The plan block is blanked when the plan has no Planuuid, even though the plan object
			// itself is present.
			if (string.IsNullOrEmpty(plan.Planuuid))
			{
				for (int i = 0; i < 5; i++)
				{
					line.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				line.Append(BReportDay.getValue(plan.CpcPlanName));
				line.Append(BReportDay.getValue(ModelService.PlanValue.StatusStr(plan.Status, plan.Tag)));
				line.Append(BReportDay.getValue(ModelService.PlanValue.PauseStr(plan.Pause)));
				line.Append(BReportDay.getValue(ModelService.PlanValue.BudgetValue(Convert.ToInt64(plan.Budget))));
				line.Append(BReportDay.getValue(ModelService.PlanValue.JoinUnionStr(plan.JoinUnion)));
			}
			if (!groups.Exists((MGroup g) => g.GroupID.Equals(aGroupID)))
			{
				for (int i = 0; i < 4; i++)
				{
					line.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				MGroup mGroup = groups.Find((MGroup g) => g.GroupID.Equals(aGroupID));
				line.Append(BReportDay.getValue(mGroup.GroupName));
				line.Append(BReportDay.getValue(ModelService.GroupValue.MaxPriceStr(mGroup.MaxPrice)));
				line.Append(BReportDay.getValue(ModelService.GroupValue.PauseStr(mGroup.Pause)));
				line.Append(BReportDay.getValue(ModelService.GroupValue.StatusStr(mGroup.Tag, Convert.ToInt32(mGroup.Status))));
			}
			// Ten cells, from keyword text through the can-show flag.
			if (!keywords.Exists((MKeyWord k) => k.CpcId.Equals(aCpcID)))
			{
				for (int i = 0; i < 10; i++)
				{
					line.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				MKeyWord mKeyWord = keywords.Find((MKeyWord k) => k.CpcId.Equals(aCpcID));
				line.Append(BReportDay.getValue(mKeyWord.Cpc));
				line.Append(BReportDay.getValue(ModelService.KeywordValue.StatusStr(mKeyWord.Tag, Convert.ToInt32(mKeyWord.Status))));
				line.Append(BReportDay.getValue(ModelService.KeywordValue.PauseValue(mKeyWord.Pause)));
				// Quality scores print with one decimal.
				line.Append(BReportDay.getValue(mKeyWord.CpcQuality.ToString("0.0")));
				line.Append(BReportDay.getValue(mKeyWord.CpcMobileQuality.ToString("0.0")));
				line.Append(BReportDay.getValue(ModelService.KeywordValue.MatchTypeValue(mKeyWord.MatchType)));
				string priceText = string.Empty;
				// A keyword that uses its group's price shows that group's MaxPrice in angle
				// brackets, found through the keyword's Groupuuid; MaxPrice 1.5 prints "<1.50>",
				// and if no group matches the cell stays empty. Otherwise the keyword's own price
				// prints with two decimals.
				if (mKeyWord.IsGroupPrice)
				{
					MGroup mGroup = groups.Find((MGroup g) => g.Groupuuid.Equals(mKeyWord.Groupuuid));
					if (mGroup != null)
					{
						priceText = "<" + mGroup.MaxPrice.ToString("0.00") + ">";
					}
				}
				else
				{
					double price = mKeyWord.Price;
					priceText = price.ToString("0.00");
				}
				line.Append(BReportDay.getValue(priceText));
				line.Append(BReportDay.getValue(mKeyWord.VisitUrl));
				line.Append(BReportDay.getValue(mKeyWord.MobileVisitUrl));
				line.Append(BReportDay.getValue(ModelService.KeywordValue.IsShowValue(mKeyWord.IsShow)));
			}
			if (!ideas.Exists((MIdea i) => i.IdeaID.Equals(aIdeaID)))
			{
				for (int i = 0; i < 9; i++)
				{
					line.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				MIdea mIdea = ideas.Find((MIdea i) => i.IdeaID.Equals(aIdeaID));
				line.Append(BReportDay.getValue(mIdea.Title));
				line.Append(BReportDay.getValue(mIdea.Description1));
				line.Append(BReportDay.getValue(mIdea.Description2));
				line.Append(BReportDay.getValue(ModelService.IdeaValue.PauseStr(mIdea.Pause)));
				line.Append(BReportDay.getValue(mIdea.ShowUrl));
				line.Append(BReportDay.getValue(mIdea.VisitUrl));
				line.Append(BReportDay.getValue(mIdea.MobileShowUrl));
				line.Append(BReportDay.getValue(mIdea.MobileVisitUrl));
				line.Append(BReportDay.getValue(ModelService.IdeaValue.StatusStr(mIdea.Tag, Convert.ToInt32(mIdea.Status))));
			}
			int ctrScale = 10000;
			double rcost = reportday.RCost;
			line.Append(BReportDay.getValue(rcost.ToString("0.00")));
			double rcpc = reportday.RCpc;
			line.Append(BReportDay.getValue((rcpc / 1000000.0).ToString("0.00")));
			double rclick = reportday.RClick;
			line.Append(BReportDay.getValue(rclick.ToString("0.00")));
			double rimpression = reportday.RImpression;
			line.Append(BReportDay.getValue(rimpression.ToString("0.00")));
			double rctr = reportday.RCtr;
			// Removes the trailing comma getValue adds in CSV mode, so the CSV line ends after the
			// last cell; TXT lines keep their trailing tab.
			line.Append(BReportDay.getValue((rctr / (double)ctrScale).ToString("0.00") + "%").TrimEnd(new char[]
			{
				','
			}));
			aStreamWriter.WriteLine(line.ToString());
		}

		/// <summary>
		/// Turns one value into a cell with its separator: CSV and any other format give the value
		/// in double quotes followed by a comma, TXT gives the value followed by a tab. A null
		/// value becomes an empty cell, since C# string concatenation treats null as empty, and
		/// every line ends with a separator unless trimmed.
		/// </summary>
		private static string getValue(string value)
		{
			switch (BReportDay.WriteType)
			{
			case EnumWriteType.CSV:
				return "\"" + value + "\",";
			case EnumWriteType.TXT:
				return value + "\t";
			default:
				return "\"" + value + "\",";
			}
		}

		/// <summary>
		/// Keeps only entries that parse as long integers, rewritten from the parsed value, and
		/// joins them with commas for an SQL IN list; for example "12", "x" and "007" become
		/// "12,7". A null list passes an empty list to MyTools.StringJoin.
		/// </summary>
		private static string GetSafePlanIDs(List<string> aPlanIDs)
		{
			List<string> ids = new List<string>();
			if (aPlanIDs != null)
			{
				foreach (string id in aPlanIDs)
				{
					long planId;
					if (long.TryParse(id, out planId))
					{
						ids.Add(planId.ToString());
					}
				}
			}
			return MyTools.StringJoin(",", ids);
		}

		/// <summary>
		/// Recomputes report totals for the date range and writes them onto the Account, Plan,
		/// Group, KeyWord and Idea tables. One query per level sums the ReportDay rows of that
		/// level's RType, grouped by its ID column, with zero IDs left out for every level but
		/// accounts. All five results are read first, then every record in the five tables has its
		/// report columns reset to zero, and finally one UPDATE per result is run, so records with
		/// no rows in the range end up with zeros.
		/// </summary>
		public static void UpdateReportDay(DBKey key, DateTime beginDate, DateTime endDate)
		{
			StringBuilder sqlFormat = new StringBuilder();
			// Placeholders: {0} selects the ID as MyID, {1} the row count, {2} the RType value,
			// {3} an extra filter and {4} the GROUP BY clause.
			sqlFormat.Append("select {0} total(RCost) as RCost,total(RCost) * 1000000 / total(RClick) as RCpc,total(RClick) as RClick,total(RImpression) as RImpression,total(RClick) * 1000000 / total(RImpression) as RCtr,total(RAvgRank)/count(1) as RAvgRank,total(RKeyCount) as RKeyCount,total(RTs)/count(1) as RTs,{1} as Num ");
			sqlFormat.Append("from ReportDay where  RDateTime BETWEEN " + BReportDay.getDatetimeToString(beginDate) + " and " + BReportDay.getDatetimeToString(endDate) + " and RType={2} {3} {4};");
			string accountSql = string.Format(sqlFormat.ToString(), new object[]
			{
				"AccountID as MyID,",
				"count(AccountID)",
				MyTools.MyToInt32(ItemType.Account),
				string.Empty,
				"GROUP BY AccountID"
			});
			string planSql = string.Format(sqlFormat.ToString(), new object[]
			{
				"PlanID as MyID,",
				"count(PlanID)",
				MyTools.MyToInt32(ItemType.Plan),
				"and PlanID!=0",
				"GROUP BY PlanID"
			});
			string groupSql = string.Format(sqlFormat.ToString(), new object[]
			{
				"GroupID as MyID,",
				"count(GroupID)",
				MyTools.MyToInt32(ItemType.Group),
				"and GroupID!=0",
				"GROUP BY GroupID"
			});
			string keywordSql = string.Format(sqlFormat.ToString(), new object[]
			{
				"KeywordID as MyID,",
				"count(KeywordID)",
				MyTools.MyToInt32(ItemType.KeyWord),
				"and KeywordID!=0",
				"GROUP BY KeywordID"
			});
			string ideaSql = string.Format(sqlFormat.ToString(), new object[]
			{
				"IdeaID as MyID,",
				"count(IdeaID)",
				MyTools.MyToInt32(ItemType.Idea),
				"and IdeaID!=0",
				"GROUP BY IdeaID"
			});
			List<MyReportModel> accountTotals = Setting.iReportDay.GetModelReportOther(key, accountSql);
			List<MyReportModel> planTotals = Setting.iReportDay.GetModelReportOther(key, planSql);
			List<MyReportModel> groupTotals = Setting.iReportDay.GetModelReportOther(key, groupSql);
			List<MyReportModel> keywordTotals = Setting.iReportDay.GetModelReportOther(key, keywordSql);
			List<MyReportModel> ideaTotals = Setting.iReportDay.GetModelReportOther(key, ideaSql);
			Setting.iReportDay.ExecuteCustomNonQuery(key, new List<string>
			{
				BReportDay.GetReportInitSql(ItemType.Account)
			});
			Setting.iReportDay.ExecuteCustomNonQuery(key, new List<string>
			{
				BReportDay.GetReportInitSql(ItemType.Plan)
			});
			Setting.iReportDay.ExecuteCustomNonQuery(key, new List<string>
			{
				BReportDay.GetReportInitSql(ItemType.Group)
			});
			Setting.iReportDay.ExecuteCustomNonQuery(key, new List<string>
			{
				BReportDay.GetReportInitSql(ItemType.KeyWord)
			});
			Setting.iReportDay.ExecuteCustomNonQuery(key, new List<string>
			{
				BReportDay.GetReportInitSql(ItemType.Idea)
			});
			// Account, plan and group updates go in one batch, keywords and ideas in their own;
			// the list is cleared after each run so no statement is sent twice.
			List<string> updates = new List<string>();
			foreach (MyReportModel Model in accountTotals)
			{
				updates.Add(BReportDay.GetModelReportOther(ItemType.Account, Model));
			}
			foreach (MyReportModel Model in planTotals)
			{
				updates.Add(BReportDay.GetModelReportOther(ItemType.Plan, Model));
			}
			foreach (MyReportModel Model in groupTotals)
			{
				updates.Add(BReportDay.GetModelReportOther(ItemType.Group, Model));
			}
			Setting.iReportDay.ExecuteCustomNonQuery(key, updates);
			updates.Clear();
			foreach (MyReportModel Model in keywordTotals)
			{
				updates.Add(BReportDay.GetModelReportOther(ItemType.KeyWord, Model));
			}
			Setting.iReportDay.ExecuteCustomNonQuery(key, updates);
			updates.Clear();
			foreach (MyReportModel Model in ideaTotals)
			{
				updates.Add(BReportDay.GetModelReportOther(ItemType.Idea, Model));
			}
			Setting.iReportDay.ExecuteCustomNonQuery(key, updates);
			updates.Clear();
		}

		/// <summary>
		/// Formats the moment as "yyyy-MM-dd HH:mm:ss" and passes it through
		/// MyTools.SqlStringGetValue before it is spliced into SQL text; BETWEEN bounds built from
		/// it include both ends.
		/// </summary>
		private static string getDatetimeToString(DateTime aDateTime)
		{
			return MyTools.SqlStringGetValue(aDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
		}

		/// <summary>
		/// Builds an UPDATE with no WHERE clause, so it zeroes the eight report columns on every
		/// row of the table named by the item type.
		/// </summary>
		private static string GetReportInitSql(ItemType aItemType)
		{
			StringBuilder sql = new StringBuilder();
			sql.AppendFormat("UPDATE [{0}] SET ", aItemType.ToString());
			sql.Append("RCost = 0.0, ");
			sql.Append("RClick = 0, ");
			sql.Append("RCpc = 0.0, ");
			sql.Append("RImpression = 0, ");
			sql.Append("RCtr = 0.0, ");
			sql.Append("RAvgRank = 0.0, ");
			sql.Append("RKeyCount = 0, ");
			sql.Append("RTs = 0.0 ");
			return sql.ToString();
		}

		/// <summary>
		/// Builds one UPDATE that copies a total row onto the record whose ID column equals the
		/// total's MyID: CpcPlanId for plans, CpcId for keywords, and GroupID, IdeaID or AccountID
		/// for the others. Click and impression counts are cast to long before formatting, which
		/// drops any fraction.
		/// </summary>
		private static string GetModelReportOther(ItemType aItemType, MyReportModel model)
		{
			string aItemName = string.Empty;
			string whereClause = string.Empty;
			switch (aItemType)
			{
			case ItemType.Plan:
				aItemName = "Plan";
				whereClause = "where CpcPlanId=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.Group:
				aItemName = "Group";
				whereClause = "where GroupID=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.KeyWord:
				// The table is named KeyWord, which differs from ItemType.KeyWord.ToString().
				aItemName = "KeyWord";
				whereClause = "where CpcId=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.Idea:
				aItemName = "Idea";
				whereClause = "where IdeaID=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.Account:
				aItemName = "Account";
				whereClause = "where AccountID=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			}
			StringBuilder sql = new StringBuilder();
			sql.Append(string.Format("UPDATE [{0}] SET ", aItemName) + " ");
			sql.Append("RCost=" + MyTools.SqlDoubleGetValue(model.RCost) + ",");
			sql.Append("RClick=" + MyTools.SqlIntGetValue((long)model.RClick) + ",");
			sql.Append("RCpc=" + MyTools.SqlDoubleGetValue(model.RCpc) + ",");
			sql.Append("RImpression=" + MyTools.SqlIntGetValue((long)model.RImpression) + ",");
			sql.Append("RCtr=" + MyTools.SqlDoubleGetValue(model.RCtr) + ",");
			sql.Append("RAvgRank=" + MyTools.SqlDoubleGetValue(model.RAvgRank) + ",");
			sql.Append("RKeyCount=" + MyTools.SqlDoubleGetValue(model.RKeyCount) + ",");
			sql.Append("RTs=" + MyTools.SqlDoubleGetValue(model.RTs) + " ");
			sql.Append(whereClause + ";");
			return sql.ToString();
		}

		/// <summary>
		/// Delegates to UUIDGenerator with the Reportday generator type for the given database key.
		/// </summary>
		public static string NewUUID(DBKey key)
		{
			return UUIDGenerator.NewUUID(key, UUIDGeneratorType.Reportday);
		}
	}
}
