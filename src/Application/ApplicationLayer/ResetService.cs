/*
 * Declares a reset-service factory interface and a memberless class implementing it.
 */
namespace SvgVisualization.Application.ApplicationLayer.ResetService;

public interface IResetServiceFactory;

public class ResetServiceFactory : IResetServiceFactory;
