using System;
using XHelpers;
using Xunit;

namespace ProofsAndAlgorithms.Tests
{
    public class CoreTests
    {
        [Fact]
        public void DecimalParsing()
        {
            Assert.True(XDecimal.TryParseInvariant("3.75", out decimal value, out XParseValueException error));
            Assert.Equal(3.75m, value);
        }
    }
}
