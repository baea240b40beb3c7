/*
 * Provides file-system helpers for three jobs: finding this assembly's folder, checking whether a
 * file can be opened exclusively, and showing an item selected in Windows Explorer. For a file,
 * ExplorerFile builds a shell item ID list with ILCreateFromPathW and passes it to
 * SHOpenFolderAndSelectItems with no child items, so the parent folder opens with that file
 * selected. It then releases the list with ILFree. A directory is instead passed to explorer.exe
 * with the /select switch.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using ICSharpCode.SharpZipLib.Zip;
using Stone.Common.Biz;

namespace Stone.Common
{
    /// <summary>
    /// 读写操作
    /// </summary>
    public class MyIO
    {
        #region COM外壳API

        /// <summary>
        /// 释放绝对ID列表COM内存块。
        /// </summary>
        /// <param name="pidlList">
        /// <para>指向要释放的绝对ID列表的内存块的指针。</para>
        /// <para>如果这个参数为空，此函数被忽略。</para>
        /// </param>
        /// <remarks>
        /// <para>这个绝对ID列表类型是ITEMIDLIST，这是表示文件或文件系统中目录路径的结构。ITEMIDLIST可以在Platform SDK的头文件Shtypes.h中查找到。</para>
        /// <para>这个函数是系统外壳函数的包装。</para>
        /// </remarks>
        [DllImport("shell32.dll", ExactSpelling = true)]
        private static extern void ILFree(IntPtr pidlList);

        /// <summary>
        /// 从路径创建一个绝对ID列表对象。
        /// </summary>
        /// <param name="pszPath">一个空字符结束的字符串，包含文件系统中的一个绝对路径，通常不同时含有文件目录或者网络服务器命名。　</param>
        /// <returns>返回一个ILCreateFromPath类型的指针，指向绝对ID列表对象。</returns>
        /// <remarks>
        /// <para>这个函数是系统关系函数的包装。</para>
        /// </remarks>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern IntPtr ILCreateFromPathW(string pszPath);

        /// <summary>
        /// 打开文件夹浏览并选中指定文件或文件夹。
        /// </summary>
        /// <param name="pidlList">要选择的项的数组。如果cidl为0， 此函数ppidl将会打开父目录。 如果cidl非零，ppidl必须指向一个子目录。</param>
        /// <param name="cild">ppidl中pidl的个数。</param>
        /// <param name="children">保存文件夹路径及文件或文件夹名称，不能包括通配符(*.*)</param>
        /// <param name="dwFlags">浏览标记。</param>
        /// <returns></returns>
        /// <remarks>
        /// <para>这个函数是系统关系函数的包装</para>
        /// </remarks>
        [DllImport("shell32.dll", ExactSpelling = true)]
        private static extern int SHOpenFolderAndSelectItems(IntPtr pidlList, uint cild, IntPtr children, uint dwFlags);

        #endregion

        #region 属性和方法

        /// <summary>
        /// 获得当前程序启动的路径,这个与DllPath.GetDllPath()一样!!
        /// </summary>
        /// <returns></returns>
        public static string GetAppPath()
        {
            // The result is the folder of the assembly that holds this class, which need not be
            // the folder of the executable that started the process.
            string exepath = DllPath.GetDllPath();
            return exepath;
        }

        /// <summary>
        /// 判断指定文件是否正在使用!
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsFileInUse(string fileName)
        {
            // The flag starts as true and only a successful exclusive open clears it, so any
            // failure reports true: a locked file, a missing file, a bad path or denied access.
            bool inUse = true;

            FileStream fs = null;
            try
            {
                // FileShare.None asks for exclusive access, which fails while any other handle to
                // the file is open.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                inUse = false;
            }
            catch
            {
            }
            finally
            {
                // The stream is closed at once so that the check itself does not leave the file
                // locked.
                if (fs != null)
                    fs.Close();
            }
            return inUse;//true表示正在使用,false没有使用
        }

        /// <summary>
        /// 打开window文件管理器,并且选中指定的文件(目录)
        /// </summary>
        /// <param name="filePath"></param>
        public static void ExplorerFile(string filePath)
        {
            // The method does nothing when the path names neither an existing file nor an existing
            // directory.
            if (!File.Exists(filePath) && !Directory.Exists(filePath))
                return;

            if (Directory.Exists(filePath))
                Process.Start("explorer.exe", "/select,\"" + filePath + "\"");
            else
            {
                // If the path cannot be turned into an ID list, IntPtr.Zero comes back and nothing
                // is shown.
                IntPtr pidl = ILCreateFromPathW(filePath);

                if (pidl != IntPtr.Zero)
                {
                    try
                    {
                        // A failing HRESULT is rethrown as a .NET exception, and the finally block
                        // still frees the ID list.
                        Marshal.ThrowExceptionForHR(SHOpenFolderAndSelectItems(pidl, 0, IntPtr.Zero, 0));
                    }
                    finally
                    {
                        // The ID list is allocated by the shell, so it has to be released with
                        // ILFree rather than left to the garbage collector.
                        ILFree(pidl);
                    }
                }
            }
        }

        #endregion
    }
}
