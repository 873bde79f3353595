// Stand-in for the Windows Script Host's object model (IWshRuntimeLibrary): that is a COM server
// only Windows has, and no package serves it. It holds only what Program.cs calls, and finds the
// special folders under the user's roaming application data, as Windows lays them out.
using System;
using System.Collections.Generic;
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public WshSpecialFolders SpecialFolders { get; } = new WshSpecialFolders();
    }

    public class WshSpecialFolders
    {
        private static readonly Dictionary<string, string> underApplicationData = new Dictionary<string, string>
        {
            { "SendTo", Path.Combine("Microsoft", "Windows", "SendTo") },
            { "Programs", Path.Combine("Microsoft", "Windows", "Start Menu", "Programs") },
        };

        public object Item(object name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), underApplicationData[(string)name]);
        }
    }
}
