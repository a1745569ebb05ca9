/*
 * Holds per-chapter character text keys and serves them as a service. A CharacterDescriptionTable
 * asset holds CharacterDescription entries, and CharacterDescriptionTableFactory loads that asset
 * from a Resources folder when the service is built. Callers then look up the entry for a
 * MissionChapter and read key properties that come back with a shared prefix in front.
 */
using Sticky.Utils.Services;
using System;
using UnityEngine;

namespace Game
{
  /// <summary>
  /// One serialized table entry. Chapter is what GetCharacterDescription matches on; the key fields
  /// are stored bare and only gain the prefix when read through their properties.
  /// </summary>
  [Serializable]
  public class CharacterDescription
  {
    public enum CharacterName
    {
      Denise,
      Laurence,
      George,
      Joan
    }

    [SerializeField]
    private CharacterName name;
    [SerializeField]
    private MissionChapter chapter;
    [SerializeField]
    private string firstNameKey;
    [SerializeField]
    private string surnameKey;
    [SerializeField]
    private string functionKey;
    [SerializeField]
    private string chapterKey;
    [SerializeField]
    private string locationKey;
    [SerializeField]
    private string objectiveKey;
    [SerializeField]
    private string disasterKey;
    [SerializeField]
    private string earthLabelKey;
    [SerializeField]
    private string geoLocation;
    [SerializeField]
    private string timeZone;
    /// <summary>
    /// Serialized, so an asset can override this default. Every ...Key property puts it in front of
    /// the stored value, e.g. a stored first name key Name1 reads back as Chapter Info/Name1, while
    /// GeoLocation and TimeZone come back unprefixed.
    /// </summary>
    [SerializeField]
    private string characterDescriptionPrefix = "Chapter Info/";

    public MissionChapter Chapter
    {
      get
      {
        return chapter;
      }
    }

    public string TimeZone
    {
      get
      {
        return timeZone;
      }
    }

    public string FirstNameKey
    {
      get
      {
        return characterDescriptionPrefix + firstNameKey;
      }
    }

    public string SurnameKey
    {
      get
      {
        return characterDescriptionPrefix + surnameKey;
      }
    }

    public string FunctionKey
    {
      get
      {
        return characterDescriptionPrefix + functionKey;
      }
    }

    public string LocationKey
    {
      get
      {
        return characterDescriptionPrefix + locationKey;
      }
    }

    public string ObjectiveKey
    {
      get
      {
        return characterDescriptionPrefix + objectiveKey;
      }
    }

    public string DisasterKey
    {
      get
      {
        return characterDescriptionPrefix + disasterKey;
      }
    }

    public string ChapterKey
    {
      get
      {
        return characterDescriptionPrefix + chapterKey;
      }
    }

    public string EarthLabelKey
    {
      get
      {
        return characterDescriptionPrefix + earthLabelKey;
      }
    }

    public string GeoLocation
    {
      get
      {
        return geoLocation;
      }
    }
  }

  public class CharacterDescriptionTable : ScriptableObject, IService
  {
    [SerializeField]
    private CharacterDescription[] characterDescriptions;

    /// <summary>
    /// Linear search in array order: the first entry whose Chapter equals the argument wins, so a
    /// duplicated chapter returns its earlier entry, and null comes back when no entry matches.
    /// </summary>
    public CharacterDescription GetCharacterDescription(MissionChapter chapter)
    {
      foreach (CharacterDescription description in characterDescriptions)
      {
        if (description.Chapter == chapter)
        {
          return description;
        }
      }

      return null;
    }
  }

  public class CharacterDescriptionTableFactory : IServiceFactory<CharacterDescriptionTable>
  {
    public CharacterDescriptionTable Construct(IServiceLocator serviceLocator)
    {
      // The asset must be named CharacterDescriptionTable and sit in a Resources folder; a failed
      // load becomes an exception here rather than a null service handed to the locator.
      CharacterDescriptionTable characterDescriptionTable = Resources.Load<CharacterDescriptionTable>("CharacterDescriptionTable");

      if (characterDescriptionTable == null)
      {
        throw new Exception("Cant find 'CharacterDescriptionTable' in a resources folder");
      }

      return characterDescriptionTable;
    }
  }
}
