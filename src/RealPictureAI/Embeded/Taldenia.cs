/*
 * Gives callers small entry points that read or change static state on Form1 and drive its forms:
 * usage count, registration, version and machine id. An added count is saved through Form1 and
 * then reported to the embedded buy page by running its OkFunc script. Links open only when they
 * match an http or https pattern.
 */
using System;
using System.Windows.Forms;
using CefSharp.WinForms;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace RealPictureAI
{
    class Taldenia
    {
       public void info_taldenia()
        {
            Form1.form1.buy_pictureBox_Click(null,   EventArgs.Empty);
        }

       public void addTime_taldenia(int cs)
        {
            Form1.free_time += cs;
            // save_file runs before the blocking message box, so OkFunc reaches the page only
            // after the dialog is dismissed.
            Form1.form1.save_file();
            MessageBox.Show("您已成功添加"+cs+"次！", "添加成功");
            foreach (Control q in Form1.buy_form.Controls)
            {
                if (q.Name == "buy_chrome")
                {
                    // 执行页面上的js函数
                    ((ChromiumWebBrowser)q).ExecuteScriptAsync("OkFunc()");
                }
            }
        }

       public void close_window_taldenia()
        {
            Form1.buy_form.Hide();
        }

       public void openUpdate_taldenia()
        {
            Form1.form1.检查更新ToolStripMenuItem_Click(null,   EventArgs.Empty);

        }
       public string v_taldenia()
        {
            return Form1.form1.version_toolStripStatusLabel.Text;
        }
       public string pcid_taldenia()
        {
            return Form1.form1.PC_ID;
        }

       public string time_taldenia()
        {
            return Form1.free_time.ToString();
        }

       public void openwww_taldenia(string u)
        {
            try
            {
                //判断是http/https开头的才可以打开
                string pattern = @"^http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$";
                if( Regex.IsMatch(u, pattern))
                {

                    Process.Start(u);
                }
                
            }
            catch { }
        }

       public void regOK_taldenia()
        {
            Form1.isRegister = true;
            Form1.regdate= DateTime.Now.ToString("yyyy-MM-dd");
            
            // The register form closes before look_button runs.
            Form1.register.Close();
            Form1.form1.look_button_Click( null,   EventArgs.Empty);
        }

        public void msg_taldenia(string t)
        {
            MessageBox.Show( t,"", MessageBoxButtons.OK);
        }
    }
}
