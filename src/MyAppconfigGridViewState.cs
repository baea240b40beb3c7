/*
 * Reads and writes type/name-keyed values in Stone.GridViewState.xml, in the folder
 * MyIO.GetAppPath returns, by handing that path to MyAppconfig, so both methods share one file.
 */
namespace Stone.Common
{
    /// <summary>表格列显示状态的配置，使用XML文件存储
    /// Stone.GridViewState.xml
    /// </summary>
    public class MyAppconfigGridViewState
    {
        /// <summary>以Type和Name为参照，读取Value值
        /// </summary>
        public static string ReadValue(string type, string name)
        {
            return MyAppconfig.ReadValue(MyIO.GetAppPath() + @"\Stone.GridViewState.xml", type, name);
        }

        /// <summary>以Type和Name为参照，写入Value值
        /// </summary>
        public static void WriteValue(string type, string name, string value)
        {
            MyAppconfig.WriteValue(MyIO.GetAppPath() + @"\Stone.GridViewState.xml", type, name, value);
        }
    }
}
