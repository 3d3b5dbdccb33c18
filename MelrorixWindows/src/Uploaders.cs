using System;
using System.Collections.Generic;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    /// <summary>
    /// Sends one kind of item to the platform: the new, the changed or the deleted ones.
    /// </summary>
    public interface IUploader
    {
        event EventHandler<UploadFailedArgs> OnFailed;
        void Add();
        void Update();
        void Delete();
    }

    /// <summary>
    /// Checks items before they are sent.
    /// </summary>
    public interface IChecker
    {
    }

    /// <summary>
    /// Builds the uploader (and checker) for the items it was given.
    /// </summary>
    public interface IUploadCreator
    {
        IUploader CreateUploader(bool isFirst);
        IChecker CreateChecker();
    }

    /// <summary>
    /// Builds the uploader of one plan; the plan's groups, keywords and ideas go up through their own uploaders,
    /// and the lists handed in here get the plan's id once it is up.
    /// </summary>
    class PlanUploadCreator : IUploadCreator
    {
        MPlan _plan;
        List<MGroup> _groups;
        List<MKeyWord> _keys;
        List<MIdea> _ideas;
        List<MExtraidea> _exideas;
        public PlanUploadCreator(MPlan plan, List<MGroup> groups, List<MKeyWord> keys, List<MIdea> ideas, List<MExtraidea> exideas)
        {
            _plan = plan;
            _groups = groups;
            _keys = keys;
            _ideas = ideas;
            _exideas = exideas;
        }
        public IUploader CreateUploader(bool isFirst) { return new PlanUploader(_plan, isFirst) { Groups = _groups, Keywords = _keys, Ideas = _ideas, Extraideas = _exideas }; }
        public IChecker CreateChecker() { return null; }
    }

    /// <summary>
    /// Builds the uploader of a batch of groups; their keywords and ideas go up through their own uploaders,
    /// and the lists handed in here get their group's id once it is up.
    /// </summary>
    class GroupUploaderCreator : IUploadCreator
    {
        List<MGroup> _groups;
        List<MKeyWord> _keys;
        List<MIdea> _ideas;
        List<MExtraidea> _exideas;
        public GroupUploaderCreator(List<MGroup> groups, List<MKeyWord> keys, List<MIdea> ideas, List<MExtraidea> exideas)
        {
            _groups = groups;
            _keys = keys;
            _ideas = ideas;
            _exideas = exideas;
        }
        public IUploader CreateUploader(bool isFirst) { return new GroupUploader(_groups, isFirst) { Keywords = _keys, Ideas = _ideas, Extraideas = _exideas }; }
        public IChecker CreateChecker() { return null; }
    }

    class KeywordUploaderCreator : IUploadCreator
    {
        List<MKeyWord> _keys;
        public KeywordUploaderCreator(List<MKeyWord> keys) { _keys = keys; }
        public IUploader CreateUploader(bool isFirst) { return new KeywordUploader(_keys, isFirst); }
        public IChecker CreateChecker() { return null; }
    }

    class IdeaUploaderCreator : IUploadCreator
    {
        List<MIdea> _ideas;
        public IdeaUploaderCreator(List<MIdea> ideas) { _ideas = ideas; }
        public IUploader CreateUploader(bool isFirst) { return new IdeaUploader(_ideas, isFirst); }
        public IChecker CreateChecker() { return null; }
    }

    class ExtraIdeaUploaderCreator : IUploadCreator
    {
        List<MExtraidea> _exideas;
        public ExtraIdeaUploaderCreator(List<MExtraidea> exideas) { _exideas = exideas; }
        public IUploader CreateUploader(bool isFirst) { return new ExtraideaUploader(_exideas, isFirst); }
        public IChecker CreateChecker() { return null; }
    }
}
