/*
 * Decides which chapters and missions the player may open by combining a saved chapter bitmask
 * with objective progress from MissionObjectiveService and mission order from MissionDatabase.
 * Chapter unlocks are stored as one int in a local data packet, one bit per MissionChapter value,
 * and each unlock is saved at once. Mission gating chains through the other methods: a mission is
 * completed when its CompleteMissionObjective is, a data requirement compares awarded objectives
 * across a chapter with a fraction, and CanMissionBePlayed joins that requirement with the order
 * of missions in the database.
 */
using Sticky.Utils.Data;
using Sticky.Utils.GameService;
using Sticky.Utils.Objectives;
using Sticky.Utils.Services;
using System;
using System.Linq;
using UnityEngine;

namespace Game
{
  public class MissionUnlockedService : IService
  {
    public const string CHAPTER_SAVE_DATA_KEY = "ChapterSaveData";
    public const string CHAPTER_KEY = "C";

    private readonly MissionObjectiveService missionObjectiveService;
    private readonly MissionDatabase missionDatabase;
    private readonly DataPacket missionSaveData;
    private readonly DataContainer unlockedMissions;
    private readonly LocalDataManager localDataManager;
    private readonly DataPacket chapterSaveData;

    public MissionUnlockedService(LocalDataManager localDataManager, MissionDatabase missionDatabase, MissionObjectiveService missionObjectiveService)
    {
      this.localDataManager = localDataManager;
      this.missionObjectiveService = missionObjectiveService;
      this.missionDatabase = missionDatabase;
      // The packet must be fetched before UnlockChapter below, which reads and writes it. The ISS
      // bit is ORed in and saved on every construction, so that bit is set once the service
      // exists.
      this.chapterSaveData = localDataManager.GetDataPacket(CHAPTER_SAVE_DATA_KEY, true);
      UnlockChapter(MissionChapter.ISS);
    }

    private int ChapterSaveData
    {
      set
      {
        chapterSaveData.Set(CHAPTER_KEY, value);
      }
      get
      {
        // A missing key reads as 1, meaning only bit 0 is set until the first save.
        return chapterSaveData.GetInt(CHAPTER_KEY, 1);
      }
    }

    public bool IsChapterUnlocked(MissionChapter chapter)
    {
      return true;
    }

    public MissionDatabase.MissionData GetMissionToContinue(MissionChapter chapter)
    {
      return null;
    }

    /// <summary>
    /// Walks all missions in database order and returns the first one of the given chapter that is
    /// not completed; when the scan reaches the last mission without a match, it returns null.
    /// </summary>
    public MissionDatabase.MissionData GetLastUnlockedMissionForChapter(MissionChapter chapter)
    {
      foreach (var item in missionDatabase.Missions)
      {
        MissionDatabase.MissionData mission = item as MissionDatabase.MissionData;
        if (IsMissionCompleted(item) == false && mission.Chapter == chapter)
        {
          return mission;
        }

        if (missionDatabase.Missions.IndexOf(item) == missionDatabase.Missions.Count() - 1)
        {
          return null;
        }
      }

      return missionDatabase.Missions.FirstOrDefault() as MissionDatabase.MissionData;
    }

    public void UnlockChapter(MissionChapter chapter)
    {
      // Bitwise OR keeps earlier unlocks: e.g. a stored 1 with a chapter whose value is 2 becomes
      // 1 | 4 = 5, and unlocking the same chapter twice changes nothing.
      ChapterSaveData |= (1 << (int)chapter);
      localDataManager.Save(chapterSaveData);
    }

    public MissionChapter GetLastUnlockedChapter()
    {
      // The loop keeps overwriting the result, so it ends with the last chapter in Enum.GetValues
      // order whose bit is set; Dubai is returned when no listed chapter has its bit set.
      Array chapters = Enum.GetValues(typeof(MissionChapter));
      MissionChapter chapter = MissionChapter.Dubai;

      for (int i = 0; i < chapters.Length; i++)
      {
        int chapterBit = 1 << (int)chapters.GetValue(i);

        if ((ChapterSaveData & chapterBit) != 0)
        {
          chapter = (MissionChapter)chapters.GetValue(i);
        }
      }

      return chapter;
    }

    public bool IsLastUnlockedMission(MissionDatabase.MissionData missionData)
    {
      MissionDatabase.MissionData lastMissionData = GetLastUnlockedMissionForChapter(missionData.Chapter);
      return missionData == lastMissionData;
    }

