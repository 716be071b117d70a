// Stand-in for the chart control library: it draws nothing, but binds each series mapping to
// ItemsSource, and the series and their points can be read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : FrameworkElement
    {
        private IEnumerable itemsSource;

        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        // One series a mapping, bound when ItemsSource is set.
        public List<DataSeries> Series { get; } = new List<DataSeries>();

        public IEnumerable ItemsSource
        {
            get
            {
                return this.itemsSource;
            }
            set
            {
                this.itemsSource = value;
                this.Series.Clear();
                foreach (SeriesMapping mapping in this.SeriesMappings)
                {
                    this.Series.Add(mapping.Bind(value));
                }
            }
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember
    {
        XValue,
        YValue
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            this.FieldName = fieldName;
            this.DataPointMember = dataPointMember;
        }

        public string FieldName { get; set; }

        public DataPointMember DataPointMember { get; set; }
    }

    public abstract class SeriesDefinition
    {
        public bool ShowItemToolTips { get; set; }

        public string ItemToolTipFormat { get; set; }
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
    }

    public class SeriesMapping
    {
        // #X and #Y stand for the point's values, each with an optional {format}.
        private static readonly Regex ToolTipToken = new Regex(@"#([XY])(?:\{([^}]*)\})?");

        public SeriesDefinition SeriesDefinition { get; set; }

        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();

        internal DataSeries Bind(IEnumerable items)
        {
            DataSeries series = new DataSeries();
            foreach (object item in items)
            {
                DataPoint point = new DataPoint();
                foreach (ItemMapping itemMapping in this.ItemMappings)
                {
                    PropertyInfo property = item.GetType().GetProperty(itemMapping.FieldName);
                    if (property == null)
                    {
                        throw new InvalidOperationException(item.GetType().Name + " has no property " + itemMapping.FieldName + ".");
                    }
                    double value = Convert.ToDouble(property.GetValue(item, null), CultureInfo.InvariantCulture);
                    if (itemMapping.DataPointMember == DataPointMember.XValue)
                    {
                        point.XValue = value;
                    }
                    else
                    {
                        point.YValue = value;
                    }
                }
                if (this.SeriesDefinition.ShowItemToolTips)
                {
                    point.ToolTip = SeriesMapping.ToolTipToken.Replace(this.SeriesDefinition.ItemToolTipFormat, match => (match.Groups[1].Value == "X" ? point.XValue : point.YValue).ToString(match.Groups[2].Value, CultureInfo.CurrentCulture));
                }
                series.Add(point);
            }
            return series;
        }
    }

    public class DataSeries : List<DataPoint>
    {
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double YValue { get; set; }

        public string ToolTip { get; set; }
    }
}
