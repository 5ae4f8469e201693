/*
 * Unit tests for CommunicationClass that cover the command frames built by GenerateCMD and how
 * RDataDispose decodes replies into the distance, error and angle queues. They also check the
 * answer and error counters, the 1000-value distance cache, and what each Clear method resets.
 * Reply builds well-formed 8-byte replies, so each test can change one field.
 */
using System.Linq;
using Test_905;
using Xunit;

public class CommunicationClassTests
{
    //帧头 55 AA，命令字，四个参数字节，最后是前7个字节之和的低字节
    public static byte[] Reply(byte cmd, byte ok, byte hi, byte lo)
    {
        byte[] frame = { 0x55, 0xAA, cmd, ok, 0x00, hi, lo, 0x00 };
        // Sum returns an int and the cast keeps the low byte: 55+AA+88+01+00+04+D2 = 0x25E gives a
        // check byte of 0x5E.
        frame[7] = (byte)frame.Take(7).Sum(b => b);
        return frame;
    }

    [Theory]
    [InlineData(CommunicationClass.CMDType.CMD_MeasureDis, 0x88, 0x84)]
    [InlineData(CommunicationClass.CMDType.CMD_MeasureDCS, 0x89, 0x85)]
    [InlineData(CommunicationClass.CMDType.CMD_MeasureDCP, 0x8E, 0x8A)]
    [InlineData(CommunicationClass.CMDType.CMD_MeasureAcc, 0x8A, 0x86)]
    public void GenerateCMD_BuildsFrameWithChecksum(CommunicationClass.CMDType type, byte cmd, byte sum)
    {
        CommunicationClass c = new CommunicationClass();
        c.GenerateCMD(type);
        // Every parameter byte is 0xFF, and in each row the expected check byte equals the command
        // byte minus 4.
        Assert.Equal(new byte[] { 0x55, 0xAA, cmd, 0xFF, 0xFF, 0xFF, 0xFF, sum }, c.SendList.ToArray());
    }

    [Fact]
    public void RDataDispose_DecodesDistanceFailureAndAngle()
    {
        CommunicationClass c = new CommunicationClass();

        // 0x04D2 = 1234, which is read back as 123.4.
        Assert.True(c.RDataDispose(Reply(0x88, 0x01, 0x04, 0xD2)));
        Assert.Equal("123.4", c.DistanceQueue.Dequeue());

        // A status byte of 0 turns the reply into an error entry carrying the last byte as its
        // code.
        Assert.True(c.RDataDispose(Reply(0x89, 0x00, 0x00, 0x1F)));
        Assert.Equal("Err:0x1F", c.ErrQueue.Dequeue());

        // 0x002D = 45, which is read back as 4.5.
        Assert.True(c.RDataDispose(Reply(0x8E, 0x01, 0x00, 0x2D)));
        Assert.Equal("4.5", c.DistanceQueue.Dequeue());

        // 0xFF9C is -100 as a signed 16-bit value and comes back as -10.00.
        Assert.True(c.RDataDispose(Reply(0x8A, 0x01, 0xFF, 0x9C)));
        Assert.Equal("-10.00", c.AccQueue.Dequeue().AccPitch);

        Assert.Equal(3, c.answerCount);
        Assert.Equal(1, c.errCount);
        // The error reply adds 0.0 to the cache, and the angle reply adds nothing.
        Assert.Equal(new[] { 123.4, 0.0, 4.5 }, c.disViewCache);
    }

    [Fact]
    public void RDataDispose_RejectsBadLengthHeaderAndChecksum()
    {
        CommunicationClass c = new CommunicationClass();
        byte[] good = Reply(0x88, 0x01, 0x04, 0xD2);

        byte[] badHead = (byte[])good.Clone();
        badHead[1] = 0xAB;
        byte[] badSum = (byte[])good.Clone();
        badSum[7]++;

        // A 7-byte frame, a wrong second header byte and a check byte off by one are all rejected
        // without touching the counters or queues.
        Assert.False(c.RDataDispose(good.Take(7).ToArray()));
        Assert.False(c.RDataDispose(badHead));
        Assert.False(c.RDataDispose(badSum));
        Assert.Equal(0, c.answerCount);
        Assert.Empty(c.DistanceQueue);
    }

    [Fact]
    public void DisViewCache_KeepsNewest1000Values()
    {
        CommunicationClass c = new CommunicationClass();
        // The distances run from 0.1 to 100.1, so the first one is dropped and 0.2 becomes the
        // oldest value.
        for (int i = 1; i <= 1001; i++)
            c.RDataDispose(Reply(0x88, 0x01, (byte)(i >> 8), (byte)i));

        Assert.Equal(1000, c.disViewCache.Count);
        Assert.Equal(0.2, c.disViewCache[0]);
        Assert.Equal(100.1, c.disViewCache[999]);
    }

    [Fact]
    public void Clear_TranslateKeepsCountsStatAndAllClearThem()
    {
        CommunicationClass c = new CommunicationClass();
        c.measureCount = 3;
        c.RDataDispose(Reply(0x88, 0x00, 0x00, 0x1F));

        // ClearTanslate empties the queues but leaves the counters alone.
        c.ClearTanslate();
        Assert.Empty(c.ErrQueue);
        Assert.Equal(new[] { 3, 1, 1 }, new[] { c.measureCount, c.answerCount, c.errCount });

        // ClearStat zeroes the counters but keeps the curve data.
        c.ClearStat();
        Assert.Equal(new[] { 0, 0, 0 }, new[] { c.measureCount, c.answerCount, c.errCount });
        Assert.Single(c.disViewCache);

        c.RDataDispose(Reply(0x88, 0x00, 0x00, 0x1F));
        // ClearAll resets both the counters and the cache.
        c.ClearAll();
        Assert.Equal(new[] { 0, 0 }, new[] { c.answerCount, c.errCount });
        Assert.Empty(c.disViewCache);
    }
}
