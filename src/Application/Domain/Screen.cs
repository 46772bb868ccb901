/*
 * Declares the empty Screen domain class, one repository's entity type.
 */
namespace SvgVisualization.Application.Domain.Screen;

public class Screen;
