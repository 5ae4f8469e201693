/*
 * Builds fixed 8-byte command frames for a laser rangefinder and decodes its 8-byte replies.
 * GenerateCMD puts the outgoing frame in SendList. RDataDispose checks a reply's header and
 * checksum. It then pushes distances, error codes or pitch readings into queues, adds points to a
 * chart cache capped at 1000, and updates counters. Both directions use the 0x55 0xAA header and
 * SumGener's wrapping byte sum, but over different byte ranges. The Clear methods reset queues,
 * counters and cache separately or all together.
 */
using System;
using System.Collections.Generic;

namespace Test_905
{
    /// <summary>
    /// 与电子测距仪通讯
    /// </summary>
    public class CommunicationClass
    {
        #region 测距仪命令枚举

        /// <summary>
        /// 测距仪通讯命令
        /// </summary>
        public enum CMDType
        {
            /// <summary>
            /// 标准测距命令
            /// </summary>
            CMD_MeasureDis = 1,
            /// <summary>
            /// 倾斜距离测量 测量本激光测距仪镜片中心到被测物体表面的倾斜距离和倾角
            /// </summary>
            CMD_MeasureDCS = 2,
            /// <summary>
            /// 水平测量，本指令返回值只包含水平距离
            /// </summary>
            CMD_MeasureDCP = 3,
            /// <summary>
            /// 读取角度陀螺仪当前值角度
            /// </summary>
            CMD_MeasureAcc = 4,
        }


        #endregion
        #region 指令枚举码
        //// 通讯指令定义 帧头 命令字 1B
        // b0 帧头
        private const byte HeadH = 0x55;
        // b1 帧头
        private const byte HeadL = 0xAA;
        ////// 常用命令
        // b2 激光测距
        private const byte MesDis = 0x88;
        // b2 倾斜距离测量
        private const byte MesDCS = 0x89;
        // b2 水平测量
        private const byte MesDCP = 0x8E;
        // b2 角陀螺仪信息
        private const byte MesAcc = 0x8A;
        #endregion
        #region 公共变量

        /// <summary>
        /// 待发送的报文数据
        /// </summary>
        public List<byte> SendList = new List<byte>();
        /// <summary>
        /// 长度的Queue
        /// </summary>
        public Queue<string> DistanceQueue = new Queue<string>();
        /// <summary>
        /// 错误代码Queue
        /// </summary>
        public Queue<string> ErrQueue = new Queue<string>();
        /// <summary>
        /// 角度Queue
        /// </summary>
        public Queue<AccDataType> AccQueue = new Queue<AccDataType>();

        /// <summary>
        /// 发送的指令计数
        /// </summary>
        public int measureCount = 0;

        /// <summary>
        /// 获取错误指令计数
        /// </summary>
        public int errCount = 0;

        /// <summary>
        /// 仪器返回指令计数
        /// </summary>
        public int answerCount = 0;

        /// <summary>
        /// 视图没有显示的数据先搁置在这里
        /// </summary>
        public List<double> disViewCache = new List<double>();
        #endregion
        /// <summary>
        /// 清空通讯全部保留值
        /// </summary>
        public void ClearAll()
        {
            // Resets queues, counters and chart cache in one call; the three steps touch separate
            // fields, so their order does not matter.
            ClearTanslate();
            ClearStat();
            ClearViewCache();
        }
        /// <summary>
        /// 清空数据队列
        /// </summary>
        public void ClearTanslate()
        {
            SendList.Clear();
            DistanceQueue.Clear();
            ErrQueue.Clear();
            AccQueue.Clear();
        }

        /// <summary>
        /// 清空统计结果
        /// </summary>
        public void ClearStat()
        {
            measureCount = 0;
            errCount = 0;
            answerCount = 0;
        }


        /// <summary>
        /// 清空视图缓存
        /// </summary>
        public void ClearViewCache()
        {
            disViewCache.Clear();
        }

        /// <summary>
        /// 移除视图显示道具有1000个数据时的首列，有新的显示节点被添加
        /// </summary>
        public void RemoveViewList()
        {
            // This runs before each Add, so dropping the oldest point once 1000 are held keeps the
            // cache at 1000 entries at most: 999 old points plus the new one.
            if (disViewCache.Count >= 1000)
            {
                //移除首列
                disViewCache.RemoveAt(0);
            }
        }

        #region 命令生成

