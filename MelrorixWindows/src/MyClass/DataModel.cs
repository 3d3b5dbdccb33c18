/*
 * Holds in-memory lists of the model's accounts, plans, groups, keywords and ideas. Each list is
 * created the first time its property is read and then kept, so a getter never returns null and
 * every caller shares the same list object.
 */
using System.Collections.Generic;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyClass
{
    public class DataModel
    {
        /// <summary>
        /// This backing field stays null until AccountList is first read; each list below follows
        /// the same lazy pattern.
        /// </summary>
        private List<MAccount> _accountList;
        public List<MAccount> AccountList
        {
            get 
            {
                if (_accountList == null)
                {
                    _accountList = new List<MAccount>();
                }
                return _accountList;
            }
        }

        private List<MPlan> _planList;
        public List<MPlan> PlanList
        {
            get
            {
                if (_planList == null)
                {
                    _planList = new List<MPlan>();
                }
                return _planList;
            }
        }

        private List<MGroup> _groupList;
        public List<MGroup> GroupList
        {
            get
            {
                if (_groupList == null)
                {
                    _groupList = new List<MGroup>();
                }
                return _groupList;
            }
        }

        private List<MKeyWord> _keyWordList;
        public List<MKeyWord> KeyWordList
        {
            get 
            {
                if (_keyWordList == null)
                {
                    _keyWordList = new List<MKeyWord>();
                }
                return _keyWordList; 
            }
        }

        private List<MIdea> _ideaList;
        public List<MIdea> IdeaList
        {
            get 
            {
                if (_ideaList == null)
                {
                    _ideaList = new List<MIdea>();
                }
                return _ideaList; 
            }
        }

        /// <summary>
        /// Empties the lists in place instead of replacing them, so references that callers already
        /// hold see the empty lists. Reading through the properties also creates any list not yet
        /// made.
        /// </summary>
        public void ClearAll()
        {
            AccountList.Clear();
            PlanList.Clear();
            GroupList.Clear();
            KeyWordList.Clear();
            IdeaList.Clear();
        }
    }
}
