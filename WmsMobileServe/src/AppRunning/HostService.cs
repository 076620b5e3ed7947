/*
 * Hooks into every stage of the generic host's start and stop lifecycle. Each stage returns a
 * completed task at once, so the host never waits on this service during startup or shutdown.
 */
using Microsoft.Extensions.Hosting;
using System.Threading;
using System.Threading.Tasks;

namespace WmsMobileServe.AppRunning
{
    /// <summary>
    /// 系统启动运行任务
    /// </summary>
    public class HostService : IHostedLifecycleService
    {
        public Task StartAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        public Task StartedAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// The host runs StartingAsync before any hosted service's StartAsync, and StartedAsync
        /// after all of them, so work placed here runs at those points.
        /// </summary>
        public Task StartingAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        public Task StoppedAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        public Task StoppingAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}
