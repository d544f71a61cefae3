/*
 * Wraps Win32 window and process calls through P/Invoke. GetAllDesktopWindows takes a snapshot of
 * every top-level window with its handle, title and class name. GetRuningProcess and
 * GetRuningProcess2 look for another running copy of this program, the first by process name and
 * executable path, the second by the assembly GUID attribute, and both return null when none is
 * found. UpdateHwndToTempTextFile writes a window handle as decimal text into a fixed file in the
 * temp folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ZennoTor.ALRADOR
{
    public class WindowHelper
    {
        [DllImport("shell32.dll")]
        public static extern int ShellExecute(
        IntPtr hwnd,
        StringBuilder lpszOp,
        StringBuilder lpszFile,
        StringBuilder lpszParams,
        StringBuilder lpszDir,
        int FsShowCmd
    );

        [DllImport("user32")]
        static extern bool EnumWindows(WNDENUMPROC lpEnumFunc, int lParam);

        /// <summary>
        /// Returning false from the callback stops the enumeration early.
        /// </summary>
        private delegate bool WNDENUMPROC(IntPtr hWnd, int lParam);  //与API定义不同，第一个参数为IntPtr 类型。

        /// <summary>
        /// 向指定窗体发送消息
        /// </summary>
        /// <param name="hWnd">目的窗体的句柄</param>
        /// <param name="msg">指定的 Windows 消息</param>
        /// <param name="wParam">一个附加的消息特定型信息</param>
        /// <param name="lparam">一个附加的消息特定信息</param>
        /// <returns>消息处理的结果，依赖于发送的消息</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, string lparam);

        /// <summary>
        /// 在所有顶层窗体中寻找与指定类名和窗体名相同的窗体。
        /// </summary>
        /// <param name="lpClassName">窗体类名</param>
        /// <param name="lpWindowName">窗体名</param>
        /// <returns>如果函数成功，返回值是具有指定类名和窗体名的窗口句柄。如果函数失败，返回值为NULL。
        /// 若想得到更多错误信息，请调用GetLastError函数。
        /// 如果lpClassName指定一个原子，该原子必须是以前通过调用GlobalAddAtom函数产生的。原子必须是一个16比特的值在低字中，高字为0。
        /// 如果lpWindowName是NULL，函数返回类名为lpClassName的顶级窗口。
        /// </returns>
        /// <remarks>该函数没有搜索子窗体。
        /// 该函数不执行大小写敏感的比较。
        /// </remarks>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);


        /// <summary>
        /// 复制指定窗体的标题条文本到缓冲区中
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="lpString">指向用来接受文本的缓冲区的指针</param>
        /// <param name="nMaxCount">缓冲区的最大长度</param>
        /// <returns>如果函数成功，返回值是复制的字符数目；如果函数失败，返回值为0.若想得到更多错误信息，请调用GetLastError函数。</returns>
        /// <remarks>该函数将复制标题条的文本到lpString所指向的缓冲区中，直至nMaxCount个字符或者遇到一个NULL字符。
        ///  该函数不能得到其它应用程序中的子窗口控件中的文本。为了得到其它应用程序中的子窗口控件中的文本，可以使用GetWindowText宏发送WM_GETTEXT消息到适当的子窗口控件中去。
        /// </remarks>
        [DllImport("user32.dll")]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// The W entry point with LPWStr marshalling reads titles as UTF-16, whatever the default
        /// character set.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowTextW")]
        private static extern int GetWindowTextW(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Class names are read as UTF-16, like titles.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClassNameW")]
        private static extern int GetClassNameW(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// 获取窗口线程或者进程ID
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);


        /// <summary>
        /// 置顶前台窗口
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <returns>成功返回True；失败则返回False</returns>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        /// <summary>
        /// Overload picked when lParam is an int, not a string.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(
        IntPtr hwnd,
        int wMsg,
        int wParam,
        int lParam
        );

        /// <summary>
        /// EnumWindows lists top-level windows only, hidden ones included, and calls back
        /// synchronously, so wndList is complete when it returns. The callback always returns true,
        /// so every window is visited. The 256-char buffers cut longer titles and class names to
        /// 255 characters; a failed read leaves an empty string.
        /// </summary>
        public static WindowInfo[] GetAllDesktopWindows()
        {
            List<WindowInfo> wndList = new List<WindowInfo>();

            //EnumWindows API回调的委托函数
            EnumWindows(delegate (IntPtr hWnd, int lParam)
            {

                StringBuilder szWindowName = new StringBuilder(256);
                StringBuilder szClassName = new StringBuilder(256);

                WindowInfo wnd = new WindowInfo();
                wnd.hWnd = hWnd;

                GetWindowTextW(hWnd, szWindowName, szWindowName.Capacity);
                wnd.szWindowName = szWindowName.ToString();

                GetClassNameW(hWnd, szClassName, szClassName.Capacity);
                wnd.szClassName = szClassName.ToString();
                wndList.Add(wnd);

                return true;
            }, 0);

            return wndList.ToArray();
        }

        /// <summary>
        /// Returns the first other process with the same name and the same executable path, so a
        /// copy started from another folder is not found.
        /// </summary>
        public static Process GetRuningProcess()
        {
            Process cuproc = Process.GetCurrentProcess();
            // The name filter cuts down the candidates before the path comparison.
            Process[] procLst = Process.GetProcessesByName(cuproc.ProcessName);

            Process procR = null;

            foreach (var p in procLst)
            {
                if (p.Id == cuproc.Id)
                {
                    continue;
                }
                // Reading MainModule of a process that belongs to another user or has a different
                // bitness can throw; such a process is skipped, as in GetRuningProcess2.
                string fileName;
                try { fileName = p.MainModule.FileName; } catch { continue; }
                // Path comparison is exact and case-sensitive.
                if (fileName == cuproc.MainModule.FileName)
                {
                    procR = p;
                    break;
                }
            }
            return procR;
        }


        /// <summary>
        /// Finds another copy by matching the GuidAttribute of each process's main file with this
        /// assembly's, so a renamed or moved copy still matches. This assembly must carry a
        /// GuidAttribute, otherwise reading its Value throws before the loop.
        /// </summary>
        public static Process GetRuningProcess2()
        {
            Process cuproc = Process.GetCurrentProcess();
            Guid pGuid = new Guid(((System.Runtime.InteropServices.GuidAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Runtime.InteropServices.GuidAttribute))).Value);
            int cuProcId = cuproc.Id;

            Process[] procLst = Process.GetProcesses();
            Process procR = null;
            foreach (var p in procLst)
            {
                try
                {
                    // Each candidate file is loaded with Assembly.LoadFile to read its attribute;
                    // native executables, unreadable modules and assemblies without the attribute
                    // throw and are skipped by the catch.
                    Guid procGuid = new Guid(((System.Runtime.InteropServices.GuidAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.LoadFile(p.MainModule.FileName), typeof(System.Runtime.InteropServices.GuidAttribute))).Value);
                    int procId = p.Id;
                    if (procGuid.Equals(pGuid) && procId != cuProcId)
                    {
                        procR = p;
                        break;
                    }
                }
                catch
                {
                    continue;
                }
            }
            return procR;
        }

        
        /// <summary>
        /// Any failure, such as a handle that does not fit in an int, is swallowed, so the caller
        /// gets no sign that the file was not written.
        /// </summary>
        public static void UpdateHwndToTempTextFile(IntPtr hWnd)
        {
            try
            {
                string tmpPath = System.IO.Path.GetTempPath();
                tmpPath = System.IO.Path.Combine(tmpPath, "zennotor_wndhwnd.tmp");
                // Deleting first matters because OpenOrCreate does not truncate, and a longer old
                // number would leave trailing digits.
                if (System.IO.File.Exists(tmpPath))
                    System.IO.File.Delete(tmpPath);

                var stream = System.IO.File.Open(tmpPath, System.IO.FileMode.OpenOrCreate);
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                // Example: handle 0x000A0B1C is written as the text "658204".
                byte[] bArr = Encoding.UTF8.GetBytes(hWnd.ToInt32().ToString());
                stream.Write(bArr, 0, bArr.Length);
                stream.Flush();
                stream.Close();
                stream.Dispose();
            }
            catch { }
        }        
    }
}
