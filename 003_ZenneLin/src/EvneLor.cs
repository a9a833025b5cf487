/*
 * Wraps one Stopwatch to measure processing time and reads it back as seconds or as clock text,
 * with repeated Start calls adding up until Reset clears them.
 */
using System;
using System.Diagnostics;

namespace ZenneLin
{
    public class EvneLor
    {
        Stopwatch stopWatchProcessTime = new Stopwatch();

        //カウント開始
        public void StartMesureProcessTime()
        {
            this.stopWatchProcessTime.Start();
       }

        //カウントリセット
        public void ResetMesureProcessTime()
        {
            this.stopWatchProcessTime.Reset();
        }

        //経過処理時間を取得
        public double GetPassedProcessTime()
        {
            // Ticks divided by ticks per second give seconds, e.g. 5,000,000 ticks at frequency
            // 10,000,000 is 0.5.
            return (double)this.stopWatchProcessTime.ElapsedTicks / (double)Stopwatch.Frequency;
        }

        //経過処理時間を取得
        public string GetPassedProcessFormatedTime()
        {
            string ret = "";
            if (this.GetPassedProcessTime().Equals(0)) { ret = "00:00:00.000"; }
            else { ret = this.stopWatchProcessTime.Elapsed.ToString().Substring(0, 12);    }
            return ret;
        }
    }
}
