/*
 * Static helpers for the group model (MGroup): they check its fields, work out its local change
 * state, turn its values into display text, and build the objects used for cut, copy and paste.
 * Change tracking runs through the Tag property. GetTag and ValidateTag choose between Default and
 * Update. Cut, Paste and Delete set Delete or Add directly, and GetTag leaves those two tags
 * alone. Cut and Copy build their result with Clone, so any MGroup property with a public setter
 * is carried over.
 */
using System;
using System.Reflection;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.BizConst;
using Melrorix.Language;

namespace RENNOTIA.Bll.ModelService
{
	public class GroupValue
	{
		public static int GetGroupRepeatTag(string planuuid, string groupname)
		{
			// Passes the plan uuid and the group name to MyTools.GetRepeatTag as one array, in
			// that order. Two groups with the same name in the same plan therefore give it the
			// same input.
			return MyTools.GetRepeatTag(new string[] { planuuid, groupname });
		}

		#region  exactnegativewords
		public static string ExactNegativeWordsStates(string[] exactNegativeWords)
		{
			// A null array and an empty array both count as not set. Any array with one or more
			// entries counts as set, even if those entries are empty strings.
			if (exactNegativeWords == null || exactNegativeWords.Length <= 0)
			{
				return AppSetting.GroupExactNegativeWordsStatesNotSet;
			}

			return AppSetting.GroupExactNegativeWordsStatesSet;
		}
		#endregion

		#region  公用

		/// <summary>
		///  验证推广组
		/// </summary>
		/// <param name="group">推广组对象</param>
		/// <returns>验证返回值</returns>
		public static MelrorixEnum.ErrorCode Validate(RENNOTIA.Model.MGroup group)
		{
			// The checks run in a fixed order and the first failure is returned: a missing name is
			// reported before a bad length, and any name error before a price error. MaxPrice must
			// lie in (0, 999.99], so 0 fails, 999.99 passes and 1000 fails.
			if (string.IsNullOrEmpty(group.GroupName))
			{
				return MelrorixEnum.ErrorCode.GroupNameIsNull;
			}
			if (MyValidata.StrLength(group.GroupName) < 1 || MyValidata.StrLength(group.GroupName) > 30)
			{
				return MelrorixEnum.ErrorCode.GroupNameLengthError;
			}
			if ((group.MaxPrice <= 0 || group.MaxPrice > 999.99))
			{
				return MelrorixEnum.ErrorCode.GroupMaxPriceError;
			}
			return MelrorixEnum.ErrorCode.Succeed;
		}

		/// <summary>
		/// 获取推广组的本地状态
		/// </summary>
		/// <param name="group">推广组对象</param>
		/// <returns>推广组的本地状态</returns>
		public static MelrorixEnum.OnlineType ValidateTag(RENNOTIA.Model.MGroup group)
		{

			// Only MaxPrice is compared with its backup. Any difference, such as 1.5 against a
			// stored 1.2, gives Update.
			if (group.MaxPrice != group.MaxPriceBackup)
			{
				return MelrorixEnum.OnlineType.Update;
			}
			return MelrorixEnum.OnlineType.Default;
		}

		/// <summary>
		/// 获取推广组状态
		/// </summary>
		/// <param name="tag">推广组本地状态</param>
		/// <param name="status">推广组服务器状态</param>
		/// <returns>推广组状态</returns>
		public static string StatusStr(MelrorixEnum.OnlineType tag, int status)
		{
			// A locally added group shows LocalNew whatever its server status. Otherwise statuses
			// 21 to 23 map to their settings text, and any other value gives an empty string.
			if (MelrorixEnum.OnlineType.Add == tag)
			{
				return AppSetting.LocalNew;
			}
			else
			{
				switch (status)
				{
					case 21:
						return AppSetting.Status21String;
					case 22:
						return AppSetting.Status22String;
					case 23:
						return AppSetting.Status23String;
					default:
						return string.Empty;
				}
			}
		}

		/// <summary>
		/// 获取推广组出价
		/// </summary>
		/// <param name="maxPrice">推广组出价</param>
		/// <returns>推广组出价</returns>
		public static string MaxPriceStr(double maxPrice)
		{
			return maxPrice.ToString("0.00");
		}

