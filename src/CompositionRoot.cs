/*
 * Builds the plugin's object graph in its own Ninject kernel loaded with InjectModule. It adds the
 * host's error, log and event agents as constants, then resolves two document factories and two
 * message adapters once and hands them to the host through the overridden enumerators. A cached
 * view locator maps presenter type names onto view type names by rewriting the namespace and
 * suffix.
 */
using System.Collections.Generic;

using Avalonia.Controls.Templates;

using AgentModel.Contract;

using EditorModule.MessageSystem;

using Ninject;

using SvgVisualization.Infrastructure;
using SvgVisualization.Infrastructure.Adapters;

namespace SvgVisualization;

public class CompositionRoot : PluginCompositionRoot
{
    private readonly ScreenDocumentFactory _screenDocumentFactory;
    private readonly ScreenMessageAdapter _screenMessageAdapter;

    private readonly VisualizationDocumentFactory _visualizationDocumentFactory;
    private readonly VisualizationMessageAdapter _visualizationMessageAdapter;

    public CompositionRoot(IAgent<System.Exception> errorHandler, IAgent<LogMessage> logAgent, IEventHandler eventHandler)
    {
        // The kernel is not kept in a field; only the four resolved objects and the locator are
        // stored.
        var kernel = new StandardKernel(new InjectModule());

        // Bindings that depend on the host agents, such as the lazily started event store in
        // InjectModule, need these constants in place before the Get calls below run.
        kernel.Bind<IAgent<LogMessage>>()
            .ToConstant(logAgent)
            .InSingletonScope();

        kernel.Bind<IAgent<System.Exception>>()
            .ToConstant(errorHandler)
            .InSingletonScope();

        kernel.Bind<IEventHandler>()
            .ToConstant(eventHandler)
            .InSingletonScope();

        _screenDocumentFactory = kernel.Get<ScreenDocumentFactory>();
        _screenMessageAdapter = kernel.Get<ScreenMessageAdapter>();

        _visualizationDocumentFactory = kernel.Get<VisualizationDocumentFactory>();
        _visualizationMessageAdapter = kernel.Get<VisualizationMessageAdapter>();

        ViewLocator = new CachedViewLocator(s =>
        {
            // Any name outside the adapters namespace yields null.
            if (!s.Contains("SvgVisualization.Infrastructure.Adapters"))
            {
                return null;
            }

            // Example: "SvgVisualization.Infrastructure.Adapters.Presenters.ScreenPresenter"
            // becomes "SvgVisualization.Infrastructure.Details.Views.ScreenView". The namespace
            // replacement runs first; if the suffix replacement ran first, "Presenters" would turn
            // into "Views" and the namespace would no longer match.
            return s.Replace("SvgVisualization.Infrastructure.Adapters.Presenters",
                        "SvgVisualization.Infrastructure.Details.Views")
                    .Replace("Presenter", "View");
        });
    }

    public override IDataTemplate ViewLocator { get; }

    public override IEnumerable<IDocumentFactoryV2> GetDocumentFactoryV2()
    {
        yield return _screenDocumentFactory;
        yield return _visualizationDocumentFactory;
    }

    public override IEnumerable<IMessageConsumer> GetMessageConsumersV2()
    {
        yield return _screenMessageAdapter;
        yield return _visualizationMessageAdapter;
    }
}
