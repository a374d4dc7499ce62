/*
 * Keeps a free-time count in free_time.txt and opens browser windows for the buy, update and
 * register pages served from localhost. Each of those windows has a new Taldenia bound to page
 * script. Static fields hold the latest Form1, the count, the registration state and the buy and
 * register windows, so code without a reference can reach them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CefSharp.WinForms;

namespace RealPictureAI
{
    public class Form1 : Form
    {
        public static Form1 form1;
        public static int free_time;
        public static bool isRegister;
        public static string regdate;
        public static Form buy_form, register;
        public ToolStripStatusLabel version_toolStripStatusLabel = new ToolStripStatusLabel("1.0");
        public string PC_ID = Environment.MachineName;

        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }

        public Form1()
        {
            form1 = this;
            // A missing file gives 0. Text that is not an integer makes int.Parse throw, so the
            // form is never built.
            free_time = File.Exists("free_time.txt") ? int.Parse(File.ReadAllText("free_time.txt")) : 0;
            new Button { Text = "查看", Parent = this }.Click += look_button_Click;
            new PictureBox { BackColor = System.Drawing.Color.Orange, Parent = this }.Click += buy_pictureBox_Click;
        }

        Form open_page(string page)
        {
            Form form = new Form();
            // The browser's name, such as "buy_chrome", is the key for finding it in the form's
            // Controls.
            new ChromiumWebBrowser("http://localhost/" + page) { Name = page + "_chrome", Dock = DockStyle.Fill, Parent = form }.RegisterJsObject("taldenia", new Taldenia());
            form.Show();
            return form;
        }

        public void buy_pictureBox_Click(object sender, EventArgs e)
        {
            // A new window opens only when there is none yet or the last one was closed and
            // disposed; otherwise the same window is shown again.
            if (buy_form == null || buy_form.IsDisposed)
            {
                buy_form = open_page("buy");
            }
            buy_form.Show();
        }

        public void save_file()
        {
            // This overwrites the file, and the constructor reads the count back from it.
            File.WriteAllText("free_time.txt", free_time.ToString());
        }

        public void 检查更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            open_page("update");
        }

        public void look_button_Click(object sender, EventArgs e)
        {
            if (isRegister)
            {
                MessageBox.Show(regdate, "已注册");
            }
            else
            {
                // Each click while unregistered opens another window, and the field keeps only the
                // latest one.
                register = open_page("register");
            }
        }
    }
}
