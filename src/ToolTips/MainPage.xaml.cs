/*
 * Sets up a line chart with three series, one for each Y property of DataObject, all sharing the
 * same X value. It then binds a freshly generated list of sample points, so the chart draws all
 * three lines with a tooltip on each point.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Tooltips
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            // InitializeComponent must run first because it creates RadChart1 from the XAML, and
            // ConfigureChart uses that chart.
            InitializeComponent();
            this.ConfigureChart();
        }

        private void ConfigureChart()
        {
            LineSeriesDefinition def = new LineSeriesDefinition();
            SeriesMapping mapping = new SeriesMapping();
            mapping.SeriesDefinition = def;
            mapping.SeriesDefinition.ShowItemToolTips = true;
            // The tooltip shows the point's Y value as currency with no decimals, so under a US
            // culture 2500 appears as $2,500.
            mapping.SeriesDefinition.ItemToolTipFormat = "#Y{C0}";
            // These strings are property names looked up on DataObject, so they must match XValue,
            // YValue, YValue2 and YValue3 exactly.
            mapping.ItemMappings.Add(new ItemMapping("XValue", DataPointMember.XValue));
            mapping.ItemMappings.Add(new ItemMapping("YValue", DataPointMember.YValue));

            this.RadChart1.SeriesMappings.Add(mapping);

            SeriesMapping mapping2 = new SeriesMapping();
            mapping2.SeriesDefinition = def;
            mapping2.SeriesDefinition.ShowItemToolTips = true;
            mapping2.SeriesDefinition.ItemToolTipFormat = "#Y{C0}";
            mapping2.ItemMappings.Add(new ItemMapping("XValue", DataPointMember.XValue));
            mapping2.ItemMappings.Add(new ItemMapping("YValue2", DataPointMember.YValue));

            this.RadChart1.SeriesMappings.Add(mapping2);

            SeriesMapping mapping3 = new SeriesMapping();
            mapping3.SeriesDefinition = def;
            mapping3.SeriesDefinition.ShowItemToolTips = true;
            mapping3.SeriesDefinition.ItemToolTipFormat = "#Y{C0}";
            mapping3.ItemMappings.Add(new ItemMapping("XValue", DataPointMember.XValue));
            mapping3.ItemMappings.Add(new ItemMapping("YValue3", DataPointMember.YValue));

            this.RadChart1.SeriesMappings.Add(mapping3);

            // ItemsSource is set only after all three mappings are added, so every series reads
            // from the same list of 100 points.
            this.RadChart1.ItemsSource = DataObject.GetData();
        }
    }
}
