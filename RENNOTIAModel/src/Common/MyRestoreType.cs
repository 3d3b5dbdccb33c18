
/*
 * Holds a progress pair, a current count and a total, set once by the constructor and not changed
 * afterwards by this class.
 */
namespace RENNOTIA.Model.Common {
    public class MyRestoreType {
        public MyRestoreType(int current, int total) {
            this.Current = current;
            this.Total = total;
        }

        public int Current { get; private set; }
        public int Total { get; private set; }
    }
}