    public bool IsFirstMissionOfUnlockedChapter(MissionDatabase.MissionData mission)
    {
      MissionChapter chapter = mission.Chapter;
      bool chapterUnlocked = IsChapterUnlocked(chapter);
      if (chapterUnlocked)
      {
        foreach (MissionDatabase.MissionData item in missionDatabase.GetMissions())
        {
          if (item.Chapter == chapter)
          {
            return mission.MissionIdentifier == item.MissionIdentifier;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Looks for the ISS mission gated on this chapter and reports whether its data requirement is
    /// met; when no ISS mission is gated on the chapter, the chapter counts as completed.
    /// </summary>
    public bool IsChapterCompleted(MissionChapter chapter)
    {
      foreach (var item in missionDatabase.GetMissions(MissionChapter.ISS))
      {
        var spec = item.Specification;

        if (spec.DataRequirementChapter == chapter)
        {
          return IsMissionUnlockedByData(item);
        }
      }

      return true;
    }

    public float ISSRequirementForChapter(MissionChapter chapter)
    {
      foreach (var item in missionDatabase.GetMissions(MissionChapter.ISS))
      {
        var spec = item.Specification;

        if (spec.DataRequirementChapter == chapter)
        {
          return spec.DataRequirementAmount;
        }
      }

      return 0;
    }

    /// <summary>
    /// Scans ISS missions in order. A completed mission gated on the chapter means the path got
    /// there; the first uncompleted mission ends the scan, and the answer is whether that mission
    /// is the one gated on the chapter.
    /// </summary>
    public bool ISSPathReachedChapter(MissionChapter chapter)
    {
      var missions = missionDatabase.GetMissions(MissionChapter.ISS);

      for (int i = 0; i < missions.Count; i++)
      {
        if (IsMissionCompleted(missions[i]) == false)
        {
          return missions[i].Specification.DataRequirementChapter == chapter;
        }

        var spec = missions[i].Specification;

        if (spec.DataRequirementChapter == chapter)
        {
          return true;
        }
      }

      return false;
    }

    public MissionChapter GetLockingChapter(MissionDatabase.MissionData missionData)
    {
      MissionDatabase.DataSpec spec = missionData.Specification;
      if (spec.DataRequirementChapter != MissionChapter.None)
      {
        Data data = GetObjectiveProgression(spec.DataRequirementChapter);
        // The requirement amount is a fraction of the chapter's objectives, rounded down. E.g. 10
        // objectives at 0.75 need 7 awarded, so 6 awarded leaves the mission locked by that
        // chapter.
        int requiredObjectives = Mathf.FloorToInt(data.totalObjectives * spec.DataRequirementAmount);
        if (data.completedObjectives < requiredObjectives)
        {
          return spec.DataRequirementChapter;
        }
      }
      return MissionChapter.None;
    }

    public bool IsMissionUnlockedByData(MissionDatabase.MissionData missionData)
    {
      return GetLockingChapter(missionData) == MissionChapter.None;
    }

    public bool IsPreviousMissionUnlocked(MissionDatabase.MissionData missionData)
    {
      // IndexOf gives -1 for a mission not in the list; that case, like index 0, counts as having
      // no predecessor to complete.
      int index = missionDatabase.Missions.IndexOf(missionData);
      if (index > 0)
      {
        MissionDatabase.MissionData previousMission = missionDatabase.Missions[index - 1] as MissionDatabase.MissionData;

        return IsMissionCompleted(previousMission);
      }
      return true;
    }

    public bool IsLastMissionCompletedForChapter(MissionChapter chapter)
    {
      MissionDatabase.MissionData mission = missionDatabase.GetLastMissionForChapter(chapter);
      return mission != null && IsMissionCompleted(mission);
    }

    public bool IsFirstMission(MissionDatabase.MissionData missionData)
    {
      return missionDatabase.Missions.IndexOf(missionData) == 0;
    }

    /// <summary>
    /// Counts every current objective of every mission in the chapter, treating an objective as
    /// done when Awarded rather than Completed.
    /// </summary>
    public Data GetObjectiveProgression(MissionChapter chapter)
    {
      int totalObjectives = 0;
      int completedObjectives = 0;

      foreach (MissionDatabase.MissionData mission in missionDatabase.GetMissions(chapter))
      {
        IObjectiveCollection collection = missionObjectiveService.GetCollection(mission.MissionIdentifier);

        foreach (Objective item in collection.CurrentObjectives)
        {
          totalObjectives++;

          if (item.Awarded == true)
          {
            completedObjectives++;
          }
        }
      }

      return new Data(totalObjectives, completedObjectives);
    }

    public bool IsMissionCompleted(IMissionData missionData)
    {
      IObjectiveCollection objectives = missionObjectiveService.GetCollection(missionData.MissionIdentifier);

      // Only a CompleteMissionObjective decides completion; other objective types in the
      // collection are ignored.
      foreach (var item in objectives.CurrentObjectives)
      {
        if (item is CompleteMissionObjective && item.Completed)
        {
          return true;
        }
      }
      return false;
    }

    // Check if mission is unlocked and previous mission is complete
    public bool CanMissionBePlayed(MissionDatabase.MissionData mission)
    {
      // The data gate always applies. The order gate passes if the preceding mission in the
      // database is completed or this is the first mission of its chapter.
      bool result = IsMissionUnlockedByData(mission)
            && (IsPreviousMissionUnlocked(mission) || IsFirstMissionOfUnlockedChapter(mission));
      return result;
    }

    public class Data
    {
      public readonly bool Completed;
      public readonly int totalObjectives;
      public readonly int completedObjectives;

      public Data(int totalObjectives, int completedObjectives)
      {
        this.totalObjectives = totalObjectives;
        this.completedObjectives = completedObjectives;
        // With zero objectives, 0 == 0, so an empty chapter counts as Completed.
        this.Completed = this.completedObjectives == this.totalObjectives;
      }

      /// <summary>
      /// E.g. 2 of 3 objectives gives 66.67, which rounds to 67.
      /// </summary>
      public float Percentage
      {
        get
        {
          // Whole percent; with no objectives the chapter counts as Completed, so 100.
          return totalObjectives > 0 ? Mathf.RoundToInt(100f * completedObjectives / totalObjectives) : 100;
        }
      }
    }
  }
}
