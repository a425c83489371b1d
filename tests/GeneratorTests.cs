using Xunit;

namespace mcmc.Tests
{
    public class GeneratorTests
    {
        [Fact]
        public void FirstValuesFollowTheRecurrences()
        {
            // WH: s1 = 171*1234 mod 30269 = 29400, s2 = 172*5678 mod 30307 = 6792, s3 = 170*9012 mod 30323 = 15890.
            Assert.Equal(29400 / 30269.0 + 6792 / 30307.0 + 15890 / 30323.0 - 1, new WH().NextDouble(), 14);
            // Kiss: z = 812916871, w = 275137954, mwc = 820856226, jcong = 3404176455, jsr = 869398011,
            // kiss = (mwc ^ jcong) + jsr mod 2^32 = 769445856.
            Assert.Equal(769445856 / 4294967296.0, new Kiss().NextDouble());
        }

        [Fact]
        public void ValuesStayInUnitInterval()
        {
            foreach (System.Random rnd in new System.Random[] { new WH(), new Kiss() })
                for (int i = 0; i < 100000; i++)
                    Assert.InRange(rnd.NextDouble(), 0.0, 0.9999999999999999);
        }
    }
}
