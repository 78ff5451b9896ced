/*
 * Holds one set of instrument settings and packs them into 23 ints for register writes: seven
 * times as they are, seven floats split into two 16-bit words each, then two unit codes. Copy is a
 * shallow clone, and since every field is a value type the clone is independent of the original.
 */
using System;

namespace SLC1_N.Common
{
    /// <summary>
    /// 仪器测试参数（一组正压或负压）。时间单位为 0.1 s；GetArray 给出从 1006 写入的寄存器块，
    /// 仪器从地址 6 起读回：6-12 七个时间，13-26 七个浮点（每个两个寄存器，低字在前），27 压力单位，28 泄漏单位。
    /// </summary>
    public class yiqiParam
    {
        public int fulltime;
        public int balantime;
        public int testtime1;
        public int exhausttime;
        public int delaytime1;
        public int delaytime2;
        public int relievedelay;
        public float evolume;
        public float fptoplimit;
        public float fplowlimit;
        public float balanpremax;
        public float balanpremin;
        public float leaktoplimit;
        public float leaklowlimit;
        public int punit;
        public int lunit;
        public bool opmode;

        public yiqiParam Copy()
        {
            return (yiqiParam)MemberwiseClone();
        }

        public int[] GetArray()
        {
            int[] arr = new int[23];
            arr[0] = fulltime;
            arr[1] = balantime;
            arr[2] = testtime1;
            arr[3] = exhausttime;
            arr[4] = delaytime1;
            arr[5] = delaytime2;
            arr[6] = relievedelay;
            // The array order, not the field order, fixes the register layout, so evolume goes
            // last at indices 19-20.
            float[] floats = { fptoplimit, fplowlimit, balanpremax, balanpremin, leaktoplimit, leaklowlimit, evolume };
            for (int i = 0; i < floats.Length; i++)
            {
                // Reinterprets the float's IEEE 754 bits; for example, 1.0f is 0x3F800000, giving
                // a low word of 0x0000 and a high word of 0x3F80.
                int bits = BitConverter.ToInt32(BitConverter.GetBytes(floats[i]), 0);
                arr[7 + i * 2] = bits & 0xFFFF;              // 低字
                // The shift is arithmetic, so the mask is what keeps the high word within 0-65535
                // when the sign bit is set.
                arr[8 + i * 2] = (bits >> 16) & 0xFFFF;      // 高字
            }
            arr[21] = punit;
            arr[22] = lunit;
            return arr;
        }
    }
}
