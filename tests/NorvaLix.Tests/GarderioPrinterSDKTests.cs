using Garderio.PrinterSDK;
using Xunit;

public class GarderioPrinterSDKTests
{
    // The print job polls CurrentActivity until Idle and treats an error activity as fatal only
    // when PrinterError is not Success. A printer whose data cannot be read must therefore never
    // read as Idle, Success or docked.
    [Fact]
    public void UnreadablePrinterData_IsReportedAsUnknown_NotIdleOrSuccess()
    {
        PrinterInfo info = new PrinterInfo("NoSuchPrinter");

        Assert.Equal(CurrentActivity.CurrentActivityUnknown, info.CurrentActivity());
        Assert.NotEqual(CurrentActivity.Idle, info.CurrentActivity());
        Assert.Equal(PrinterError.PrinterErrorUnknown, info.PrinterError());
        Assert.NotEqual(PrinterError.Success, info.PrinterError());
        Assert.Equal(StationStatus.StationNotSupported, info.StationStatus(Station.ENCODER));
        Assert.Equal("(Unknown)", info.SerialNumber);
    }

    // Monitoring is on by default when nothing is stored; an item outside the known set is refused.
    [Fact]
    public void MonitorStatus_DefaultsOn_AndRejectsUnknownItem()
    {
        PrinterInfo info = new PrinterInfo("NoSuchPrinter");

        Assert.True(info.GetMonitorStatus(StatusMonitorItems.LowRibbon));
        Assert.False(info.GetMonitorStatus((StatusMonitorItems)99));
    }
}
