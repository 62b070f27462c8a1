/*
 * Checks the lookup of result codes. Each class maps known numbers to a message and annotation
 * flags, and keeps a number it does not know as a bare code. Gateway codes and processor codes are
 * looked up in separate tables.
 */
using Xunit;

namespace CalbeVan.Tests {

    public class ResultCodeTests {

        [Fact]
        public void KnownCodesGiveTheirMessageAndAnnotations() {
            // FromResultCode is typed as ResultCodeBase, so IsType also checks which class the
            // lookup built.
            CoposResultCode copos = Assert.IsType<CoposResultCode>(CoposResultCode.FromResultCode(100));
            Assert.Equal("The transaction was unsuccessfully finished.", copos.ResultMessage);
            // Annotations is a flag set, and code 100 carries two flags at once.
            Assert.Equal(ResultCodeBase.AnnotationTypeEnum.ForEndUserDisplay | ResultCodeBase.AnnotationTypeEnum.Denied, copos.Annotations);

            CreditCardProcessorResultCode processor = Assert.IsType<CreditCardProcessorResultCode>(CreditCardProcessorResultCode.FromResultCode(5));
            Assert.Equal("The authoriziation was denied.", processor.ResultMessage);
            Assert.Equal(ResultCodeBase.AnnotationTypeEnum.ForEndUserDisplay, processor.Annotations);

            // A null operand compares instead of throwing.
            ResultCodeBase none = null;
            // The equality operators take null on either side.
            Assert.True(none == null);
            Assert.True(copos != null);
            Assert.False(none == copos);
        }

        [Fact]
        public void UnknownNumbersGiveABareCodeAndTheClassesDoNotMix() {
            // An unknown number keeps its value but gets no message and no flags.
            ResultCodeBase unknown = CoposResultCode.FromResultCode(12345);
            Assert.Equal(12345, unknown.ResultCode);
            Assert.Null(unknown.ResultMessage);
            Assert.Equal(ResultCodeBase.AnnotationTypeEnum.None, unknown.Annotations);

            // 5 is a processor code only, 100 a gateway code only.
            CoposResultCode copos = Assert.IsType<CoposResultCode>(CoposResultCode.FromResultCode(5));
            Assert.Null(copos.ResultMessage);
            CreditCardProcessorResultCode processor = Assert.IsType<CreditCardProcessorResultCode>(CreditCardProcessorResultCode.FromResultCode(100));
            Assert.Null(processor.ResultMessage);
        }
    }
}
