using Sage.PI.Client.Exceptions;
using Sage.PI.Client.Helpers;
using Sage.PI.Client.Models.Instruction;
using Sage.PI.Client.Models.Mandate;
using Sage.PI.Client.Models.Payment;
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
            var ex = Assert.Throws<EnumSerializationException>(() => _json.Deserialize<MandateStatus>("99"));
            Assert.Equal("99", ex.ValueFromServer);
        }

        [Fact]
        public void EnumsAreWrittenByNameAndNullNumbersReadAsDefault()
        {
            Assert.Contains("\"cancel\"", _json.Serialize(new InstructionRequest(InstructionType.cancel)));
            Assert.Equal(0m, _json.Deserialize<PaymentRequest>("{\"paymentAmount\":null}").paymentAmount);
        }
    }
}
