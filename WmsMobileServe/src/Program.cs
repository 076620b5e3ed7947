/*
 * Configures and runs the web host. It sets up a UTF-8 console with quick-edit off on Windows,
 * controllers whose JSON keeps the declared property names, a hosted service, an allow-any CORS
 * policy, and Autofac as the container loaded from AutofacModule. It listens on plain HTTP port
 * 19990 on all interfaces.
 */
using Autofac;
using Autofac.Core;
using Autofac.Extensions.DependencyInjection;
using WmsMobileServe.AppRunning;
using WmsMobileServe.Utils;
using Microsoft.AspNetCore.Cors.Infrastructure;

namespace WmsMobileServe;

class Program {

    static void Main(string[] args) {

        Console.Title = "WMS后台程序";
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        // The check guards the kernel32 calls inside, which exist only on Windows.
        if (OperatingSystem.IsWindows()) ConsoleLog.DisbleQuickEditMode();


        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        builder.Services.AddControllers().AddJsonOptions(options => {
            // 禁用自动的命名转换，原本首字母小写关闭
            options.JsonSerializerOptions.PropertyNamingPolicy = null;
        });
        builder.Services.AddHostedService<HostService>();
        builder.Services.AddCors(options => {
            //配置跨域处理，允许所有来源
            options.AddPolicy("any", policyBuilder => {
                policyBuilder.WithOrigins("*")  //允许任何来源的主机访问
                    .AllowAnyOrigin()           //允许访问的来源
                    .AllowAnyMethod()           //允许所有方式请求
                    .AllowAnyHeader();          //允许请求的标头
            });
        });
        builder.WebHost.UseUrls("http://*:19990");

        // 在配置任何 Autofac 异步模块之前，必须调用 Autofac 服务工厂。
        builder.Host.UseServiceProviderFactory(new AutofacServiceProviderFactory());
        builder.Host.ConfigureContainer<ContainerBuilder>(builder => {
            builder.RegisterModule<AutofacModule>();
        });


        WebApplication app = builder.Build();
        // CORS runs before the controllers are mapped, so the any policy covers every endpoint.
        app.UseCors("any");
        app.UseAuthorization();
        app.MapControllers();
        app.Run();


    }
}
