/*
 * Autofac module that declares no registrations of its own.
 */
using Autofac;

namespace WmsMobileServe.AppRunning;

public class AutofacModule : Module {
}
