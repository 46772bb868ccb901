/*
 * Declares the empty screen presenter, which the view locator maps to ScreenView.
 */
namespace SvgVisualization.Infrastructure.Adapters.Presenters;

public class ScreenPresenter;
