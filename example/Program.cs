// The example host: does the host editor's part, loading the plugin with agents and an event handler of its own,
// and prints what the plugin hands back.
using System;

using AgentModel.Contract;

using EditorModule.MessageSystem;

using SvgVisualization;
using SvgVisualization.Infrastructure.Adapters.Presenters;

var plugin = new CompositionRoot(new ErrorAgent(), new LogAgent(), new HostEventHandler());

foreach (var factory in plugin.GetDocumentFactoryV2())
{
    Console.WriteLine($"document factory: {factory.GetType().Name}");
}

foreach (var consumer in plugin.GetMessageConsumersV2())
{
    Console.WriteLine($"message consumer: {consumer.GetType().Name}");
}

foreach (var data in new object[] { new ScreenPresenter(), "a string" })
{
    Console.WriteLine($"view for {data.GetType().Name}: {plugin.ViewLocator.Build(data)?.GetType().Name ?? "none"}");
}

class ErrorAgent : IAgent<Exception>;

class LogAgent : IAgent<LogMessage>;

class HostEventHandler : IEventHandler;
