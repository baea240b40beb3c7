/*
 * Checks WinForms input controls and shows any failure beside the control. Each MyValidator method
 * tests the control's trimmed Text. On failure it sets an error message through MyErrorProvider,
 * which also moves focus to the control, and returns false. On success it clears any earlier error
 * and returns true. A single ErrorProvider, created in the static constructor, is shared by every
 * control on every form.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Stone.Common
{
    /// <summary>
    /// 验证错误提示控件
    /// </summary>
    public class MyErrorProvider
    {
        /// <summary>
        /// 提示具体对象
        /// </summary>
        private static ErrorProvider errorProvider;

        /// <summary>
        /// 静态方法，用于初始化具体对象
        /// </summary>
        static MyErrorProvider()
        {
            errorProvider = new ErrorProvider();
            // AlwaysBlink keeps the error icon blinking for as long as its message is set.
            errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
        }
        /// <summary>
        /// 显示错误消息
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="error">错误消息</param>
        public static void SetError(Control control, string error)
        {
            errorProvider.SetError(control, error);
            // Focus moves to the failing control so the user can correct it straight away.
            control.Focus();
        }
        /// <summary>
        /// 清除错误消息
        /// </summary>
        /// <param name="control">控件</param>
        /// <returns></returns>
        public static void ClearError(Control control)
        {
            // Setting an empty string removes the error icon and its tooltip from this control.
            errorProvider.SetError(control, "");
        }
    }
    /// <summary>
    /// 界面输入验证帮助类
    /// </summary>
    public class MyValidator
    {
        #region 是否为null不能为空时的验证
        /// <summary>
        /// 判断文本内容是否为空时调用
        /// </summary>
        /// <param name="control">输入控件</param>
        /// <param name="error">错误提示信息</param>
        /// <returns></returns>
        public static bool IsEmpty(Control control, string error)
        {
            // Returns false when the text is blank or only whitespace, and true when it holds any
            // other character.
            if (control.Text.Trim() == String.Empty)
            {
                MyErrorProvider.SetError(control, error + " 不能为空!");
                return false;
            }

            MyErrorProvider.ClearError(control);
            return true;
        }
        #endregion


        #region 是否为数字时的验证
        /// <summary>
        /// 判断输入是否为数字
        /// </summary>
        /// <param name="control">输入控件</param>
        /// <param name="error">错误提示信息</param>
        /// <returns></returns>
        public static bool IsNumeric(Control control, string error)
        {
            bool bl;		//定义布尔型变量
            // The pattern accepts one or more ASCII digits only, so an empty string, a sign, a
            // decimal point or an inner space fails, while "007" passes.
            Regex reg = new Regex("^[0-9]*[0-9][0-9]*$");	//定义正则表达式
            bl = reg.IsMatch(control.Text.Trim());		//处理字符串，并返回对应的 true 或 false
            if (bl == false)
            {
                MyErrorProvider.SetError(control, error + " 只能是数字!");
                return bl;
            }
            MyErrorProvider.ClearError(control);

            return bl;
        }
        #endregion

        #region 是否为金额时的验证
        /// <summary>
        /// 判断输入是否为数字或小数点格式
        /// </summary>
        /// <param name="control">输入控件</param>
        /// <param name="error">错误提示信息</param>
        public static bool IsMoney(Control control, string error)
        {
            bool bl = false;
            try
            {
                double rev = Convert.ToDouble(control.Text.Trim());
                if (rev < 0)
                {
                    bl = false;
                }
                else
                {
                    bl = true;
                }
            }
            catch { }

            if (bl == false)
            {
                MyErrorProvider.SetError(control, error + " 不是正确的金额!");
                return bl;
            }
            MyErrorProvider.ClearError(control);

            return bl;
        }
        #endregion
    }
}