        /// <summary>
        /// 生成各种指令
        /// </summary>
        /// <param name="Type">指令类型</param>
        public void GenerateCMD(CMDType Type)
        {
            // A new list is built and then assigned to SendList, so an earlier frame object is
            // replaced rather than edited; an unknown type leaves SendList as it was.
            List<byte> list = new List<byte>();
            switch (Type)
            {
                case CMDType.CMD_MeasureDis:
                    list.Clear();
                    // The frame is header 0x55 0xAA, the command byte, four 0xFF parameter bytes
                    // and a checksum, eight bytes in all. The checksum adds indices 2 to 6 only,
                    // skipping the header: for 0x88 it is 0x88 + 4 × 0xFF = 1156, which wraps to
                    // 1156 mod 256 = 0x84.
                    list.AddRange(new byte[] { HeadH, HeadL, MesDis, 255, 255, 255, 255 });
                    // 校验算法： 从命令字到参数8 相加（long） 比结果除以256得到余数
                    list.Add(SumGener(list.ToArray(), 2, 5));
                    SendList = list;
                    break;
                case CMDType.CMD_MeasureDCS:
                    list.Clear();
                    // Same layout as the distance frame; only the command byte differs, which also
                    // changes the checksum.
                    list.AddRange(new byte[] { HeadH, HeadL, MesDCS, 255, 255, 255, 255 });
                    // 校验算法： 从命令字到参数8 相加（long） 比结果除以256得到余数
                    list.Add(SumGener(list.ToArray(), 2, 5));
                    SendList = list;
                    break;
                case CMDType.CMD_MeasureDCP:
                    list.Clear();
                    list.AddRange(new byte[] { HeadH, HeadL, MesDCP, 255, 255, 255, 255 });
                    // 校验算法： 从命令字到参数8 相加（long） 比结果除以256得到余数
                    list.Add(SumGener(list.ToArray(), 2, 5));
                    SendList = list;
                    break;
                case CMDType.CMD_MeasureAcc:
                    list.Clear();
                    list.AddRange(new byte[] { HeadH, HeadL, MesAcc, 255, 255, 255, 255 });
                    // 校验算法： 从命令字到参数8 相加（long） 比结果除以256得到余数
                    list.Add(SumGener(list.ToArray(), 2, 5));
                    SendList = list;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 报文解析

        /// <summary>
        /// 仪器返回报文的数据分析
        /// </summary>
        /// <param name="DataArray"></param>
        /// <returns></returns>
        public bool RDataDispose(byte[] DataArray)
        {
            // Only complete 8-byte frames are accepted; a shorter or longer buffer, including one
            // holding two joined replies, is rejected and no queue or counter changes.
            if (DataArray.Length != 8)
                return false;
            //匹配帧头
            if (DataArray[0] != HeadH || DataArray[1] != HeadL)
                return false;
            //开始判断校验和，切片数据
            byte[] MesArray = new byte[7];
            // Unlike the outgoing frame, the reply checksum covers bytes 0 to 6 including the
            // header, and byte 7 must equal it.
            Array.ConstrainedCopy(DataArray, 0, MesArray, 0, 7);
            //检验和不匹配返回错误
            if (SumGener(MesArray, 0, 7) != DataArray[7])
                return false;
            //接收是否成功联动
            switch (DataArray[2])
            {
                //激光标准指令
                case MesDis:
                // The three distance commands share one reply format, so they are decoded together.
                case MesDCS:
                case MesDCP:
                    //是否成功
                    if (DataArray[3] != 0x01)
                    {
                        // A status byte other than 0x01 means failure, and byte 6 is then read as
                        // the error code, e.g. 0x0F gives "Err:0x0F".
                        ErrQueue.Enqueue("Err:0x" + DataArray[6].ToString("X2"));
                        //加入视图集合
                        RemoveViewList();
                        // A 0.0 placeholder keeps one chart point per reply even when the
                        // measurement failed.
                        disViewCache.Add(0.0);
                        //返回错误数计数
                        errCount += 1;
                    }
                    else
                    {
                        // Bytes 5 and 6 form an unsigned big-endian value in tenths, and byte 4 is
                        // ignored: 0x01 0x2C is 300, cached as 30.0 and queued as "30.0" in the
                        // current culture's format.
                        int value = (DataArray[5] << 8) | DataArray[6];
                        double dValue = value / 10.0d;
                        //加入视图集合
                        RemoveViewList();
                        disViewCache.Add(dValue);
                        DistanceQueue.Enqueue(dValue.ToString("f1"));
                    }
                    //返回指令计数
                    answerCount += 1;
                    // answerCount grows for both successful and failed distance replies, so since
                    // the last ClearStat the number of successes is answerCount minus errCount.
                    break;
                case MesAcc:
                    // Here the same two bytes are cast to short, so the value is signed: 0xFF 0x9C
                    // is -100, which gives pitch -10.0 and the string "-10.00". No status byte is
                    // checked and no counter changes.
                    short p = (short)((DataArray[5] << 8) | DataArray[6]);
                    double pitch = p / 10.0;
                    AccDataType acc = new AccDataType();
                    acc.AccPitch = pitch.ToString("f2");
                    // The timestamp is the local receive time in the current culture's default
                    // format; AccRoll stays null.
                    acc.NowTime = DateTime.Now.ToString();
                    AccQueue.Enqueue(acc);
                    break;
                // A reply with any other command byte still counts as valid and returns true, but
                // changes nothing.
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 判断帧头是否正确
        /// </summary>
        /// <param name="Buff"></param>
        /// <returns></returns>
        public bool HeadCheck(byte[] Buff)
        {
            // Indices 0 and 1 are read directly, so the buffer must hold at least two bytes or an
            // IndexOutOfRangeException is thrown.
            if (Buff[0] == HeadH && Buff[1] == HeadL)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 计算数组规定位数的和
        /// </summary>
        /// <param name="DataArray">字节数组</param>
        /// <param name="startIndex">起始位</param>
        /// <param name="length">计算长度</param>
        /// <returns></returns>
        private byte SumGener(byte[] DataArray, int startIndex, int length)
        {
            byte sum = 0x00;
            // A range that runs past the end of the array gives 0x00 instead of throwing, and a
            // zero length also gives 0x00.
            if (startIndex > DataArray.Length - 1 || length + startIndex > DataArray.Length)
                return 0x00;

            for (int i = startIndex; i < startIndex + length; i++)
            {
                // The byte addition wraps modulo 256 in C#'s default unchecked context, so the
                // result is the low byte of the full sum.
                sum += DataArray[i];
            }
            return sum;
        }
        #endregion
    }
}
