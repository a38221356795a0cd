using System;
using System.Reflection;
using stubs;
using Xunit;

public class EngineTests
{
    private object[] received;

    private void OnItemPropertyChange(object item, object tool, int propertyID)
    {
        received = new[] { item, tool, propertyID };
    }

    [Fact]
    public void ItemPropertyChangeReachesHandlerAddedByName()
    {
        VCProjectEngineStandIn engine = new VCProjectEngineStandIn();
        Type engineInterface = engine.GetType().GetInterface("Microsoft.VisualStudio.VCProjectEngine.VCProjectEngine");
        object events = engineInterface.GetProperty("Events").GetValue(engine);
        EventInfo itemPropertyChange = events.GetType().GetEvent("ItemPropertyChange");
        // Binding to this instance lets OnItemPropertyChange store the three arguments in
        // received, which the assert then compares with the values passed.
        itemPropertyChange.AddEventHandler(events, Delegate.CreateDelegate(itemPropertyChange.EventHandlerType, this, nameof(OnItemPropertyChange)));
        ((VCProjectEngineEventsStandIn)events).SetItemProperty("main.cpp", "VCCLCompilerTool", 7);
        Assert.Equal(new object[] { "main.cpp", "VCCLCompilerTool", 7 }, received);
    }
}
