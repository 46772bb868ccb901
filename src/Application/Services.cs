/*
 * Declares memberless application service interfaces, three paired here with implementing classes;
 * the widget-loader, file-system and descriptor-parser interfaces are implemented in the
 * infrastructure details.
 */
namespace SvgVisualization.Application;

public interface IOpenScreenEditorService;

public class OpenScreenEditorService : IOpenScreenEditorService;

public interface IOpenVisualizationSettingsEditorService;

public class OpenVisualizationSettingsEditorService : IOpenVisualizationSettingsEditorService;

public interface ILoadWidgetsService;

public class LoadWidgetsService : ILoadWidgetsService;

public interface IWidgetLoader;

public interface IFileSystemService;

public interface IVisualizationDescriptorParser;
