// Stand-in for Visual Studio's C++ project engine: Visual Studio is a host program that can't run
// here. Its Events object raises ItemPropertyChange when SetItemProperty stands in for the IDE setting
// a property of an item with a tool.
using Microsoft.VisualStudio.VCProjectEngine;

namespace stubs
{
    public class VCProjectEngineStandIn : VCProjectEngine
    {
        private readonly VCProjectEngineEventsStandIn events = new VCProjectEngineEventsStandIn();

        public object Events { get { return events; } }
    }

    public class VCProjectEngineEventsStandIn
    {
        public event _dispVCProjectEngineEvents_ItemPropertyChangeEventHandler ItemPropertyChange;

        public void SetItemProperty(object item, object tool, int propertyID)
        {
            ItemPropertyChange?.Invoke(item, tool, propertyID);
        }
    }
}
