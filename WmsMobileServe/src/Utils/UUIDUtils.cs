/*
 * Builds ID strings under a lock from three parts: the Unix time in milliseconds, the fixed "009",
 * and a three-digit counter that restarts at 000 on each new millisecond.
 */
namespace WmsMobileServe.Utils;
/// <summary>
/// UUID生成器
/// 线程安全
/// 最大TPS:90w
/// </summary>
public class UUIDUtils {
    private static readonly object getNewUUIDLock2 = new object();
    static private string lastUUID2 = string.Empty;
    /// <summary>
    /// Starts in yyyyMMddHHmmssfff form, which differs from the Unix-millisecond string, so the
    /// first call resets the counter.
    /// </summary>
    static private string lasTimeTick2 = DateTime.Now.ToString("yyyyMMddHHmmssfff");
    const string sysId = "009";
    static ushort sortUUID2 = 0;
    public static string GetNewUUID2() {
        lock (getNewUUIDLock2) {
            while (true) {
                string uuiTimeTick = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
                if (uuiTimeTick != lasTimeTick2) {
                    lasTimeTick2 = uuiTimeTick;
                    sortUUID2 = 0;
                }

                string sortUUID2Str = sortUUID2.ToString().PadLeft(3, '0');

                string newUUID2 = uuiTimeTick + sysId + sortUUID2Str;
                sortUUID2++;
                // The counter wraps after 900, so one millisecond yields at most 901 distinct
                // suffixes, 000 through 900.
                if (sortUUID2 > 900) {

                    sortUUID2 = 0;
                }
                if (newUUID2 != lastUUID2) {
                    lastUUID2 = newUUID2;
                    return newUUID2;
                }
            }
        }
    }

}
