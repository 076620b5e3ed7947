/*
 * Writes colored log lines to the console. Each level (Info, Error, Exception, Success, Warning,
 * Tip, Tcp) has a shortcut overload that forwards to its isShow overload. That overload sets the
 * foreground color and hands the messages to Write, which prints one line per message. Info,
 * Error, Success and Warning lines get a shared timestamp prefix, and the other levels print bare
 * lines. DisbleQuickEditMode separately turns off the Windows console's quick edit mode through
 * kernel32 calls.
 */
using System.Globalization;
using System.Runtime.InteropServices;

namespace WmsMobileServe.Utils
{
    public class ConsoleLog
    {
        /// <summary>
        /// Shortcut overloads pass isShow true, so the message always prints; the isShow overloads
        /// let callers switch a level off with a flag.
        /// </summary>
        public static void Info(params string[] messages)
        {
            Info(true, messages);
        }

        public static void Info(bool isShow, params string[] messages)
        {
            if (isShow)
            {
                // The color is not reset afterward, so it stays in effect for later console output
                // until another level changes it.
                Console.ForegroundColor = ConsoleColor.Gray;
                Write(true, messages);
            }
        }

        public static void Error(params string[] messages)
        {
            Error(true, messages);
        }

        public static void Error(bool isShow, params string[] messages)
        {
            if (isShow)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Write(true, messages);
            }
        }

        public static void Exception(params string[] messages)
        {
            Exception(true, messages);
        }

        public static void Exception(bool isShow, params string[] messages)
        {
            if (isShow)
            {
                Console.ForegroundColor = ConsoleColor.Red;
                // Exception output has no timestamp prefix, unlike Error, though both are red.
                Write(false, messages);
            }
        }

        public static void Success(params string[] messages)
        {
            Success(true, messages);
        }

        public static void Success(bool isShow, params string[] messages)
        {
            if (isShow)
            {
                Console.ForegroundColor = ConsoleColor.Green;
                Write(true, messages);
            }
        }

        public static void Warning(params string[] messages)
        {
            Warning(true, messages);
        }

        public static void Warning(bool isShow, params string[] messages)
        {
            if (isShow)
            {
                Console.ForegroundColor = ConsoleColor.Yellow;
                Write(true, messages);
            }
        }

        public static void Tip(params string[] messages)
        {
            Tip(true, messages);
        }

        public static void Tip(bool isShow, params string[] messages)
        {
            if (isShow)
            {
                Console.ForegroundColor = ConsoleColor.Cyan;
                // Tip and Tcp also print bare lines without the timestamp prefix.
                Write(false, messages);
            }
        }

        public static void Tcp(params string[] messages)
        {
            Tcp(true, messages);
        }

        public static void Tcp(bool isShow, params string[] messages)
        {
            if (isShow)
            {
                Console.ForegroundColor = ConsoleColor.Magenta;
                Write(false, messages);
            }
        }

        /// <summary>
        /// Write always passes false here because it builds its own timestamp prefix; the true
        /// branch uses the invariant-culture date format instead.
        /// </summary>
        private static void WriteMsg(string logMsg, bool ishowDate)
        {
            if (ishowDate)
            {
                Console.WriteLine($"【时间】 {DateTime.Now.ToString(CultureInfo.InvariantCulture)} 【事件】 {logMsg}");
            }
            else
            {
                Console.WriteLine(logMsg);
            }
        }

        private static void Write(bool ishowDate, string[] messages)
        {
            // An empty message array prints nothing.
            if (messages.Length == 0)
            {
                return;
            }

            // One timestamp is taken per call, so every message in a batch shares it. "HH" is the
            // 24-hour clock; "ffff" adds ten-thousandths of a second.
            string time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ffff", CultureInfo.InvariantCulture);
            foreach (var item in messages)
            {
                if (ishowDate)
                {
                    // For example, Info("a", "b") prints two lines, each starting with 【时间】, the
                    // same timestamp and "---".
                    WriteMsg($"【时间】{time} --- {item}", false);
                }
                else
                {
                    WriteMsg($"{item}", false);
                }
            }
        }

        /// <summary>
        /// These are Windows console values. -10 selects the standard input handle and 0x0040 is
        /// the quick edit flag. 0x0080 must be set for a change to that flag to take effect.
        /// </summary>
        private const int STD_INPUT_HANDLE = -10;
        private const uint ENABLE_QUICK_EDIT_MODE = 0x0040;
        private const uint ENABLE_EXTENDED_FLAGS = 0x0080;

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr GetStdHandle(int nStdHandle);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetConsoleMode(IntPtr hConsoleHandle, out uint lpMode);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetConsoleMode(IntPtr hConsoleHandle, uint dwMode);

        /// <summary>
        /// Clears quick edit mode on the console input, so a mouse selection in the window does not
        /// pause console output. It returns silently if the handle or the current mode cannot be
        /// read, and ignores SetConsoleMode's result.
        /// </summary>
        public static void DisbleQuickEditMode()
        {
            IntPtr inputHandle = GetStdHandle(STD_INPUT_HANDLE);
            if (inputHandle == IntPtr.Zero)
                return;

            if (!GetConsoleMode(inputHandle, out uint consoleMode))
                return;

            // Read-modify-write keeps every other input mode bit as it was.
            consoleMode &= ~ENABLE_QUICK_EDIT_MODE;
            consoleMode |= ENABLE_EXTENDED_FLAGS;

            SetConsoleMode(inputHandle, consoleMode);
        }
    }
}
