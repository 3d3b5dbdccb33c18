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
	public class BReportDay
	{
		private static EnumWriteType WriteType;

		public static List<MReportDay> GetListIndex(DBKey key, SqlSort sort)
		{
			List<SqlSort> list = new List<SqlSort>();
			if (sort != null)
			{
				list.Add(sort);
			}
			return Setting.iReportDay.GetList(key, null, list, null, null, new EReportDay[]
			{
				EReportDay.RIndex
			});
		}

		public static List<MReportDay> GetListByIndex(DBKey key, string[] indexs)
		{
			SqlWhere item = new SqlWhere
			{
				ColumnName = EReportDay.RIndex.ToString(),
				Search = SearchSign.Contain,
				Value = indexs
			};
			return Setting.iReportDay.GetList(key, new List<SqlWhere>
			{
				item
			}, null, null, null, new EReportDay[0]);
		}

		public static DataTable GetTableIndex(DBKey key, SqlSort sort)
		{
			List<SqlSort> list = new List<SqlSort>();
			if (sort != null)
			{
				list.Add(sort);
			}
			DataTable table = Setting.iReportDay.GetTable(key, null, list, null, null, new EReportDay[]
			{
				EReportDay.RIndex
			});
			if (table == null)
			{
				return null;
			}
			table.PrimaryKey = new DataColumn[]
			{
				table.Columns[EReportDay.RIndex.ToString()]
			};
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

		public static DataTable GetTableByIndex(DBKey key, string[] indexs)
		{
			SqlWhere item = new SqlWhere
			{
				ColumnName = EReportDay.RIndex.ToString(),
				Search = SearchSign.Contain,
				Value = indexs
			};
			return Setting.iReportDay.GetTable(key, new List<SqlWhere>
			{
				item
			}, null, null, null, new EReportDay[0]);
		}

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

		public static bool InsertBoolean(DBKey key, List<MReportDay> list, AsyncCallback InsertAsyncCallbackEvent)
		{
			try
			{
				Setting.iReportDay.Insert(key, list, InsertAsyncCallbackEvent);
			}
			catch
			{
				return false;
			}
			return true;
		}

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

		public static void Delete(DBKey key, string[] indexs, AsyncCallback DeleteAsyncCallbackEvnet)
		{
			SqlWhere item = new SqlWhere
			{
				ColumnName = EReportDay.RIndex.ToString(),
				Search = SearchSign.Contain,
				Value = indexs
			};
			Setting.iReportDay.Delete(key, new List<SqlWhere>
			{
				item
			}, DeleteAsyncCallbackEvnet);
		}

		public static void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
		{
			Setting.iReportDay.Delete(key, wheres, DeleteAsyncCallbackEvnet);
		}

		public static void DeleteAll(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
		{
			Setting.iReportDay.Delete(key, null, DeleteAsyncCallbackEvnet);
		}

		public static object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
		{
			return Setting.iReportDay.ExecuteScalar(key, column, wheres, sorts, group, limit);
		}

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
		/// Writes one row per daily report record for each chosen plan that has data in the range.
		/// The caption line and the header row come first, so the file is never empty even when no
		/// plan matches.
		/// </summary>
		public static void WriteTypeDay(DBKey key, DateTime aBeginDatetime, DateTime aEndDatetime, List<string> aPlanIDs, StreamWriter aStreamWriter, EnumWriteType aWriteType)
		{
			// getValue reads this static field, so it must be set before any header or row is
			// built. The private writers depend on the public entry point having set it.
			BReportDay.WriteType = aWriteType;
			aStreamWriter.WriteLine("显示以下时间范围内的统计报告：" + aBeginDatetime.ToString("yyyy/MM/dd") + " - " + aEndDatetime.ToString("yyyy/MM/dd"));
			StringBuilder stringBuilder = new StringBuilder(128);
			stringBuilder.Append(BReportDay.getValue("日期"));
			stringBuilder.Append(BReportDay.getValue("账号"));
			stringBuilder.Append(BReportDay.getValue("推广计划"));
			stringBuilder.Append(BReportDay.getValue("推广组"));
			stringBuilder.Append(BReportDay.getValue("创意标题"));
			stringBuilder.Append(BReportDay.getValue("创意描述1"));
			stringBuilder.Append(BReportDay.getValue("创意描述2"));
			stringBuilder.Append(BReportDay.getValue("访问url"));
			stringBuilder.Append(BReportDay.getValue("展示url"));
			stringBuilder.Append(BReportDay.getValue("移动访问url"));
			stringBuilder.Append(BReportDay.getValue("移动展示url"));
			stringBuilder.Append(BReportDay.getValue("关键词"));
			stringBuilder.Append(BReportDay.getValue("消耗"));
			stringBuilder.Append(BReportDay.getValue("点击价格"));
			stringBuilder.Append(BReportDay.getValue("点击数"));
			stringBuilder.Append(BReportDay.getValue("展示数"));
			stringBuilder.Append(BReportDay.getValue("点击率"));
			aStreamWriter.WriteLine(stringBuilder.ToString());
			List<MPlan> planByIDs = BPlan.GetPlanByIDs(key, aPlanIDs);
			// These lists only grow while the plans are walked. A plan's rows are therefore
			// checked against the groups of every plan written so far, not just its own.
			List<MGroup> list = new List<MGroup>();
			List<MKeyWord> list2 = new List<MKeyWord>();
			List<MIdea> list3 = new List<MIdea>();
			using (List<MPlan>.Enumerator enumerator = planByIDs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MPlan Plan = enumerator.Current;
					// Plans with no CpcPlanId have no report rows keyed to them, so they are
					// skipped.
					if (Plan.CpcPlanId != 0L)
					{
						List<MReportDay> reportByDatePlan = BReportDay.GetReportByDatePlan(key, aBeginDatetime, aEndDatetime, new long[]
						{
							Plan.CpcPlanId
						});
						// Groups, keywords and ideas are loaded only for plans that have report
						// rows, which saves three lookups per empty plan.
						if (reportByDatePlan != null && reportByDatePlan.Count >= 1)
						{
							list.AddRange(BGroup.GetGroupByPlanuuid(key, Plan.Planuuid));
							list2.AddRange(BKeyWord.GetKeywordsByPlan(key, Plan));
							list3.AddRange(BIdea.GetIdeaByPlanuuid(key, Plan.Planuuid));
							foreach (MReportDay Report in reportByDatePlan)
							{
								BReportDay.WriteTypeDay(Report, aStreamWriter, Plan, list, list2, list3, false);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the deleted marker when the item no longer exists locally, and an empty string
		/// otherwise.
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
		/// isRemove is false at every call shown, so rows are always written here.
		/// </summary>
		private static void WriteTypeDay(MReportDay reportDay, StreamWriter aStreamWriter, MPlan aPlan, List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas, bool isRemove)
		{
			if (isRemove)
			{
				return;
			}
			// A PlanID or GroupID of 0 marks a row totalled above that level. Such a row counts as
			// existing, so it never gets the deleted marker.
			long num = Convert.ToInt64(reportDay.PlanID);
			bool flag = false;
			bool flag2 = false;
			if (0L.Equals(num) || aPlan.CpcPlanId.Equals(num))
			{
				flag = true;
			}
			long aGroupID = Convert.ToInt64(reportDay.GroupID);
			if (0L.Equals(aGroupID) || groups.Exists((MGroup g) => g.GroupID.Equals(aGroupID)))
			{
				flag2 = true;
			}
			StringBuilder stringBuilder = new StringBuilder(128);
			string text = reportDay.RDateTime.ToString("yyyy/MM/dd");
			stringBuilder.Append(BReportDay.getValue(text));
			stringBuilder.Append(BReportDay.getValue(reportDay.AccountName));
			stringBuilder.Append(BReportDay.getValue(reportDay.PlanName) + BReportDay.GetDeleteStr(flag));
			stringBuilder.Append(BReportDay.getValue(reportDay.GroupName + BReportDay.GetDeleteStr(flag2)));
			stringBuilder.Append(BReportDay.getValue(reportDay.IdeaTitle));
			stringBuilder.Append(BReportDay.getValue(reportDay.IdeaDes1));
			stringBuilder.Append(BReportDay.getValue(reportDay.IdeaDes2));
			stringBuilder.Append(BReportDay.getValue(reportDay.IdeaVisitUrl));
			stringBuilder.Append(BReportDay.getValue(reportDay.IdeaShowUrl));
			stringBuilder.Append(BReportDay.getValue(reportDay.IdeaShowUrl4Mobile));
			stringBuilder.Append(BReportDay.getValue(reportDay.IdeaShowUrl4Mobile));
			stringBuilder.Append(BReportDay.getValue(reportDay.KeywordName));
			// The stored click rate is divided by this scale before the percent sign is added. For
			// example, a stored value of 500000 prints as 0.50%.
			int num2 = 1000000;
			double value = Convert.ToDouble(reportDay.RCost);
			stringBuilder.Append(BReportDay.getValue(value.ToString("0.00")));
			double value2 = Convert.ToDouble(reportDay.RCpc);
			stringBuilder.Append(BReportDay.getValue(value2.ToString("0.00")));
			double value3 = Convert.ToDouble(reportDay.RClick);
			stringBuilder.Append(BReportDay.getValue(value3.ToString("0.00")));
			double value4 = Convert.ToDouble(reportDay.RImpression);
			stringBuilder.Append(BReportDay.getValue(value4.ToString("0.00")));
			double num3 = Convert.ToDouble(reportDay.RCtr);
			stringBuilder.Append(BReportDay.getValue((num3 / (double)num2).ToString("0.00") + "%"));
			aStreamWriter.WriteLine(stringBuilder.ToString());
		}

		/// <summary>
		/// Writes per-plan totals for each AccountID/PlanID/GroupID/KeywordID/IdeaID combination
		/// over the date range.
		/// </summary>
		public static void WriteTypeSumarize(DBKey key, string aAccountName, DateTime StarDatetime, DateTime EndDatetime, List<string> PlanIDs, StreamWriter aStreamWriter, EnumWriteType aWriteType)
		{
			BReportDay.WriteType = aWriteType;
			// The grouping clause is added only when plan IDs are given. Without it the query
			// folds the whole range into a single totals row.
			bool flag = PlanIDs != null && PlanIDs.Count > 0;
			// Only IDs that parse as long reach the SQL text.
			string value = BReportDay.GetSafePlanIDs(PlanIDs);
			StringBuilder stringBuilder = new StringBuilder();
			// SQLite total() returns 0.0 rather than NULL when there are no rows. Dividing by a
			// zero total gives NULL, so RCpc and RCtr are NULL when there are no clicks or no
			// impressions. Both are scaled by 1000000. For example, cost 12.5 over 5 clicks gives
			// RCpc 2500000, and 5 clicks over 1000 impressions gives RCtr 5000.
			stringBuilder.Append("select {0} total(RCost) as RCost,total(RCost) * 1000000 / total(RClick) as RCpc,total(RClick) as RClick,total(RImpression) as RImpression,total(RClick) * 1000000 / total(RImpression) as RCtr,total(RAvgRank)/count(1) as RAvgRank,total(RKeyCount) as RKeyCount,total(RTs)/count(1) as RTs,{1} as Num ");
			// BETWEEN includes both ends. Dates are compared as "yyyy-MM-dd HH:mm:ss" text, so a
			// bare end date stops at its own midnight.
			stringBuilder.Append("from ReportDay where  RDateTime BETWEEN " + BReportDay.getDatetimeToString(StarDatetime) + " and " + BReportDay.getDatetimeToString(EndDatetime));
			if (flag)
			{
				// The 0 pulls in rows not tied to a plan. The per-plan filter below drops them
				// again, because it requires PlanID != 0.
				stringBuilder.Append(" and PlanID in (0," + value + ") GROUP BY AccountID,PlanID,GroupID,KeywordID,IdeaID");
			}
			// {0} adds the five ID columns to the select list, and {1} fills the Num column.
			string cmdText = string.Format(stringBuilder.ToString(), "AccountID,PlanID,GroupID,KeywordID,IdeaID,", "count(PlanID)");
			List<MyReportall> modelReportAll = Setting.iReportDay.GetModelReportAll(key, cmdText);
			aStreamWriter.WriteLine("显示以下时间范围内的统计报告：" + StarDatetime.ToString("yyyy/MM/dd") + " - " + EndDatetime.ToString("yyyy/MM/dd"));
			StringBuilder stringBuilder2 = new StringBuilder(128);
			stringBuilder2.Append(BReportDay.getValue("账号"));
			stringBuilder2.Append(BReportDay.getValue("推广计划"));
			stringBuilder2.Append(BReportDay.getValue("推广组"));
			stringBuilder2.Append(BReportDay.getValue("关键词"));
			stringBuilder2.Append(BReportDay.getValue("创意标题"));
			stringBuilder2.Append(BReportDay.getValue("消耗"));
			stringBuilder2.Append(BReportDay.getValue("点击价格"));
			stringBuilder2.Append(BReportDay.getValue("点击数"));
			stringBuilder2.Append(BReportDay.getValue("展示数"));
			stringBuilder2.Append(BReportDay.getValue("点击率"));
			aStreamWriter.WriteLine(stringBuilder2.ToString());
			List<MPlan> planByIDs = BPlan.GetPlanByIDs(key, PlanIDs);
			using (List<MPlan>.Enumerator enumerator = planByIDs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MPlan Plan = enumerator.Current;
					List<MyReportall> list = new List<MyReportall>();
					if (modelReportAll != null && modelReportAll.Count > 0)
					{
						// Only the aggregated rows whose PlanID equals this plan's CpcPlanId are
						// written under it.
						list = modelReportAll.FindAll((MyReportall m) => m.PlanID != 0L && m.PlanID.Equals(Plan.CpcPlanId));
					}
					if (list != null && list.Count >= 1)
					{
						List<MGroup> list2 = BGroup.GetGroupByPlanuuid(key, Plan.Planuuid);
						List<MKeyWord> list3 = BKeyWord.GetKeywordsByPlan(key, Plan);
						List<MIdea> list4 = BIdea.GetIdeaByPlanuuid(key, Plan.Planuuid);
						foreach (MyReportall Reportall in list)
						{
							BReportDay.WriteTypeSumarize(Reportall, aStreamWriter, aAccountName, Plan, list2, list3, list4);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes one summary row. A row whose group, keyword or idea ID is nonzero but is not
		/// found among this plan's items is dropped without output. An ID of 0 is written as an
		/// empty cell.
		/// </summary>
		private static void WriteTypeSumarize(MyReportall reportday, StreamWriter aStreamWriter, string aAccountName, MPlan plan, List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas)
		{
			string cpcPlanName = plan.CpcPlanName;
			long aGroupID = reportday.GroupID;
			string value;
			if (groups.Exists((MGroup group) => group.GroupID.Equals(aGroupID)))
			{
				value = groups.Find((MGroup group) => group.GroupID.Equals(aGroupID)).GroupName;
			}
			else
			{
				if (!0L.Equals(aGroupID))
				{
					return;
				}
				value = string.Empty;
			}
			long aCpcID = reportday.KeywordID;
			string value2;
			if (keywords.Exists((MKeyWord key) => key.CpcId.Equals(aCpcID)))
			{
				value2 = keywords.Find((MKeyWord key) => key.CpcId.Equals(aCpcID)).Cpc;
			}
			else
			{
				if (!0L.Equals(aCpcID))
				{
					return;
				}
				value2 = string.Empty;
			}
			long aIdeaID = reportday.IdeaID;
			string value3;
			if (ideas.Exists((MIdea idea) => idea.IdeaID.Equals(aIdeaID)))
			{
				value3 = ideas.Find((MIdea idea) => idea.IdeaID.Equals(aIdeaID)).Title;
			}
			else
			{
				if (!0L.Equals(aIdeaID))
				{
					return;
				}
				value3 = string.Empty;
			}
			StringBuilder stringBuilder = new StringBuilder(128);
			stringBuilder.Append(BReportDay.getValue(aAccountName));
			stringBuilder.Append(BReportDay.getValue(cpcPlanName));
			stringBuilder.Append(BReportDay.getValue(value));
			stringBuilder.Append(BReportDay.getValue(value2));
			stringBuilder.Append(BReportDay.getValue(value3));
			// RCtr from the query is clicks * 1000000 / impressions. Dividing by 10000 gives a
			// percent: 5000 becomes 0.50%.
			int num = 10000;
			double rcost = reportday.RCost;
			stringBuilder.Append(BReportDay.getValue(rcost.ToString("0.00")));
			double rcpc = reportday.RCpc;
			// This undoes the 1000000 factor from the query, so 2500000 prints as 2.50.
			stringBuilder.Append(BReportDay.getValue((rcpc / 1000000.0).ToString("0.00")));
			double rclick = reportday.RClick;
			stringBuilder.Append(BReportDay.getValue(rclick.ToString("0.00")));
			double rimpression = reportday.RImpression;
			stringBuilder.Append(BReportDay.getValue(rimpression.ToString("0.00")));
			double num2 = reportday.RCtr;
			stringBuilder.Append(BReportDay.getValue((num2 / (double)num).ToString("0.00") + "%"));
			aStreamWriter.WriteLine(stringBuilder.ToString());
		}

		/// <summary>
		/// Like WriteTypeSumarize, but each row also carries the settings of its plan, group,
		/// keyword and idea. Rows are kept even when an item is not found, with its columns left
		/// blank.
		/// </summary>
		public static void WriteTypeSumarizeAll(DBKey key, string aAccountName, DateTime aBeginDatetime, DateTime aEndDatetime, List<string> aPlanIDs, StreamWriter aStreamWriter, EnumWriteType aWriteType)
		{
			BReportDay.WriteType = aWriteType;
			bool flag = aPlanIDs != null && aPlanIDs.Count > 0;
			string value = BReportDay.GetSafePlanIDs(aPlanIDs);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select {0} total(RCost) as RCost,total(RCost) * 1000000 / total(RClick) as RCpc,total(RClick) as RClick,total(RImpression) as RImpression,total(RClick) * 1000000 / total(RImpression) as RCtr,total(RAvgRank)/count(1) as RAvgRank,total(RKeyCount) as RKeyCount,total(RTs)/count(1) as RTs,{1} as Num ");
			stringBuilder.Append("from ReportDay where  RDateTime BETWEEN " + BReportDay.getDatetimeToString(aBeginDatetime) + " and " + BReportDay.getDatetimeToString(aEndDatetime));
			if (flag)
			{
				// Unlike the plain summary, PlanID 0 is not added to the list here.
				stringBuilder.Append(" and PlanID in (" + value + ") GROUP BY AccountID,PlanID,GroupID,KeywordID,IdeaID");
			}
			string cmdText = string.Format(stringBuilder.ToString(), "AccountID,PlanID,GroupID,KeywordID,IdeaID,", "count(PlanID)");
			List<MyReportall> modelReportAll = Setting.iReportDay.GetModelReportAll(key, cmdText);
			aStreamWriter.WriteLine("显示以下时间范围内的统计报告：" + aBeginDatetime.ToString("yyyy/MM/dd") + " - " + aEndDatetime.ToString("yyyy/MM/dd"));
			StringBuilder stringBuilder2 = new StringBuilder(128);
			// The header column count must match the cells written per row. That is account 1,
			// plan 5, group 4, keyword 10, idea 9 and metrics 5.
			stringBuilder2.Append(BReportDay.getValue("账号"));
			stringBuilder2.Append(BReportDay.getValue("推广计划"));
			stringBuilder2.Append(BReportDay.getValue("推广计划状态"));
			stringBuilder2.Append(BReportDay.getValue("推广计划启用/暂停"));
			stringBuilder2.Append(BReportDay.getValue("推广计划每日预算"));
			stringBuilder2.Append(BReportDay.getValue("内容关联"));
			stringBuilder2.Append(BReportDay.getValue("推广组"));
			stringBuilder2.Append(BReportDay.getValue("推广组出价"));
			stringBuilder2.Append(BReportDay.getValue("推广组启用/暂停"));
			stringBuilder2.Append(BReportDay.getValue("推广组状态"));
			stringBuilder2.Append(BReportDay.getValue("关键词"));
			stringBuilder2.Append(BReportDay.getValue("关键词状态"));
			stringBuilder2.Append(BReportDay.getValue("关键词启用/暂停"));
			stringBuilder2.Append(BReportDay.getValue("关键词质量度"));
			stringBuilder2.Append(BReportDay.getValue("关键词移动质量度"));
			stringBuilder2.Append(BReportDay.getValue("关键词匹配方式"));
			stringBuilder2.Append(BReportDay.getValue("关键词出价"));
			stringBuilder2.Append(BReportDay.getValue("关键词访问URL"));
			stringBuilder2.Append(BReportDay.getValue("关键词移动访问URL"));
			stringBuilder2.Append(BReportDay.getValue("能否展现"));
			stringBuilder2.Append(BReportDay.getValue("创意标题"));
			stringBuilder2.Append(BReportDay.getValue("创意描述1"));
			stringBuilder2.Append(BReportDay.getValue("创意描述2"));
			stringBuilder2.Append(BReportDay.getValue("创意启用/暂停"));
			stringBuilder2.Append(BReportDay.getValue("创意显示URL"));
			stringBuilder2.Append(BReportDay.getValue("创意访问URL"));
			stringBuilder2.Append(BReportDay.getValue("创意移动显示URL"));
			stringBuilder2.Append(BReportDay.getValue("创意移动访问URL"));
			stringBuilder2.Append(BReportDay.getValue("创意状态"));
			stringBuilder2.Append(BReportDay.getValue("消耗"));
			stringBuilder2.Append(BReportDay.getValue("点击价格"));
			stringBuilder2.Append(BReportDay.getValue("点击数"));
			stringBuilder2.Append(BReportDay.getValue("展示数"));
			stringBuilder2.Append(BReportDay.getValue("点击率"));
			aStreamWriter.WriteLine(stringBuilder2.ToString());
			List<MPlan> planByIDs = BPlan.GetPlanByIDs(key, aPlanIDs);
			using (List<MPlan>.Enumerator enumerator = planByIDs.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					MPlan Plan = enumerator.Current;
					List<MyReportall> list = new List<MyReportall>();
					// modelReportAll is used without a null check here, unlike in
					// WriteTypeSumarize.
					list = modelReportAll.FindAll((MyReportall r) => r.PlanID != 0L && r.PlanID.Equals(Plan.CpcPlanId));
					if (list != null && list.Count >= 1)
					{
						List<MGroup> list2 = BGroup.GetGroupByPlanuuid(key, Plan.Planuuid);
						List<MKeyWord> list3 = BKeyWord.GetKeywordsByPlan(key, Plan);
						List<MIdea> list4 = BIdea.GetIdeaByPlanuuid(key, Plan.Planuuid);
						foreach (MyReportall Reportall in list)
						{
							BReportDay.WriteTypeSumarizeAll(Reportall, aStreamWriter, aAccountName, Plan, list2, list3, list4);
						}
					}
				}
			}
		}

		/// <summary>
		/// Each block below writes a fixed number of cells, either values or empties. This keeps
		/// the columns aligned with the header whether or not the item was found.
		/// </summary>
		private static void WriteTypeSumarizeAll(MyReportall reportday, StreamWriter aStreamWriter, string aAccountName, MPlan plan, List<MGroup> groups, List<MKeyWord> keywords, List<MIdea> ideas)
		{
			long aGroupID = reportday.GroupID;
			long aCpcID = reportday.KeywordID;
			long aIdeaID = reportday.IdeaID;
			StringBuilder stringBuilder = new StringBuilder(128);
			stringBuilder.Append(BReportDay.getValue(aAccountName));
			// A plan with an empty Planuuid gets five blank plan cells instead of its settings.
			if (string.IsNullOrEmpty(plan.Planuuid))
			{
				for (int i = 0; i < 5; i++)
				{
					stringBuilder.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				stringBuilder.Append(BReportDay.getValue(plan.CpcPlanName));
				stringBuilder.Append(BReportDay.getValue(ModelService.PlanValue.StatusStr(plan.Status, plan.Tag)));
				stringBuilder.Append(BReportDay.getValue(ModelService.PlanValue.PauseStr(plan.Pause)));
				stringBuilder.Append(BReportDay.getValue(ModelService.PlanValue.BudgetValue(Convert.ToInt64(plan.Budget))));
				stringBuilder.Append(BReportDay.getValue(ModelService.PlanValue.JoinUnionStr(plan.JoinUnion)));
			}
			// Four cells: name, bid, pause state and status.
			if (!groups.Exists((MGroup g) => g.GroupID.Equals(aGroupID)))
			{
				for (int i = 0; i < 4; i++)
				{
					stringBuilder.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				MGroup mGroup = groups.Find((MGroup g) => g.GroupID.Equals(aGroupID));
				stringBuilder.Append(BReportDay.getValue(mGroup.GroupName));
				stringBuilder.Append(BReportDay.getValue(ModelService.GroupValue.MaxPriceStr(mGroup.MaxPrice)));
				stringBuilder.Append(BReportDay.getValue(ModelService.GroupValue.PauseStr(mGroup.Pause)));
				stringBuilder.Append(BReportDay.getValue(ModelService.GroupValue.StatusStr(mGroup.Tag, Convert.ToInt32(mGroup.Status))));
			}
			// Ten cells, from keyword text through the can-show flag.
			if (!keywords.Exists((MKeyWord k) => k.CpcId.Equals(aCpcID)))
			{
				for (int i = 0; i < 10; i++)
				{
					stringBuilder.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				MKeyWord mKeyWord = keywords.Find((MKeyWord k) => k.CpcId.Equals(aCpcID));
				stringBuilder.Append(BReportDay.getValue(mKeyWord.Cpc));
				stringBuilder.Append(BReportDay.getValue(ModelService.KeywordValue.StatusStr(mKeyWord.Tag, Convert.ToInt32(mKeyWord.Status))));
				stringBuilder.Append(BReportDay.getValue(ModelService.KeywordValue.PauseValue(mKeyWord.Pause)));
				stringBuilder.Append(BReportDay.getValue(mKeyWord.CpcQuality.ToString("0.0")));
				stringBuilder.Append(BReportDay.getValue(mKeyWord.CpcMobileQuality.ToString("0.0")));
				stringBuilder.Append(BReportDay.getValue(ModelService.KeywordValue.MatchTypeValue(mKeyWord.MatchType)));
				string priceText = string.Empty;
				// A keyword that uses its group's price shows the group bid in angle brackets, for
				// example <1.20>. The group is matched by Groupuuid, and if none is found the cell
				// stays empty.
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
				stringBuilder.Append(BReportDay.getValue(priceText));
				stringBuilder.Append(BReportDay.getValue(mKeyWord.VisitUrl));
				stringBuilder.Append(BReportDay.getValue(mKeyWord.MobileVisitUrl));
				stringBuilder.Append(BReportDay.getValue(ModelService.KeywordValue.IsShowValue(mKeyWord.IsShow)));
			}
			// Nine cells, from title through status.
			if (!ideas.Exists((MIdea i) => i.IdeaID.Equals(aIdeaID)))
			{
				for (int i = 0; i < 9; i++)
				{
					stringBuilder.Append(BReportDay.getValue(string.Empty));
				}
			}
			else
			{
				MIdea mIdea = ideas.Find((MIdea i) => i.IdeaID.Equals(aIdeaID));
				stringBuilder.Append(BReportDay.getValue(mIdea.Title));
				stringBuilder.Append(BReportDay.getValue(mIdea.Description1));
				stringBuilder.Append(BReportDay.getValue(mIdea.Description2));
				stringBuilder.Append(BReportDay.getValue(ModelService.IdeaValue.PauseStr(mIdea.Pause)));
				stringBuilder.Append(BReportDay.getValue(mIdea.ShowUrl));
				stringBuilder.Append(BReportDay.getValue(mIdea.VisitUrl));
				stringBuilder.Append(BReportDay.getValue(mIdea.MobileShowUrl));
				stringBuilder.Append(BReportDay.getValue(mIdea.MobileVisitUrl));
				stringBuilder.Append(BReportDay.getValue(ModelService.IdeaValue.StatusStr(mIdea.Tag, Convert.ToInt32(mIdea.Status))));
			}
			int num = 10000;
			double rcost = reportday.RCost;
			stringBuilder.Append(BReportDay.getValue(rcost.ToString("0.00")));
			double rcpc = reportday.RCpc;
			stringBuilder.Append(BReportDay.getValue((rcpc / 1000000.0).ToString("0.00")));
			double rclick = reportday.RClick;
			stringBuilder.Append(BReportDay.getValue(rclick.ToString("0.00")));
			double rimpression = reportday.RImpression;
			stringBuilder.Append(BReportDay.getValue(rimpression.ToString("0.00")));
			double num2 = reportday.RCtr;
			stringBuilder.Append(BReportDay.getValue((num2 / (double)num).ToString("0.00") + "%").TrimEnd(new char[]
			{
				','
			}));
			aStreamWriter.WriteLine(stringBuilder.ToString());
		}

		/// <summary>
		/// CSV wraps each value in double quotes and ends it with a comma. TXT ends each value with
		/// a tab. Any other type falls back to CSV. Every cell carries its own separator, so each
		/// line ends with one.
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
		/// Keeps only entries that parse as long and rewrites them in canonical form, so " 12"
		/// becomes "12". Null or empty input yields an empty string.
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
		/// Recomputes the stored totals on every Account, Plan, Group, KeyWord and Idea row from
		/// ReportDay rows in the range. Each level uses only rows whose RType matches it.
		/// </summary>
		public static void UpdateReportDay(DBKey key, DateTime beginDate, DateTime endDate)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("select {0} total(RCost) as RCost,total(RCost) * 1000000 / total(RClick) as RCpc,total(RClick) as RClick,total(RImpression) as RImpression,total(RClick) * 1000000 / total(RImpression) as RCtr,total(RAvgRank)/count(1) as RAvgRank,total(RKeyCount) as RKeyCount,total(RTs)/count(1) as RTs,{1} as Num ");
			// {2} is the numeric RType of the level. {3} excludes rows with a zero ID at that
			// level. {4} groups by that level's ID, which is returned as MyID.
			stringBuilder.Append("from ReportDay where  RDateTime BETWEEN " + BReportDay.getDatetimeToString(beginDate) + " and " + BReportDay.getDatetimeToString(endDate) + " and RType={2} {3} {4};");
			string cmdText = string.Format(stringBuilder.ToString(), new object[]
			{
				"AccountID as MyID,",
				"count(AccountID)",
				MyTools.MyToInt32(ItemType.Account),
				string.Empty,
				"GROUP BY AccountID"
			});
			string cmdText2 = string.Format(stringBuilder.ToString(), new object[]
			{
				"PlanID as MyID,",
				"count(PlanID)",
				MyTools.MyToInt32(ItemType.Plan),
				"and PlanID!=0",
				"GROUP BY PlanID"
			});
			string cmdText3 = string.Format(stringBuilder.ToString(), new object[]
			{
				"GroupID as MyID,",
				"count(GroupID)",
				MyTools.MyToInt32(ItemType.Group),
				"and GroupID!=0",
				"GROUP BY GroupID"
			});
			string cmdText4 = string.Format(stringBuilder.ToString(), new object[]
			{
				"KeywordID as MyID,",
				"count(KeywordID)",
				MyTools.MyToInt32(ItemType.KeyWord),
				"and KeywordID!=0",
				"GROUP BY KeywordID"
			});
			string cmdText5 = string.Format(stringBuilder.ToString(), new object[]
			{
				"IdeaID as MyID,",
				"count(IdeaID)",
				MyTools.MyToInt32(ItemType.Idea),
				"and IdeaID!=0",
				"GROUP BY IdeaID"
			});
			// All five aggregates are read before any reset. The reads come from ReportDay, so the
			// resets below do not affect them.
			List<MyReportModel> modelReportOther = Setting.iReportDay.GetModelReportOther(key, cmdText);
			List<MyReportModel> modelReportOther2 = Setting.iReportDay.GetModelReportOther(key, cmdText2);
			List<MyReportModel> modelReportOther3 = Setting.iReportDay.GetModelReportOther(key, cmdText3);
			List<MyReportModel> modelReportOther4 = Setting.iReportDay.GetModelReportOther(key, cmdText4);
			List<MyReportModel> modelReportOther5 = Setting.iReportDay.GetModelReportOther(key, cmdText5);
			// Each reset has no WHERE clause, so every row of the table is zeroed. Items with no
			// report data in the range therefore end at zero, not with stale totals.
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
			// Account, plan and group updates are sent as one batch. Keywords and ideas are each
			// sent in their own batch afterwards.
			List<string> list = new List<string>();
			foreach (MyReportModel Model in modelReportOther)
			{
				list.Add(BReportDay.GetModelReportOther(ItemType.Account, Model));
			}
			foreach (MyReportModel Model in modelReportOther2)
			{
				list.Add(BReportDay.GetModelReportOther(ItemType.Plan, Model));
			}
			foreach (MyReportModel Model in modelReportOther3)
			{
				list.Add(BReportDay.GetModelReportOther(ItemType.Group, Model));
			}
			Setting.iReportDay.ExecuteCustomNonQuery(key, list);
			list.Clear();
			foreach (MyReportModel Model in modelReportOther4)
			{
				list.Add(BReportDay.GetModelReportOther(ItemType.KeyWord, Model));
			}
			Setting.iReportDay.ExecuteCustomNonQuery(key, list);
			list.Clear();
			foreach (MyReportModel Model in modelReportOther5)
			{
				list.Add(BReportDay.GetModelReportOther(ItemType.Idea, Model));
			}
			Setting.iReportDay.ExecuteCustomNonQuery(key, list);
			list.Clear();
		}

		/// <summary>
		/// Produces "yyyy-MM-dd HH:mm:ss" passed through MyTools.SqlStringGetValue. This matches
		/// the text form RDateTime is compared against.
		/// </summary>
		private static string getDatetimeToString(DateTime aDateTime)
		{
			return MyTools.SqlStringGetValue(aDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
		}

		private static string GetReportInitSql(ItemType aItemType)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendFormat("UPDATE [{0}] SET ", aItemType.ToString());
			stringBuilder.Append("RCost = 0.0, ");
			stringBuilder.Append("RClick = 0, ");
			stringBuilder.Append("RCpc = 0.0, ");
			stringBuilder.Append("RImpression = 0, ");
			stringBuilder.Append("RCtr = 0.0, ");
			stringBuilder.Append("RAvgRank = 0.0, ");
			stringBuilder.Append("RKeyCount = 0, ");
			stringBuilder.Append("RTs = 0.0 ");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds an UPDATE for one item, matched on the ID column of its table. Plans match on
		/// CpcPlanId and keywords on CpcId. Clicks and impressions are cast to long before
		/// formatting.
		/// </summary>
		private static string GetModelReportOther(ItemType aItemType, MyReportModel model)
		{
			string aItemName = string.Empty;
			string text = string.Empty;
			switch (aItemType)
			{
			case ItemType.Plan:
				aItemName = "Plan";
				text = "where CpcPlanId=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.Group:
				aItemName = "Group";
				text = "where GroupID=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.KeyWord:
				// The table is named KeyWord, which differs from ItemType.KeyWord.ToString().
				aItemName = "KeyWord";
				text = "where CpcId=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.Idea:
				aItemName = "Idea";
				text = "where IdeaID=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			case ItemType.Account:
				aItemName = "Account";
				text = "where AccountID=" + MyTools.SqlIntGetValue(model.MyID);
				break;
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(string.Format("UPDATE [{0}] SET ", aItemName) + " ");
			stringBuilder.Append("RCost=" + MyTools.SqlDoubleGetValue(model.RCost) + ",");
			stringBuilder.Append("RClick=" + MyTools.SqlIntGetValue((long)model.RClick) + ",");
			stringBuilder.Append("RCpc=" + MyTools.SqlDoubleGetValue(model.RCpc) + ",");
			stringBuilder.Append("RImpression=" + MyTools.SqlIntGetValue((long)model.RImpression) + ",");
			stringBuilder.Append("RCtr=" + MyTools.SqlDoubleGetValue(model.RCtr) + ",");
			stringBuilder.Append("RAvgRank=" + MyTools.SqlDoubleGetValue(model.RAvgRank) + ",");
			stringBuilder.Append("RKeyCount=" + MyTools.SqlDoubleGetValue(model.RKeyCount) + ",");
			stringBuilder.Append("RTs=" + MyTools.SqlDoubleGetValue(model.RTs) + " ");
			stringBuilder.Append(text + ";");
			return stringBuilder.ToString();
		}

		public static string NewUUID(DBKey key)
		{
			return UUIDGenerator.NewUUID(key, UUIDGeneratorType.Reportday);
		}
	}
}
