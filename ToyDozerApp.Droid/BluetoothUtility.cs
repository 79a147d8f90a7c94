/*
 * Checks the device's Bluetooth adapter, asks the user to turn it on through the system prompt,
 * and stores a numeric device id and the last connection Guid in small text files under the app's
 * documents folder. The enable prompt is asynchronous. ShowEnablePrompt registers the instance in
 * the static CallbackInstance, starts the system activity, and waits on a TaskCompletionSource.
 * ActivityResultReceived completes that source when it is called with the matching request code.
 * Each Get method returns null when its file is missing or its text does not parse, and each Save
 * method overwrites its file and returns false on an IOException.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Xamarin.Forms;
using Portable.Common.Communication.Bluetooth;

namespace ToyDozerApp.Droid 
{
    [Serializable]
    public class BluetoothUtility : IBluetoothUtility
    {

        private const string DeviceIdFilename = "device_id.txt";
        private const string LastConnectionFilename = "last_connection.txt";

        /// <summary>
        /// Request code passed to StartActivityForResult; ActivityResultReceived ignores results
        /// that carry any other code.
        /// </summary>
        public const int REQUEST_ENABLE_BT = 1;
        private TaskCompletionSource<bool> _enableActivitySource;
        /// <summary>
        /// Static so the static activity-result callback can reach the instance that is waiting.
        /// ShowEnablePrompt sets it and clears it again after the prompt completes.
        /// </summary>
        public static BluetoothUtility CallbackInstance;

        public bool IsEnabled()
        {
            var adapter = BluetoothAdapter.DefaultAdapter;    
            return adapter != null && adapter.IsEnabled;
        }

        /// <summary>
        /// Completes the pending prompt with true only when the result is Result.Ok, and does
        /// nothing if no instance is registered. Because it uses TrySetResult, a second result
        /// after completion is ignored instead of throwing.
        /// </summary>
        public static void ActivityResultReceived(int requestCode, Result resultCode)
        {
            if (CallbackInstance != null)
            {
                if (requestCode == REQUEST_ENABLE_BT)
                {
                    CallbackInstance._enableActivitySource.TrySetResult(resultCode == Result.Ok);
                }
            }
        }

        /// <summary>
        /// Returns false without prompting when the device has no Bluetooth adapter or when the
        /// Forms context is not an Activity.
        /// </summary>
        public async Task<bool> ShowEnablePrompt()
        {
            if (BluetoothAdapter.DefaultAdapter != null)
            {
                CallbackInstance = this;

                var enableIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
                var activity = Forms.Context as Activity;
                if (activity != null)
                {
                    _enableActivitySource = new TaskCompletionSource<bool>();
                    activity.StartActivityForResult(enableIntent, REQUEST_ENABLE_BT);
                    // Suspends until ActivityResultReceived sets the result; if that is never
                    // called with this request code, the task never finishes.
                    await _enableActivitySource.Task;

                    CallbackInstance = null;
                    // The task has already completed at the await, so Result returns the stored
                    // value without blocking.
                    return _enableActivitySource.Task.Result;
                }
            }

            return false;
        }

        public ulong? GetDeviceId()
        {
            ulong? deviceId = null;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            path = Path.Combine(path, DeviceIdFilename);
            if (File.Exists(path))
            {
                ulong id;
                using (var reader = new StreamReader(path))
                {
                    // Trim removes the trailing line break that SaveDeviceId writes with
                    // WriteLine, so a file holding 42 and a newline parses to 42.
                    if (ulong.TryParse(reader.ReadToEnd().Trim(), out id))
                    {
                        deviceId = id;
                    }
                }
            }
            return deviceId;
        }

        public bool SaveDeviceId(ulong deviceId)
        {
            bool success = false;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            path = Path.Combine(path, DeviceIdFilename);
            try
            {
                // StreamWriter truncates an existing file, so only the most recently saved id is
                // kept.
                using (var sw = new StreamWriter(path))
                {
                    sw.WriteLine(deviceId);
                    success = true;
                }
            }
            catch(IOException){
                success = false;
            }
            return success;
        }
        public Guid? GetLastConnectionId()
        {
            Guid? connectionId = null;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            path = Path.Combine(path, LastConnectionFilename);
            if (File.Exists(path))
            {
                Guid id;
                using (var reader = new StreamReader(path))
                {
                    if (Guid.TryParse(reader.ReadToEnd().Trim(), out id))
                    {
                        connectionId = id;
                    }
                }
            }
            return connectionId;
        }

        public bool SaveConnectionId(Guid connectionId)
        {
            bool success = false;
            string path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            path = Path.Combine(path, LastConnectionFilename);
            try
            {
                using (var sw = new StreamWriter(path))
                {
                    // The "N" format writes 32 hex digits without hyphens, a form that
                    // Guid.TryParse in GetLastConnectionId accepts.
                    sw.WriteLine(connectionId.ToString("N"));
                    sw.Flush();
                    sw.Close();
                    success = true;
                }
            }
            catch(IOException){
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Overwrites a stored non-default id with default(Guid) instead of deleting the file, so a
        /// later GetLastConnectionId returns default(Guid) rather than null.
        /// </summary>
        public void ClearConnectionID()
        {
            var id = GetLastConnectionId();
            if (id != null && id != default(Guid)) 
            {
                SaveConnectionId(default(Guid));
            }
        }
    }
}
