// Stand-in for the Silverlight plug-in runtime: the elements, the dispatcher and the page.
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public abstract class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        // The elements that LoadComponent named with x:Name when this was its component.
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            object element;
            this.Names.TryGetValue(name, out element);
            return element;
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        // Queues the call; it runs after the current handler returns.
        public void BeginInvoke(Action action)
        {
            this.queue.Enqueue(action);
        }

        // Runs the queue; an exception that the application's handler leaves unhandled ends the run.
        internal void Run()
        {
            while (this.queue.Count > 0)
            {
                Action action = this.queue.Dequeue();
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    if (!Application.Current.OnUnhandledException(exception))
                    {
                        throw;
                    }
                }
            }
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // There is no page script engine here: the script goes to standard error, where a
        // browser would show the error.
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
