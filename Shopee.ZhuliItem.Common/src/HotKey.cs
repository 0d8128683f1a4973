using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Shopee.ZhuliItem.Common
{
    /// <summary>
    /// 全局热键注册，和下拉框、输入框的初始化
    /// </summary>
    public static class HotKey
    {
        /// <summary>
        /// Values match the fsModifiers bits of Win32 RegisterHotKey (Alt 1, Control 2, Shift 4,
        /// Win 8), so they combine with |.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        /// <summary>
        /// SetLastError lets a caller read the failure code through Marshal.GetLastWin32Error after
        /// a false result.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
        private static extern bool NativeRegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", EntryPoint = "UnregisterHotKey", SetLastError = true)]
        private static extern bool NativeUnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// 注册系统热键（Windows）；没有系统热键的平台（如 Mono）上不注册，返回 false
        /// </summary>
        public static bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk)
        {
            // False also covers a native refusal, such as a key combination already registered, so
            // callers cannot tell the cases apart.
            try
            {
                return NativeRegisterHotKey(hWnd, id, fsModifiers, vk);
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Needs the same hWnd and id that were used at registration.
        /// </summary>
        public static bool UnregisterHotKey(IntPtr hWnd, int id)
        {
            try
            {
                return NativeUnregisterHotKey(hWnd, id);
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// 下拉框只能选择，不能输入
        /// </summary>
        public static void cmbInit(ComboBox cmb)
        {
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 输入框显示灰色提示文字，提示文字放在 Tag 里（鼠标进入时按 Tag 清掉）
        /// </summary>
        public static void txtInit(TextEdit txt, string tip)
        {
            // Tag must be set along with Text so handlers can tell the tip apart from user input.
            txt.Tag = tip;
            txt.Text = tip;
            txt.ForeColor = Color.Gray;
        }
    }
}
