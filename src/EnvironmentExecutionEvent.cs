/*
 * Event carrying a list of IEnvironmentExecutor objects; the constructor keeps the given list
 * reference, so later changes to that list show through the event.
 */
namespace Game {
    using System.Collections.Generic;
    using Sticky.Utils.Events;

    public class EnvironmentExecutionEvent : IEvent {
        public List<IEnvironmentExecutor> EnvironmentExecutors { get; private set; }

        public EnvironmentExecutionEvent(List<IEnvironmentExecutor> environmentExecutors) {
            EnvironmentExecutors = environmentExecutors;
        }
    }
}
