// Stand-in for the q5makewrapper1 control server: a COM server that can't be had here. It reads .pro
// files itself, keeps the window's state in plain fields (nothing is drawn) and raises the control's
// events through its own connection point, to the sinks of the library's event provider.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text.RegularExpressions;
using q5makewrapper1Lib;

namespace stubs
{
    public class QMakeWrapperServer : QMakeWrapper, IConnectionPointContainer, IConnectionPoint
    {
        public bool Enabled = true;
        public bool WindowModified;
        public string Title = "";
        public string StyleSheet = "";
        public bool Visible;
        public bool HasFocus;
        public bool Raised;
        public QSize Size = new QSize { width = 640, height = 480 };

        private string qtDir;
        private bool valid;
        private readonly Dictionary<string, List<string>> variables = new Dictionary<string, List<string>>();
        private readonly Dictionary<int, IQMakeWrapperEvents> sinks = new Dictionary<int, IQMakeWrapperEvents>();
        private int lastCookie;
        private readonly IQMakeWrapperEvents_Event provider;

        /// <summary>
        /// Creates the event provider that the ComEventInterface attribute names, as the runtime does
        /// for a COM control.
        /// </summary>
        public QMakeWrapperServer()
        {
            Type providerType = typeof(IQMakeWrapperEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            provider = (IQMakeWrapperEvents_Event)Activator.CreateInstance(providerType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        public void setEnabled(bool p0) { Enabled = p0; }

        public void setDisabled(bool p0) { setEnabled(!p0); }

        public void setWindowModified(bool p0) { WindowModified = p0; }

        public void setWindowTitle(string p0) { Title = p0; }

        public void setStyleSheet(string p_styleSheet) { StyleSheet = p_styleSheet; }

        public void setFocus() { HasFocus = true; }

        public void setVisible(bool p_visible) { Visible = p_visible; }

        public void show() { setVisible(true); }

        public void hide() { setVisible(false); }

        public bool close()
        {
            hide();
            Raise(sink => sink.destroyed_1());
            return true;
        }

        public void raise() { Raised = true; }

        public void lower() { Raised = false; }

        public stdole.IPictureDisp grab(object p_rectangle)
        {
            if (p_rectangle is QRect r)
                return new Picture(r.right - r.left, r.bottom - r.top);
            return new Picture(Size.width, Size.height);
        }

        /// <summary>
        /// Reads the file's variable assignments (=, +=, -=, *=); # starts a comment and a line that
        /// ends in a backslash goes on in the next.
        /// </summary>
        public bool readFile(string p_fileName)
        {
            variables.Clear();
            valid = false;
            string text;
            try
            {
                text = File.ReadAllText(p_fileName);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
            text = Regex.Replace(Regex.Replace(text, "#.*", ""), @"\\[ \t]*\r?\n", " ");
            foreach (Match m in Regex.Matches(text, @"^[ \t]*([\w.]+)[ \t]*([-+*]?=)(.*)$", RegexOptions.Multiline))
            {
                string[] values = m.Groups[3].Value.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                List<string> list;
                if (!variables.TryGetValue(m.Groups[1].Value, out list))
                    variables[m.Groups[1].Value] = list = new List<string>();
                if (m.Groups[2].Value == "=")
                    list.Clear();
                if (m.Groups[2].Value == "-=")
                    list.RemoveAll(values.Contains);
                else
                    list.AddRange(m.Groups[2].Value == "*=" ? values.Except(list).ToArray() : values);
            }
            valid = qtDir != null && Directory.Exists(qtDir);
            return true;
        }

        public void setQtDir(string p0) { qtDir = p0; }

        public string[] sourceFiles() { return Values("SOURCES"); }

        public string[] headerFiles() { return Values("HEADERS"); }

        public string[] formFiles() { return Values("FORMS"); }

        public string[] resourceFiles() { return Values("RESOURCES"); }

        public bool isValid() { return valid; }

        public bool isFlat() { return Values("CONFIG").Contains("flat"); }

        private string[] Values(string name)
        {
            List<string> list;
            return variables.TryGetValue(name, out list) ? list.ToArray() : new string[0];
        }

        /// <summary>
        /// Stands in for the host naming the object: raises objectNameChanged with the name.
        /// </summary>
        public void SetObjectName(string name) { Raise(sink => sink.objectNameChanged(name)); }

        /// <summary>
        /// Stands in for a right click at a point: raises customContextMenuRequested with it.
        /// </summary>
        public void RightClick(QPoint point) { Raise(sink => sink.customContextMenuRequested(point)); }

        private void Raise(Action<IQMakeWrapperEvents> call)
        {
            foreach (IQMakeWrapperEvents sink in sinks.Values.ToList())
                call(sink);
        }

        public event IQMakeWrapperEvents_destroyed_1EventHandler destroyed_1
        {
            add { provider.destroyed_1 += value; }
            remove { provider.destroyed_1 -= value; }
        }

        public event IQMakeWrapperEvents_objectNameChangedEventHandler objectNameChanged
        {
            add { provider.objectNameChanged += value; }
            remove { provider.objectNameChanged -= value; }
        }

        public event IQMakeWrapperEvents_customContextMenuRequestedEventHandler customContextMenuRequested
        {
            add { provider.customContextMenuRequested += value; }
            remove { provider.customContextMenuRequested -= value; }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IQMakeWrapperEvents).GUID)
                throw new COMException("No connection point for this interface", unchecked((int)0x80040200));
            ppCP = this;
        }

        /// <summary>
        /// This stub casts the sink directly, so a sink without IQMakeWrapperEvents throws
        /// InvalidCastException, whereas a COM connection point's Advise returns an error HRESULT
        /// for such a sink.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (IQMakeWrapperEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie) { sinks.Remove(dwCookie); }

        /// <summary>
        /// This member and the three below throw NotImplementedException in this stub, whereas a
        /// COM connection point container or connection point returns an enumerator, its interface
        /// ID or its container.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }

        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// The picture that grab returns: nothing is rendered, only its size is kept.
    /// </summary>
    internal sealed class Picture : stdole.IPictureDisp
    {
        public Picture(int width, int height)
        {
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Handle is always 0 and Render draws nothing in this stub, whereas an OLE picture has a
        /// real handle and draws into the given device context.
        /// </summary>
        public int Handle { get { return 0; } }

        public int hPal { get; set; }

        public short Type { get { return 0; } }

        public int Width { get; }

        public int Height { get; }

        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds) { }
    }
}
