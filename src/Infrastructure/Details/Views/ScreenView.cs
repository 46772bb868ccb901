/*
 * Declares the screen view, an empty Avalonia user control built for screen presenters.
 */
using Avalonia.Controls;

namespace SvgVisualization.Infrastructure.Details.Views;

public class ScreenView : UserControl;
