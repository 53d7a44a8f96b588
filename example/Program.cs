/*
 * Plays the host's part: the runtime (Shift_JIS, the native library), the game's listeners, which
 * print each callback with its arguments as JSON, and the native side, whose answers are read from
 * standard input as lines "MethodName message" and sent to IxdalorCallbackManager by name.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LitJson;

static class Program
{
    static void Main()
    {
        Host.Start();

        foreach (FieldInfo lib in typeof(IxdalorCallbackManager).GetFields().Where(f => f.FieldType.Name == "OnComplete"))
        {
            foreach (MethodInfo setter in lib.FieldType.GetMethods().Where(m => m.Name.StartsWith("Set")))
            {
                Type handler = setter.GetParameters()[0].ParameterType;
                ParameterExpression[] args = handler.GetMethod("Invoke").GetParameters()
                    .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                Expression print = Expression.Call(typeof(Program).GetMethod(nameof(Print), BindingFlags.NonPublic | BindingFlags.Static),
                    Expression.Constant(lib.Name + "." + handler.Name),
                    Expression.NewArrayInit(typeof(object), args.Select(a => Expression.Convert(a, typeof(object)))));
                setter.Invoke(lib.GetValue(null), new object[] { Expression.Lambda(handler, print, args).Compile() });
            }
        }

        IxdalorCallbackManager manager = new IxdalorCallbackManager();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string message = space < 0 ? string.Empty : line.Substring(space + 1);
            MethodInfo method = typeof(IxdalorCallbackManager).GetMethod(name, new[] { typeof(string) });
            if (method == null)
            {
                Console.WriteLine("unknown method: " + name);
                continue;
            }
            try
            {
                method.Invoke(manager, new object[] { message });
            }
            catch (TargetInvocationException e)
            {
                // As the engine does, a failing receiver is reported and the next message is read.
                Console.WriteLine(name + " failed: " + e.InnerException.Message);
            }
        }
    }

    static void Print(string callback, object[] args)
    {
        Console.WriteLine(callback + " " + JsonMapper.ToJson(args));
    }
}
