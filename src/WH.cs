/*
 * Produces uniform doubles by overriding Sample with three multiplicative congruential generators
 * whose scaled states are summed.
 */
using System;

namespace mcmc
{
    /// <summary>
    /// WH - генератор равномерных чисел Уичмана-Хилла (1982).
    /// </summary>
    public class WH : Random
    {
        private int s1 = 1234, s2 = 5678, s3 = 9012;

        protected override double Sample()
        {
            s1 = 171 * s1 % 30269;
            s2 = 172 * s2 % 30307;
            s3 = 170 * s3 % 30323;
            double u = s1 / 30269.0 + s2 / 30307.0 + s3 / 30323.0;
            // Dropping the integer part of a sum below 3 leaves a value in [0, 1).
            return u - Math.Floor(u);
        }
    }
}
