/*
 * Checks the plugin's wiring from outside. CompositionRoot must return the same two document
 * factories and two message consumers in a fixed order on every call. InjectModule must start one
 * event store with agents bound after it loads and give a new dispatcher per resolve. The view
 * locator must cache one ScreenView per presenter and build none for unmapped data.
 */
using System;
using System.Linq;

using AgentModel.Contract;
using AgentModel.Implementations;

using EditorModule.MessageSystem;

using Ninject;

using SvgVisualization.Application.Domain.Screen;
using SvgVisualization.Infrastructure.Adapters;
using SvgVisualization.Infrastructure.Adapters.Presenters;
using SvgVisualization.Infrastructure.Details.Views;

using Xunit;

namespace SvgVisualization.Tests;

public class PluginTests
{
    private static CompositionRoot LoadPlugin() => new(new ErrorAgent(), new LogAgent(), new HostEventHandler());

    [Fact]
    public void HandsTheSameFactoriesAndAdaptersInOrderOnEveryCall()
    {
        var plugin = LoadPlugin();

        var factories = plugin.GetDocumentFactoryV2().ToArray();
        Assert.Collection(factories, f => Assert.IsType<ScreenDocumentFactory>(f), f => Assert.IsType<VisualizationDocumentFactory>(f));
        // Assert.Equal compares element by element using the classes' reference equality, so a
        // second call must return the very same instances.
        Assert.Equal(factories, plugin.GetDocumentFactoryV2());

        var consumers = plugin.GetMessageConsumersV2().ToArray();
        Assert.Collection(consumers, c => Assert.IsType<ScreenMessageAdapter>(c), c => Assert.IsType<VisualizationMessageAdapter>(c));
        Assert.Equal(consumers, plugin.GetMessageConsumersV2());
    }

    [Fact]
    public void ModuleStartsTheEventStoreWithAgentsBoundLaterAndADispatcherPerResolve()
    {
        // The agents are bound after the module has loaded; the stub kernel still sees them
        // because it builds its container only on the first Get.
        var kernel = new StandardKernel(new InjectModule());
        var errorHandler = new ErrorAgent();
        var logAgent = new LogAgent();
        kernel.Bind<IAgent<Exception>>().ToConstant(errorHandler).InSingletonScope();
        kernel.Bind<IAgent<LogMessage>>().ToConstant(logAgent).InSingletonScope();

        var eventStore = Assert.IsType<EventStore>(kernel.Get<IEventStore>());
        Assert.Same(errorHandler, eventStore.ErrorHandler);
        Assert.Same(logAgent, eventStore.LogAgent);
        // A second resolve returns the same store, so the store is held as a singleton rather than
        // rebuilt.
        Assert.Same(eventStore, kernel.Get<IEventStore>());

        Assert.NotSame(kernel.Get<IMessageDispatcherWithConfirmation>(), kernel.Get<IMessageDispatcherWithConfirmation>());
        Assert.Same(kernel.Get<IRepositoryAgent<Screen>>(), kernel.Get<IRepositoryAgent<Screen>>());
    }

    [Fact]
    public void ViewLocatorBuildsOneViewPerPresenterAndNoneOutsideTheAdapters()
    {
        var viewLocator = LoadPlugin().ViewLocator;
        var presenter = new ScreenPresenter();

        Assert.True(viewLocator.Match(presenter));
        var view = Assert.IsType<ScreenView>(viewLocator.Build(presenter));
        Assert.Same(view, viewLocator.Build(presenter));
        // The cache keys on the presenter instance, so a new presenter of the same type gets its
        // own view.
        Assert.NotSame(view, viewLocator.Build(new ScreenPresenter()));

        Assert.False(viewLocator.Match("a string"));
        Assert.Null(viewLocator.Build("a string"));
    }

    private class ErrorAgent : IAgent<Exception>;

    private class LogAgent : IAgent<LogMessage>;

    private class HostEventHandler : IEventHandler;
}
