/*
 * Defines three memberless repositories, each implementing the agent library's repository contract
 * for one domain type: screens, visualization settings or widget templates.
 */
using AgentModel.Contract;

using SvgVisualization.Application.Domain.Screen;
using SvgVisualization.Application.Domain.VisualizationSettings;
using SvgVisualization.Application.Domain.WidgetTemplate;

namespace SvgVisualization.DAL;

public class ScreenRepository : IRepositoryAgent<Screen>;

public class VisualizationSettingsRepository : IRepositoryAgent<VisualizationSettings>;

public class WidgetTemplateRepository : IRepositoryAgent<WidgetTemplate>;
