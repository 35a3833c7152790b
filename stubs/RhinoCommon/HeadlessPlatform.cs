// Stand-in for Rhino's Eto platform. Eto.Forms is served, but no Eto platform package is, and a real one would
// outgrow its callers: this headless platform gives every Eto handler interface a handler that keeps what is set,
// with no window and no native toolkit behind it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eto.Forms;

namespace Rhino.UI
{
    public class HeadlessPlatform : Eto.Platform
    {
        public override string ID => "Headless";

        public override bool IsDesktop => true;

        public HeadlessPlatform()
        {
            var handlerTypes = typeof(Eto.Widget).Assembly.GetTypes()
                .Where(t => t.IsInterface && t.IsNested && t.Name == "IHandler" && t.IsVisible && !t.ContainsGenericParameters);
            foreach (var handlerType in handlerTypes)
            {
                Add(handlerType, () => HeadlessHandler.Create(handlerType));
            }
        }
    }

    /// <summary>
    /// Getters return what was set (Enabled and Visible start true, enumerables empty, the rest default). A setter
    /// stores the value and calls the widget's own On[Property]Changed, as a native toolkit would. A message box is
    /// printed and answers Ok; a folder dialog reads the folder from standard input. Everything else does nothing.
    /// </summary>
    public class HeadlessHandler : DispatchProxy
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private Type handlerType;

        internal static object Create(Type handlerType)
        {
            var handler = (HeadlessHandler)Create(handlerType, typeof(HeadlessHandler));
            handler.handlerType = handlerType;
            return handler;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name.StartsWith("set_") && args.Length == 1)
            {
                var property = method.Name.Substring(4);
                values[property] = args[0];
                if (property != "Widget" && values.TryGetValue("Widget", out var widget))
                {
                    widget.GetType()
                        .GetMethod("On" + property + "Changed", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
                        ?.Invoke(widget, new object[] { EventArgs.Empty });
                }
                return null;
            }
            if (method.Name.StartsWith("get_") && args.Length == 0)
            {
                var property = method.Name.Substring(4);
                if (values.TryGetValue(property, out var value))
                {
                    return value;
                }
                if (property == "Enabled" || property == "Visible")
                {
                    return true;
                }
            }
            if (method.Name == "ShowDialog")
            {
                return ShowDialog();
            }
            return DefaultOf(method.ReturnType);
        }

        private DialogResult ShowDialog()
        {
            if (handlerType == typeof(MessageBox.IHandler))
            {
                values.TryGetValue("Caption", out var caption);
                values.TryGetValue("Text", out var text);
                if (caption != null)
                {
                    Console.WriteLine(caption);
                }
                Console.WriteLine(text);
                return DialogResult.Ok;
            }
            if (handlerType == typeof(SelectFolderDialog.IHandler))
            {
                var folder = Console.In.ReadLine();
                if (string.IsNullOrEmpty(folder))
                {
                    return DialogResult.Cancel;
                }
                values["Directory"] = folder;
                return DialogResult.Ok;
            }
            return DialogResult.None;
        }

        private static object DefaultOf(Type type)
        {
            if (type == typeof(void))
            {
                return null;
            }
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            if (type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type))
            {
                var element = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                var empty = Array.CreateInstance(element, 0);
                return type.IsInstanceOfType(empty) ? empty : null;
            }
            return null;
        }
    }
}
