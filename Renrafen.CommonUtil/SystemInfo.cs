using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 本机系统信息（内存以 G 为单位），读不到的项为 0
    /// </summary>
    public class SystemInfo
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct MEMORYSTATUSEX
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll")]
        private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX buffer);

        private const double GB = 1024.0 * 1024 * 1024;

        public void GetMemoryInfo(ref double phyMemFree, ref double phyMemAllSize, ref double phyMemUsed, ref double virMemFree)
        {
            try
            {
                MEMORYSTATUSEX status = new MEMORYSTATUSEX();
                status.dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
                if (GlobalMemoryStatusEx(ref status))
                {
                    phyMemFree = status.ullAvailPhys / GB;
                    phyMemAllSize = status.ullTotalPhys / GB;
                    phyMemUsed = (status.ullTotalPhys - status.ullAvailPhys) / GB;
                    virMemFree = status.ullAvailVirtual / GB;
                }
            }
            catch (Exception)
            {
            }
        }

        public void GetCpuInfo(ref int cpuHZ, ref int cpuCount, ref int cpuRate)
        {
            cpuCount = Environment.ProcessorCount;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0"))
                {
                    if (key != null)
                    {
                        cpuHZ = DataConvert.ToInt(key.GetValue("~MHz"));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public string GetOpertatingSystemName()
        {
            return Environment.OSVersion.ToString();
        }
    }
}
