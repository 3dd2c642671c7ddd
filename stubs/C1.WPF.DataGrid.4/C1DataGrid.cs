// Stand-in for ComponentOne's C1.WPF.DataGrid grid, which no package registry here serves.
// It holds only the members that src/ calls: a scrollable grid of cells under a header row,
// with columns generated from the items' public properties, one row per item, each row's
// CellStyle on its cell presenters, and LoadedCellPresenter raised as each data cell loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace C1.WPF.DataGrid
{
    /// <summary>
    /// Shows the items of ItemsSource as rows of cells: a CheckBox bound to the item for a bool
    /// property, the value as text for any other.
    /// </summary>
    public class C1DataGrid : ContentControl
    {
        readonly List<DataGridRow> rows = new List<DataGridRow>();
        IEnumerable itemsSource;

        public event EventHandler<DataGridCellEventArgs> LoadedCellPresenter;

        /// <summary>
        /// Rows in item order; filled as soon as ItemsSource is set.
        /// </summary>
        public IReadOnlyList<DataGridRow> Rows
        {
            get { return rows; }
        }

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                Generate();
            }
        }

        void Generate()
        {
            rows.Clear();
            Grid grid = new Grid();
            PropertyInfo[] properties = null;
            DataGridColumn[] columns = null;
            foreach (object item in itemsSource ?? new object[0])
            {
                if (properties == null)
                {
                    // Columns follow the first item's public properties in declared order.
                    properties = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .OrderBy(p => p.MetadataToken).ToArray();
                    columns = new DataGridColumn[properties.Length];
                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    for (int i = 0; i < properties.Length; i++)
                    {
                        columns[i] = new DataGridColumn { Index = i };
                        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                        Border header = new Border
                        {
                            Background = Brushes.Gainsboro,
                            Padding = new Thickness(4, 2, 4, 2),
                            Child = new TextBlock { Text = properties[i].Name, FontWeight = FontWeights.Bold }
                        };
                        Grid.SetColumn(header, i);
                        grid.Children.Add(header);
                    }
                }
                DataGridRow row = new DataGridRow { DataItem = item };
                rows.Add(row);
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                for (int i = 0; i < properties.Length; i++)
                {
                    DataGridCellPresenter presenter = new DataGridCellPresenter();
                    if (properties[i].PropertyType == typeof(bool))
                    {
                        CheckBox check = new CheckBox { HorizontalAlignment = HorizontalAlignment.Center };
                        check.SetBinding(ToggleButton.IsCheckedProperty, new Binding(properties[i].Name) { Source = item });
                        presenter.Content = check;
                    }
                    else
                    {
                        presenter.Content = Convert.ToString(properties[i].GetValue(item, null));
                    }
                    DataGridCell cell = new DataGridCell
                    {
                        Presenter = presenter,
                        Row = row,
                        Column = columns[i]
                    };
                    presenter.Loaded += (sender, e) => OnLoadedCellPresenter(cell);
                    Grid.SetRow(presenter, rows.Count);
                    Grid.SetColumn(presenter, i);
                    grid.Children.Add(presenter);
                }
            }
            Content = new ScrollViewer
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                Content = grid
            };
        }

        void OnLoadedCellPresenter(DataGridCell cell)
        {
            // The row's CellStyle is set after ItemsSource, so it is taken up as the cell loads.
            if (cell.Row.CellStyle != null)
                cell.Presenter.Style = cell.Row.CellStyle;
            if (LoadedCellPresenter != null)
                LoadedCellPresenter(this, new DataGridCellEventArgs { Cell = cell });
        }
    }

    public class DataGridRow
    {
        public object DataItem { get; internal set; }

        /// <summary>
        /// Style given to every cell presenter of this row.
        /// </summary>
        public Style CellStyle { get; set; }
    }

    public class DataGridColumn
    {
        public int Index { get; internal set; }
    }

    public class DataGridCell
    {
        public DataGridCellPresenter Presenter { get; internal set; }
        public DataGridRow Row { get; internal set; }
        public DataGridColumn Column { get; internal set; }
    }

    /// <summary>
    /// One cell on screen. Its template paints Background, which ContentControl's does not.
    /// </summary>
    public class DataGridCellPresenter : ContentControl
    {
        static readonly ControlTemplate CellTemplate = CreateTemplate();

        public DataGridCellPresenter()
        {
            Template = CellTemplate;
        }

        static ControlTemplate CreateTemplate()
        {
            FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(Border.PaddingProperty, new Thickness(4, 2, 4, 2));
            border.SetValue(Border.BorderBrushProperty, Brushes.LightGray);
            border.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 1, 1));
            border.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            ControlTemplate template = new ControlTemplate(typeof(DataGridCellPresenter)) { VisualTree = border };
            template.Seal();
            return template;
        }
    }

    public class DataGridCellEventArgs : EventArgs
    {
        public DataGridCell Cell { get; internal set; }
    }
}
