using System;

namespace synoRix
{
    /// <summary>
    /// Operating system facts for the coms log header, read from Environment on every platform.
    /// </summary>
    public static class OSVersionInfo
    {
        public enum SoftwareArchitecture { Unknown, Bit32, Bit64 }

        public static string Name { get { return Environment.OSVersion.Platform.ToString(); } }

        public static string Edition { get { return Environment.OSVersion.VersionString; } }

        public static string ServicePack { get { return Environment.OSVersion.ServicePack ?? ""; } }

        public static Version Version { get { return Environment.OSVersion.Version; } }

        public static SoftwareArchitecture OSBits
        {
            get { return Environment.Is64BitOperatingSystem ? SoftwareArchitecture.Bit64 : SoftwareArchitecture.Bit32; }
        }
    }
}
