/*
 * Checks by reflection that QMakeWrapperClass declares each IQMakeWrapper method with the same
 * parameter types, return type and DispId. It also checks that the CoClass and ComEventInterface
 * attributes name QMakeWrapperClass and IQMakeWrapperEvents.
 */
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using q5makewrapper1Lib;
using Xunit;

public class InteropTests
{
    [Fact]
    public void ClassRepeatsEveryInterfaceMethodWithItsDispId()
    {
        foreach (MethodInfo method in typeof(IQMakeWrapper).GetMethods())
        {
            MethodInfo twin = typeof(QMakeWrapperClass).GetMethod(method.Name,
                method.GetParameters().Select(p => p.ParameterType).ToArray());
            // The method name serves as the failure message, so a missing twin is reported by name
            // before the next lines dereference it.
            Assert.True(twin != null, method.Name);
            Assert.Equal(method.ReturnType, twin.ReturnType);
            Assert.Equal(method.GetCustomAttribute<DispIdAttribute>().Value, twin.GetCustomAttribute<DispIdAttribute>().Value);
        }
        Assert.Equal(typeof(QMakeWrapperClass), typeof(QMakeWrapper).GetCustomAttribute<CoClassAttribute>().CoClass);
        Assert.Equal(typeof(IQMakeWrapperEvents), typeof(IQMakeWrapperEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().SourceInterface);
    }
}
