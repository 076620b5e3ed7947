/*
 * Lifecycle hooks of the hosted service. Each one only prints a console line and completes at
 * once. The host calls StartingAsync, StartAsync and StartedAsync in that order, and on shutdown
 * StoppingAsync, StopAsync and StoppedAsync.
 */
using Microsoft.Extensions.Hosting;
using WmsMobileServe.Utils;

namespace WmsMobileServe.AppRunning;

public partial class HostService : IHostedLifecycleService {
    public Task StartedAsync(CancellationToken cancellationToken) {
        ConsoleUtils.WriteLine("开始[启动]应用程序", ConsoleColor.Green);
        return Task.CompletedTask;
    }

    public Task StartingAsync(CancellationToken cancellationToken) {
        ConsoleUtils.WriteLine("启动[启动]应用程序", ConsoleColor.Green);
        return Task.CompletedTask;
    }

    public Task StoppedAsync(CancellationToken cancellationToken) {
        ConsoleUtils.WriteLine("停止[停止]应用程序");
        return Task.CompletedTask;
    }

    public Task StoppingAsync(CancellationToken cancellationToken) {
        ConsoleUtils.WriteLine("开始[停止]应用程序");
        return Task.CompletedTask;
    }
}
