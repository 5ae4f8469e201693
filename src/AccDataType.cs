/*
 * Holds one gyroscope reading as text: pitch, roll and timestamp.
 */
namespace Test_905
{
    public class AccDataType
    {
        public string AccPitch;
        public string AccRoll;
        public string NowTime;
    }
}
