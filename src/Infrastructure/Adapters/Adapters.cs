/*
 * Declares the screen and visualization document factories and message consumers that the plugin
 * returns to the host, plus two presenter managers acting as reply agents over the application's
 * manager messages.
 */
using AgentModel.Contract;

using EditorModule.MessageSystem;

using SvgVisualization.Application.Messages;

namespace SvgVisualization.Infrastructure.Adapters;

public class ScreenDocumentFactory : IDocumentFactoryV2;

public class VisualizationDocumentFactory : IDocumentFactoryV2;

public class ScreenMessageAdapter : IMessageConsumer;

public class VisualizationMessageAdapter : IMessageConsumer;

public class ScreenPresenterManager : IReplyAgent<IScreenPresenterManagerMessage>;

public class VisualizationPresenterManager : IReplyAgent<IVisualizationPresenterManagerMessage>;
