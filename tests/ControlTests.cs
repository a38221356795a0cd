using System.Collections.Generic;
using System.IO;
using q5makewrapper1Lib;
using stubs;
using Xunit;

public class ControlTests
{
    [Fact]
    public void ReadsProjectListsAndReportsErrors()
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        string pro = Path.Combine(dir, "app.pro");
        // The backslash continuation gives SOURCES main.cpp, window.cpp and old.cpp, the # comment
        // drops not.cpp, and -= then removes old.cpp. In HEADERS, *= adds only extra.h because
        // window.h is already there.
        File.WriteAllText(pro, "SOURCES = main.cpp \\\n    window.cpp old.cpp # not.cpp\nSOURCES -= old.cpp\n"
            + "HEADERS += window.h\nHEADERS *= window.h extra.h\nCONFIG += qt flat\nFORMS = window.ui\n");
        QMakeWrapper control = new QMakeWrapperServer();
        control.setQtDir(dir);
        Assert.True(control.readFile(pro));
        Assert.True(control.isValid());
        Assert.True(control.isFlat());
        Assert.Equal(new[] { "main.cpp", "window.cpp" }, control.sourceFiles());
        Assert.Equal(new[] { "window.h", "extra.h" }, control.headerFiles());
        Assert.Equal(new[] { "window.ui" }, control.formFiles());
        Assert.Empty(control.resourceFiles());

        // A failed read still clears the parsed variables and resets isValid to false.
        Assert.False(control.readFile(Path.Combine(dir, "missing.pro")));
        Assert.False(control.isValid());

        // With the toolkit folder gone, the same file still reads but isValid comes out false.
        control.setQtDir(Path.Combine(dir, "missing"));
        Assert.True(control.readFile(pro));
        Assert.False(control.isValid());
        Directory.Delete(dir, true);
    }

    [Fact]
    public void EventsReachHandlersUntilRemoved()
    {
        QMakeWrapperServer server = new QMakeWrapperServer();
        QMakeWrapper control = server;
        List<string> seen = new List<string>();
        IQMakeWrapperEvents_objectNameChangedEventHandler named = name => seen.Add("name " + name);
        control.objectNameChanged += named;
        control.customContextMenuRequested += point => seen.Add("point " + point.x + "," + point.y);
        control.destroyed_1 += () => seen.Add("destroyed");

        server.SetObjectName("first");
        // Removing named unadvises only its own sink, so second is never recorded while the other
        // two handlers still fire.
        control.objectNameChanged -= named;
        server.SetObjectName("second");
        server.RightClick(new QPoint { x = 3, y = 4 });
        control.close();
        Assert.Equal(new[] { "name first", "point 3,4", "destroyed" }, seen);
    }

    [Fact]
    public void WindowCallsReachTheControl()
    {
        QMakeWrapperServer server = new QMakeWrapperServer();
        QMakeWrapper control = server;
        control.setWindowTitle("title");
        control.setDisabled(true);
        control.hide();
        Assert.Equal("title", server.Title);
        Assert.False(server.Enabled);
        Assert.False(server.Visible);
        // Width is 11 - 1 = 10 and height is 7 - 2 = 5; grab without a rectangle falls back to the
        // control's Size.
        stdole.IPictureDisp picture = control.grab(new QRect { left = 1, top = 2, right = 11, bottom = 7 });
        Assert.Equal(10, picture.Width);
        Assert.Equal(5, picture.Height);
        Assert.Equal(server.Size.width, control.grab().Width);
        Assert.True(control.close());
    }
}
