// Stand-in for the host editor's plugin contract, EditorModule.MessageSystem: what the plugin's CompositionRoot
// overrides and the marker interfaces it hands to the host.
using System.Collections.Generic;

using Avalonia.Controls.Templates;

namespace EditorModule.MessageSystem;

public abstract class PluginCompositionRoot
{
    public abstract IDataTemplate ViewLocator { get; }

    public abstract IEnumerable<IDocumentFactoryV2> GetDocumentFactoryV2();

    public abstract IEnumerable<IMessageConsumer> GetMessageConsumersV2();
}

public interface IDocumentFactoryV2;

public interface IMessageConsumer;

public interface IEventHandler;
