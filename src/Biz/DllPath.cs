/*
 * Finds the directory holding the executing assembly by taking the folder part of that assembly's
 * location on disk.
 */
using System.IO;
using System.Reflection;

namespace Stone.Common.Biz
{
    /// <summary>
    /// 程序集所在路径
    /// </summary>
    internal class DllPath
    {
        /// <summary>
        /// 获得当前程序集所在的目录
        /// </summary>
        /// <returns></returns>
        internal static string GetDllPath()
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return path;
        }
    }
}
