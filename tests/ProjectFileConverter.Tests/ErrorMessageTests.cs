/*
 * Checks how FcModule and NcmModule turn return codes into resource messages: FcModule gives one
 * message per code and uses the design-error text for codes it does not list, while NcmModule adds
 * one message per set bit and none for zero.
 */
using ProjectFileConverter.Properties;
using Xunit;

namespace ProjectFileConverter.Tests
{
    public class ErrorMessageTests
    {
        [Fact]
        public void FcModule_MapsKnownCodesAndFallsBackToDesignError()
        {
            Assert.Equal(new[] { Resources.msgNotFoundControlPoint }, FcModule.GetErrorMessage(-101));
            Assert.Equal(new[] { Resources.msgFcBatchSystemBatchError }, FcModule.GetErrorMessage(-90));
            Assert.Equal(new[] { Resources.msgFcBatchDesignError }, FcModule.GetErrorMessage(1));
            Assert.False(string.IsNullOrEmpty(Resources.msgFcBatchDesignError));
        }

        [Fact]
        public void NcmModule_AddsOneMessagePerBit()
        {
            Assert.Equal(new[] { Resources.msgNcmBatchSystemParameterfileNotfound, Resources.msgNcmBatchDesignLocalizationError, Resources.msgNcmBatchDesignAreaLengthError },
                NcmModule.GetErrorMessage(0b10_0010_0010));
            // -90 is matched as a whole code and gives one message, not one per set bit of its
            // two's-complement form.
            Assert.Equal(new[] { Resources.msgNcmBatchSystemBatchError }, NcmModule.GetErrorMessage(-90));
            Assert.Empty(NcmModule.GetErrorMessage(0));
        }
    }
}
