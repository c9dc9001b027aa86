/*
 * Sets up a main window that spreads the glass frame over its whole client area, then turns a
 * count and two bounds typed by the user into a file of random integers. OnSourceInitialized
 * extends the glass, start_Click checks and parses the three boxes, fills an array and writes it
 * out, and the key handlers limit typing in those boxes to digit keys and Tab.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DWMLib;
using System.Diagnostics;

namespace WpfApplication1
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // A negative margin asks DWM to treat the whole window as glass. The handle already
            // exists at this point, so the helper does not throw; if composition is off it returns
            // false and the window stays as it was.
            AeroHelper.ExtendGlassFrame(this, new Thickness(-1));
        }

        private void start_Click(object sender, RoutedEventArgs e)
        {
            if (textboxnum.Text == "") { MessageBox.Show("请输入随机数数量"); return; }
            else if (min.Text == ""){ MessageBox.Show("请输入最小值"); return; }
            else if (max.Text == ""){ MessageBox.Show("请输入最大值"); return; }
            
            long i;
            long count ;

            // The key filter still lets shifted digits and pasted text through, and a long run of
            // digits can overflow, so text that does not parse is asked for again like an empty field.
            if (!long.TryParse(textboxnum.Text, out count)) { MessageBox.Show("请输入随机数数量"); return; }
            int minValue, maxValue;
            if (!int.TryParse(min.Text, out minValue)) { MessageBox.Show("请输入最小值"); return; }
            if (!int.TryParse(max.Text, out maxValue)) { MessageBox.Show("请输入最大值"); return; }
            // Equal bounds are turned away as well, for example 5 and 5.
            if (maxValue <= minValue) { MessageBox.Show("最大值不能小于最小值，请重新输入！"); return; }
            // Slot 0 is never used. Values live in 1..count, so n numbers need n+1 slots.
            // A count too large for one array is asked for again as well.
            long[] numbers;
            // A negative size throws OverflowException, as does long.MaxValue + 1, which wraps to
            // a negative number.
            try { numbers = new long[count+1]; }
            catch (OutOfMemoryException) { MessageBox.Show("请输入随机数数量"); return; }
            catch (OverflowException) { MessageBox.Show("请输入随机数数量"); return; }
            System.Random random = new System.Random();
            for (i = 1; i <= count; i++)
            {
                // The upper bound of Next is exclusive, so values fall in minValue..maxValue-1. For
                // example, 1 and 10 give 1 to 9.
                numbers[i] = random.Next(minValue, maxValue);
            }

            // The name is relative, so it resolves against the process's current directory.
            // ToFileTime makes the name differ from run to run.
            using (System.IO.StreamWriter file = new System.IO.StreamWriter("Randomfile" + System.DateTime.Now.ToFileTime() + ".txt"))//创建文件
            {
                for (i = 1; i <= count; i++)
                {
                    // Every value, the last one included, is followed by a comma, and a line break
                    // comes after each tenth value. For example, a count of 25 gives lines of 10,
                    // 10 and 5 values.
                    file.Write(numbers[i].ToString() + ",");
                    if (i % 10 == 0)
                        file.WriteLine("");
                }
               
            }

            MessageBox.Show("生成完成！请在程序目录下打开Randomfile查看");

        }

        private void num_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// This handler uses Windows Forms key-press arguments. Code 13 is Enter, which moves focus
        /// to the count box, 48 to 57 are the digits and 8 is Backspace; any other character is
        /// marked handled and dropped.
        /// </summary>
        private void TextBoxnum_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                textboxnum.Focus();
            }
            else if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void TextBoxnum_KeyDown(object sender, KeyEventArgs e)
        {
            // A key passes only if its name contains a digit or "Tab", for example D5 or NumPad5.
            // Function keys such as F1 pass as well, while Back and Delete are blocked.
            if (e.Key.ToString().Contains("1") || e.Key.ToString().Contains("2") || e.Key.ToString().Contains("3")
                || e.Key.ToString().Contains("4") || e.Key.ToString().Contains("5") || e.Key.ToString().Contains("6")
                || e.Key.ToString().Contains("7") || e.Key.ToString().Contains("8") || e.Key.ToString().Contains("9")
                || e.Key.ToString().Contains("0") || e.Key.ToString().Contains("Tab"))
            {
                ;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void min_KeyDown(object sender, KeyEventArgs e)
        {
            // This uses the same filter as the count box, so no minus key gets through and a
            // negative minimum cannot be typed.
            if (e.Key.ToString().Contains("1") || e.Key.ToString().Contains("2") || e.Key.ToString().Contains("3")
                || e.Key.ToString().Contains("4") || e.Key.ToString().Contains("5") || e.Key.ToString().Contains("6")
                || e.Key.ToString().Contains("7") || e.Key.ToString().Contains("8") || e.Key.ToString().Contains("9")
                || e.Key.ToString().Contains("0") || e.Key.ToString().Contains("Tab"))
            {
                ;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void max_KeyDown(object sender, KeyEventArgs e)
        {
            // Same filter again for the maximum.
            if (e.Key.ToString().Contains("1") || e.Key.ToString().Contains("2") || e.Key.ToString().Contains("3")
               || e.Key.ToString().Contains("4") || e.Key.ToString().Contains("5") || e.Key.ToString().Contains("6")
               || e.Key.ToString().Contains("7") || e.Key.ToString().Contains("8") || e.Key.ToString().Contains("9")
               || e.Key.ToString().Contains("0") || e.Key.ToString().Contains("Tab"))
            {
                ;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void linklb_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The page opens through the shell's default handler for web addresses.
            Process.Start("http://www.forum.example/forum.php?mod=viewthread&tid=999&fromuid=1");
        }
    }
}
