/*
 * Produces uniform doubles by overriding Sample, which on each call advances four 32-bit states
 * held in the instance's fields.
 */
namespace mcmc
{
    /// <summary>
    /// Kiss - генератор равномерных чисел KISS Марсальи (1999).
    /// </summary>
    public class Kiss : System.Random
    {
        private uint z = 362436069, w = 521288629, jsr = 123456789, jcong = 380116160;

        protected override double Sample()
        {
            z = 36969 * (z & 65535) + (z >> 16);
            w = 18000 * (w & 65535) + (w >> 16);
            uint mwc = (z << 16) + w;
            jcong = 69069 * jcong + 1234567;
            jsr ^= jsr << 17;
            jsr ^= jsr >> 13;
            jsr ^= jsr << 5;
            // The uint sum wraps modulo 2^32, so dividing by 2^32 keeps the result in [0, 1).
            return ((mwc ^ jcong) + jsr) / 4294967296.0;
        }
    }
}
