/*
 * Draws an IMGUI menu for choosing a mission, then one of its objectives to record a solution for.
 * Start builds one label per mission: red when no objective has a stored solution, yellow when
 * some do, green when all do. OnGUI shows these labels in a grid. After a pick, it shows that
 * mission's objectives, red or green by whether a solution exists. Picking an objective starts
 * recording for it and sends StartGameEvent, and Cancel returns to the mission grid.
 * InjectDependencies must run before Start.
 */
using System.Collections.Generic;
using System.Linq;
using Game;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.Objectives;
using UnityEngine;

namespace Game
{
    public class SolutionMenu : MonoBehaviour
    {
        HintRecordingService recordingService;
        HintPlaybackService playbackService;
        SolutionDatabase solutionDatabase;
        MissionObjectiveService missionObjectiveService;
        MissionSelectionService missionSelection;
        MissionDatabase missionDatabase;
        IEventDispatcher communicationChannel;


        /// <summary>
        /// The arrays below are indexed in parallel with this list, and the same index comes back
        /// from the mission SelectionGrid.
        /// </summary>
        List<MissionDatabase.MissionData> missions;

        string[] missionIDs;
        MissionChapter[] missionChapters;
        string[] missionStates;

        /// <summary>
        /// Objective identifiers for the selected mission and their coloured labels, indexed in
        /// parallel with each other.
        /// </summary>
        string[] currentObjectives;
        string[] objectiveStates;

        /// <summary>
        /// Switches OnGUI between the mission grid and the objective grid.
        /// </summary>
        bool missionSelected;

        void InjectDependencies(MissionSelectionService missionSelection, MissionDatabase missionDatabase, MissionObjectiveService missionObjectiveService, IEventDispatcher communicationChannel, HintRecordingService recordingService, SolutionDatabase solutionDatabase)
        {
            this.recordingService = recordingService;
            this.missionSelection = missionSelection;
            this.missionDatabase = missionDatabase;
            this.missionObjectiveService = missionObjectiveService;
            this.communicationChannel = communicationChannel;
            this.solutionDatabase = solutionDatabase;
        }

        void Start()
        {
            missions = missionDatabase.GetMissions();

            missionIDs = new string[missions.Count];
            missionChapters = new MissionChapter[missions.Count];
            missionStates = new string[missions.Count];

            for (int i = 0; i < missions.Count; i++)
            {
                missionIDs[i] = missions[i].MissionIdentifier;
                missionChapters[i] = missions[i].Chapter;

                string[] objectives = GetObjectives(missionIDs[i]);
                // submitted starts true and any missing solution clears it; started is set by any
                // present solution. Example: with objectives A and B and only A solved, started is
                // true and submitted is false, giving yellow. A mission with no objectives stays
                // submitted and shows green.
                bool submitted = true;
                bool started = false;
                for (int j = 0; j < objectives.Length; j++) {
                    bool has = solutionDatabase.GetSolutionFor(missionChapters[i], missionIDs[i], objectives[j]) != null;
                    started |= has;
                    submitted &= has;
                }

                string str = missionIDs[i] + "\n" + missions[i].MissionName;
                missionStates[i] = !started ? "\n<color=red>" + str + "</color>\n" : "\n<color=yellow>" + str + "</color>\n";
                // Overrides the red or yellow label with green when every objective has a
                // solution.
                missionStates[i] = !submitted ? missionStates[i] : "\n<color=green>" + str + "</color>\n";
            }
        }

        void OnGUI()
        {
            if (!missionSelected)
            {
                // Passing -1 means nothing is preselected, so the grid returns -1 except in the
                // OnGUI call where a button is clicked; the grid has 10 columns.
                int selected = GUILayout.SelectionGrid(-1, missionStates, 10);
                if (selected != -1)
                {
                    missionSelection.SetCurrentMission(missions[selected]);
                    missionSelected = true;
                    // Objectives and their states are read again at selection time, so the grid
                    // shows solutions as they are now.
                    currentObjectives = GetObjectives(missionIDs[selected]);
                    objectiveStates = GetStates(missionChapters[selected], missionIDs[selected], currentObjectives);
                }
            }
            else
            {
                // The objective grid has four columns.
                int selected = GUILayout.SelectionGrid(-1, objectiveStates, 4);
                if (selected != -1)
                {
                    recordingService.RecordForObjective(currentObjectives[selected]);
                    // missionSelected stays true, so the objective grid keeps drawing after the
                    // event is sent.
                    communicationChannel.Invoke<StartGameEvent>(new StartGameEvent());
                }

                if (GUILayout.Button("Cancel")) {
                    missionSelected = false;
                }
            }
        }

        string[] GetStates(MissionChapter chapter, string id, string[] objectives)
        {
            var list = new string[objectives.Length];
            for (int i = 0; i < objectives.Length; i++)
            {
                string content = objectives[i];
                // Only two states here: red when no solution is stored for the objective, green
                // otherwise.
                list[i] = (solutionDatabase.GetSolutionFor(chapter, id, objectives[i]) == null) ? "\n<color=red>" + content + "</color>\n" : "\n<color=green>" + content + "</color>\n";
            }
            return list;
        }

        string[] GetObjectives(string id)
        {
            // Takes the collection's current objectives for the id and keeps only their
            // TypeIdentifier strings, in collection order.
            List<Objective> objectives = missionObjectiveService.GetCollection(id).CurrentObjectives.ToList();
            string[] result = new string[objectives.Count];
            for (int i = 0; i < objectives.Count; i++) {
                result[i] = objectives[i].TypeIdentifier;
            }
            return result;
        }
    }
}
