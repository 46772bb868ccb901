using System;
using System.Runtime.CompilerServices;

using Avalonia.Controls;
using Avalonia.Controls.Templates;

namespace SvgVisualization.Infrastructure;

/// <summary>
/// Builds the view of the plugin's assembly whose type name the mapping gives for the data's type name, once per
/// presenter; data the mapping gives no name for gets no view.
/// </summary>
public class CachedViewLocator : IDataTemplate
{
    private readonly Func<string, string> _viewName;
    private readonly ConditionalWeakTable<object, Control> _views = new();

    public CachedViewLocator(Func<string, string> viewName)
    {
        _viewName = viewName;
    }

    public bool Match(object data) => data != null && _viewName(data.GetType().FullName) != null;

    public Control Build(object param) => Match(param)
        ? _views.GetValue(param, p => (Control)Activator.CreateInstance(GetType().Assembly.GetType(_viewName(p.GetType().FullName))))
        : null;
}
