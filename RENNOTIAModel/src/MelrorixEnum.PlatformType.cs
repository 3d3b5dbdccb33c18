namespace RENNOTIA.Model
{
    public partial class MelrorixEnum
    {
        /// <summary>
        /// Ad platform a local user belongs to, stored in MUser.PlatformType (a short); the Bll
        /// sets it when an account is added or logged in again.
        /// </summary>
        public enum MyPlatformType
        {
            MelroRix = 1
        }
    }
}
