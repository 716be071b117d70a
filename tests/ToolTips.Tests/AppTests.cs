/*
 * Runs the application through the plug-in host and checks two things. Startup must show MainPage
 * with a chart of three bound series whose tooltips are currency strings. An exception thrown from
 * a queued call must be handled and reported to the page as a single line of script.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Tooltips;
using Xunit;

namespace ToolTips.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartShowsMainPageWithThreeBoundSeries()
        {
            CultureInfo enUS = new CultureInfo("en-US");
            // The tooltips use the current culture, so it is fixed to match the en-US text they
            // are compared with; for example, 1234 gives $1,234 with C0.
            CultureInfo.CurrentCulture = enUS;
            App app = new App();
            PluginHost.Start(app);

            MainPage page = Assert.IsType<MainPage>(app.RootVisual);
            RadChart chart = (RadChart)page.FindName("RadChart1");
            Assert.Equal(3, chart.Series.Count);
            // Series i must keep every Y value between lowest[i] and highest[i], and its X values
            // must run 0 through 99 in order.
            double[] lowest = { 100, 2000, 4000 };
            double[] highest = { 2999, 4999, 9999 };
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(Enumerable.Range(0, 100).Select(x => (double)x), chart.Series[i].Select(point => point.XValue));
                foreach (DataPoint point in chart.Series[i])
                {
                    Assert.InRange(point.YValue, lowest[i], highest[i]);
                    Assert.Equal(point.YValue.ToString("C0", enUS), point.ToolTip);
                }
            }
            PluginHost.Close(app);
        }

        [Fact]
        public void UnhandledErrorIsHandledAndReportedToThePage()
        {
            // HtmlWindow.Eval writes the script to standard error, so it is captured here and
            // restored in finally even if Start throws.
            TextWriter standardError = Console.Error;
            StringWriter error = new StringWriter();
            Console.SetError(error);
            try
            {
                App app = new App();
                // This call is queued before Start queues the startup call, so it runs first,
                // ahead of Startup. Only the App constructor has run by then, so the handler that
                // marks it handled must already be attached.
                Deployment.Current.Dispatcher.BeginInvoke(() => { throw new InvalidOperationException("bad \"value\"\r\nnext\\path\nlast"); });
                // Start ends with the exception when the application leaves it unhandled.
                PluginHost.Start(app);
            }
            finally
            {
                Console.SetError(standardError);
            }

            string script = error.ToString();
            // Double quotes become single quotes, CRLF and LF each become the two characters \n,
            // and the backslash is doubled.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application bad 'value'\\nnext\\\\path\\nlast", script);
            Assert.EndsWith("\");" + Environment.NewLine, script);
            // The stack trace's line breaks are escaped too, so the script is one line.
            Assert.DoesNotContain("\n", script.Substring(0, script.Length - Environment.NewLine.Length));
            // Exactly one script is written for the one exception.
            Assert.Single(Regex.Matches(script, "throw new Error").Cast<Match>());
        }
    }
}
