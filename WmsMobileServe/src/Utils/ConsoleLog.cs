/*
 * Prints timestamped, colour-coded log blocks to the console and can turn off quick-edit mode on a
 * Windows console. Every level method follows the same steps. It returns early when hidden or
 * empty, builds one string with a time line and one indented line per message, then sets its own
 * colour and writes the whole string under a shared lock. Each level also has a flagless overload
 * that always shows. DisbleQuickEditMode reads the input console mode, clears one flag and writes
 * the mode back.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace WmsMobileServe.Utils;

/// <summary>
/// 控制台输出方法
/// </summary>
public class ConsoleLog {

    // 设置控制台不支持选择的编辑模式
    private const int STD_INPUT_HANDLE = -10;
    /// <summary>
    /// While quick-edit is on, a mouse selection in the console blocks writes to it; clearing the
    /// flag avoids that.
    /// </summary>
    private const uint ENABLE_QUICK_EDIT_MODE = 0x0040;
    /// <summary>
    /// These are Windows-only P/Invoke calls; calling them on another OS fails at run time.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern IntPtr GetStdHandle(int hConsoleHandle);
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool GetConsoleMode(IntPtr hConsoleHandle, out uint mode);
    [DllImport("kernel32.dll", SetLastError = true)]
    internal static extern bool SetConsoleMode(IntPtr hConsoleHandle, uint mode);

    /// <summary>
    /// One lock serves all levels, so each colour change and its write happen together and blocks
    /// from different threads never interleave.
    /// </summary>
    static readonly object _locker = new object();
    /// <summary>
    /// This overload always shows and forwards to the flagged one.
    /// </summary>
    public static void Info(params string[] messages) => Info(true, messages);
    /// <summary>
    /// Info颜色方法
    /// </summary>
    /// <param name="messages"></param>
    public static void Info(bool isShow, params string[] messages) {
        // When isShow is false or the message list is empty, the method returns before anything is
        // built, including the timestamp.
        if (!isShow) return;
        if (messages.Length == 0) return;
        DateTime dt = DateTime.Now;
        StringBuilder sb = new StringBuilder();
        // The time is local and uses a colon before the milliseconds, e.g. 14:05:09:123.
        sb.AppendLine($"{dt:yyyy-MM-dd HH:mm:ss:fff}");
        foreach (string msg in messages) {
            // For messages a and b, the block is the time line, then " -- a" and " -- b", each on
            // its own line.
            sb.AppendLine($" -- {msg}");
        }
        lock (_locker) {
            // The colour is not reset afterwards, so it stays for any later console output until
            // another call changes it.
            Console.ForegroundColor = ConsoleColor.DarkCyan;
            Console.Write(sb.ToString());
        }
    }
    public static void Error(params string[] messages) => Error(true, messages);
    /// <summary>
    /// Error颜色方法
    /// </summary>
    /// <param name="messages"></param>
    public static void Error(bool isShow, params string[] messages) {
        if (!isShow) return;
        if (messages.Length == 0) return;
        DateTime dt = DateTime.Now;
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"{dt:yyyy-MM-dd HH:mm:ss:fff}");
        foreach (string msg in messages) {
            sb.AppendLine($" -- {msg}");
        }
        lock (_locker) {
            // Error and Exception differ only in colour: red here, dark red below.
            Console.ForegroundColor = ConsoleColor.Red;
            Console.Write(sb.ToString());
        }
    }
    public static void Exception(params string[] messages) => Exception(true, messages);
    /// <summary>
    /// Exception颜色方法
    /// </summary>
    /// <param name="messages"></param>
    public static void Exception(bool isShow, params string[] messages) {
        if (!isShow) return;
        if (messages.Length == 0) return;
        DateTime dt = DateTime.Now;
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"{dt:yyyy-MM-dd HH:mm:ss:fff}");
        foreach (string msg in messages) {
            sb.AppendLine($" -- {msg}");
        }
        lock (_locker) {
            Console.ForegroundColor = ConsoleColor.DarkRed;
            Console.Write(sb.ToString());
        }
    }
    public static void Success(params string[] messages) => Success(true, messages);
    /// <summary>
    /// Success颜色方法
    /// </summary>
    /// <param name="messages"></param>
    public static void Success(bool isShow, params string[] messages) {
        if (!isShow) return;
        if (messages.Length == 0) return;
        DateTime dt = DateTime.Now;
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"{dt:yyyy-MM-dd HH:mm:ss:fff}");
        foreach (string msg in messages) {
            sb.AppendLine($" -- {msg}");
        }
        lock (_locker) {
            Console.ForegroundColor = ConsoleColor.DarkGreen;
            Console.Write(sb.ToString());
        }
    }
    public static void Warning(params string[] messages) => Warning(true, messages);
    /// <summary>
    /// Warning颜色方法
    /// </summary>
    /// <param name="messages"></param>
    public static void Warning(bool isShow, params string[] messages) {
        if (!isShow) return;
        if (messages.Length == 0) return;
        DateTime dt = DateTime.Now;
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"{dt:yyyy-MM-dd HH:mm:ss:fff}");
        foreach (string msg in messages) {
            sb.AppendLine($" -- {msg}");
        }
        lock (_locker) {
            Console.ForegroundColor = ConsoleColor.DarkYellow;
            Console.Write(sb.ToString());
        }
    }
    public static void Tip(params string[] messages) => Tip(true, messages);
    /// <summary>
    /// Tip颜色方法
    /// </summary>
    /// <param name="messages"></param>
    public static void Tip(bool isShow, params string[] messages) {
        if (!isShow) return;
        if (messages.Length == 0) return;
        DateTime dt = DateTime.Now;
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"{dt:yyyy-MM-dd HH:mm:ss:fff}");
        foreach (string msg in messages) {
            sb.AppendLine($" -- {msg}");
        }
        lock (_locker) {
            Console.ForegroundColor = ConsoleColor.Blue;
            Console.Write(sb.ToString());
        }
    }
    /// <summary>
    /// Same layout as the other levels, in white.
    /// </summary>
    public static void Tcp(params string[] messages) => Tcp(true, messages);
    public static void Tcp(bool isShow, params string[] messages) {
        if (!isShow) return;
        if (messages.Length == 0) return;
        DateTime dt = DateTime.Now;
        StringBuilder sb = new StringBuilder();
        sb.AppendLine($"{dt:yyyy-MM-dd HH:mm:ss:fff}");
        foreach (string msg in messages) {
            sb.AppendLine($" -- {msg}");
        }
        lock (_locker) {
            Console.ForegroundColor = ConsoleColor.White;
            Console.Write(sb.ToString());
        }
    }
    /// <summary>
    /// 禁用鼠标编辑
    /// </summary>
    public static void DisbleQuickEditMode() {
        // Handle -10 is standard input, whose mode holds the quick-edit bit.
        IntPtr hStdin = GetStdHandle(STD_INPUT_HANDLE);
        uint mode;
        GetConsoleMode(hStdin, out mode);
        // Clears only that bit and keeps the rest; e.g. a mode of 0x00E7 becomes 0x00A7.
        mode &= ~ENABLE_QUICK_EDIT_MODE;
        SetConsoleMode(hStdin, mode);
    }
}
