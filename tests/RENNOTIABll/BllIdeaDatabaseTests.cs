/*
 * Tests ideas and extra ideas through BIdea and BExtraidea on an SQLite account database made for
 * each test instance. The constructor stores one plan with CpcPlanId 11 and one group with GroupID
 * 22, and every record in a test goes under that group unless the test moves it. AddIdea and
 * AddExtraidea build records with backups equal to the values, validate them against Domains and
 * insert them. EditIdea follows a grid edit: it recomputes the repeat tag, LocalState and Tag,
 * saves, and recounts repeats for the old and new tag when the tag moved. Tests that swap the
 * static BAccount.CurrentAccount restore it in finally, and the Collection attribute keeps this
 * class from running in parallel with the other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;
using Xunit;
using ColumnState = RENNOTIA.Model.MelrorixEnum.ColumnState;
using DeviceType = RENNOTIA.Model.MelrorixEnum.DeviceType;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;

namespace Tests.Bll
{
    /// <summary>
    /// Ideas and extra ideas through BIdea and BExtraidea on their own SQLite account database,
    /// built, edited, deleted and restored the way the add forms and the grids of 001 do it.
    /// A group's cut sets the current account: runs in the one collection whose tests set it.
    /// </summary>
    [Collection("AdPlatform")]
    public class BllIdeaDatabaseTests
    {
        /// <summary>
        /// Allowed domains for every validation here; URLs on other hosts are expected to fail the
        /// domain checks in the Theory cases.
        /// </summary>
        private static readonly string[] Domains = { "http://www.shop.com" };
        private readonly DBKey key = BllDb.NewKey();
        /// <summary>
        /// The group that every idea and extra idea in a test is added under; it is built once per
        /// instance by the constructor.
        /// </summary>
        private readonly MGroup group;

        public BllIdeaDatabaseTests()
        {
            // The plan and group get non-zero CpcPlanId 11 and GroupID 22, and the helpers copy
            // these ids onto each idea and extra idea.
            var plan = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanId = 11, CpcPlanName = "p", Budget = 100, MobilePriceRate = 1 };
            BPlan.Insert(key, plan);
            group = new MGroup { Groupuuid = BGroup.NewUUID(key), Planuuid = plan.Planuuid, CpcPlanId = 11, GroupID = 22, GroupName = "g", GroupNameBackup = "g", MaxPrice = 1, MaxPriceBackup = 1 };
            BGroup.Insert(key, group, null);
        }

        /// <summary>As MyIdeaAdd.Add: backups equal the values, column tags unchanged, repeat tag set.</summary>
        private MIdea AddIdea(string showUrl, OnlineType tag)
        {
            // IdeaID stays 0 for an Add idea; any other idea gets 900 plus BIdea.IdeaCount at that
            // moment, so the ids grow as ideas are stored. TagBackup is Default for an Add idea
            // and the tag itself otherwise.
            var idea = new MIdea
            {
                Ideauuid = BIdea.NewUUID(key), Planuuid = group.Planuuid, Groupuuid = group.Groupuuid, GroupID = group.GroupID, CpcPlanId = group.CpcPlanId,
                IdeaID = tag == OnlineType.Add ? 0 : 900 + BIdea.IdeaCount(key),
                Title = "Fresh flowers", Description1 = "Delivered in one hour", Description2 = "Order online",
                VisitUrl = "http://www.shop.com/roses", ShowUrl = showUrl, MobileVisitUrl = "", MobileShowUrl = "",
                Tag = tag, TagBackup = tag == OnlineType.Add ? OnlineType.Default : tag, CreateTime = DateTime.Now, UpdateTime = DateTime.Now
            };
            // Every backup column starts equal to its value, so the idea begins unedited and
            // Restore has these values to put back.
            idea.TitleBackup = idea.Title;
            idea.Description1Backup = idea.Description1;
            idea.Description2Backup = idea.Description2;
            idea.VisitUrlBackup = idea.VisitUrl;
            idea.ShowUrlBackup = idea.ShowUrl;
            idea.MobileVisitUrlBackup = idea.MobileVisitUrl;
            idea.MobileShowUrlBackup = idea.MobileShowUrl;
            idea.PauseBackup = idea.Pause;
            // LocalState is the validation result against Domains and is stored with the idea.
            idea.LocalState = IdeaValue.Validate(idea, Domains);
            // The repeat tag comes from the group uuid, the title, both descriptions, the show URL
            // and the visit URL; ideas that differ only in show URL get different tags, as
            // EditIntoARepeatMarksBoth asserts.
            idea.RepeatTag = IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
            BIdea.Insert(key, idea, null);
            return idea;
        }

        /// <summary>
        /// Reads the stored copy, so assertions see what was saved and not the object in memory.
        /// </summary>
        private MIdea Idea(string uuid)
        {
            return BIdea.GetIdeaByID(key, uuid);
        }

        /// <summary>As the idea grid's edits: set the column and its tag, recompute repeat tag, state and tag, save, and recount repeats when the repeat tag moved.</summary>
        private void EditIdea(MIdea idea, Action<MIdea> change)
        {
            // The old tag is kept so the recount can recheck the ideas the edited idea leaves as
            // well as those it joins.
            int oldRepeatTag = idea.RepeatTag;
            change(idea);
            idea.RepeatTag = IdeaValue.GetIdeaRepeatTag(idea.Groupuuid, idea.Title, idea.Description1, idea.Description2, idea.ShowUrl, idea.VisitUrl);
            // LocalState is reset to Succeed first and then replaced by the new validation result,
            // the same order the grid uses.
            idea.LocalState = ErrorCode.Succeed;
            idea.LocalState = IdeaValue.Validate(idea, Domains);
            // GetTag recomputes the idea's Tag from its column tags; for a Default idea with one
            // changed column the tests expect Update.
            IdeaValue.GetTag(idea);
            BIdea.Update(key, new List<MIdea> { idea }, null);
            // When the repeat tag moved, the group is recounted for both tags, so a former partner
            // can go back to Succeed and a new partner is marked as a repeat.
            if (oldRepeatTag != idea.RepeatTag)
            {
                BIdea.DataValidation(key, new[] { idea.Groupuuid }, new[] { oldRepeatTag.ToString() }, new[] { idea.RepeatTag.ToString() }, EValidationcolumn.RepeatTag);
            }
        }

        [Fact]
        public void AddedIdeaIsStoredAndASecondLikeItIsFoundAsARepeat()
        {
            MIdea idea = AddIdea("http://www.shop.com", OnlineType.Add);
            Assert.Equal(ErrorCode.Succeed, idea.LocalState);

            MIdea stored = Idea(idea.Ideauuid);
            Assert.Equal("Fresh flowers", stored.Title);
            Assert.Equal(OnlineType.Add, stored.Tag);
            Assert.Equal(idea.RepeatTag, stored.RepeatTag);
            // The group holds only this idea.
            Assert.Single(BIdea.GetIdeaByGroupuuid(key, group.Groupuuid));
            // The add form refuses an idea whose repeat tag is already stored.
            Assert.Single(BIdea.GetExistRepeatTags(key, new List<string> { idea.RepeatTag.ToString() }));
            // A tag one higher is expected to be absent, so the lookup matches exact tags only.
            Assert.Empty(BIdea.GetExistRepeatTags(key, new List<string> { (idea.RepeatTag + 1).ToString() }));
        }

        [Theory]
        [InlineData("title", "Short", ErrorCode.IdeaTitleLengthError)]
        [InlineData("title", "", ErrorCode.IdeaTitleIsNull)]
        [InlineData("desc1", "", ErrorCode.IdeaDescription1IsNull)]
        [InlineData("desc2", "Order online now", ErrorCode.Succeed)]
        [InlineData("visit", "http://www.other.com/a", ErrorCode.IdeaVisitUrlNotDamain)]
        [InlineData("show", "http://www.other.com", ErrorCode.IdeaShowUrlNotDamain)]
        [InlineData("show", "http://www.shop.com/花", ErrorCode.IdeaShowURLHasChineseChar)]
        [InlineData("mobileVisit", "http://m.other.com/a", ErrorCode.IdeaMobileVisitUrlNotDomain)]
        [InlineData("mobileShow", "http://m.other.com", ErrorCode.IdeaMobileShowUrlNotDomain)]
        public void EditedColumnIsStoredWithItsTagAndValidationResult(string column, string value, ErrorCode expected)
        {
            // The idea starts with Tag Default, so the edit must turn its Tag into Update.
            MIdea idea = AddIdea("http://www.shop.com", OnlineType.Default);
            EditIdea(idea, i =>
            {
                // The case picks which value and column tag change; any name not matched above
                // falls to MobileShowUrl.
                switch (column)
                {
                    case "title": i.Title = value; i.TitleTag = ColumnState.Changed; break;
                    case "desc1": i.Description1 = value; i.Description1Tag = ColumnState.Changed; break;
                    case "desc2": i.Description2 = value; i.Description2Tag = ColumnState.Changed; break;
                    case "visit": i.VisitUrl = value; i.VisitUrlTag = ColumnState.Changed; break;
                    case "show": i.ShowUrl = value; i.ShowUrlTag = ColumnState.Changed; break;
                    case "mobileVisit": i.MobileVisitUrl = value; i.MobileVisitUrlTag = ColumnState.Changed; break;
                    default: i.MobileShowUrl = value; i.MobileShowUrlTag = ColumnState.Changed; break;
                }
            });

            MIdea stored = Idea(idea.Ideauuid);
            // The edited value is searched for across all the text columns, since the case decides
            // which one changed.
            string[] values = { stored.Title, stored.Description1, stored.Description2, stored.VisitUrl, stored.ShowUrl, stored.MobileVisitUrl, stored.MobileShowUrl };
            Assert.Contains(value, values);
            Assert.Equal(expected, stored.LocalState);
            // Any single column edit on a Default idea is expected to leave the idea tagged
            // Update.
            Assert.Equal(OnlineType.Update, stored.Tag);
            // TitleBackup keeps the value from the add, so edits never touch backups.
            Assert.Equal("Fresh flowers", stored.TitleBackup);
        }

        [Fact]
        public void EditIntoARepeatMarksBothAndDeletingTheAddedOneClearsIt()
        {
            // The two ideas differ only in show URL, so they get different repeat tags.
            MIdea kept = AddIdea("http://www.shop.com", OnlineType.Default);
            MIdea added = AddIdea("http://shop.com", OnlineType.Add);
            Assert.NotEqual(kept.RepeatTag, added.RepeatTag);

            // Giving the added idea the kept idea's show URL makes every column in the repeat tag
            // equal, so the recount marks both ideas IdeaTitleRepeat.
            EditIdea(added, i => { i.ShowUrl = "http://www.shop.com"; i.ShowUrlTag = ColumnState.Changed; });
            Assert.Equal(ErrorCode.IdeaTitleRepeat, Idea(kept.Ideauuid).LocalState);
            Assert.Equal(ErrorCode.IdeaTitleRepeat, Idea(added.Ideauuid).LocalState);

            // As the grid's delete: an idea added here is removed, then the repeats are counted again.
            BIdea.DeleteById(key, new[] { added.Ideauuid }, null);
            // After the delete, the recount is given only the kept idea's tag and no new tag; with
            // no partner left, the kept idea goes back to Succeed.
            BIdea.DataValidation(key, new[] { group.Groupuuid }, new[] { kept.RepeatTag.ToString() }, null, EValidationcolumn.RepeatTag);
            // The idea tagged Add is removed from the database by DeleteById.
            Assert.Null(Idea(added.Ideauuid));
            Assert.Equal(ErrorCode.Succeed, Idea(kept.Ideauuid).LocalState);
        }

        [Fact]
        public void DeletedAndEditedIdeasAreRestoredAsDownloaded()
        {
            MIdea edited = AddIdea("http://www.shop.com", OnlineType.Default);
            MIdea deleted = AddIdea("http://shop.com", OnlineType.Default);
            // The repeat tag before the edit, which Restore must bring back.
            int repeatTag = edited.RepeatTag;
            EditIdea(edited, i =>
            {
                i.Title = "Roses for mothers day"; i.TitleTag = ColumnState.Changed;
                i.Description1 = "Delivered in two hours"; i.Description1Tag = ColumnState.Changed;
                i.ShowUrl = "http://shop.com"; i.ShowUrlTag = ColumnState.Changed;
            });
            // The second idea is marked Delete rather than removed, and isHaveTag confirms the
            // stored tag.
            BIdea.UpdateStateByIDs(key, new List<MIdea> { Idea(deleted.Ideauuid) }, OnlineType.Delete, null);
            Assert.Equal(OnlineType.Update, Idea(edited.Ideauuid).Tag);
            Assert.True(BIdea.isHaveTag(key, OnlineType.Delete, new List<string> { deleted.Ideauuid }));

            // Both ideas are read back and restored together: the edited one should return to its
            // backup columns, UnChanged column tags, Default tag and original repeat tag, and the
            // deleted one to Default.
            BIdea.Restore(key, BIdea.GetIdeaByIDs(key, new List<string> { edited.Ideauuid, deleted.Ideauuid }), null);

            MIdea restored = Idea(edited.Ideauuid);
            Assert.Equal("Fresh flowers", restored.Title);
            Assert.Equal("Delivered in one hour", restored.Description1);
            Assert.Equal("http://www.shop.com", restored.ShowUrl);
            Assert.Equal(ColumnState.UnChanged, restored.TitleTag);
            Assert.Equal(OnlineType.Default, restored.Tag);
            Assert.Equal(repeatTag, restored.RepeatTag);
            Assert.Equal(OnlineType.Default, Idea(deleted.Ideauuid).Tag);
        }

        [Fact]
        public void PausedAndRetitledIdeaIsRestoredFromItsRestoreList()
        {
            MIdea idea = AddIdea("http://www.shop.com", OnlineType.Default);
            int repeatTag = idea.RepeatTag;
            // The title and the pause change in one edit, and both have to be undone.
            EditIdea(idea, i => { i.Title = "Roses for mothers day"; i.TitleTag = ColumnState.Changed; i.Pause = true; i.PauseTag = ColumnState.Changed; });

            // GetListRestoreByIndex loads the ideas to restore by uuid; Restore is expected to put
            // the title back, unpause the idea, clear PauseTag and keep the original repeat tag.
            BIdea.Restore(key, BIdea.GetListRestoreByIndex(key, new[] { idea.Ideauuid }), null);

            MIdea restored = Idea(idea.Ideauuid);
            Assert.Equal("Fresh flowers", restored.Title);
            Assert.False(restored.Pause);
            Assert.Equal(ColumnState.UnChanged, restored.PauseTag);
            Assert.Equal(repeatTag, restored.RepeatTag);
            Assert.Equal(OnlineType.Default, restored.Tag);
        }

        [Fact]
        public void ImportedFirstDescriptionOfAPausedIdeaStaysMarkedForUpload()
        {
            MIdea idea = AddIdea("http://www.shop.com", OnlineType.Default);
            // The idea is paused first, so PauseTag is already Changed before the import.
            EditIdea(idea, i => { i.Pause = true; i.PauseTag = ColumnState.Changed; });

            // As 修改物料's idea sheet: the row's text replaces the stored one, the tags are recomputed, the idea is saved.
            MIdea imported = Idea(idea.Ideauuid);
            // Only the first description changes on the stored copy, as an import row would change
            // it.
            imported.Description1 = "Delivered in two hours";
            // ValidateTag derives the Tag from the idea's current values.
            imported.Tag = IdeaValue.ValidateTag(imported);
            // UpdateIdeasTag works on the in-memory list before Update saves it. The test expects
            // Description1Tag to become Changed, PauseTag to stay Changed from the earlier edit,
            // and Tag to stay Update.
            BIdea.UpdateIdeasTag(new List<MIdea> { imported });
            BIdea.Update(key, new List<MIdea> { imported }, null);

            MIdea stored = Idea(idea.Ideauuid);
            Assert.Equal(ColumnState.Changed, stored.Description1Tag);
            Assert.Equal(ColumnState.Changed, stored.PauseTag);
            Assert.Equal(OnlineType.Update, stored.Tag);
        }

        [Fact]
        public void ImportedIdeaUnderAPlanWithoutTheGroupIsReportedFailed()
        {
            // As 新增物料's idea sheet: the group g is under the first plan only.
            new RENNOTIA.DalSqlite.DAccount().Insert(key, new List<MAccount> { new MAccount { Accountuuid = "a1", AccountID = long.Parse(key.Key), domains = Domains, Regions = new int[0], ExcludeIps = new string[0] } }, null);
            // A second plan, p2, has no group g, so the row that names it must fail.
            BPlan.Insert(key, new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanId = 12, CpcPlanName = "p2", Budget = 100, MobilePriceRate = 1 });
            // Both rows start with ImportResult true and an empty FailedReason, so any change to
            // them comes from the import.
            var rows = new[] { "p", "p2" }.Select(plan => new ModelImpIdeaDTO { PlanName = plan, GroupName = "g", IdeaTitle = "Fresh flowers", IdeaDescp1 = "Delivered in one hour", IdeaDescp2 = "Order online",
                NavigateUrl = "http://www.shop.com/roses", DisplayUrl = "http://www.shop.com", MobileNavigateUrl = "", MobileDisplayUrl = "", FailedReason = "", ImportResult = true }).ToList();
            var result = new ImportResultDTO();

            // The import is expected to store only the p row's idea, set the p2 row to false with
            // its failure reason, and set the overall OpResult to the failure text.
            BIdea.ImportIdeaFromExcel(key, rows, ref result, null);

            Assert.Single(BIdea.GetIdeaByGroupuuid(key, group.Groupuuid));
            Assert.Equal(new[] { true, false }, rows.Select(r => r.ImportResult));
            Assert.Equal("推广组不存在", rows[1].FailedReason);
            Assert.Equal("导入失败", result.OpResult);
        }

        [Fact]
        public void ImportedRowPuttingBackAnEditedTitleRestoresIt()
        {
            // The title is edited so it no longer matches its backup, which leaves TitleTag
            // Changed and Tag Update.
            MIdea idea = AddIdea("http://www.shop.com", OnlineType.Default);
            EditIdea(idea, i => { i.Title = "Roses for mothers day"; i.TitleTag = ColumnState.Changed; });
            MAccount account = BAccount.CurrentAccount;
            // The static current account is swapped for one that carries Domains during the import
            // and is put back in finally so other tests see the old value.
            BAccount.CurrentAccount = new MAccount { domains = Domains };
            // As 修改物料's idea sheet exported before the edit: the row holds the downloaded title.
            var row = new ModelImpIdeaDTO { IdeaId = idea.IdeaID.ToString(), PlanName = "p", GroupName = "g", IdeaTitle = "Fresh flowers", IdeaDescp1 = "Delivered in one hour", IdeaDescp2 = "Order online",
                NavigateUrl = "http://www.shop.com/roses", DisplayUrl = "http://www.shop.com", MobileNavigateUrl = "", MobileDisplayUrl = "", FailedReason = "", ImportResult = true };
            var result = new ImportResultDTO();
            try
            {
                // The row matches the idea by IdeaId and carries the title from before the edit;
                // since that equals the backup, the test expects TitleTag back at UnChanged and
                // Tag at Default.
                BIdea.ModifyIdeaFromExcel(key, new List<ModelImpIdeaDTO> { row }, ref result, null);
            }
            finally
            {
                BAccount.CurrentAccount = account;
            }

            Assert.True(row.ImportResult);
            MIdea stored = Idea(idea.Ideauuid);
            Assert.Equal("Fresh flowers", stored.Title);
            Assert.Equal(ColumnState.UnChanged, stored.TitleTag);
            Assert.Equal(OnlineType.Default, stored.Tag);
        }

        /// <summary>As MyExtraideaAdd.Add: five sublinks (the unnamed ones empty), one picture slot, backups equal the values.</summary>
        private MExtraidea AddExtraidea(OnlineType tag, params string[] names)
        {
            var x = new MExtraidea { Extraideauuid = BExtraidea.NewUUID(key) };
            x.SubchainList = Enumerable.Range(1, 5).Select(rank =>
            {
                string name = rank <= names.Length ? names[rank - 1] : "";
                string url = name == "" ? "" : "http://www.shop.com/" + rank;
                return new MExtraideaSubchain
                {
                    Name = name, NameBackup = name, NameTag = ColumnState.UnChanged, Url = url, UrlBackup = url, UrlTag = ColumnState.UnChanged,
                    Extraideauuid = x.Extraideauuid, Rank = rank
                };
            }).ToList();
            x.Groupuuid = group.Groupuuid;
            x.GroupId = group.GroupID;
            x.CpcPlanId = group.CpcPlanId;
            x.Planuuid = group.Planuuid;
            // ExtraideaId is 0 for an Add extra idea, otherwise 800 plus BExtraidea.ExtraideaCount
            // at that moment.
            x.ExtraideaId = tag == OnlineType.Add ? 0 : 800 + BExtraidea.ExtraideaCount(key);
            x.Pause = x.PauseBackup = false;
            x.PauseTag = ColumnState.UnChanged;
            // Every extra idea built here is a PC one; tests that need Mobile change DeviceType
            // afterwards.
            x.DeviceType = (int)DeviceType.Pc;
            // One picture slot with an empty URL, whose backup and tags mark it unedited.
            x.PicList = new List<MExtraideaPic> { new MExtraideaPic { Extraideauuid = x.Extraideauuid, PicTag = ColumnState.UnChanged, PicUrl = "", PicUrlBackup = "", PicUrlTag = ColumnState.UnChanged } };
            x.Tag = tag;
            x.CreateTime = x.UpdateTime = DateTime.Now;
            x.LocalState = ExtraideaValue.Validate(x, Domains);
            // Insert's return value replaces x, and the group is then recounted for PC, so a
            // second PC extra idea in the group is flagged at once.
            x = BExtraidea.Insert(key, x, null);
            BExtraidea.DataValidation(key, new[] { group.Groupuuid }, DeviceType.Pc);
            return x;
        }

        /// <summary>
        /// Reads the stored copy, including its sublinks.
        /// </summary>
        private MExtraidea Extraidea(string uuid)
        {
            return BExtraidea.GetExtraideaByID(key, uuid);
        }

        [Fact]
        public void AddedExtraideaIsStoredAndASecondInTheGroupMarksBothUntilOneIsDeleted()
        {
            MExtraidea first = AddExtraidea(OnlineType.Default, "Roses", "Lilies", "Tulips");
            Assert.Equal(ErrorCode.Succeed, first.LocalState);
            MExtraidea stored = Extraidea(first.Extraideauuid);
            // Null names are read as empty, so ranks 4 and 5 compare equal to "".
            Assert.Equal(new[] { "Roses", "Lilies", "Tulips", "", "" }, stored.SubchainList.OrderBy(s => s.Rank).Select(s => s.Name ?? ""));
            Assert.Equal(ErrorCode.Succeed, stored.LocalState);
            // The check is made per device type: true for PC and false for Mobile while only a PC
            // extra idea is stored.
            Assert.True(BExtraidea.IsHaveSameIdeaInOneGroup(key, group.Planuuid, group.Groupuuid, DeviceType.Pc));
            Assert.False(BExtraidea.IsHaveSameIdeaInOneGroup(key, group.Planuuid, group.Groupuuid, DeviceType.Mobile));

            // A second PC extra idea in the same group marks both with
            // PCExtraideaExistMoreThanOne.
            MExtraidea second = AddExtraidea(OnlineType.Add, "Orchids", "Daisies", "Peonies");
            Assert.Equal(ErrorCode.PCExtraideaExistMoreThanOne, Extraidea(first.Extraideauuid).LocalState);
            Assert.Equal(ErrorCode.PCExtraideaExistMoreThanOne, Extraidea(second.Extraideauuid).LocalState);

            // As the grid's delete: one added here is removed with its sublinks; one downloaded is marked deleted.
            BExtraidea.DeleteById(key, new[] { second.Extraideauuid });
            // The recount after the delete leaves one PC extra idea, which goes back to Succeed.
            BExtraidea.DataValidation(key, new[] { group.Groupuuid }, DeviceType.Pc);
            Assert.Null(Extraidea(second.Extraideauuid));
            Assert.Equal(ErrorCode.Succeed, Extraidea(first.Extraideauuid).LocalState);

            // The first extra idea is Default rather than Add, so it is marked Delete instead of
            // being removed, and isHaveTag finds that stored tag.
            BExtraidea.UpdateStateByIDs(key, new List<MExtraidea> { Extraidea(first.Extraideauuid) }, OnlineType.Delete, null);
            Assert.True(BExtraidea.isHaveTag(key, OnlineType.Delete, new List<string> { first.Extraideauuid }));
        }

        /// <summary>As a group's 剪切 and 粘贴 into another plan: its extra idea goes with it.</summary>
        [Fact]
        public void CutGroupTakesItsExtraideaToTheNewGroup()
        {
            MExtraidea x = AddExtraidea(OnlineType.Add, "Roses", "Lilies", "Tulips");
            // A second plan, with CpcPlanId 12, is the target of the cut.
            var plan = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanId = 12, CpcPlanName = "q", Budget = 100, MobilePriceRate = 1 };
            BPlan.Insert(key, plan);
            MAccount current = BAccount.CurrentAccount;
            // The static current account is set to this database's account during the cut and put
            // back in finally.
            BAccount.CurrentAccount = new MAccount { Accountuuid = "a1", AccountID = long.Parse(key.Key), domains = Domains };
            try
            {
                var moved = new List<MGroup>();
                // Source and target use the same database key, and moved receives the new groups.
                // The cut is expected to remove the old extra idea and create one under the new
                // group with the same sublinks.
                BCommon.GroupCut(key, key, new List<MGroup> { BGroup.GetGroupByID(key, group.Groupuuid) }, moved, plan.CpcPlanId, plan.Planuuid);
                Assert.Null(Extraidea(x.Extraideauuid));
                MExtraidea pasted = BExtraidea.GetExtraideaByGroupuuid(key, moved.Single().Groupuuid).Single();
                Assert.Equal(new[] { "Roses", "Lilies", "Tulips", "", "" }, pasted.SubchainList.OrderBy(s => s.Rank).Select(s => s.Name ?? ""));
            }
            finally
            {
                BAccount.CurrentAccount = current;
            }
        }

        /// <summary>As a new group's 剪切 and 粘贴 into a new plan: its new idea goes with it.</summary>
        [Fact]
        public void CutNewGroupTakesItsNewIdeaToTheNewPlan()
        {
            // Both plans and the group are tagged Add and have no ids, so to.CpcPlanId passed to
            // the cut is 0.
            var from = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanName = "r", Budget = 100, MobilePriceRate = 1, Tag = OnlineType.Add };
            var to = new MPlan { Planuuid = BPlan.NewUUID(key), Accountuuid = "a1", CpcPlanName = "s", Budget = 100, MobilePriceRate = 1, Tag = OnlineType.Add };
            BPlan.Insert(key, from);
            BPlan.Insert(key, to);
            var source = new MGroup { Groupuuid = BGroup.NewUUID(key), Planuuid = from.Planuuid, GroupName = "n", GroupNameBackup = "n", MaxPrice = 1, MaxPriceBackup = 1, Tag = OnlineType.Add };
            BGroup.Insert(key, source, null);
            // AddIdea stores the idea under the constructor's group; it is then moved into the new
            // group with zero plan and group ids and saved.
            MIdea idea = AddIdea("www.shop.com", OnlineType.Add);
            idea.Planuuid = from.Planuuid;
            idea.Groupuuid = source.Groupuuid;
            idea.CpcPlanId = 0;
            idea.GroupID = 0;
            BIdea.Update(key, idea, null);
            MAccount current = BAccount.CurrentAccount;
            BAccount.CurrentAccount = new MAccount { Accountuuid = "a1", AccountID = long.Parse(key.Key), domains = Domains };
            try
            {
                var moved = new List<MGroup>();
                // The idea is expected to follow its group into the new plan, so the moved group
                // holds exactly one idea with the original title.
                BCommon.GroupCut(key, key, new List<MGroup> { BGroup.GetGroupByID(key, source.Groupuuid) }, moved, to.CpcPlanId, to.Planuuid);
                Assert.Equal("Fresh flowers", BIdea.GetIdeaByGroupuuid(key, moved.Single().Groupuuid).Single().Title);
            }
            finally
            {
                BAccount.CurrentAccount = current;
            }
        }

        /// <summary>As the tab's delete and restore: DataValidation recounts only the device types it is given.</summary>
        [Fact]
        public void RevalidationClearsTheRemainingExtraideaOfEachDeviceTypeGiven()
        {
            // Two PC extra ideas, one of them tagged Add; the second pair is switched to Mobile
            // after insert, so only the recount for both types flags that pair.
            MExtraidea pc = AddExtraidea(OnlineType.Default, "Roses"), pcAdded = AddExtraidea(OnlineType.Add, "Orchids");
            var mobiles = new List<MExtraidea> { AddExtraidea(OnlineType.Default, "Lilies"), AddExtraidea(OnlineType.Add, "Tulips") };
            mobiles.ForEach(x => x.DeviceType = (int)DeviceType.Mobile);
            BExtraidea.Update(key, mobiles, null);
            string[] groups = { group.Groupuuid };
            BExtraidea.DataValidation(key, groups, DeviceType.Pc, DeviceType.Mobile);
            Assert.Equal(ErrorCode.PCExtraideaExistMoreThanOne, Extraidea(pc.Extraideauuid).LocalState);
            Assert.Equal(ErrorCode.MobileExtraideaExistMoreThanOne, Extraidea(mobiles[0].Extraideauuid).LocalState);

            // Deleting one of each pair and recounting only PC clears the PC flag but leaves the
            // Mobile flag stale until Mobile is passed too.
            BExtraidea.DeleteById(key, new[] { pcAdded.Extraideauuid, mobiles[1].Extraideauuid });
            BExtraidea.DataValidation(key, groups, DeviceType.Pc);
            Assert.Equal(ErrorCode.Succeed, Extraidea(pc.Extraideauuid).LocalState);
            Assert.Equal(ErrorCode.MobileExtraideaExistMoreThanOne, Extraidea(mobiles[0].Extraideauuid).LocalState);
            BExtraidea.DataValidation(key, groups, DeviceType.Pc, DeviceType.Mobile);
            Assert.Equal(ErrorCode.Succeed, Extraidea(mobiles[0].Extraideauuid).LocalState);
        }

        [Theory]
        [InlineData("http://www.shop.com/new", ErrorCode.Succeed)]
        [InlineData("http://www.other.com/new", ErrorCode.ExtraideaSubchainUrlDomainInvalid)]
        public void EditedSublinkUrlIsStoredWithItsTagAndValidationResult(string url, ErrorCode expected)
        {
            MExtraidea x = AddExtraidea(OnlineType.Default, "Roses", "Lilies", "Tulips");
            MExtraidea edit = Extraidea(x.Extraideauuid);
            MExtraideaSubchain sublink = edit.SubchainList.Single(s => s.Rank == 2);
            sublink.Url = url;
            sublink.UrlTag = ColumnState.Changed;
            // Validation and the tag recompute run on the edited copy before it is saved.
            edit.LocalState = ExtraideaValue.Validate(edit, Domains);
            ExtraideaValue.GetTag(edit);
            BExtraidea.Update(key, new List<MExtraidea> { edit }, null);

            MExtraidea stored = Extraidea(x.Extraideauuid);
            MExtraideaSubchain storedLink = stored.SubchainList.Single(s => s.Rank == 2);
            Assert.Equal(url, storedLink.Url);
            // The backup keeps the original rank 2 URL, so a later restore has it.
            Assert.Equal("http://www.shop.com/2", storedLink.UrlBackup);
            Assert.Equal(ColumnState.Changed, storedLink.UrlTag);
            // Rank 1 is left untouched by an edit to rank 2.
            Assert.Equal("http://www.shop.com/1", stored.SubchainList.Single(s => s.Rank == 1).Url);
            Assert.Equal(expected, stored.LocalState);
            Assert.Equal(OnlineType.Update, stored.Tag);
        }

        [Fact]
        public void PausedExtraideaIsListedForPausingOnlyOnce()
        {
            MExtraidea x = AddExtraidea(OnlineType.Default, "Roses", "Lilies", "Tulips");
            // As the grid's pause: only those not yet paused are loaded, paused, tagged and saved.
            foreach (MExtraidea update in BExtraidea.GetListPauseByIndex(key, new[] { x.Extraideauuid }, true))
            {
                update.Pause = true;
                // PauseTag is set by comparing with PauseBackup (false), so pausing marks it
                // Changed; pausing and then unpausing would mark it UnChanged again.
                update.PauseTag = update.Pause == update.PauseBackup ? ColumnState.UnChanged : ColumnState.Changed;
                ExtraideaValue.GetTag(update);
                BExtraidea.Update(key, new List<MExtraidea> { update }, null);
            }
            MExtraidea stored = Extraidea(x.Extraideauuid);
            Assert.True(stored.Pause);
            Assert.Equal(OnlineType.Update, stored.Tag);
            // Once paused, the extra idea is no longer listed for pausing, and the enabled count
            // falls to 0 because it was the only extra idea.
            Assert.Empty(BExtraidea.GetListPauseByIndex(key, new[] { x.Extraideauuid }, true));
            Assert.Equal(0, BExtraidea.EnabledExtraideaCount(key));
        }

        /// <summary>
        /// BExtraidea.Restore stores the extra ideas as it is given them; putting the backups back
        /// is the caller's part (here as the Excel modify path does it, through UpdateTag).
        /// </summary>
        [Fact]
        public void RestoreStoresTheExtraideaAsTheCallerPutsItBack()
        {
            MExtraidea x = AddExtraidea(OnlineType.Default, "Roses", "Lilies", "Tulips");
            MExtraidea edit = Extraidea(x.Extraideauuid);
            edit.SubchainList.Single(s => s.Rank == 1).Name = "Orchids";
            // UpdateTag recomputes the column tags and Tag after the rank 1 name changes, so the
            // stored extra idea is tagged Update.
            ExtraideaValue.UpdateTag(ref edit);
            BExtraidea.Update(key, new List<MExtraidea> { edit }, null);
            Assert.Equal(OnlineType.Update, Extraidea(x.Extraideauuid).Tag);

            // GetListRestoreByIndex returns the one extra idea whose values differ from its
            // backups.
            List<MExtraidea> restore = BExtraidea.GetListRestoreByIndex(key, new[] { x.Extraideauuid }).ToList();
            Assert.Single(restore);
            // Restore stores what it is given, so each item first gets its sublink names and URLs
            // back from the backups and its tags recomputed; UpdateTag takes a ref argument, which
            // needs the local variable r instead of the list element.
            for (int i = 0; i < restore.Count; i++)
            {
                MExtraidea r = restore[i];
                r.SubchainList.ForEach(s => { s.Name = s.NameBackup; s.Url = s.UrlBackup; });
                ExtraideaValue.UpdateTag(ref r);
            }
            BExtraidea.Restore(key, restore);

            MExtraidea stored = Extraidea(x.Extraideauuid);
            Assert.Equal("Roses", stored.SubchainList.Single(s => s.Rank == 1).Name);
            Assert.Equal(ColumnState.UnChanged, stored.SubchainList.Single(s => s.Rank == 1).NameTag);
            Assert.Equal(OnlineType.Default, stored.Tag);
            // Once every value matches its backup, the restore list comes back empty.
            Assert.Empty(BExtraidea.GetListRestoreByIndex(key, new[] { x.Extraideauuid }));
        }
    }
}
