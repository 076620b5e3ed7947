/*
 * Starts the service's background work when the host starts. StartAsync calls the heartbeat, TCP
 * listener, tray unbinding, command forwarding and task communication starters, and starts the
 * satellite processes and the web host on pool tasks. It then adds redo handlers to ModPublish
 * under NonMod keys, declares four modules and starts two endless loops, returning without
 * awaiting any of them. The other lifecycle methods do nothing, so stopping the host cancels none
 * of this work, and the cancellation token is never read.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using WmsMobileServe.AppRunning.ConfigManger;
using WmsMobileServe.AppRunning.PlatFormManger;
using WmsMobileServe.ApiClient.Bll;
using WmsMobileServe.ApiServe.Bll;
using WmsMobileServe.ApiServe.JavaSrm.Controller;
using WmsMobileServe.ApiServe.PushCode;
using WmsMobileServe.CommonMethod;
using WmsMobileServe.CommunicationInfrastructure.TcpReceiving;
using WmsMobileServe.Dictionary;
using WmsMobileServe.DriverCode.Bll;

namespace WmsMobileServe.AppRunning;

public class HostService:IHostedLifecycleService
{
    public async Task StartAsync(CancellationToken cancellationToken)
    {
        #region 启动心跳
        
        HeartBeatStaticManager.StartHeartBeat(ServeDictionary.heartCheckTime);
        
        #endregion
        
        #region 启动WMS socket监听服务
        TcpCommandReceving.AsyncRunTcpListening("LDComputer");
        #endregion
        
        #region 启动托盘解绑
        TrayHostService.StartTrayUnBing();
        #endregion
        #region 启动WMS到自动化压制平台的任务
        CommandToLdPt.AcceptCommandToLdpt();
        #endregion
        #region 启动卫星程序
        // StartAssembly runs first on a pool task, and InitWebHost is queued only after it
        // returns. Neither task is awaited, so their exceptions are not observed here.
        Task.Run(()=>
        { 
            ProcessStaticManager.StartAssembly();
            
            Task.Run(() => WebHostStaticManager.InitWebHost());
        });
        #endregion
        
        
        TaskCommunicationServe.LjStartProcess();
        TaskCommunicationServe.LjdGetTask();
        TaskCommunicationServe.AcceptExchangeTask();
        TaskCommunicationServe.AcceptExchangeUndoingTask();
        
        
        // Each += reads the delegate already stored under its key and adds the redo handler for
        // one TaskReceive method. The keys use the same "{Mods.NonMod}_{name}" form that
        // PickService looks up.
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.DemandUnloadTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptDemandUnloadTask));
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.DemandOutTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptDemandOutTaSk));
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.AcceptEmptyDemandTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptEmptyDemandTask));
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.AcceptDemandLoadTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptDemandLoadTask));
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.AcceptNewCancelTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptNewCancelTask));
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.AcceptCancelLoadTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptCancelLoadTask));
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.AcceptOrderSearchTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptOrderSearchTask));
        ModPublish.ProcessTaskSendCompleter[$"{Mods.NonMod}_{SendAndReceiveTaskDictionary.AcceptCarPositionSearchTask}"]+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptCarPositionSearchTask));
        
        ModPublish.FileSendAction+=RequestBaseRedoMethodDictionary.ExecuteTaskById(nameof(TaskReceive.AcceptTairRequestCompleteState));
        
        
        ModDeclare.DeclareMod(Mods.NonMod, "无模块");
        ModDeclare.DeclareMod(Mods.ReceiptMod, "收货");
        ModDeclare.DeclareMod(Mods.PickingMod, "拣货");
        ModDeclare.DeclareMod(Mods.OutBoundMod, "出库");

        #region 启动pr和库存同步
        // SendPrToErpWithNum is awaited back to back with no delay, so the call alone sets the
        // pace. An exception ends this loop, since nothing here catches it.
        Task.Run(async () =>
        {
            while (true)
            {
                for (;;)
                {
                    await PrDomain.SendPrToErpWithNum(ServeDictionary.PrSendNum);
                }
            }
        });
        #endregion
        #region 定时查询系统参数
        // The fetch is skipped while ToEbSrmUrl is null, but the wait of 60 * 60 * 1000 ms, one
        // hour, still runs, so a URL set later is used within an hour.
        Task.Run(async () =>
        {
            while (true)
            {
                for (;;)
                {
                    if(ServeDictionary.ToEbSrmUrl is not null)
                        await Task.Run(JavaController.GetErpParameter);
                    await Task.Delay(60 * 60 * 1000);
            
                }
            }
        });
        #endregion
        // Returns as soon as everything above has been started or scheduled.
        await Task.CompletedTask;
    }

    public Task StartingAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    public Task StartedAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Nothing started in StartAsync is stopped by this method.
    /// </summary>
    public async Task StopAsync(CancellationToken cancellationToken)
    {
        await Task.CompletedTask;
    }

    public Task StoppingAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }

    public Task StoppedAsync(CancellationToken cancellationToken)
    {
        return Task.CompletedTask;
    }
}
