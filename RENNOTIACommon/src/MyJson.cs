/*
 * Wraps Newtonsoft.Json to convert objects to and from JSON strings.
 */
namespace RENNOTIA.Common
{
    /// <summary>
    /// 这是一个封装的Json序列化和反序列化的类
    /// </summary>
    public class MyJson
    {
        /// <summary>
        /// 反序列化一个json字符串为对应的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string value)
        {
            // Any failure, such as malformed text, yields default(T): null for reference types and
            // zero for numbers.
            try
            {
                return (T)Newtonsoft.Json.JsonConvert.DeserializeObject(value, typeof(T));
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// 序列化一个对象为json字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string SerializeObject(object obj)
        {
            // A null object returns null rather than the JSON text null.
            if (obj == null)
            {
                return null;
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
        }
    }
}
