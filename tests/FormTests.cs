/*
 * UI tests that open the main Test form, feed it replies through Test.CommuniMsg or button clicks,
 * and pump window messages until the form shows the result. The helpers find a control by name in
 * nested containers, pump messages until a condition holds or a time limit passes, and show a new
 * form. Tests run one at a time because they share the static Test.CommuniMsg and
 * Test.isShowCurve.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Test_905;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    internal static T Find<T>(Form form, string name) where T : Control
    {
        // Single throws unless exactly one control has that name, and the search includes child
        // containers.
        return (T)form.Controls.Find(name, true).Single();
    }

    //在限定时间内处理窗口消息，直到条件满足
    internal static bool PumpUntil(Func<bool> done, int milliseconds = 10000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // The condition is checked once more after the loop, so one that became true during the
        // last pump still counts as success.
        return done();
    }

    internal static Test Open()
    {
        Test form = new Test();
        form.Show();
        // Pending messages are processed once so the shown form is ready before a test reads its
        // controls.
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void Start_ShowsBaudRatesDistanceModeAndZeroCounts()
    {
        using (Test form = Open())
        {
            ComboBox baud = Find<ComboBox>(form, "cBoxSpBaud");
            Assert.Equal(9, baud.Items.Count);
            Assert.Equal("115200", baud.Text);
            Assert.True(Find<RadioButton>(form, "radioBtnDis").Checked);
            Assert.Equal("0", Find<TextBox>(form, "tBoxMesCnt").Text);
            Assert.Equal("0", Find<TextBox>(form, "tBoxAnsCnt").Text);
        }
    }

    [Fact]
    public void Replies_ShowInMessagesAndCounts_ThenClear()
    {
        using (Test form = Open())
        {
            TextBox message = Find<TextBox>(form, "tBoxMessage");
            TextBox answers = Find<TextBox>(form, "tBoxAnsCnt");
            TextBox errRate = Find<TextBox>(form, "tBoxErrRate");

            // Replies are decoded on the test thread, and the asserts below wait through PumpUntil
            // for the form to display them.
            Test.CommuniMsg.RDataDispose(CommunicationClassTests.Reply(0x88, 0x01, 0x04, 0xD2));
            Test.CommuniMsg.RDataDispose(CommunicationClassTests.Reply(0x89, 0x01, 0x00, 0x7B));
            Test.CommuniMsg.RDataDispose(CommunicationClassTests.Reply(0x88, 0x01, 0x00, 0x2D));
            // Four distance-type replies with one error give 4 answers and a 25% error rate, and
            // the 0x8A angle reply is not counted.
            Test.CommuniMsg.RDataDispose(CommunicationClassTests.Reply(0x88, 0x00, 0x00, 0x1F));
            Test.CommuniMsg.RDataDispose(CommunicationClassTests.Reply(0x8A, 0x01, 0xFF, 0x9C));

            // ToString("P") uses the current culture's percent format, so the expected text
            // matches on any locale.
            Assert.True(PumpUntil(() => message.Text.Contains("距离为：4.5m") && errRate.Text == 0.25.ToString("P")));
            Assert.Contains("距离为：123.4m", message.Text);
            Assert.Contains("Err:0x1F", message.Text);
            Assert.Contains("角度为：-10.00", message.Text);
            Assert.Equal("4", answers.Text);

            Find<Button>(form, "btnClear").PerformClick();
            Assert.Equal("", message.Text);

            Find<Button>(form, "btnClearStat").PerformClick();
            Assert.Equal("0", answers.Text);
            Assert.Equal("0.00%", errRate.Text);
            Assert.Equal(0, Test.CommuniMsg.errCount);
        }
    }

    [Fact]
    public void CurveWindow_ShowsHidesReopensAfterCloseAndClears()
    {
        using (Test form = Open())
        {
            Button show = Find<Button>(form, "btnShowCuver");
            Test.CommuniMsg.RDataDispose(CommunicationClassTests.Reply(0x88, 0x01, 0x04, 0xD2));

            // Each click toggles one WinCurve instance between shown and hidden.
            show.PerformClick();
            WinCurve win = Application.OpenForms.OfType<WinCurve>().Single();
            Assert.True(win.Visible);
            show.PerformClick();
            Assert.False(win.Visible);

            show.PerformClick();
            // Close() reports UserClosing, so WinCurve_FormClosing cancels it and the window is
            // only hidden, not disposed.
            win.Close();
            Assert.True(PumpUntil(() => !win.Visible));
            Assert.False(win.IsDisposed);
            Assert.False(Test.isShowCurve);
            show.PerformClick();
            Assert.True(win.Visible);

            // Clearing the curve empties the shared cache, and the last click hides the window
            // again.
            Find<Button>(form, "btnClearCurve").PerformClick();
            Assert.Empty(Test.CommuniMsg.disViewCache);
            show.PerformClick();
        }
    }
}
