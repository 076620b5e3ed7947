using System.Text;

namespace WmsMobileServe.Utils;

/// <summary>
/// 文本日志
/// </summary>
public class Log {
    /// <summary>
    /// Concurrent requests append to the same daily file, one message at a time.
    /// </summary>
    static readonly object _locker = new object();
    /// <summary>
    /// 写入日志：带时间追加到程序目录下 Log 文件夹中当天的文本文件
    /// </summary>
    /// <param name="message"></param>
    public static void WriteLog(string message) {
        DateTime dt = DateTime.Now;
        string dir = Path.Combine(AppContext.BaseDirectory, "Log");
        lock (_locker) {
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, $"{dt:yyyy-MM-dd}.txt"), $"{dt:yyyy-MM-dd HH:mm:ss:fff} -- {message}{Environment.NewLine}", Encoding.UTF8);
        }
    }
}
