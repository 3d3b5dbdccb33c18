
/*
 * Copies twelve user properties from newm into m through m's setters, so m's IsEnabled_ flags turn
 * true and changed values raise PropertyChanged; Password is not copied.
 */
namespace RENNOTIA.Model {
    public class MyList {
        /// <summary>
        /// 将m对象的属性值赋为newm 需要做深拷贝
        /// </summary>
        public static void CopyMUser(MUser m, MUser newm) {
            m.Useruuid = newm.Useruuid;
            m.PlatformType = newm.PlatformType;
            m.UserType = newm.UserType;
            m.Role = newm.Role;
            m.Use = newm.Use;
            m.AccountID = newm.AccountID;
            m.AgentName = newm.AgentName;
            m.Name = newm.Name;
            m.LoginNumber = newm.LoginNumber;
            m.LoginTime = newm.LoginTime;
            m.CreateTime = newm.CreateTime;
            m.Company = newm.Company;
        }
    }
}
