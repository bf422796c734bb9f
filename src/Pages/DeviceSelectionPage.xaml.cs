/*
 * Loads a catalogue of devices from a JSON file, or from one built-in entry if that fails, and
 * lets the user pick one of them. Item clicks and radio-button events all end by setting
 * SelectedDevice. Its setter enables the Next button. Each device's IsSelected flag is kept so
 * that at most one device is marked. Next copies the choice into DeviceSelectionManager before
 * navigating to ComPortPage, so later pages read it from there and not from this page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Newtonsoft.Json;

namespace ModbusConfigurationUtility.Pages
{
    /// <summary>
    /// Only IsSelected raises PropertyChanged; the other properties are plain, so changing them
    /// after binding does not refresh the view.
    /// </summary>
    public class LoRaWANDevice : INotifyPropertyChanged
    {
        private bool _isSelected = false;

        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Taken as-is from JSON, so this can be null when an entry has no features.
        /// </summary>
        public List<DeviceFeature> Features { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // Raises the event even when the value is unchanged.
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class DeviceFeature
    {
        public string Name { get; set; }
        public string Color { get; set; }
    }

    /// <summary>
    /// Mirrors the root of the JSON file: an object whose Devices property holds the device array.
    /// </summary>
    public class DeviceListData
    {
        public List<LoRaWANDevice> Devices { get; set; }
    }

    // Static class to share device selection across pages
    public static class DeviceSelectionManager
    {
        /// <summary>
        /// Stays null until NextButton_Click runs, and then holds the same instance that sits in
        /// the page's Devices list.
        /// </summary>
        public static LoRaWANDevice SelectedDevice { get; set; }
    }

    public partial class DeviceSelectionPage : Page, INotifyPropertyChanged
    {
        private ObservableCollection<LoRaWANDevice> _devices;
        private LoRaWANDevice _selectedDevice;

        public ObservableCollection<LoRaWANDevice> Devices
        {
            get { return _devices; }
            set
            {
                _devices = value;
                OnPropertyChanged(nameof(Devices));
            }
        }

        public LoRaWANDevice SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                _selectedDevice = value;
                OnPropertyChanged(nameof(SelectedDevice));
                // Keeps the Next button in step with every assignment, including the null set by
                // RadioButton_Unchecked.
                UpdateNextButtonState();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public DeviceSelectionPage()
        {
            InitializeComponent();
            InitializeDevices();
            // Set after the devices are loaded, so bindings see the filled collection when they
            // are first evaluated.
            this.DataContext = this;
        }

        private void InitializeDevices()
        {
            try
            {
                // Try multiple paths to find the JSON file
                string[] possiblePaths = {
                    @"Data\lorawan_devices.json",
                    "lorawan_devices.json",                                          // Current directory
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "lorawan_devices.json"), // Data subfolder
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lorawan_devices.json")          // Root directory
                };

                string jsonContent = null;

                foreach (string path in possiblePaths)
                {
                    if (File.Exists(path))
                    {
                        jsonContent = File.ReadAllText(path);
                        break;
                    }
                }

                if (jsonContent != null)
                {
                    var deviceListData = JsonConvert.DeserializeObject<DeviceListData>(jsonContent);
                    // If the file parses to null or has no Devices array, this line throws, and
                    // the catch below falls back to the default device.
                    Devices = new ObservableCollection<LoRaWANDevice>(deviceListData.Devices);
                }
                else
                {
                    // Fallback to default device if JSON not found
                    LoadDefaultDevices();
                }
            }
            catch (Exception ex)
            {
                // Also reached on unreadable files and malformed JSON; the user is warned, but the
                // page still gets a usable list.
                MessageBox.Show($"Error loading device data: {ex.Message}\n\nUsing default devices.",
                              "Data Loading Error", MessageBoxButton.OK, MessageBoxImage.Warning);
                LoadDefaultDevices();
            }
        }

        /// <summary>
        /// Replaces the whole collection with a single device, so any earlier selection state is
        /// discarded.
        /// </summary>
        private void LoadDefaultDevices()
        {
            Devices = new ObservableCollection<LoRaWANDevice>
            {
                new LoRaWANDevice
                {
                    Id = "RAK7431",
                    Name = "RAK Node - RAK7431",
                    Description = "LoRaWAN RS485 Bridge that enables Modbus RTU over LoRaWAN. Ideal for connecting existing Modbus devices to LoRaWAN networks for remote monitoring and control.",
                    Features = new List<DeviceFeature>
                    {
                        new DeviceFeature { Name = "Modbus RTU", Color = "#28A745" },
                        new DeviceFeature { Name = "RS485 Bridge", Color = "#17A2B8" },
                        new DeviceFeature { Name = "LoRaWAN", Color = "#6F42C1" }
                    }
                }
            };
        }

        private void DeviceItem_Click(object sender, MouseButtonEventArgs e)
        {
            // The device comes from the element's Tag; clicks on elements without a device Tag are
            // ignored.
            if (sender is FrameworkElement element && element.Tag is LoRaWANDevice device)
            {
                // Clear all selections
                foreach (var d in Devices)
                {
                    // Clearing every flag before setting the clicked one keeps the selection to
                    // exactly one device.
                    d.IsSelected = false;
                }

                // Select the clicked device
                device.IsSelected = true;
                SelectedDevice = device;
            }
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Unlike DeviceItem_Click, this leaves the checked device's own flag untouched and
            // clears only the others.
            if (sender is FrameworkElement element && element.Tag is LoRaWANDevice device)
            {
                // Clear all other selections
                foreach (var d in Devices.Where(d => d != device))
                {
                    d.IsSelected = false;
                }

                // Assigned after the loop, so if clearing an old flag leads RadioButton_Unchecked
                // to null SelectedDevice, the new device still ends up selected.
                SelectedDevice = device;
            }
        }

        private void RadioButton_Unchecked(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement element && element.Tag is LoRaWANDevice device)
            {
                // Clears the selection only when the unchecked device is the current one, so
                // unchecking a stale device cannot wipe a newer choice.
                if (SelectedDevice == device)
                {
                    SelectedDevice = null;
                }
            }
        }

        private void UpdateNextButtonState()
        {
            // Next stays disabled whenever nothing is selected.
            NextButton.IsEnabled = SelectedDevice != null;
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            // The window closes only if the host is a LoRaWANNodeWindow; any other host leaves
            // this a no-op.
            var parentWindow = Window.GetWindow(this) as LoRaWANNodeWindow;
            parentWindow?.Close();
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedDevice != null)
            {
                try
                {
                    // Store selected device in the static manager
                    DeviceSelectionManager.SelectedDevice = SelectedDevice;

                    // Navigate to next page
                    var comPortPage = new ComPortPage();
                    // NavigationService is null when the page is not hosted in a navigation
                    // container, and the resulting exception is reported by the catch below.
                    this.NavigationService.Navigate(comPortPage);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Navigation error: {ex.Message}", "Navigation Error",
                                  MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                // Guard for when the click arrives with no device selected.
                MessageBox.Show("Please select a device before proceeding.", "No Device Selected",
                              MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
    }
}
