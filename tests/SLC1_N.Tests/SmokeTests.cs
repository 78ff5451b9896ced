using Xunit;

namespace SLC1_N.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Form1_Builds()
        {
            using (var f = new Form1())
            {
                Assert.Same(f, Form1.f1);
            }
        }
    }
}
