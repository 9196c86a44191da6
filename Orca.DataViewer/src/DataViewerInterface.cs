/*
 * A WinForms window that opens a configuration database with its vendor file through
 * OprConfigManager and a data database through SqliteProxy, then fills a read-only grid with one
 * configuration list or one channel's readings. Every view change passes through the view
 * selector: when it shows another view, ShowView and ShowReadings only select the new one and
 * return, and the SelectedIndexChanged handler calls ShowView again to do the loading. The File
 * and Tools menus gather paths and a time range with dialogs, and all warnings go through the
 * overridable ShowMessage.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Orca.DataViewer
{
    /// <summary>
    /// The viewer's main window: opens a configuration database with its vendor configuration and
    /// a data database, shows their contents in a grid and generates test readings.
    /// </summary>
    public class DataViewerInterface : Form
    {
        /// <summary>
        /// The view names serve both as the selector's items and as the keys ShowView switches on,
        /// so renaming one changes both.
        /// </summary>
        public const string Channels = "Channels";
        public const string Groups = "Groups";
        public const string Users = "Users";
        public const string MeasurementUnits = "Measurement units";
        public const string ProcessBatches = "Process batches";
        public const string ConfigItems = "Config items";
        public const string Readings = "Readings";

        /// <summary>
        /// Shared by the pickers and the SQL parameters of ShowReadings; the zero-padded,
        /// year-first layout sorts as text in time order, and dropping fractions of a second makes
        /// both ends of a range whole seconds.
        /// </summary>
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private const string FileFilter = "Orca databases (*.odbf)|*.odbf|All files (*.*)|*.*";

        private readonly ComboBox _viewSelector = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        /// <summary>
        /// Any whole number from 0 to int.MaxValue; ShowReadings writes its channelId here, so an
        /// id outside that range makes the NumericUpDown throw.
        /// </summary>
        private readonly NumericUpDown _channelId = new NumericUpDown { Minimum = 0, Maximum = int.MaxValue, Value = 1, Width = 70 };
        private readonly DateTimePicker _from = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = DateFormat, Width = 160 };
        private readonly DateTimePicker _to = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = DateFormat, Width = 160 };
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly ToolStripStatusLabel _configStatus = new ToolStripStatusLabel("Configuration: -");
        private readonly ToolStripStatusLabel _dataStatus = new ToolStripStatusLabel("Data: -");

        public DataViewerInterface()
        {
            Text = "Orca Data Viewer";
            ClientSize = new Size(900, 600);

            var menu = new MenuStrip();
            var fileMenu = new ToolStripMenuItem("&File");
            fileMenu.DropDownItems.Add("Open &configuration...", null, (s, e) => AskForConfiguration());
            fileMenu.DropDownItems.Add("Open &data...", null, (s, e) => AskForData());
            fileMenu.DropDownItems.Add(new ToolStripSeparator());
            fileMenu.DropDownItems.Add("E&xit", null, (s, e) => Close());
            var toolsMenu = new ToolStripMenuItem("&Tools");
            toolsMenu.DropDownItems.Add("&Generate test data...", null, (s, e) => AskForTestData());
            menu.Items.AddRange(new ToolStripItem[] { fileMenu, toolsMenu });

            _viewSelector.Items.AddRange(new object[] { Channels, Groups, Users, MeasurementUnits, ProcessBatches, ConfigItems, Readings });
            _viewSelector.SelectedIndexChanged += (s, e) => ShowView((string)_viewSelector.SelectedItem);
            _to.Value = DateTime.Now;
            // The readings range starts as the hour up to the moment the window is built.
            _from.Value = _to.Value.AddHours(-1);
            var showButton = new Button { Text = "Show", AutoSize = true };
            // Reloads the selected view without changing it; before any selection it passes null,
            // which matches no view, so at most the missing-configuration warning appears.
            showButton.Click += (s, e) => ShowView((string)_viewSelector.SelectedItem);

            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(3) };
            bar.Controls.AddRange(new Control[]
            {
                new Label { Text = "Show:", AutoSize = true, Anchor = AnchorStyles.Left }, _viewSelector,
                new Label { Text = "Channel:", AutoSize = true, Anchor = AnchorStyles.Left }, _channelId,
                new Label { Text = "From:", AutoSize = true, Anchor = AnchorStyles.Left }, _from,
                new Label { Text = "To:", AutoSize = true, Anchor = AnchorStyles.Left }, _to,
                showButton
            });

            var statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { _configStatus, _dataStatus });

            // Docking handles the controls added later first, so the status strip and the menu,
            // then the bar below the menu, take their edges before the grid, added first, fills
            // what is left.
            Controls.Add(_grid);
            Controls.Add(bar);
            Controls.Add(menu);
            Controls.Add(statusStrip);
            MainMenuStrip = menu;
        }

        /// <summary>
        /// The open configuration, or null.
        /// </summary>
        public OprConfigManager ConfigManager { get; private set; }

        /// <summary>
        /// The open data file, or null.
        /// </summary>
        public SqliteProxy DataProxy { get; private set; }

        /// <summary>
        /// What the grid shows: a list of the configuration or a table of readings.
        /// </summary>
        public object GridContent
        {
            get { return _grid.DataSource; }
        }

        /// <summary>
        /// Opens a configuration database (OprConfig.odbf) with its vendor configuration
        /// (OprDefConfig.odbf), which holds the device's slots.
        /// </summary>
        public bool OpenConfiguration(string configFile, string vendorConfigFile)
        {
            if (!File.Exists(configFile) || !File.Exists(vendorConfigFile))
            {
                // Names the configuration file when it is missing, even if both are, and names the
                // vendor file only when the configuration file exists.
                ShowMessage("File not found: " + (File.Exists(configFile) ? vendorConfigFile : configFile));
                return false;
            }

            // Replaces any configuration opened before; the vendor path goes both to the manager
            // and to the DbSerializer handed to it.
            ConfigManager = new OprConfigManager(configFile, vendorConfigFile, new DbSerializer(vendorConfigFile));
            _configStatus.Text = "Configuration: " + configFile;
            // Switching to Channels goes through the selector, so a grid that was showing readings
            // turns into the channel list.
            ShowView(Channels);
            return true;
        }

        /// <summary>
        /// Opens a data database (OprData.odbf) that holds the channels' readings.
        /// </summary>
        public bool OpenData(string dataFile)
        {
            if (!File.Exists(dataFile))
            {
                ShowMessage("File not found: " + dataFile);
                return false;
            }

            // The grid is not refreshed here; readings appear on the next Show or the next
            // selection of Readings.
            DataProxy = new SqliteProxy(dataFile);
            _dataStatus.Text = "Data: " + dataFile;
            return true;
        }

        /// <summary>
        /// Shows one of the lists of the open configuration, or the readings of the chosen channel
        /// between the chosen times.
        /// </summary>
        public void ShowView(string view)
        {
            // First pass: selecting the item raises SelectedIndexChanged, whose handler calls
            // ShowView again with the same view, and that second pass does the work; returning
            // here keeps the load from running twice.
            if (_viewSelector.SelectedItem as string != view)
            {
                _viewSelector.SelectedItem = view;
                return;
            }

            // Readings need only the data file, so they are handled before the configuration
            // check.
            if (view == Readings)
            {
                ShowReadings((long)_channelId.Value, _from.Value, _to.Value);
                return;
            }

            if (ConfigManager == null)
            {
                ShowMessage("Open a configuration first (File > Open configuration...).");
                return;
            }

            // A read that throws shows its message and leaves the grid with its previous content.
            try
            {
                switch (view)
                {
                    case Channels: _grid.DataSource = ConfigManager.GetChannels(); break;
                    case Groups: _grid.DataSource = ConfigManager.GetGroups(); break;
                    case Users: _grid.DataSource = ConfigManager.GetUsers(); break;
                    case MeasurementUnits: _grid.DataSource = ConfigManager.GetMeasurementUnits(); break;
                    case ProcessBatches: _grid.DataSource = ConfigManager.GetProcessBatches(); break;
                    case ConfigItems: _grid.DataSource = ConfigManager.GetConfigItems(); break;
                }
            }
            catch (Exception ex)
            {
                // For example: "Cannot read process batches: " followed by the exception text.
                ShowMessage("Cannot read " + view.ToLowerInvariant() + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the rows of ChannelData of one channel between two times, both included.
        /// </summary>
        public void ShowReadings(long channelId, DateTime from, DateTime to)
        {
            // The controls are set before the selector check because the re-entrant ShowView reads
            // the channel and times back from them; without this, the second pass would query the
            // old values.
            _channelId.Value = channelId;
            _from.Value = from;
            _to.Value = to;

            if (_viewSelector.SelectedItem as string != Readings)
            {
                _viewSelector.SelectedItem = Readings;
                return;
            }

            if (DataProxy == null)
            {
                ShowMessage("Open a data file first (File > Open data...).");
                return;
            }

            // BETWEEN includes both ends, so a row stamped exactly at from or to is shown; the
            // values are bound as parameters, and rows come back oldest first.
            var command = new SQLiteCommand("SELECT ChannelDataId, ChannelId, CreateDate, Value, Status FROM ChannelData " +
                "WHERE ChannelId = @ChannelId AND CreateDate BETWEEN @From AND @To ORDER BY CreateDate;");
            command.Parameters.AddWithValue("@ChannelId", channelId);
            command.Parameters.AddWithValue("@From", from.ToString(DateFormat, CultureInfo.InvariantCulture));
            command.Parameters.AddWithValue("@To", to.ToString(DateFormat, CultureInfo.InvariantCulture));

            // A null table is taken as a failed read, and the grid keeps what it showed.
            DataTable table = DataProxy.GetDataTable(command);
            if (table == null)
            {
                ShowMessage("Cannot read the readings of the data file.");
                return;
            }

            _grid.DataSource = table;
        }

        /// <summary>
        /// Writes a test reading a second for channels 1 to 8 between two times into the open data
        /// file.
        /// </summary>
        public void GenerateTestData(DateTime from, DateTime to)
        {
            if (DataProxy == null)
            {
                ShowMessage("Open a data file first (File > Open data...).");
                return;
            }

            // Equal times are rejected too, so the range is never empty.
            if (from >= to)
            {
                ShowMessage("The start must lie before the end.");
                return;
            }

            // The finally block restores the cursor even if generation throws; the exception still
            // leaves the method before ShowReadings runs.
            try
            {
                Cursor = Cursors.WaitCursor;
                DataProxy.GenerateTestData(from, to);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Shows the written range for the channel currently in the selector, and moves the
            // main From and To pickers to that range.
            ShowReadings((long)_channelId.Value, from, to);
        }

        /// <summary>
        /// Tells the user of a mistake.
        /// </summary>
        protected virtual void ShowMessage(string message)
        {
            // Every warning in the window passes through here, so an override changes how all of
            // them appear.
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static string AskForFile(string title, string fileName)
        {
            using (var dialog = new OpenFileDialog { Title = title, FileName = fileName, Filter = FileFilter })
            {
                // Null stands for a cancelled dialog; the callers then open nothing.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void AskForConfiguration()
        {
            string configFile = AskForFile("Open configuration (OprConfig.odbf)", "OprConfig.odbf");
            // The vendor dialog appears only after a configuration file is chosen; cancelling
            // either dialog leaves vendorConfigFile null.
            string vendorConfigFile = configFile == null ? null : AskForFile("Open vendor configuration (OprDefConfig.odbf)", "OprDefConfig.odbf");

            // Checking vendorConfigFile alone is enough, since it is null whenever configFile is.
            if (vendorConfigFile != null)
            {
                OpenConfiguration(configFile, vendorConfigFile);
            }
        }

        private void AskForData()
        {
            string dataFile = AskForFile("Open data (OprData.odbf)", "OprData.odbf");

            if (dataFile != null)
            {
                OpenData(dataFile);
            }
        }

        private void AskForTestData()
        {
            using (var dialog = new Form { Text = "Generate test data", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(300, 110), StartPosition = FormStartPosition.CenterParent })
            {
                // The dialog's pickers start from the main window's range.
                var from = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = DateFormat, Value = _from.Value, Location = new Point(60, 10), Width = 220 };
                var to = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = DateFormat, Value = _to.Value, Location = new Point(60, 40), Width = 220 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(120, 75) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(205, 75) };
                dialog.Controls.AddRange(new Control[]
                {
                    new Label { Text = "From:", Location = new Point(10, 14), AutoSize = true }, from,
                    new Label { Text = "To:", Location = new Point(10, 44), AutoSize = true }, to, ok, cancel
                });
                // Enter presses OK and Escape presses Cancel; each button's DialogResult closes
                // the modal dialog with that result.
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;

                // The picker values are read here, before the using block disposes the dialog and
                // its controls.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    GenerateTestData(from.Value, to.Value);
                }
            }
        }
    }
}
