/*
 * Registers the plugin's services: application services and their factories, repositories, the
 * event store, widget loading, parsing and file access, the serializer, presenter managers, a
 * message dispatcher, and the document factories and message adapters that CompositionRoot
 * resolves. Nearly every binding is a singleton, so each interface yields one shared instance per
 * kernel; the message dispatcher is the single transient binding. The error and log agents that
 * the lazy bindings resolve are not bound here, so the module only works in a kernel where
 * CompositionRoot adds them.
 */
using AgentModel;
using AgentModel.Contract;
using AgentModel.Implementations;

using Ninject;
using Ninject.Modules;

using SvgVisualization.Application;
using SvgVisualization.Application.ApplicationLayer.AddVisualizationSettingsOrchestrator;
using SvgVisualization.Application.ApplicationLayer.ChangeEmbeddedScreenRotationAngleService;
using SvgVisualization.Application.ApplicationLayer.OpenVisualizationSettingsFromFileService;
using SvgVisualization.Application.ApplicationLayer.ResetService;
using SvgVisualization.Application.ApplicationLayer.SaveVisualizationSettingsService;
using SvgVisualization.Application.Domain.Screen;
using SvgVisualization.Application.Domain.VisualizationSettings;
using SvgVisualization.Application.Domain.WidgetTemplate;
using SvgVisualization.Application.Messages;
using SvgVisualization.DAL;
using SvgVisualization.Infrastructure.Adapters;
using SvgVisualization.Infrastructure.Details;

namespace SvgVisualization;

public class InjectModule : NinjectModule
{
    public override void Load()
    {
        Kernel.Bind<IOpenScreenEditorService>().To<OpenScreenEditorService>().InSingletonScope();
        Kernel.Bind<IOpenVisualizationSettingsEditorService>().To<OpenVisualizationSettingsEditorService>().InSingletonScope();

        Kernel.Bind<IChangeEmbeddedScreenRotationAngleServiceFactory>().To<ChangeEmbeddedScreenRotationAngleServiceFactory>().InSingletonScope();

        // Repositories are singletons, so every consumer of a given aggregate type shares one
        // repository instance within this kernel.
        Kernel.Bind<IRepositoryAgent<WidgetTemplate>>().To<WidgetTemplateRepository>().InSingletonScope();
        Kernel.Bind<IRepositoryAgent<Screen>>().To<ScreenRepository>().InSingletonScope();
        Kernel.Bind<IRepositoryAgent<VisualizationSettings>>().To<VisualizationSettingsRepository>().InSingletonScope();
        // The event store is started lazily on first resolve with the host's error and log agents,
        // which CompositionRoot binds after this module loads.
        Kernel.Bind<IEventStore>().ToMethod(c => Agents.StartEventStore(c.Kernel.Get<IAgent<System.Exception>>(), c.Kernel.Get<IAgent<LogMessage>>(),
                                             1))
              .InSingletonScope();

        Kernel.Bind<IWidgetLoader>().To<WidgetLoader>().InSingletonScope();
        Kernel.Bind<ILoadWidgetsService>().To<LoadWidgetsService>().InSingletonScope();


        // The factories are bound to themselves as singletons, so the instances CompositionRoot
        // resolves are the same ones any other dependent receives.
        Kernel.Bind<ScreenDocumentFactory>().ToSelf().InSingletonScope();
        Kernel.Bind<VisualizationDocumentFactory>().ToSelf().InSingletonScope();

        Kernel.Bind<IVisualizationDescriptorParser>().To<VisualizationDescriptorParser>().InSingletonScope();
        Kernel.Bind<IFileSystemService>().To<FileSystemService>().InSingletonScope();

        // The serializer is reachable only through its reply-agent interface, keyed by the message
        // type it answers, not by its class.
        Kernel.Bind<IReplyAgent<ISerializerMessage>>().To<VisualizationSettingsSerializer>().InSingletonScope();

        // Orchestrators and services are registered through factories rather than as instances;
        // only the factories themselves are singletons.
        Kernel.Bind<IAddVisualizationSettingsOrchestratorFactory>().To<AddVisualizationSettingsOrchestratorFactory>().InSingletonScope();
        Kernel.Bind<IOpenVisualizationSettingsFromFileServiceFactory>().To<OpenVisualizationSettingsFromFileServiceFactory>().InSingletonScope();
        Kernel.Bind<ISaveVisualizationSettingsServiceFactory>().To<SaveVisualizationSettingsServiceFactory>().InSingletonScope();
        Kernel.Bind<IRollbackVisualizationSettingsServiceFactory>().To<RollbackVisualizationSettingsServiceFactory>().InSingletonScope();
        Kernel.Bind<IResetServiceFactory>().To<ResetServiceFactory>().InSingletonScope();

        // Each presenter manager is likewise exposed only as a reply agent for its own message
        // interface.
        Kernel.Bind<IReplyAgent<IScreenPresenterManagerMessage>>().To<ScreenPresenterManager>().InSingletonScope();
        Kernel.Bind<IReplyAgent<IVisualizationPresenterManagerMessage>>().To<VisualizationPresenterManager>().InSingletonScope();

        // Transient scope starts a fresh dispatcher with confirmation on every resolve, so each
        // component that takes one gets its own, unlike the singletons around it.
        Kernel.Bind<IMessageDispatcherWithConfirmation>().ToMethod(c => Agents.StartMessageDispatcherWithConfirmation(c.Kernel.Get<IAgent<System.Exception>>(),
            c.Kernel.Get<IAgent<LogMessage>>())).InTransientScope();

        // The adapters are self-bound singletons, so the two objects CompositionRoot exposes as
        // message consumers are the same instances any other dependent would get.
        Kernel.Bind<ScreenMessageAdapter>().ToSelf().InSingletonScope();
        Kernel.Bind<VisualizationMessageAdapter>().ToSelf().InSingletonScope();
    }
}
