using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace q5makewrapper1Lib
{
    /// <summary>
    /// The control's coclass interface; callers write new QMakeWrapper() and get a QMakeWrapperClass.
    /// </summary>
    [ComImport]
    [Guid("7BE63374-3234-44CC-9A68-F68E01D3BAF1")]
    [CoClass(typeof(QMakeWrapperClass))]
    public interface QMakeWrapper : IQMakeWrapper, IQMakeWrapperEvents_Event
    {
    }

    /// <summary>
    /// Events of the source interface 'IQMakeWrapperEvents'; adding a handler goes through
    /// IQMakeWrapperEvents_EventProvider, which the runtime builds from this attribute.
    /// </summary>
    [ComEventInterface(typeof(IQMakeWrapperEvents), typeof(IQMakeWrapperEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IQMakeWrapperEvents_Event
    {
        event IQMakeWrapperEvents_destroyed_1EventHandler destroyed_1;

        event IQMakeWrapperEvents_objectNameChangedEventHandler objectNameChanged;

        event IQMakeWrapperEvents_customContextMenuRequestedEventHandler customContextMenuRequested;
    }

    public partial class QMakeWrapperClass
    {
        /// <summary>
        /// The events are extern like the methods; the runtime hands each handler on to the
        /// event provider.
        /// </summary>
        public virtual extern event IQMakeWrapperEvents_destroyed_1EventHandler destroyed_1;

        public virtual extern event IQMakeWrapperEvents_objectNameChangedEventHandler objectNameChanged;

        public virtual extern event IQMakeWrapperEvents_customContextMenuRequestedEventHandler customContextMenuRequested;
    }

    /// <summary>
    /// Connects handlers of 'IQMakeWrapperEvents_Event' to the control: each added handler gets its
    /// own sink helper, advised on the control's connection point for 'IQMakeWrapperEvents'.
    /// </summary>
    internal sealed class IQMakeWrapperEvents_EventProvider : IQMakeWrapperEvents_Event
    {
        private readonly object m_ConnectionPointContainer;

        private IConnectionPoint m_ConnectionPoint;

        private readonly List<IQMakeWrapperEvents_SinkHelper> m_aEventSinkHelpers = new List<IQMakeWrapperEvents_SinkHelper>();

        public IQMakeWrapperEvents_EventProvider(object pointContainer)
        {
            m_ConnectionPointContainer = pointContainer;
        }

        /// <summary>
        /// Creates a sink helper, lets attach put the handler in it and advises it.
        /// </summary>
        private void Add(Action<IQMakeWrapperEvents_SinkHelper> attach)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Guid iid = typeof(IQMakeWrapperEvents).GUID;
                    ((IConnectionPointContainer)m_ConnectionPointContainer).FindConnectionPoint(ref iid, out m_ConnectionPoint);
                }
                IQMakeWrapperEvents_SinkHelper sink = new IQMakeWrapperEvents_SinkHelper();
                attach(sink);
                int cookie;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                m_aEventSinkHelpers.Add(sink);
            }
        }

        /// <summary>
        /// Unadvises and drops the first sink helper that holds the handler.
        /// </summary>
        private void Remove(Predicate<IQMakeWrapperEvents_SinkHelper> holds)
        {
            lock (this)
            {
                IQMakeWrapperEvents_SinkHelper sink = m_aEventSinkHelpers.Find(holds);
                if (sink == null)
                    return;
                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                m_aEventSinkHelpers.Remove(sink);
            }
        }

        public event IQMakeWrapperEvents_destroyed_1EventHandler destroyed_1
        {
            add { Add(sink => sink.m_destroyed_1Delegate = value); }
            remove { Remove(sink => sink.m_destroyed_1Delegate == value); }
        }

        public event IQMakeWrapperEvents_objectNameChangedEventHandler objectNameChanged
        {
            add { Add(sink => sink.m_objectNameChangedDelegate = value); }
            remove { Remove(sink => sink.m_objectNameChangedDelegate == value); }
        }

        public event IQMakeWrapperEvents_customContextMenuRequestedEventHandler customContextMenuRequested
        {
            add { Add(sink => sink.m_customContextMenuRequestedDelegate = value); }
            remove { Remove(sink => sink.m_customContextMenuRequestedDelegate == value); }
        }
    }
}
