/*
 * Declares the empty VisualizationSettings domain class, one repository's entity type.
 */
namespace SvgVisualization.Application.Domain.VisualizationSettings;

public class VisualizationSettings;
