// What the XAML compiler writes for MainPage.xaml.
namespace Tooltips
{
    public partial class MainPage : System.Windows.Controls.UserControl
    {
        internal System.Windows.Controls.Grid LayoutRoot;

        internal Telerik.Windows.Controls.RadChart RadChart1;

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Tooltips;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = (System.Windows.Controls.Grid)this.FindName("LayoutRoot");
            this.RadChart1 = (Telerik.Windows.Controls.RadChart)this.FindName("RadChart1");
        }
    }
}
