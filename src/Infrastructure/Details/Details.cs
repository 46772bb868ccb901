/*
 * Implements the widget-loader, file-system and descriptor-parser interfaces with memberless
 * classes, and declares the settings serializer as a reply agent over serializer messages.
 */
using AgentModel.Contract;

using SvgVisualization.Application;
using SvgVisualization.Application.Messages;

namespace SvgVisualization.Infrastructure.Details;

public class WidgetLoader : IWidgetLoader;

public class FileSystemService : IFileSystemService;

public class VisualizationDescriptorParser : IVisualizationDescriptorParser;

public class VisualizationSettingsSerializer : IReplyAgent<ISerializerMessage>;
