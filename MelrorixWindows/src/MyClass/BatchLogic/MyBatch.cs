/*
 * Writes batch add and update rows for plans and groups into two tab-separated files, using a
 * chain of decorator objects that all read and write one shared set of static fields. A PlanState
 * or GroupState stores its model in the shared slots. Its WriteFile then creates a
 * PlanAdd/PlanUpdate or GroupAdd/GroupUpdate. That object's constructor opens the matching file
 * and writes a header on first use, and its Add or Update appends one row built from those same
 * slots. WriteFile then forwards to the component set by Decoration, so every link of a chain
 * writes in turn. Dispose closes both writers, and ClearTag resets the flags and counters for the
 * next batch.
 */
using System;
using System.IO;
using Melrorix.Language;
using RENNOTIA.Common;
using RENNOTIA.Model;

/**************** 批量更新操作 *******************/
namespace Melrorix.Windows.MyClass.BatchLogic
{
    #region IBatch基础接口
    /// <summary>
    /// 批量操作逻辑
    /// </summary>
    interface IBatch<T>
        where T : class
    {
        /// <summary>
        /// 检查必填项是否符合条件
        /// </summary>
        /// <returns></returns>
        bool PreCheck();

        /// <summary>
        /// 判断是否为新建，是--true 否--false
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool IsNew(ref T model);

    }

    /// <summary>
    /// 公共模板数据
    /// </summary>
    abstract class CommonState
    {
        /// <summary>
        /// The backing fields are static, so every CommonState instance, of any subclass, sees the
        /// same keyword, idea, extra idea, group and plan; setting Plan on one object changes it
        /// for all of them.
        /// </summary>
        private static MKeyWord _keyword;
        private static MIdea _idea;
        private static MExtraidea _extraidea;
        private static MGroup _group;
        private static MPlan _plan;
        public MKeyWord Keyword
        {
            get { return CommonState._keyword; }
            set { CommonState._keyword = value; }
        }
        public MIdea Idea
        {
            get { return CommonState._idea; }
            set { CommonState._idea = value; }
        }
        public MExtraidea ExtraIdea
        {
            get { return CommonState._extraidea; }
            set { CommonState._extraidea = value; }
        }

        public MGroup Group
        {
            get { return CommonState._group; }
            set { CommonState._group = value; }
        }
        public MPlan Plan
        {
            get { return CommonState._plan; }
            set { CommonState._plan = value; }
        }

        /// <summary>
        /// These shared writers for the add file and the update file stay open across objects until
        /// Dispose closes them.
        /// </summary>
        private static StreamWriter writer;
        private static StreamWriter writerUpdate;
        private static int countAddTag;     //0-新增文件未创建，1-已创建；
        private static int countUpTag;      //0-更新文件未创建，1-已创建；

        public static StreamWriter Writer
        {
            get { return writer; }
            set { writer = value; }
        }
        public static StreamWriter WriterUpdate
        {
            get { return writerUpdate; }
            set { writerUpdate = value; }
        }
        public static int CountAddTag
        {
            get { return countAddTag; }
            set { countAddTag = value; }
        }
        public static int CountUpTag
        {
            get { return countUpTag; }
            set { countUpTag = value; }
        }

        /// <summary>
        /// 批量新增数据存储，判断用
        /// </summary>
        public static bool boolAddTag { get; set; }
        /// <summary>
        /// 批量更新数据存储，判断用
        /// </summary>
        public static bool boolUpTag { get; set; }

        /// <summary>
        /// 逻辑文件写入操作
        /// </summary>
        public virtual void WriteFile()
        { }

        /// <summary>
        /// 添加逻辑操作
        /// </summary>
        public virtual void Add()
        { }

        /// <summary>
        /// 更新逻辑操作
        /// </summary>
        public virtual void Update()
        { }

        /// <summary>
        /// 释放数据
        /// </summary>
        public static void Dispose()
        {
            // This only closes the writers that were opened; the counters that decide whether a
            // file gets reopened are reset separately in ClearTag.
            if (Writer != null)
            {
                Writer.Close();
                Writer.Dispose();
            }
            if (WriterUpdate != null)
            {
                WriterUpdate.Close();
                WriterUpdate.Dispose();
            }
        }

        /// <summary>
        /// 置空标志位，以便进行下次批量操作
        /// </summary>
        public static void ClearTag()
        {
            // With the counters back at 0, the next OperationAdd or OperationUpdate constructor
            // creates its file again, overwriting the old one because append is false.
            boolAddTag = false;
            boolUpTag = false;
            CountAddTag = 0;
            CountUpTag = 0;
        }
    }

    /// <summary>
    /// 批量操作的公共方法————新增 
    /// </summary>
    class OperationAdd : CommonState
    {
        public OperationAdd()
        {
            // Only the first OperationAdd since the last ClearTag opens the file; later ones reuse
            // the shared Writer, so the header is written once per file.
            if (CommonState.CountAddTag == 0)
            {
                CommonState.Writer = new StreamWriter(ComData.fileAddPath, false, System.Text.Encoding.Unicode);
                // The header is the ETempateColumn member names in declaration order joined by
                // tabs, e.g. members A, B, C give "A\tB\tC"; the Trim drops any leading or
                // trailing tab.
                string[] Headarr = Enum.GetNames(typeof(ETempateColumn));
                string headinfo = String.Join("\t", Headarr);
                CommonState.Writer.WriteLine(headinfo.Trim(new char[] { '\t' }));   //写入文件头
                CommonState.CountAddTag++;
            }
        }
    }

