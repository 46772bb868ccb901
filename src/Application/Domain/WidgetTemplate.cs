/*
 * Declares the empty WidgetTemplate domain class, one repository's entity type.
 */
namespace SvgVisualization.Application.Domain.WidgetTemplate;

public class WidgetTemplate;
