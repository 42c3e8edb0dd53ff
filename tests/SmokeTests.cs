extern alias flight;
using System;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void FlightDisplayOpens()
    {
        string folder;
        using (var commands = Host.Prepare(out folder))
        using (var form = new flight::FlightDisplayForm())
        {
            form.Show();
            var widget = Host.Get<PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget>(form, "indicatorWidget");
            Host.Set(MemoryMap.FlightData, "AltitudePilot", 1500);
            Host.Call(form, "sbReadAerodata", form, EventArgs.Empty);
            for (int i = 0; i < 5; i++) Host.Call(form, "AnimateValues", form, EventArgs.Empty);
            Assert.Equal(1500d, Host.Value(widget, Host.T1(1087742977)), 3);
        }
    }
}
