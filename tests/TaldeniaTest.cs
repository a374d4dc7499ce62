/*
 * The tests drive Form1 and Taldenia directly and check the results through Form1's static fields.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using RealPictureAI;

[TestClass]
public class TaldeniaTest
{
    public TaldeniaTest()
    {
        // Every 300 ms, the timer closes the first form shown modally, so such a dialog does not
        // wait for input.
        new Timer { Interval = 300, Enabled = true }.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)?.Close();
    }

    [TestMethod]
    public void Buy()
    {
        // Without the file, the next Form1 starts the count at 0.
        File.Delete("free_time.txt");
        Taldenia taldenia = new Taldenia();
        new Form1();
        taldenia.info_taldenia();
        Assert.IsTrue(Form1.buy_form.Controls["buy_chrome"].Visible);
        taldenia.addTime_taldenia(3);
        // The constructor resets the static count from the file, so the next check passes only if
        // the added time was written there.
        new Form1();
        Assert.AreEqual("3", taldenia.time_taldenia());
        taldenia.close_window_taldenia();
        Assert.IsFalse(Form1.buy_form.Visible);
    }

    [TestMethod]
    public void Register()
    {
        new Form1().look_button_Click(null, null);
        Assert.IsTrue(Form1.register.Visible);
        new Taldenia().regOK_taldenia();
        Assert.IsTrue(Form1.isRegister && Form1.register.IsDisposed);
    }
}
