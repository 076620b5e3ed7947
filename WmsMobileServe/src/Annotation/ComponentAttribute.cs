/*
 * Marker attribute for classes; it carries no data or behavior.
 */
using System;

namespace WmsMobileServe.Annotation;

[AttributeUsage(AttributeTargets.Class)]
public class ComponentAttribute : Attribute
{
}
