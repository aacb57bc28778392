// Stand-in for the host framework: releases a property container handed out by an action (containers that hold resources are IDisposable).
using System;

namespace Siemens.Automation.Basics.DataBinding
{
    public static class PropertyContainerExtensions
    {
        public static void Dispose(this IPropertyContainer container) => (container as IDisposable)?.Dispose();
    }
}
