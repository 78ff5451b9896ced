/*
 * Thread-safe OK/NG tally where every read and write takes the same lock, so counts can be bumped
 * and read from several threads.
 */
using System;

namespace SLC1_N.Class
{
    /// <summary>产能计数：总数、OK、NG 与 OK 率（百分比，两位小数）。</summary>
    public class ProductionCount
    {
        private readonly object countLock = new object();
        private int ok;
        private int ng;

        public void AddOK()
        {
            lock (countLock) ok++;
        }

        public void AddNG()
        {
            lock (countLock) ng++;
        }

        public int GetOK()
        {
            lock (countLock) return ok;
        }

        public int GetNG()
        {
            lock (countLock) return ng;
        }

        public int GetTotal()
        {
            // Summing under the lock means the total always equals ok plus ng as of one instant.
            lock (countLock) return ok + ng;
        }

        public double GetOKRate()
        {
            lock (countLock)
            {
                // An empty tally returns 0 rather than dividing by zero; 3 OK and 1 NG gives 75,
                // and 2 OK and 1 NG gives 66.67.
                return ok + ng == 0 ? 0 : Math.Round(ok * 100.0 / (ok + ng), 2);
            }
        }

        public void Clear()
        {
            // Both counters are reset under one lock, so no reader sees one cleared and the other
            // not.
            lock (countLock)
            {
                ok = 0;
                ng = 0;
            }
        }
    }
}
