/*
 * Keeps one shared last-in, first-out stack: Startup pushes any object and Leave pops it.
 */
using System.Collections;

public class SCRStartup
{
    private SCRStartup() { }

    private static Stack startupStack = new Stack();

    public static void Startup(object str)
    {
        SCRStartup.startupStack.Push(str);
    }

    public static object Leave()
    {
        // Calling Leave more often than Startup throws InvalidOperationException on the empty
        // stack.
        return SCRStartup.startupStack.Pop();
    }
}
