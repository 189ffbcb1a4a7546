using System.Runtime.CompilerServices;
using System;

internal static class MetroFrameworkAssembly
{
    internal const string Title = "MetroFramework.dll";
    internal const string Version = "1.8.0.0";
    internal const string Description = "Metro UI Framework for .NET WinForms";
    internal const string Copyright = "Copyright © OBTATO. All rights reserved.";
    internal const string Company = "OBTATO";
    internal const string Product = "MetroFramework";
}
