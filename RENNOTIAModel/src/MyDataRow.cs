/*
 * Copies data between DataRows and clones objects. Each of the four row copiers replaces the
 * destination's values with a copy of the source's value array, and GenericCopier round-trips an
 * object through DataContractSerializer to build an independent copy.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Data;

namespace RENNOTIA.Model {
    public class MyDataRow {
        public static void RowCopyIdea(DataRow destRow, DataRow sourceRow) {
            // Clone copies the array but not the values in it, so cells of reference type end up
            // shared by both rows.
            destRow.ItemArray = sourceRow.ItemArray.Clone() as object[];             
        }

        public static void RowCopyKeyWord(DataRow destRow, DataRow sourceRow) {
            destRow.ItemArray = sourceRow.ItemArray.Clone() as object[];
        }

        public static void RowCopyGroup(DataRow destRow, DataRow sourceRow) {
            destRow.ItemArray = sourceRow.ItemArray.Clone() as object[];
        }

        public static void RowCopyPlan(DataRow destRow, DataRow sourceRow)
        {
            destRow.ItemArray = sourceRow.ItemArray.Clone() as object[];
        }

        /// <summary>
        /// 克隆一个对象
        /// </summary>
        public static class GenericCopier<T> {
            public static T DeepCopy(object objectToCopy) {
                if (objectToCopy == null) {
                    return default(T);
                }
                using (MemoryStream memoryStream = new MemoryStream()) {
                    // Serializes with the runtime type rather than T, so the final cast fails when
                    // that type is not assignable to T.
                    DataContractSerializer serializer = new DataContractSerializer(objectToCopy.GetType());
                    serializer.WriteObject(memoryStream, objectToCopy);
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    return (T)serializer.ReadObject(memoryStream);
                }
            }
        }
    }
}
