/*
 * Static helpers for a Windows Forms UI: a persisted machine identifier, regex checks on input
 * text, bit setting, width-limited truncation, and setters that update controls from any thread.
 * Each control setter checks InvokeRequired. Off the UI thread it runs the same update through a
 * blocking Invoke; otherwise it applies the update directly. Any exception in either path is
 * caught and dropped, so a failed update leaves no trace.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace UiHelpers {
    //一些工具类
    class UiHelper { 
        //获取机器码
        public static string GetOrCreateUuid() {
            string uuid = jalrovio.Properties.Settings.Default.Uuid;
            if (string.IsNullOrEmpty(uuid))//检查是否存储过，没有存储的话，生成一个新的UUID存储
            {
                // A GUID without hyphens is 32 hex digits, and saving it in the user settings
                // makes later calls return the same value until those settings are reset.
                uuid = Guid.NewGuid().ToString().Replace("-","");
                jalrovio.Properties.Settings.Default.Uuid = uuid;
                jalrovio.Properties.Settings.Default.Save();
            }
            return uuid;
        }

        //效验字符为字母、数字及下划线
        public static bool IsWord(string text) {
            // \w also matches non-ASCII letters and digits, so Chinese text passes, while empty
            // text fails because + needs at least one character.
            Regex r = new Regex("^\\w+$");
            return r.IsMatch(text);
        }

        //效验字符为小数
        public static bool IsDecimal(string text) {
            // Accepts "-3", "12." and "12.5" but not ".5", "+1" or "1e3"; the sign and dot are
            // optional, but digits before the dot are required.
            Regex r = new Regex("^[-]?\\d+[.]?\\d*$");
            return r.IsMatch(text);
        }

        //效验字符为纯数字
        public static bool IsDigits(string text) {
            Regex r = new Regex("^\\d+$");
            return r.IsMatch(text);
        }

        //跨线程设置Control控件的Text属性
        public static void SetControlText(Control control, string text) {
            try {
                if (control.InvokeRequired) {
                    // Invoke waits for the UI thread to run the setter, so the calling thread
                    // blocks until the text is set.
                    control.Invoke(new Action<string>((value) => { control.Text = value; }), text);
                } else {
                    control.Text = text;
                }
            } catch (Exception) { }
        }

        //跨线程向日志控件RichTextBox中添加日志
        public static void AppendLogLine(RichTextBox rtb, string text) {
            AppendColoredLine(rtb, text, rtb.ForeColor);
        }

        //跨线程向日志控件RichTextBox中添加彩色日志
        public static void AppendColoredLine(RichTextBox rtb, string text, Color color) {
            try {
                if (rtb.InvokeRequired) {
                    rtb.Invoke(new Action<string, Color>((line, lineColor) => {
                        //添加时间
                        rtb.AppendText(DateTime.Now.ToString("HH:mm:ss:fff"));
                        rtb.AppendText("\n");
                        //插入新行
                        rtb.SelectionStart = rtb.TextLength;
                        rtb.SelectionLength = 0;
                        //设置字体颜色
                        rtb.SelectionColor = lineColor;
                        //添加数据
                        rtb.AppendText(line);
                        //设置字体颜色
                        rtb.SelectionColor = rtb.ForeColor;
                        //添加换行
                        rtb.AppendText("\r\n");
                        //流动滚动条
                        rtb.SelectionStart = rtb.Text.Length;
                        rtb.ScrollToCaret();
                    }), text, color);
                } else {
                    //添加时间
                    rtb.AppendText(DateTime.Now.ToString("HH:mm:ss:fff"));
                    rtb.AppendText("\n");
                    //插入新行
                    rtb.SelectionStart = rtb.TextLength;
                    rtb.SelectionLength = 0;
                    //设置字体颜色
                    rtb.SelectionColor = color;
                    //添加数据
                    rtb.AppendText(text);
                    //设置字体颜色
                    rtb.SelectionColor = rtb.ForeColor;
                    //添加换行
                    rtb.AppendText("\r\n");
                    //流动滚动条
                    rtb.SelectionStart = rtb.Text.Length;
                    rtb.ScrollToCaret();
                }
            } catch (Exception) { }
        }

        //跨线程清空日志控件的内容
        public static void ClearRichText(RichTextBox rtb) {
            try {
                if (rtb.InvokeRequired) {
                    rtb.Invoke(new Action(() => { rtb.Clear(); }));
                } else {
                    rtb.Clear();
                }
            } catch (Exception) { }
        }

        //设置控件Visible属性
        public static void SetControlVisible(Control control, bool visible) {
            try {
                if (control.InvokeRequired) {
                    control.Invoke(new Action<bool>((value) => { control.Visible = value; }), visible);
                } else {
                    control.Visible = visible;
                }
            } catch (Exception) { }
        }

        //设置复选框的选中状态
        public static void SetCheckBoxChecked(CheckBox control, bool isChecked) {
            try {
                if (control.InvokeRequired) {
                    control.Invoke(new Action<bool>((value) => { control.Checked = value; }), isChecked);
                } else {
                    control.Checked = isChecked;
                }
            } catch (Exception) { }
        }

        //用于弹框的，跨线程弹框
        public static void ShowMessage(Form window, string text) {
            try {
                if (window.InvokeRequired) {
                    // MessageBox.Show is modal and Invoke waits for it, so a worker thread calling
                    // this stays blocked until the user closes the box.
                    window.Invoke(new Action<string>((message) => { MessageBox.Show(window, text); }), text);
                } else {
                    MessageBox.Show(window, text);
                }
            } catch (Exception) { }
        }

        //一个16位整数的第bit位置0或1
        public static ushort SetBit(ushort word, int bit, bool set) {
            // Clearing the bit first and then OR-ing in 0 or 1 makes the result independent of the
            // bit's previous state.
            int i = set ? 1 : 0;
            // bit should be 0 to 15; for example SetBit(0x00F0, 4, false) clears bit 4 and gives
            // 0x00E0.
            return (ushort)((word & ~(1 << bit)) | (i << bit));
        }

        //限制字符串长度，超出部分用省略号表示
        public static string TruncateByByteWidth(string str, int maxLength) {
            // Null, empty or whitespace-only input is returned unchanged.
            if (!string.IsNullOrWhiteSpace(str)) {
                int length = str.Length;
                int currentLength = 0;
                StringBuilder result = new StringBuilder();
                for (int i = 0; i < str.Length; i++) {
                    // A character that GB2312 encodes in more than one byte counts as width 2 and
                    // any other as 1; for example, "ab中文" with maxLength 4 counts 1, 2, 4, then 6,
                    // so it stops before 文.
                    if (Encoding.GetEncoding("GB2312").GetBytes(str.Substring(i, 1)).Length > 1)
                        currentLength += 2;
                    else
                        currentLength++;
                    // Stopping before the character that would pass the limit means a double-width
                    // character is never half counted.
                    if (currentLength > maxLength)
                        break;
                    result.Append(str[i]);
                }
                str = result.ToString();
                // The ellipsis is added only when characters were dropped and is not counted in
                // maxLength, giving "ab中…" for the example above.
                str += (length == str.Length ? "" : "\x2026");
            }
            return str;
        }
    }
}
