/*
 * Checks that enums are read by name, that an undefined number in a nullable response field reads
 * as null, and that the same number read as the bare enum throws.
 */
using Sage.PI.Client.Exceptions;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Models.Mandate;
using Xunit;

namespace Sage.PI.Client.Tests
{
    public class SerializationTests
    {
        private readonly JsonConvertSerializationWrapper _json = new JsonConvertSerializationWrapper();

        [Fact]
        public void EnumsAreReadByNameAndUndefinedNumbersByNullability()
        {
            Assert.Equal(MandateStatus.CANCELLED, _json.Deserialize<MandateResponse>("{\"status\":\"CANCELLED\"}").status);
            Assert.Null(_json.Deserialize<MandateResponse>("{\"status\":99}").status);
            // The exception keeps the raw text the server sent.
            var ex = Assert.Throws<EnumSerializationException>(() => _json.Deserialize<MandateStatus>("99"));
            Assert.Equal("99", ex.ValueFromServer);
        }
    }
}
