using System.Collections.Generic;
using Sticky.Utils.Events;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The solution picker of the select popup: lists the current mission's stored solutions and
	/// sends the chosen one on the popup's channel, the first one as it opens.
	/// </summary>
	public class SolutionSelectList : MonoBehaviour
	{
		private IEventDispatcher communicationChannel;
		private Dictionary<string, List<HintEntry>> solutions;
		private string[] names;
		private int selected = -1;

		private void InjectDependencies(IEventDispatcher communicationChannel, SolutionDatabase solutionDatabase, MissionSelectionService missionSelection)
		{
			this.communicationChannel = communicationChannel;
			var mission = (MissionDatabase.MissionData)missionSelection.CurrentMission;
			solutions = solutionDatabase.AllSolutionFor(mission.Chapter, mission.MissionIdentifier);
			names = new List<string>(solutions.Keys).ToArray();
		}

		private void Start()
		{
			Select(0);
		}

		private void OnGUI()
		{
			Select(GUILayout.SelectionGrid(selected, names, 1));
		}

		private void Select(int index)
		{
			if (index == selected || index >= names.Length)
			{
				return;
			}
			selected = index;
			communicationChannel.Invoke(new SolutionSelectEvent(names[index], solutions[names[index]]));
		}
	}
}
