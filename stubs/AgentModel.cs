// Stand-in for the host's agent library AgentModel: the contract types the plugin binds, with no members since
// the plugin calls none, and Agents, whose Start calls each create a new event store or dispatcher that keeps
// what it was started with.
using System;

using AgentModel.Contract;
using AgentModel.Implementations;

namespace AgentModel
{
    public static class Agents
    {
        public static IEventStore StartEventStore(IAgent<Exception> errorHandler, IAgent<LogMessage> logAgent, int parameter) =>
            new EventStore(errorHandler, logAgent, parameter);

        public static IMessageDispatcherWithConfirmation StartMessageDispatcherWithConfirmation(IAgent<Exception> errorHandler,
            IAgent<LogMessage> logAgent) =>
            new MessageDispatcherWithConfirmation(errorHandler, logAgent);
    }
}

namespace AgentModel.Contract
{
    public interface IAgent<T>;

    public interface IReplyAgent<T>;

    public interface IRepositoryAgent<T>;

    public interface IEventStore;

    public interface IMessageDispatcherWithConfirmation;

    public class LogMessage;
}

namespace AgentModel.Implementations
{
    public record EventStore(IAgent<Exception> ErrorHandler, IAgent<LogMessage> LogAgent, int Parameter) : IEventStore;

    public record MessageDispatcherWithConfirmation(IAgent<Exception> ErrorHandler, IAgent<LogMessage> LogAgent)
        : IMessageDispatcherWithConfirmation;
}
