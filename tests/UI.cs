/*
 * Helpers that let a test drive a modal form from a WinForms timer on the same thread, then find
 * that form and its controls.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Stone.Common.Tests
{
    /// <summary>
    /// 测试用：模态窗体打开后由 Timer 操作它，不等人。
    /// </summary>
    static class UI
    {
        /// <summary>打开的窗体里第一个名为 name 的控件</summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls recursively; First throws if no control has the name.
            return (T)form.Controls.Find(name, true).First();
        }

        /// <summary>最后打开的、类型为 T 的窗体</summary>
        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>在下一个模态窗体打开后执行 action</summary>
        public static void Later(Action action)
        {
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                // Stopped and disposed before action runs, so the tick fires once even if action
                // pumps messages.
                timer.Stop();
                timer.Dispose();
                action();
            };
            timer.Start();
        }

        /// <summary>处理消息，直到 done 或超时</summary>
        public static bool PumpUntil(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                // Sleeps 20 ms between pumps; the final done() call means a late success still
                // returns true.
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }
    }
}
