// Stand-in for the video management server's performance counters: loads in percent, sizes in megabytes, times in
// seconds.

namespace CentralServer
{
    public enum PerformanceItemTypes
    {
        SystemCPULoad,
        SystemMemoryLoad,
        SystemPhysMemTotal,
        SystemPhysMemAvailable,
        SystemDriveFreeSpace,
        ProcessUpTime,
        ProcessCPULoad,
        ProcessMemoryPrivateWorkingSet,
        ProcessMemoryWorkingSet,
        NetworkLoad,
        NetworkTransferRate,
    }
}
