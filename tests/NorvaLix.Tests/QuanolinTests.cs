using Quanolin;
using Xunit;

namespace NorvaLix.Tests
{
    public class QuanolinTests
    {
        [Fact]
        public void NativeResultsMapToReturnCodes()
        {
            // A byte count is success, a known failure keeps its code, an unknown one is undefined.
            Assert.Equal(ReturnCode.OK, ReturnCodeMethods.FromValue(19));
            Assert.Equal(ReturnCode.PRINTER_EBUSY, ReturnCodeMethods.FromValue(-63));
            Assert.Equal(ReturnCode.EUNDEFINED, ReturnCodeMethods.FromValue(-9999));
        }
    }
}
