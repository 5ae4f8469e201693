/*
 * Drives a serial-port test tool for a measuring device. The user picks a port and baud rate,
 * connects, and sends 8-byte distance or angle commands built by the shared static CommuniMsg,
 * either one at a time or continuously. Bytes arriving on the port's DataReceived event are cut
 * into 8-byte packets and handed to CommuniMsg, whose error, distance and angle queues are drained
 * by a 10 ms UI timer into a message log and a statistics row. Connection state lives in
 * isSetPort, isOpen and isContinul, which ResetForm clears along with the controls after a
 * disconnect or a port error. SetPort must run before the first Open, and changing either combo
 * box makes it run again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;


namespace Test_905
{
    public partial class Test : Form
    {
        ///////////////////////////变量///////////////////////////////

        //该类中包含通讯时间信息
        public static CommunicationClass CommuniMsg = new CommunicationClass();

        //待接收的数据队列
        List<byte> ReceiviedData = new List<byte>();

        //待显示的数据队列
        Queue<string> ShowMsgQueue = new Queue<string>(100);

        //显示曲线的窗口
        WinCurve win = new WinCurve();

        //标记应该隔多长时间测距离10ms级
        uint Time10msCount = 0;

        //标记应该隔100ms的时间
        uint Time100msCount = 0;

        //收发数据间隔时间ms
        int MesTime = 1000;

        //标记串口已经配置
        bool isSetPort = false;

        //打开串口
        bool isOpen = false;

        //标记是否连续发送数据
        bool isContinul = false;

        //标记是否打开了显示曲线的窗口
        public static bool isShowCurve = false;

        //////////////////////////函数部分/////////////////////////////
        public Test()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs from the Load event. It clears the log and all CommuniMsg data, fills the baud list
        /// and selects the first detected port. The operation group stays disabled until a
        /// connection is made.
        /// </summary>
        public void FormInit()
        {
            tBoxMessage.Clear();
            CommuniMsg.ClearAll();

            //初始化串口波特率
            cBoxSpBaud.Items.Clear();
            string[] str = new string[9] { "9600", "14400", "19200", "38400", "56000", "57600", "115200", "128000", "230400" };
            cBoxSpBaud.Items.AddRange(str);
            // Index 6 of the list above selects "115200" as the default baud rate.
            cBoxSpBaud.SelectedIndex = 6;

            //初始化不同具体器件的参数。
            radioBtnDis.Checked = true;

            //初始化连接按钮的状态
            btnConnect.BackColor = Color.Green;

            //串口匹配
            CheckSerialPortID();

            //初始化不可操作
            gBoxOpera.Enabled = false;

            //初始化各个文本框的内容
            tBoxMesCnt.Text = CommuniMsg.measureCount.ToString();
            tBoxAnsCnt.Text = CommuniMsg.errCount.ToString();
            double errRate = 0;
            // The guard keeps a zero count from causing a division by zero, so a fresh form shows
            // a zero rate.
            if (CommuniMsg.measureCount != 0)
                errRate = CommuniMsg.errCount / CommuniMsg.measureCount;
            tBoxErrRate.Text = errRate.ToString("P");

            //初始化焦点
            labelF.Focus();
        }
        /// <summary>
        /// Returns every control and flag to the disconnected state. The timer, CommuniMsg and the
        /// display queue are handled separately by each caller.
        /// </summary>
        private void ResetForm()
        {
            cBoxSpID.Enabled = true;
            cBoxSpBaud.Enabled = true;
            btnConnect.Text = "连接";
            btnConnect.BackColor = Color.Green;
            btnConnect.Enabled = true;
            btnCheckID.Enabled = true;
            gBoxOpera.Enabled = false;
            radioBtnAcc.Enabled = true;
            radioBtnDis.Enabled = true;
            radioBtnDis.Checked = true;
            btnSingleMes.Enabled = true;
            btnCtinMes.Text = "连续测量";
            tBoxMesTime.Enabled = true;
            btnGenerTxt.Enabled = true;

            // Clearing isSetPort makes the next connect call SetPort again. This matters after the
            // error paths replace sp with a new SerialPort.
            isSetPort = false;
            isOpen = false;
            isContinul = false;
        }

        //匹配电脑中的串口
        public void CheckSerialPortID()
        {
            cBoxSpID.Items.Clear();
            try
            {
                // Any failure while listing or selecting is swallowed, such as setting index 0
                // when no ports exist, and the box is left empty.
                cBoxSpID.Items.AddRange(SerialPort.GetPortNames());
                cBoxSpID.SelectedIndex = 0;
            }
            catch { ; }
        }

        //检查串口设置
        public void SerialConnect()
        {
            if (!CheckPortSetting())
            {
                MessageBox.Show("串口未正确选择", "提示");
            }
            else
            {
                // SetPort runs once per configuration. isSetPort stays true until a combo box
                // changes or ResetForm runs.
                if (!isSetPort)
                {
                    SetPort();
                    isSetPort = true;
                }
            }
        }

        //检查串口参数是否正确
        public bool CheckPortSetting()
        {
            // Both boxes are drop-down lists, so empty text means nothing is selected.
            if (cBoxSpBaud.Text.Trim() == "") return false;
            if (cBoxSpID.Text.Trim() == "") return false;
            return true;
        }

        //设置串口参数
        public void SetPort()
        {
            sp.PortName = cBoxSpID.Text.Trim();
            sp.BaudRate = Convert.ToInt32(cBoxSpBaud.Text.Trim());

            // The frame is fixed at 8 data bits, no parity and one stop bit. A ReadTimeout of -1
            // means reads never time out, and a threshold of 1 raises DataReceived as soon as any
            // byte is waiting.
            sp.StopBits = System.IO.Ports.StopBits.One;
            sp.DataBits = 8;
            sp.Parity = Parity.None;
            sp.ReadTimeout = -1;
            sp.RtsEnable = true;
            sp.ReceivedBytesThreshold = 1;

            //异步的数据接收器，不会阻塞主线程
            sp.DataReceived +=new SerialDataReceivedEventHandler(sp_DataRecived);
        }

        //串口发送数据
        private bool SendData(byte[] text)
        {
            //发送的字节必须是8个
            if (text.Length != 8)
            {
                // Commands are fixed 8-byte frames, and anything else is refused before the port
                // is touched.
                MessageBox.Show("发送的数据格式不对", "错误提示");
                return false;
            }

            try
            {
                //发送数据前，将串口接收缓存清空
                sp.DiscardInBuffer();
                sp.Write(text, 0, text.Length);
            }
            catch (System.Exception)
            {
                // The timer is paused around the dialog so that its ticks cannot send more
                // commands while the box is open.
                timerTaskTick.Stop();
                MessageBox.Show("发送数据时发生错误，请检测串口是否正常连接", "错误提示");
                timerTaskTick.Start();

                //出现异常之后，自动将串口进行重置
                sp.Close();
                // The failed port is replaced by a new object and the form is reset, so the user
                // must pick a port and connect again. The timer stays stopped until the next
                // successful connect.
                sp = new SerialPort();
                cBoxSpID.Items.Clear();
                ResetForm();
                timerTaskTick.Stop();
                CommuniMsg.ClearTanslate();

                return false;
            }
            return true;
        }

        //存储传入的文本类型的数据
        public bool SaveAsTxt(object strText)
        {
            DateTime now = DateTime.Now;
            // The suggested name is a yyyyMMddHHmmss stamp of the current time followed by
            // "_905TestData.txt".
            string strTime = now.ToString("yyyyMMddHHmmss");
            strTime += "_905TestData.txt";
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "选择路径";
            sfd.FileName = strTime;
            sfd.Filter = "文本文档(*.txt)|*.txt"; //过滤文档类型

            // Returns false both when the dialog is cancelled and when writing throws.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            // The extension check ignores case, so an existing ".TXT" name is not given a second
            // extension.
            strTime = sfd.FileName;//取得文件路径SaveFileName
            if (!strTime.ToLower().Contains(".txt"))
                strTime += ".txt";
            try
            {
                // Passing false overwrites an existing file instead of appending to it.
                StreamWriter s = new StreamWriter(strTime, false);//创建文件流
                s.Write(strText.ToString());
                s.Flush();
                s.Close();//关闭资源
                return true;
            }
            catch
            {
                return false;
            }



        }
        //////////////////////事件//////////////////////////////


        //接收数据事件
        private void sp_DataRecived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // SerialPort raises this handler on a secondary thread, not the UI thread. Here it
                // only touches the byte list and CommuniMsg.
                int num = sp.BytesToRead;
                byte[] readBuffer = new byte[num];
                sp.Read(readBuffer, 0, num);

                //表示有新的数据
                ReceiviedData.AddRange(readBuffer);

                //将接收到的合法数据(长度为8的数据)保存
                while(true)
                {
                    // Bytes stay in ReceiviedData across events until a full 8-byte frame is
                    // present, so a packet split over two events is joined here.
                    if (ReceiviedData.Count < 8)
                        break;

                    // When HeadCheck accepts the buffer, its first 8 bytes become one packet;
                    // otherwise one byte is dropped and the check repeats. For example, if
                    // HeadCheck rejects 11 bytes at the first three positions, those 3 are dropped
                    // one at a time, the next 8 form a packet, and the loop ends with 0 bytes
                    // left.
                    byte[] reWork = ReceiviedData.ToArray();

                    //表示是合法数据
                    if(CommuniMsg.HeadCheck(reWork))
                    {
                        byte[] onepackage = new byte[8];
                        Array.ConstrainedCopy(reWork, 0, onepackage, 0, 8);

                        //处理数据
                        CommuniMsg.RDataDispose(onepackage);

                        // The packet is removed only after RDataDispose returns, so if that call
                        // throws, the buffer still holds it.
                        ReceiviedData.RemoveRange(0, 8);
                    }
                    else  //不合法
                    {
                        ReceiviedData.RemoveAt(0);
                    }
                }
            }
            catch (System.Exception)
            {
                //出现异常之后，回到界面线程将串口进行重置
                BeginInvoke(new MethodInvoker(delegate
                {
                    // Updating controls and replacing sp must run on the UI thread, which is why
                    // BeginInvoke is used. The steps are the same as the failure path in SendData.
                    timerTaskTick.Stop();
                    MessageBox.Show("串口异常，请检查", "错误提示");
                    timerTaskTick.Start();

                    sp.Close();
                    sp = new SerialPort();
                    cBoxSpID.Items.Clear();
                    ResetForm();
                    timerTaskTick.Stop();
                    CommuniMsg.ClearTanslate();
                }));
            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            FormInit();
        }

        //点击按键检测串口
        private void btnCheckID_Click(object sender, EventArgs e)
        {
            CheckSerialPortID();
        }

        //连接或者断开串口
        private void btnConnect_Click(object sender, EventArgs e)
        {
            //串口没有打开时
            if (!isOpen)
            {
                //确保串口配置
                try
                {
                    // SerialConnect only shows a message box on bad settings; the port is then left
                    // closed.
                    SerialConnect();
                    // SerialConnect does not report failure, so the check is repeated here.
                    // Returning skips Open when no port or baud is selected.
                    if (!CheckPortSetting()) return;
                    sp.Open();

                    isOpen = true;
                    btnConnect.Text = "断开";
                    btnConnect.BackColor = Color.OrangeRed;
                    btnCheckID.Enabled = false;
                    cBoxSpID.Enabled = false;
                    cBoxSpBaud.Enabled = false;
                    gBoxOpera.Enabled = true;

                    // The timer starts only after a successful open. It drives both the display
                    // and the continuous angle sends.
                    timerTaskTick.Start();
                }
                catch//串口无效或被占用
                {
                    // Open throws when the port name is invalid or the port is in use, which lands
                    // here.
                    ResetForm();
                    timerTaskTick.Stop();
                    CommuniMsg.ClearTanslate();
                    ShowMsgQueue.Clear();
                    MessageBox.Show("串口无效或已被占用！", "错误提示");
                }

            }
            else
            {
                try
                {
                    // A failed Close still falls through to the reset, so the form returns to the
                    // disconnected state either way.
                    sp.Close();
                }
                catch { timerTaskTick.Stop(); MessageBox.Show("串口关闭出错！", "错误提示"); timerTaskTick.Start(); }

                ResetForm();
                timerTaskTick.Stop();
                CommuniMsg.ClearTanslate();
                ShowMsgQueue.Clear();
            }
        }

        //按键清除显示界面
        private void btnClear_Click(object sender, EventArgs e)
        {
            tBoxMessage.Clear();
        }

        //按键单次测量
        private void btnSingleMes_Click(object sender, EventArgs e)
        {
            // Each press sends one command and counts one measurement. The last branch, reached
            // when neither mode is checked, falls back to distance.
            if (radioBtnDis.Checked)
            {
                CommuniMsg.GenerateCMD(CommunicationClass.CMDType.CMD_MeasureDis);
                SendData(CommuniMsg.SendList.ToArray());
                CommuniMsg.measureCount++;
            }
            else if (radioBtnAcc.Checked)
            {
                CommuniMsg.GenerateCMD(CommunicationClass.CMDType.CMD_MeasureAcc);
                SendData(CommuniMsg.SendList.ToArray());
                CommuniMsg.measureCount++;
            }
            else
            {
                CommuniMsg.GenerateCMD(CommunicationClass.CMDType.CMD_MeasureDis);
                SendData(CommuniMsg.SendList.ToArray());
                CommuniMsg.measureCount++;
            }

        }

        //按键连续测量
        private void btnCtinMes_Click(object sender, EventArgs e)
        {
            if (!isContinul)
            {
                //不是数字时沿用上次的测量间隔
                if (int.TryParse(tBoxMesTime.Text.Trim(), out int mesTime)) MesTime = mesTime;
                // In distance mode, the device gets one start command here and one stop command
                // later. In angle mode nothing is sent here; the timer sends one angle command per
                // interval instead.
                if (radioBtnDis.Checked)
                {
                    CommuniMsg.GenerateCMD(CommunicationClass.CMDType.CMD_MeasureDCS);
                    SendData(CommuniMsg.SendList.ToArray());
                }

                isContinul = true;

                // The mode, interval, single-shot and save controls are locked while running, so
                // the stop command is sent for the same mode as the start.
                btnCtinMes.Text = "停止测量";
                btnGenerTxt.Enabled = false;
                radioBtnAcc.Enabled = false;
                radioBtnDis.Enabled = false;
                btnSingleMes.Enabled = false;
                tBoxMesTime.Enabled = false;
            }
            else
            {
                if (radioBtnDis.Checked)
                {
                    CommuniMsg.GenerateCMD(CommunicationClass.CMDType.CMD_MeasureDCP);
                    SendData(CommuniMsg.SendList.ToArray());
                }

                isContinul = false;

                btnCtinMes.Text = "连续测量";
                btnGenerTxt.Enabled = true;
                radioBtnAcc.Enabled = true;
                radioBtnDis.Enabled = true;
                btnSingleMes.Enabled = true;
                tBoxMesTime.Enabled = true;
            }
        }

        //软件定时器处理当前任务
        private void timerTaskTick_Tick(object sender, EventArgs e)
        {
            //查看是否要连续测量角度
            if(isContinul && radioBtnAcc.Checked)
            {
                // For example, a MesTime of 600 gives 600 / 10 = 60 ticks. Any MesTime below 10
                // gives 0 ticks, so a command goes out on every tick.
                Time10msCount++;
                // The timer interval is 10 ms, so MesTime / 10 ticks make an angle command every
                // MesTime ms, as set in tBoxMesTime when continuous measuring started.
                if (Time10msCount >= MesTime / 10)
                {
                    Time10msCount = 0;

                    CommuniMsg.GenerateCMD(CommunicationClass.CMDType.CMD_MeasureAcc);
                    SendData(CommuniMsg.SendList.ToArray());
                    CommuniMsg.measureCount++;
                }
            }


            //处理待显示的Err Msg
            if(CommuniMsg.ErrQueue.Count !=0)
            {
                // At most one item is taken from each source queue per tick, so a burst is spread
                // over later ticks.
                string str = CommuniMsg.ErrQueue.Dequeue();
                string nowTimeStr = DateTime.Now.ToString();
                ShowMsgQueue.Enqueue(nowTimeStr + str + "\r\n");
            }

            //处理待显示的距离值
            if(CommuniMsg.DistanceQueue.Count !=0)
            {
                string str = CommuniMsg.DistanceQueue.Dequeue();
                string nowTimeStr = DateTime.Now.ToString();
                ShowMsgQueue.Enqueue(nowTimeStr + "距离为：" + str + "m\r\n");
            }

            //处理待显示的倾角值
            if(CommuniMsg.AccQueue.Count !=0)
            {
                AccDataType acc = CommuniMsg.AccQueue.Dequeue();
                ShowMsgQueue.Enqueue(acc.NowTime + "角度为：" + acc.AccPitch + "\r\n");
            }

            //显示信息
            if(ShowMsgQueue.Count !=0)
            {
                // One line is appended per tick, so at a 10 ms interval the log grows by at most
                // about 100 lines a second. ShowMsgQueue holds any backlog.
                tBoxMessage.AppendText( ShowMsgQueue.Dequeue() );
            }

            //100ms处理状态栏相关量
            Time100msCount++;
            // Every 8 ticks, about 80 ms at the 10 ms interval, the count boxes are refreshed.
            if(Time100msCount >=8)
            {
                Time100msCount = 0;
                tBoxMesCnt.Text = CommuniMsg.measureCount.ToString();
                tBoxAnsCnt.Text = CommuniMsg.answerCount.ToString();
                if (CommuniMsg.answerCount != 0)
                {
                    // Multiplying by 1.0 forces floating-point division. For example, 3 errors in
                    // 120 answers gives 0.025, which the "P" format shows as 2.50 percent.
                    double errR = CommuniMsg.errCount *1.0/ CommuniMsg.answerCount; 
                    tBoxErrRate.Text = errR.ToString("P");
                }
                else
                    tBoxErrRate.Text = "0.00%";
            }
        }

        //串口参数调整
        private void cBoxSp_TextChanged(object sender, EventArgs e)
        {
            // A change in either combo box marks the port as unconfigured, so the next connect
            // applies the new name and baud through SetPort.
            isSetPort = false;
        }

        //显示曲线界面
        private void btnShowCuver_Click(object sender, EventArgs e)
        {
            // The same WinCurve instance is hidden instead of closed, so it can be shown again.
            // isShowCurve is public and static, so it can be read from outside this form.
            if(!isShowCurve)
            {
                isShowCurve = true;
                win.StartPosition = FormStartPosition.Manual;
                // Places the curve window against the right edge of this form, level with its top.
                win.Location = new Point( this.Right, this.Top );
                win.Show();
            }
            else
            {
                isShowCurve = false;
                win.Hide();
            }
        }

        //按键事件
        private void btnGenerTxt_Click(object sender, EventArgs e)
        {
            //连续发送中不允许存储数据
            if (!isContinul)
            {
                //写入数据保存时是不希望被打断的，存储数据之前暂时不处理队列中的元素
                timerTaskTick.Stop();   

                //进行合法检查之后，保存
                string str = null;
                // The header repeats the counters shown in the form, and the full log text follows
                // it.
                str = "测量次数:" + CommuniMsg.measureCount.ToString() + "\r\n";
                str = str + "响应次数:" + CommuniMsg.answerCount.ToString() + "\r\n";
                str = str + "错误次数:" + CommuniMsg.errCount.ToString() + "\r\n";

                double errRate = 0;
                // The rate follows the same rule as the timer: with zero answers it stays 0.
                if (CommuniMsg.answerCount != 0)
                    errRate = CommuniMsg.errCount * 1.0 / CommuniMsg.answerCount;
                str = str + "错误率:" + errRate.ToString("P") + "\r\n";

                str = str + tBoxMessage.Text;

                bool isSave = SaveAsTxt(str);
                if (isSave)
                {
                    MessageBox.Show("已成功生成数据文档", "提示");
                }
                else
                {
                    MessageBox.Show("生成文档失败", "错误提示");
                }

                // The timer restarts after saving, whether or not a port is connected.
                timerTaskTick.Start();
            }
        }

        //清楚统计量
        private void btnClearStat_Click(object sender, EventArgs e)
        {
            // The boxes are set to zero straight away rather than waiting for the next timer
            // refresh.
            CommuniMsg.ClearStat();

            tBoxMesCnt.Text = "0";
            tBoxAnsCnt.Text = "0";
            tBoxErrRate.Text = "0.00%";
        }

        //清楚曲线
        private void btnClearCurve_Click(object sender, EventArgs e)
        {
            // Only the view cache held by CommuniMsg is cleared; the log and counters are left as
            // they are.
            CommuniMsg.ClearViewCache();
        }
    }
}
