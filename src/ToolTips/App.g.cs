// What the XAML compiler writes for App.xaml.
namespace Tooltips
{
    public partial class App : System.Windows.Application
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Tooltips;component/App.xaml", System.UriKind.Relative));
        }
    }
}
