using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Model;

namespace Melrorix.Present
{
    /// <summary>
    /// Checks the keywords that the bulk edit dialogs change in place.
    /// </summary>
    public class KeywordPresenter
    {
        private readonly DBKey _dbKey;

        public KeywordPresenter(IKeywordUpdateView keywordUpdateView, DBKey dbKey)
        {
            _dbKey = dbKey;
        }

        /// <summary>
        /// True when the edited keyword passes the keyword rules (with the current account's
        /// domains for its URLs) and no keyword of its group in the account database already has
        /// its text; the dialogs mark the keyword modified only then.
        /// </summary>
        public bool GetKeywordValidate(MKeyWord keyword)
        {
            if (KeywordValue.Validate(keyword, BAccount.CurrentAccount.domains) != MelrorixEnum.ErrorCode.Succeed)
            {
                return false;
            }
            return BCommon.GetKeyWordCount(_dbKey, keyword) == MelrorixEnum.ErrorCode.Succeed;
        }
    }
}
