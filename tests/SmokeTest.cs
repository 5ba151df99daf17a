/*
 * Fails when the CommonTools_v1 assembly cannot be loaded by its name.
 */
using Xunit;

namespace Tests
{
    public class SmokeTest
    {
        [Fact]
        public void CommonToolsIsBuilt()
        {
            Assert.NotNull(System.Reflection.Assembly.Load("CommonTools_v1"));
        }
    }
}