		/// <summary>
		/// 获取推广组暂停
		/// </summary>
		/// <param name="pause">推广组暂停</param>
		/// <returns>推广组暂停</returns>
		public static string PauseStr(bool pause)
		{
			if (pause == false)
			{
				return AppSetting.GroupPauseFalseString;
			}
			return AppSetting.GroupPauseTrueString;
		}


		/// <summary>
		/// 获取本地状态标识。
		/// </summary>
		/// <param name="group">推广组对象</param>
		public static void GetTag(RENNOTIA.Model.MGroup group)
		{
			// Add and Delete are final here: an added group stays Add even after edits, and a
			// deleted one stays Delete. Any other group becomes Update if the name, max price or
			// pause column is Changed, and Default if none is.
			if (group.Tag != MelrorixEnum.OnlineType.Add)
			{
				if (group.Tag == MelrorixEnum.OnlineType.Delete)
				{
					return;
				}

				if (group.GroupNameTag == MelrorixEnum.ColumnState.Changed ||
					group.MaxPriceTag == MelrorixEnum.ColumnState.Changed ||
					group.PauseTag == MelrorixEnum.ColumnState.Changed)
				{
					group.Tag = MelrorixEnum.OnlineType.Update;
				}
				else
				{
					group.Tag = MelrorixEnum.OnlineType.Default;
				}
			}
		}

		/// <summary>
		/// 深度复制推广组对象
		/// </summary>
		/// <param name="originGroup">推广组原始数据</param>
		/// <returns>新的推广组对象</returns>
		public static RENNOTIA.Model.MGroup Clone(RENNOTIA.Model.MGroup originGroup)
		{
			Type myObjectType = typeof(RENNOTIA.Model.MGroup);
			PropertyInfo[] pi = myObjectType.GetProperties();
			RENNOTIA.Model.MGroup newGroup = new RENNOTIA.Model.MGroup();
			foreach (PropertyInfo item in pi)
			{
				// Only properties with a public setter are copied; read-only ones keep the new
				// object's defaults. Each value is assigned as the getter returns it, so
				// reference-typed values are not cloned here.
				if (item.GetSetMethod(false) != null)
				{
					item.SetValue(newGroup, item.GetValue((object)originGroup, null), null);
				}
			}

			return newGroup;
		}

		/// <summary>
		/// 剪切推广组
		/// </summary>
		/// <param name="originGroup">推广组原始数据</param>
		/// <param name="groupNew">copy/cut的推广组对象</param>
		public static void Cut(RENNOTIA.Model.MGroup originGroup, ref RENNOTIA.Model.MGroup groupNew)
		{
			// The original is tagged Delete before cloning, so the clipboard object also carries
			// the Delete tag until Paste sets it to Add.
			originGroup.Tag = MelrorixEnum.OnlineType.Delete;
			groupNew = GroupValue.Clone(originGroup);
		}

		/// <summary>
		/// 复制推广组
		/// </summary>
		/// <param name="originGroup">推广组原始数据</param>
		/// <param name="groupNew">copy/cut的推广组对象</param>
		public static void Copy(RENNOTIA.Model.MGroup originGroup, ref RENNOTIA.Model.MGroup groupNew)
		{
			groupNew = GroupValue.Clone(originGroup);
			// Setting the ID to 0 and giving it a fresh uuid means the copy no longer carries the
			// source group's identity.
			groupNew.GroupID = 0;
			groupNew.Groupuuid = BGroup.NewUUID(BUser.CurrentDBKey);
		}

		/// <summary>
		/// 粘贴推广组。
		/// </summary>
		/// <param name="groupNew">新推广组对象</param>
		public static void Paste(ref RENNOTIA.Model.MGroup groupNew)
		{
			groupNew.Tag = MelrorixEnum.OnlineType.Add;
		}

		/// <summary>
		/// 删除推广组
		/// </summary>
		/// <param name="groupOld">被删除推广组对象</param>
		public static void Delete(ref RENNOTIA.Model.MGroup groupOld)
		{
			groupOld.Tag = MelrorixEnum.OnlineType.Delete;
		}
		#endregion
	}
}