    /// <summary>
    /// 批量操作的公共方法————更新
    /// </summary>
    class OperationUpdate : CommonState
    {
        public OperationUpdate()
        {
            // This works the same way as OperationAdd, but for the update file and CountUpTag.
            if (CommonState.CountUpTag == 0)
            {
                CommonState.WriterUpdate = new StreamWriter(ComData.fileUpdatePath, false, System.Text.Encoding.Unicode);
                string[] Headarr = Enum.GetNames(typeof(ETempateColumn));
                string headinfo = String.Join("\t", Headarr);
                CommonState.WriterUpdate.WriteLine(headinfo.Trim(new char[] { '\t' }));   //写入文件头
                CommonState.CountUpTag++;
            }
        }
    }

    /// <summary>
    /// 装饰器类--装饰器类对象必须是同一类类型，采取的不断产生当前类的装饰类，必须为同一类对象的装饰类
    /// </summary>
    class Decorate : CommonState
    {
        /// <summary>
        /// This is the next object in the chain; null ends the chain.
        /// </summary>
        protected CommonState component;
        /// <summary>
        /// 装饰器方法
        /// </summary>
        /// <param name="component"></param>
        public void Decoration(CommonState component)
        {
            this.component = component;
        }

        public override void WriteFile()
        {
            if (component != null)
                component.WriteFile();
        }
    }

    /// <summary>
    /// 计划状态的基类
    /// </summary>
    class PlanState : Decorate
    {
        /// <summary>
        /// Storing the plan in the shared slot is what lets the PlanAdd or PlanUpdate created in
        /// WriteFile read it, since that new object holds no reference to this one.
        /// </summary>
        public PlanState(MPlan plan)
        {
            this.Plan = plan;
        }
        public override void WriteFile()
        {
            // Plan must not be null. A Tag other than Add or Update writes no row but still
            // forwards down the chain.
            if (Plan.Tag == MelrorixEnum.OnlineType.Add)
                new PlanAdd().Add();
            else if (Plan.Tag == MelrorixEnum.OnlineType.Update)
                new PlanUpdate().Update();
            // The own row is written before forwarding, so rows come out in chain order, outermost
            // first.
            base.WriteFile();
        }
    }

    /// <summary>
    /// 计划的公共方法——————新增
    /// </summary>
    class PlanAdd : OperationAdd
    {
        public override void Add()
        {
            // ComData.GetPlan formats the row from the shared Plan; the Writer was opened by the
            // OperationAdd constructor that ran just before this call.
            CommonState.Writer.WriteLine(ComData.GetPlan(this.Plan));
            CommonState.boolAddTag = true;  //文件生成标记
        }
    }

    /// <summary>
    /// 计划的公共方法————更新
    /// </summary>
    class PlanUpdate : OperationUpdate
    {
        public override void Update()
        {
            CommonState.WriterUpdate.WriteLine(ComData.UpdatePlan(this.Plan));
            CommonState.boolUpTag = true;
        }
    }

    /// <summary>
    /// 组装饰器状态
    /// </summary>
    class GroupState : Decorate
    {
        public GroupState(MGroup group)
        {
            this.Group = group;
        }

        /// <summary>
        /// This also sets the shared Plan, which GroupAdd passes to ComData.GetGroup when the group
        /// has no CpcPlanId yet.
        /// </summary>
        public GroupState(MGroup group, MPlan plan)
            : this(group)
        {
            this.Plan = plan;
        }

        public override void WriteFile()
        {
            if (Group.Tag == MelrorixEnum.OnlineType.Add)
                new GroupAdd().Add();
            else if (Group.Tag == MelrorixEnum.OnlineType.Update)
                new GroupUpdate().Update();
            base.WriteFile();
        }
    }

    /// <summary>
    /// 组的公共方法————新增
    /// </summary>
    class GroupAdd : OperationAdd
    {
        public override void Add()
        {
            // When CpcPlanId is 0, the row is built from both the shared Plan and Group, so a plan
            // must have been supplied; otherwise only the group is used.
            if (Group.CpcPlanId == 0)
            {
                CommonState.Writer.WriteLine(ComData.GetGroup(this.Plan, this.Group));       //批量新建模版，包含计划，此时需要渲染计划
            }
            else
            {
                CommonState.Writer.WriteLine(ComData.GetGroup(this.Group));    //计划Id已存在
            }
            CommonState.boolAddTag = true;  //文件生成标记
        }
    }

    /// <summary>
    /// 组更新的公共方法————更新
    /// </summary>
    class GroupUpdate : OperationUpdate
    {
        public override void Update()
        {
            CommonState.WriterUpdate.WriteLine(ComData.UpdateGroup(this.Group));
            CommonState.boolUpTag = true;
        }
    }
    #endregion IBatch基础接口

    #region IBatch派生类

    /// <summary>
    /// 批量新建或者更新组的派生类
    /// </summary>
    class BatchGroup : IBatch<MGroup>
    {
        private MGroup _model;

        public BatchGroup(MGroup model)
        {
            this._model = model;
        }
        /// <summary>
        /// 检查必填项是否为空值
        /// </summary>
        /// <returns></returns>
        public bool PreCheck()
        {
            // A group with CpcPlanId 0 fails the check; any other id passes.
            if (_model.CpcPlanId == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否是新建抑或是更新的组
        /// </summary>
        /// <returns></returns>
        public bool IsNew(ref MGroup model)
        {
            // This returns true for every model; the argument is not read.
            return true;
        }

    }
    #endregion  IBatch派生类
}
