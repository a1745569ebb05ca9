/*
 * Flow event carrying a solution's name and its list of HintEntry items; both are set once at
 * construction.
 */
namespace Game {
    using System.Collections.Generic;
	using Sticky.Utils.Flow;

	public class SolutionSelectEvent : FlowEvent {
        public string Name { get; private set; }
        public List<HintEntry> Solution { get; private set; }
		
		public SolutionSelectEvent(string name, List<HintEntry> solution ) {
			Name = name;
            Solution = solution;
		}
	}
}
