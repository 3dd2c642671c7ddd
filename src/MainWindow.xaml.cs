/*
 * Fills a grid with 88 sample employee records, gives each row alternating cell colours, and hides
 * one checkbox cell per row for some departments. The constructor builds the list, assigns it as
 * the grid's ItemsSource, and then calls the styling pass, so the styling can see rows built from
 * the bound items. The cell-presenter handler works separately, one cell at a time. It reads the
 * Employee behind the cell's row and sets the visibility of that cell's checkbox. Employee is the
 * plain record type the grid is bound to, and its Department value is the only field the window's
 * own logic reads.
 */
using C1.WPF.DataGrid;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Test
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Backing list for the grid, filled entirely in the constructor before it is bound.
        /// List&lt;T&gt; raises no collection-change notification, so items added or removed after
        /// ItemsSource is set would not show in the grid unless it is bound again.
        /// </summary>
        List<Employee> emp = new List<Employee>();
        /// <summary>
        /// The order of the steps matters. InitializeComponent creates the c1DataGrid field from
        /// the markup. The list must be complete before it becomes the ItemsSource. DataGridStyling
        /// runs last because it can only style rows that already exist.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();            
            // First block of eight employees, IDs 101 to 108. Each department later decides which
            // checkbox cell is hidden. Carter's department, R&D, is not one of the four that the
            // cell handler checks, so all of his checkboxes stay visible.
            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US",  IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK",  IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US",IsActive =  true, NoAccess = false, Limited = false, Full= false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan",  IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India",  IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK",  IsActive = false, NoAccess = true, Limited = true, Full = true });

            // The same eight records are added again here and in each later block, eleven blocks
            // in all. That gives 88 rows in which every ID appears eleven times. Each call creates
            // a new Employee, so rows that share an ID are still separate objects, and nothing in
            // this window looks rows up by ID.
            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });

            emp.Add(new Employee { ID = 101, Name = "Alan", Department = "Dev Tools", Location = "US", IsActive = true, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 102, Name = "Brian", Department = "Development", Location = "UK", IsActive = false, NoAccess = true, Limited = false, Full = false });
            emp.Add(new Employee { ID = 103, Name = "Carter", Department = "R&D", Location = "US", IsActive = true, NoAccess = false, Limited = false, Full = false });
            emp.Add(new Employee { ID = 104, Name = "Dana", Department = "HR", Location = "Japan", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 105, Name = "Elias", Department = "Accounts", Location = "India", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 106, Name = "Fiona", Department = "HR", Location = "India", IsActive = true, NoAccess = false, Limited = false, Full = true });
            emp.Add(new Employee { ID = 107, Name = "Grant", Department = "Dev Tools", Location = "US", IsActive = false, NoAccess = true, Limited = true, Full = true });
            emp.Add(new Employee { ID = 108, Name = "Hugo", Department = "Dev Tools", Location = "UK", IsActive = false, NoAccess = true, Limited = true, Full = true });
            // The grid is bound only after all 88 items are added. DataGridStyling then reads the
            // rows the grid builds from this list.
            c1DataGrid.ItemsSource = emp;
            // This call must come after the ItemsSource assignment. If it ran earlier, Rows.Count
            // would be zero and the loop would style nothing.
            DataGridStyling();
        }
        /// <summary>
        /// Colours rows by their index. Even rows (0, 2, 4 ...) get indigo cells and odd rows get
        /// indian red, both with white text. With 88 rows that makes 44 of each, and the last row,
        /// 87, is odd and so indian red. The only caller is the constructor, so colours are set
        /// once, by each row's position at load time.
        /// </summary>
        private void DataGridStyling()
        {
            // Rows are visited in their current order from index 0, and the parity of i alone
            // picks the colour. If the bound list is empty, Rows.Count is zero and the method does
            // nothing.
            for (int i = 0; i < c1DataGrid.Rows.Count; i++)
            {
                // A new Style targeting DataGridCellPresenter is made for each row and gets
                // exactly two setters, background and foreground, so no two rows share a Style
                // object.
                Style style = new Style(typeof(DataGridCellPresenter));
                // Worked example: i = 3 gives 3 % 2 = 1, so row 3 takes the else branch and gets
                // indian red, while i = 4 gives 0 and gets indigo.
                if (i % 2 == 0)
                {
                    style.Setters.Add(new Setter(DataGridCellPresenter.BackgroundProperty, Brushes.Indigo));
                    style.Setters.Add(new Setter(DataGridCellPresenter.ForegroundProperty, Brushes.White));
                }
                else
                {
                    // The foreground is white in both branches, so the background is the only
                    // thing that differs between even and odd rows.
                    style.Setters.Add(new Setter(DataGridCellPresenter.BackgroundProperty, Brushes.IndianRed));
                    style.Setters.Add(new Setter(DataGridCellPresenter.ForegroundProperty, Brushes.White));
                }
                // Any CellStyle the row already had is replaced, not merged. The checkbox cells in
                // the row get this style too, and the cell handler changes only their checkbox's
                // Visibility.
                c1DataGrid.Rows[i].CellStyle = style;
            }
        }

        /// <summary>
        /// Runs for each cell presenter as the grid loads it, and hides the checkbox in one column
        /// for four departments. Only Visibility is set here: the grid may hand a presenter that
        /// has shown another row, so each checkbox is made visible before it may be hidden.
        /// </summary>
        private void C1DataGrid_LoadedCellPresenter(object sender, DataGridCellEventArgs e)
        {
            // Only presenters whose content is currently a CheckBox are handled. Text cells and
            // presenters with no content pass through unchanged, so they never have their
            // visibility touched.
            if (e.Cell.Presenter.Content != null && e.Cell.Presenter.Content is CheckBox)
            {
                // The as-cast cannot give null here, because the condition above has already shown
                // that Content is a CheckBox.
                CheckBox c = e.Cell.Presenter.Content as CheckBox;
                // Example: a checkbox hidden at index 5 for a Dev Tools row, now shown for an HR
                // row, is set visible here. It stays visible, because HR hides only index 4.
                c.Visibility = System.Windows.Visibility.Visible;
                // The four department tests are separate ifs, not else-if, but the strings all
                // differ, so at most one can match a row. Matching is exact and case-sensitive, so
                // "HR" hides a cell and "hr" would not. Alan, Grant and Hugo are Dev Tools, so
                // three rows in every block of eight lose their index-5 checkbox while keeping the
                // others.
                if ((e.Cell.Row.DataItem as Employee).Department == "Dev Tools")
                {
                    // The column is chosen by Column.Index, not by name, so reordering or
                    // inserting columns changes which checkbox is hidden. Each department maps to
                    // one index: Dev Tools 5, HR 4, Accounts 6, Development 7.
                    if (e.Cell.Column.Index == 5)
                        c.Visibility = System.Windows.Visibility.Hidden;
                }
                // Dana and Fiona are the HR rows. For Fiona, the cell at index 4 is hidden, and
                // her checkboxes at indexes 5, 6 and 7 stay visible from the reset above.
                if ((e.Cell.Row.DataItem as Employee).Department == "HR")
                {
                    if (e.Cell.Column.Index == 4)
                        c.Visibility = System.Windows.Visibility.Hidden;
                }
                // Elias is the only Accounts employee, so in each of the eleven blocks exactly one
                // row loses its index-6 checkbox.
                if ((e.Cell.Row.DataItem as Employee).Department == "Accounts")
                {
                    if (e.Cell.Column.Index == 6)
                        c.Visibility = System.Windows.Visibility.Hidden;
                }
                // "Development" is compared as a whole string, so it never matches "Dev Tools" and
                // the reverse is also true. Brian is the only row matched here, once per block.
                if ((e.Cell.Row.DataItem as Employee).Department == "Development")
                {
                    if (e.Cell.Column.Index == 7)
                        c.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }
    }
    /// <summary>
    /// Plain data class that the grid is bound to. It does not implement INotifyPropertyChanged, so
    /// if code changes a property after binding, the displayed cell does not refresh.
    /// </summary>
    public class Employee
    {
        /// <summary>
        /// IDs are not unique in the sample data: each value from 101 to 108 appears eleven times.
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Compared as an exact string in C1DataGrid_LoadedCellPresenter. Any value outside the
        /// four names checked there, such as "R&amp;D" or null, leaves all of that row's checkboxes
        /// visible.
        /// </summary>
        public string Department { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// The four bool properties default to false when not set. Every sample record sets all
        /// four explicitly, so none depends on that default.
        /// </summary>
        public bool IsActive { get; set; }
        public bool NoAccess { get; set; }
        public bool Limited { get; set; }
        public bool Full { get; set; }
    }
}
