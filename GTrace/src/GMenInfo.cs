/*
 * Plain record of one unit's identification and sensor settings; the model property derives the
 * product name from the whole object through Compatible.getGmenProductName.
 */
namespace GTrace
{
    public class GMenInfo
    {
        public string type = "";
        public string rls = "";
        public int serial;
        public int count;
        public bool isAlpha = false;    //アルファ版？
        public double gFactor; //取得したデータを1Gあたりの値に変換するための係数
        public int gType; //Gセンサの種類(0：通常 1：低感度 2：高感度)
        public bool isJVQ377 = true;
        public bool isDetectGravity = false;    // 主に計測機能を支える、各デバイスの Fact 計算をするフラグである。

        public string model
        {
            get { return Compatible.getGmenProductName(this); }
        }
    }
}
