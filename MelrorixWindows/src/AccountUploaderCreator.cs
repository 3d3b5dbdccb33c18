/*
 * Builds an AccountUploader for the stored account, passing on whether this is the first upload,
 * and returns null instead of any checker.
 */
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    class AccountUploaderCreator : IUploadCreator
    {
        MAccount _account;
        public AccountUploaderCreator(MAccount account)
        {
            this._account = account;
        }
        public IUploader CreateUploader(bool isFirst)
        {
            AccountUploader result = new AccountUploader(this._account, isFirst);
            return result;
        }

        public IChecker CreateChecker()
        {
            return null;
        }
    }
}
