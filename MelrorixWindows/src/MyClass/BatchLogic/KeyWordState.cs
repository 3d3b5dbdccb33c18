/*
 * Carries a keyword with an optional group and plan through the batch export. KeyWordState picks
 * the operation by the keyword's Tag: KeywordAdd writes the add line to CommonState.Writer, and
 * KeywordUpdate writes the update line to WriterUpdate. Both operations are created without
 * arguments, read Keyword, Group and Plan themselves, and set their flag after writing.
 * base.WriteFile runs after either branch, and other Tags write nothing here.
 */
using System;
using RENNOTIA.Model;
using Melrorix.Windows.MyClass;
using RENNOTIA.Log;

namespace Melrorix.Windows.MyClass.BatchLogic
{
    class KeyWordState : Decorate
    {
        public KeyWordState(RENNOTIA.Model.MKeyWord keyword)
        {
            this.Keyword = keyword;
        }

        public KeyWordState(RENNOTIA.Model.MKeyWord keyword,RENNOTIA.Model.MGroup group)
            :this(keyword)
        {
            this.Group = group;
        }

        public KeyWordState(RENNOTIA.Model.MKeyWord keyword,RENNOTIA.Model.MGroup group,RENNOTIA.Model.MPlan plan)
            :this(keyword,group)
        {
            this.Plan = plan;
        }

        public override void WriteFile()
        {
            if (this.Keyword.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Add)
            {
                new KeywordAdd().Add();
            }
            else if (this.Keyword.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Update)
            {
                new KeywordUpdate().Update();
            }
            base.WriteFile();
        }
    }

    /// <summary>
    /// The final branch also covers a zero plan id with a nonzero group id, so Plan and Group must
    /// be set for it. Any failure while writing is logged and rethrown.
    /// </summary>
    class KeywordAdd : OperationAdd
    {
        //将Keyword信息存到导出文件中
        public override void Add()
        {
            try
            {
                //正常三级结构关键词
                if (Keyword.CpcPlanId != 0 && Keyword.GroupID != 0)
                {
                    CommonState.Writer.WriteLine(ComData.GetKeyword(this.Keyword));
                }
                //CpcPlanId不为0,GroupId为0,用单元名称写导出文件
                else if (Keyword.CpcPlanId != 0 && Keyword.GroupID == 0)
                {
                    CommonState.Writer.WriteLine(ComData.GetKeyword(this.Keyword,this.Group));
                }
                else
                {
                    CommonState.Writer.WriteLine(ComData.GetKeyword(this.Plan,this.Group,this.Keyword));
                }
                CommonState.boolAddTag = true;
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error(ex.Message, ex);

                throw ex;
            }
        }
    }

    /// <summary>
    /// Update lines always use ids, so only Keyword is read here.
    /// </summary>
    class KeywordUpdate : OperationUpdate
    {
        public override void Update()
        {
            CommonState.WriterUpdate.WriteLine(ComData.UpdateKeyword(this.Keyword));
            CommonState.boolUpTag = true;
        }
    }
}
