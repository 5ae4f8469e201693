/*
 * Integration tests that run the rangefinder.py script as a serial device on /dev/ttyUSB9 and
 * drive the Test form against it. They cover listing ports, connecting, single and continuous
 * distance and angle measurement, and the error shown for a failed reply. The script gets 12.3,0
 * and -10,5.5, which the tests expect back as distance 12.3 followed by error 0x1F, and as angles
 * -10.00 and 5.50. Each test starts its own process, and the port path is deleted afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Test_905;
using Xunit;
using static FormTests;

//每个测试都在自己的端口上启动 stubs/rangefinder.py，测完后停止
public class RangefinderTests : IDisposable
{
    const string Port = "/dev/ttyUSB9";
    readonly Process device;

    public RangefinderTests()
    {
        // The script path is resolved relative to the test build output directory.
        string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/rangefinder.py");
        ProcessStartInfo info = new ProcessStartInfo("python3", script + " " + Port + " 12.3,0 -10,5.5 --period=50");
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        // If python3 cannot be started, Process.Start throws and every test in the class fails.
        device = Process.Start(info);
        //设备链接好端口后才打印第一行
        Assert.StartsWith(Port, device.StandardOutput.ReadLine());
    }

    public void Dispose()
    {
        // Waiting for the process to exit before deleting the port path lets the next test's
        // script create it again.
        device.Kill();
        device.WaitForExit();
        File.Delete(Port);
    }

    static Test Connect()
    {
        Test form = Open();
        // Ports are listed first because the ComboBox can only select the device path once it is
        // among its items.
        Find<Button>(form, "btnCheckID").PerformClick();
        Find<ComboBox>(form, "cBoxSpID").SelectedItem = Port;
        Find<Button>(form, "btnConnect").PerformClick();
        return form;
    }

    static int Count(Form form, string text)
    {
        // Regex.Escape makes characters such as the dot in 12.3 match literally.
        return Regex.Matches(Find<TextBox>(form, "tBoxMessage").Text, Regex.Escape(text)).Count;
    }

    //停止后等回复走完，再确认计数不再增加
    static void AssertStopped(Func<int> count)
    {
        // The first 200 ms lets replies already in flight arrive, and the count must then stay the
        // same for a further 500 ms.
        PumpUntil(() => false, 200);
        int before = count();
        PumpUntil(() => false, 500);
        Assert.Equal(before, count());
    }

    [Fact]
    public void CheckPorts_ListsTheDevicePort()
    {
        using (Test form = Open())
        {
            Find<Button>(form, "btnCheckID").PerformClick();
            Assert.Contains(Port, Find<ComboBox>(form, "cBoxSpID").Items.Cast<string>());
        }
    }

    [Fact]
    public void Connect_ThenDisconnect()
    {
        using (Test form = Connect())
        {
            Button connect = Find<Button>(form, "btnConnect");
            GroupBox opera = Find<GroupBox>(form, "gBoxOpera");
            // The button reads 断开 (disconnect) while connected, and the operations group is
            // enabled only in that state.
            Assert.Equal("断开", connect.Text);
            Assert.True(opera.Enabled);

            connect.PerformClick();
            Assert.Equal("连接", connect.Text);
            Assert.False(opera.Enabled);
        }
    }

    [Fact]
    public void SingleDistance_ShowsDistanceAndCounts()
    {
        using (Test form = Connect())
        {
            Find<Button>(form, "btnSingleMes").PerformClick();
            // Expecting exactly one match also shows that one click sends a single command.
            Assert.True(PumpUntil(() => Count(form, "距离为：12.3m") == 1 && Find<TextBox>(form, "tBoxAnsCnt").Text == "1"));
            Assert.Equal("1", Find<TextBox>(form, "tBoxMesCnt").Text);
        }
    }

    [Fact]
    public void NoEcho_ShowsErrorCodeAndErrorRate()
    {
        using (Test form = Connect())
        {
            Button single = Find<Button>(form, "btnSingleMes");
            single.PerformClick();
            // Waiting for the first answer keeps the two requests apart, so the second reply shows
            // up as error 0x1F and the error rate is one in two.
            Assert.True(PumpUntil(() => Test.CommuniMsg.answerCount == 1));
            single.PerformClick();
            Assert.True(PumpUntil(() => Count(form, "Err:0x1F") == 1 && Find<TextBox>(form, "tBoxErrRate").Text == 0.5.ToString("P")));
        }
    }

    [Fact]
    public void SingleAngle_ShowsAngleAndCountsTheMeasurement()
    {
        using (Test form = Connect())
        {
            Find<RadioButton>(form, "radioBtnAcc").Checked = true;
            Find<Button>(form, "btnSingleMes").PerformClick();
            // The angle command raises the measurement count even though angle replies are not
            // counted as answers.
            Assert.True(PumpUntil(() => Count(form, "角度为：-10.00") == 1 && Find<TextBox>(form, "tBoxMesCnt").Text == "1"));
        }
    }

    [Fact]
    public void ContinuousDistance_ShowsRepliesUntilStopped()
    {
        using (Test form = Connect())
        {
            Button continuous = Find<Button>(form, "btnCtinMes");
            continuous.PerformClick();
            // At least two of each shows that the continuous run keeps cycling through both
            // distance replies.
            Assert.True(PumpUntil(() => Count(form, "距离为：12.3m") >= 2 && Count(form, "Err:0x1F") >= 2));

            continuous.PerformClick();
            // The label returns to 连续测量 (continuous measurement) once the run has stopped.
            Assert.Equal("连续测量", continuous.Text);
            AssertStopped(() => Test.CommuniMsg.answerCount);
        }
    }

    [Fact]
    public void ContinuousAngle_ShowsAnglesAtTheIntervalUntilStopped()
    {
        using (Test form = Connect())
        {
            Button continuous = Find<Button>(form, "btnCtinMes");
            TextBox interval = Find<TextBox>(form, "tBoxMesTime");
            Find<RadioButton>(form, "radioBtnAcc").Checked = true;

            //间隔很长时，启动后还不发角度命令；不是数字时沿用上次的间隔
            interval.Text = "100000";
            continuous.PerformClick();
            continuous.PerformClick();
            interval.Text = "";
            continuous.PerformClick();
            PumpUntil(() => false, 700);
            // Since the 100000 ms interval is carried over, no angle command is sent within 700
            // ms.
            Assert.Equal(0, Test.CommuniMsg.measureCount);
            continuous.PerformClick();

            // At 50 ms both angles come back at least twice, each shown with two decimals.
            interval.Text = "50";
            continuous.PerformClick();
            Assert.True(PumpUntil(() => Count(form, "角度为：-10.00") >= 2 && Count(form, "角度为：5.50") >= 2));

            continuous.PerformClick();
            // measureCount is watched here because angle replies do not raise answerCount.
            AssertStopped(() => Test.CommuniMsg.measureCount);
        }
    }
}
