/*
 * Stores hint solutions per mission chapter as a list of AreaSolutionDatabase entries. Get,
 * get-all and set requests are forwarded to the entry for the requested chapter, found by
 * GetDatabase.
 */
using Sticky.Utils.Services;
using System.Collections.Generic;
using UnityEngine;
namespace Game
{
    public class SolutionDatabase : ScriptableObject, IService
    {
        [SerializeField]private List<AreaSolutionDatabase> areaSolutions;

        public List<HintEntry> GetSolutionFor(MissionChapter missionChapter, string missionIdentifier, string objectiveIdentifier)
        {
            var chapterDB = GetDatabase(missionChapter);   
            return chapterDB.GetSolutionFor(missionIdentifier, objectiveIdentifier);
        }

        public Dictionary<string, List<HintEntry>> AllSolutionFor(MissionChapter missionChapter, string missionIdentifier)
        {
            var chapterDB = GetDatabase(missionChapter);
            return chapterDB.AllSolutionFor(missionIdentifier);
        }

        public void SetSolutionFor(MissionChapter missionChapter, string missionIdentifier, string objectiveIdentifier, List<HintEntry> solution)
        {
            GetDatabase(missionChapter).SetSolutionFor(missionIdentifier, objectiveIdentifier, solution);
        }

        /// <summary>
        /// Returns the first entry whose MissionChapter matches, or null if none does. In the null
        /// case, the public methods above then call into a null reference.
        /// </summary>
        private AreaSolutionDatabase GetDatabase(MissionChapter missionChapter)
        {
            for (int index = 0; index < areaSolutions.Count; ++index)
            {
                if (areaSolutions[index].MissionChapter == missionChapter)
                    return areaSolutions[index];
            }
            return null;
        }
    }
}
