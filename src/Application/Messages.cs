/*
 * Declares three memberless message interfaces, each the message type of a reply agent.
 */
namespace SvgVisualization.Application.Messages;

public interface IScreenPresenterManagerMessage;

public interface IVisualizationPresenterManagerMessage;

public interface ISerializerMessage;
