using System;
using System.Reflection;
using q5makewrapper1Lib;
using stubs;

class Program
{
    static int Main(string[] args)
    {
        // Exit code 2 means too few arguments, 1 an unreadable project file and 0 a full run.
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: example <file.pro> <toolkit folder>");
            return 2;
        }
        QMakeWrapperServer server = new QMakeWrapperServer();
        QMakeWrapper control = server;
        control.destroyed_1 += () => Console.WriteLine("event destroyed_1");
        control.objectNameChanged += name => Console.WriteLine("event objectNameChanged: " + name);
        control.customContextMenuRequested += point => Console.WriteLine("event customContextMenuRequested: " + point.x + ", " + point.y);

        // The folder must be set before readFile, which decides isValid from it once per read.
        control.setQtDir(args[1]);
        if (!control.readFile(args[0]))
        {
            Console.Error.WriteLine("cannot read " + args[0]);
            return 1;
        }
        Console.WriteLine("read " + args[0]);
        Console.WriteLine("isValid: " + control.isValid());
        Console.WriteLine("isFlat: " + control.isFlat());
        Console.WriteLine("sources: " + string.Join(" ", control.sourceFiles()));
        Console.WriteLine("headers: " + string.Join(" ", control.headerFiles()));
        Console.WriteLine("forms: " + string.Join(" ", control.formFiles()));
        Console.WriteLine("resources: " + string.Join(" ", control.resourceFiles()));

        control.setWindowTitle("sample");
        control.setDisabled(true);
        control.hide();
        Console.WriteLine("title: " + server.Title + ", enabled: " + server.Enabled + ", visible after hide: " + server.Visible);
        control.show();
        control.raise();
        Console.WriteLine("visible after show: " + server.Visible + ", raised: " + server.Raised);
        // Width is right minus left and height is bottom minus top, so this prints grab: 100 x 50.
        stdole.IPictureDisp picture = control.grab(new QRect { left = 10, top = 20, right = 110, bottom = 70 });
        Console.WriteLine("grab: " + picture.Width + " x " + picture.Height);

        server.SetObjectName("wrapper");
        server.RightClick(new QPoint { x = 5, y = 7 });
        // close hides the control and raises destroyed_1 before returning true, so event
        // destroyed_1 prints ahead of close: True.
        Console.WriteLine("close: " + control.close());

        // The engine's types are embedded in the stand-in, so the engine is reached late-bound.
        VCProjectEngineStandIn engine = new VCProjectEngineStandIn();
        Type engineInterface = engine.GetType().GetInterface("Microsoft.VisualStudio.VCProjectEngine.VCProjectEngine");
        object events = engineInterface.GetProperty("Events").GetValue(engine);
        EventInfo itemPropertyChange = events.GetType().GetEvent("ItemPropertyChange");
        // Passing typeof(Program) as the target binds the static OnItemPropertyChange; its
        // parameters must match the event's handler type or CreateDelegate throws.
        itemPropertyChange.AddEventHandler(events, Delegate.CreateDelegate(itemPropertyChange.EventHandlerType, typeof(Program), nameof(OnItemPropertyChange)));
        ((VCProjectEngineEventsStandIn)events).SetItemProperty("main.cpp", "VCCLCompilerTool", 7);
        return 0;
    }

    static void OnItemPropertyChange(object item, object tool, int propertyID)
    {
        Console.WriteLine("event ItemPropertyChange: item " + item + ", tool " + tool + ", property " + propertyID);
    }
}
