// Stand-in for the Silverlight plug-in runtime: the application object, its events and the
// loading of a component's XAML.
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        private const string PresentationNamespace = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        private static readonly XName XamlName = XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml");

        public Application()
        {
            Application.Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Reads the XAML that "/Assembly;component/Path" names from that assembly and builds its
        // elements onto the component, which the root element stands for.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(new[] { ";component/" }, StringSplitOptions.None);
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                Application.Build(component, XElement.Load(stream), component as FrameworkElement);
            }
        }

        internal void OnStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        // Returns whether a handler marked the exception handled.
        internal bool OnUnhandledException(Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception, false);
            this.UnhandledException?.Invoke(this, e);
            return e.Handled;
        }

        private static void Build(object parent, XElement element, FrameworkElement nameScope)
        {
            foreach (XElement childElement in element.Elements())
            {
                // Property elements such as <Application.Resources> hold nothing here.
                if (childElement.Name.LocalName.Contains("."))
                {
                    continue;
                }
                UIElement child = (UIElement)Activator.CreateInstance(Application.TypeOf(childElement.Name));
                XAttribute name = childElement.Attribute(Application.XamlName);
                if (name != null)
                {
                    nameScope.Names[name.Value] = child;
                }
                if (parent is UserControl)
                {
                    ((UserControl)parent).Content = child;
                }
                else
                {
                    ((Grid)parent).Children.Add(child);
                }
                Application.Build(child, childElement, nameScope);
            }
        }

        // The presentation namespace gives System.Windows.Controls; "clr-namespace:N;assembly=A"
        // gives N from assembly A.
        private static Type TypeOf(XName name)
        {
            if (name.NamespaceName == Application.PresentationNamespace)
            {
                return typeof(UserControl).Assembly.GetType("System.Windows.Controls." + name.LocalName, true);
            }
            string[] parts = name.NamespaceName.Substring("clr-namespace:".Length).Split(new[] { ";assembly=" }, StringSplitOptions.None);
            return Assembly.Load(parts[1]).GetType(parts[0] + "." + name.LocalName, true);
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            this.ExceptionObject = ex;
            this.Handled = handled;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    // What the browser plug-in does with the application object.
    public static class PluginHost
    {
        // Raises Startup and runs what is queued on the dispatcher.
        public static void Start(Application application)
        {
            Deployment.Current.Dispatcher.BeginInvoke(application.OnStartup);
            Deployment.Current.Dispatcher.Run();
        }

        public static void Close(Application application)
        {
            application.OnExit();
        }
    }
}
