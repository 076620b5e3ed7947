/*
 * When the global IsSapTest flag is true, the TestObjUtils test run executes during startup before
 * StartAsync returns, and the object is disposed afterwards. Stopping does nothing.
 */
using Microsoft.Extensions.Hosting;
using WmsMobileServe.RunningTest;
using WmsMobileServe.Utils;

namespace WmsMobileServe.AppRunning;

public partial class HostService : IHostedService {
    public Task StartAsync(CancellationToken cancellationToken) {
        if (Config.GlobalConfig().IsSapTest == true) {
            using TestObjUtils testObjUtils = new TestObjUtils();
            testObjUtils.Run();
        }
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken) {
        return Task.CompletedTask;
    }
}
