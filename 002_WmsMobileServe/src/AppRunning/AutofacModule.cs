/*
 * Registers services with Autofac, each as its own concrete type with Autofac's default lifetime,
 * so every resolve builds a new instance.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Autofac;
using WmsMobileServe.AppRunning.PlatFormManger;
using WmsMobileServe.ApiServe.JavaSrm.Controller;
using WmsMobileServe.CommonMethod;
using WmsMobileServe.CommunicationInfrastructure.DataSending;
using WmsMobileServe.CommunicationInfrastructure.TcpSending;
using WmsMobileServe.DataBase.Base.Dao;
using WmsMobileServe.DataBase.VarDictionaryData.Dao;

namespace WmsMobileServe.AppRunning;

/// <summary>
/// autofac依赖注入
/// </summary>
public class AutofacModule:Module
{
    /// <summary>
    /// The As&lt;CommonSendMethod&gt;() call names the same type it registers, so it adds nothing
    /// over the plain registrations.
    /// </summary>
    protected override void Load(ContainerBuilder builder)
    {
        //注入通用信息发送方法
        builder.RegisterType<CommonSendMethod>().As<CommonSendMethod>();
        //注入通用业务操作类
        builder.RegisterType<CommonOperation>();
        //注入指标字典表dao
        builder.RegisterType<TBiDimensionalMapDao>();

        //注入全局公用实体类
        builder.RegisterType<RequestBase>();

        //注入通用库存业务类
        builder.RegisterType<CommonStockBusiness>();
        //注入盘点操作记录表dao
        builder.RegisterType<VmWmsInvCheckLogDao>();

        //注入根据消息id进行流水号生成的类
        builder.RegisterType<MessageIdToComputerMap>();
        // These four types can be resolved only by their concrete class; Load registers nothing
        // under an interface.
        builder.RegisterType<TcpCommandSending>();
        builder.RegisterType<BaseDao>();
        builder.RegisterType<TOnGoodsShelfDao>();
        builder.RegisterType<TPickingGoodsDao>();
    }
}
