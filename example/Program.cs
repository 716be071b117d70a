/*
 * Starts the Tooltips application through the plug-in host, finds the chart named RadChart1 on its
 * root visual, and prints each series' point count and then one tab-separated line for each
 * point's X, Y and tooltip. It closes the application at the end.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace Example
{
    // Plays the host's part: starts the application, prints what its chart shows and closes it.
    public static class Program
    {
        public static void Main()
        {
            Tooltips.App app = new Tooltips.App();
            PluginHost.Start(app);
            // This lookup relies on Start having run the queued startup, which sets RootVisual.
            // FindName gives null for an unknown name, so the loop below would then fail on
            // chart.Series.
            RadChart chart = (RadChart)((FrameworkElement)app.RootVisual).FindName("RadChart1");
            for (int i = 0; i < chart.Series.Count; i++)
            {
                Console.WriteLine("Series {0}: {1} points (X, Y, tooltip)", i + 1, chart.Series[i].Count);
                foreach (DataPoint point in chart.Series[i])
                {
                    Console.WriteLine("{0}\t{1}\t{2}", point.XValue, point.YValue, point.ToolTip);
                }
            }
            PluginHost.Close(app);
        }
    }
}
