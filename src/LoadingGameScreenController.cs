/*
 * Fills a loading screen for the selected mission with the area name, the character's name and
 * localized terms, the chapter sprite and the objectives, all set once inside InjectDependencies.
 * Each frame it scales the loading bar to the loader's progress. When the transition state handler
 * enters "UIIdleIn", it sends a NextEvent on the injected dispatcher. The current mission and the
 * character description are looked up again on every access: the selection service's mission
 * identifier goes through the mission database, and the mission's chapter goes through the
 * character table.
 */
using Sticky.Utils;
using Sticky.Utils.Actors;
using Sticky.Utils.Events;
using Sticky.Utils.GameService;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
using Sticky.Utils.Objectives;

namespace Game
{
	public class LoadingGameScreenController : MonoBehaviour
	{
        [Header("Default")]
		[SerializeField]
		private Text areaNameText;
		[SerializeField]
		private Transform loadingBarFill;
		[SerializeField]
		private BiomechanicStateHandler transitionStateHandler;

        [Header("Character")]
		[SerializeField]
		private Text characterNameText;
		[SerializeField]
		private Text functionText;
		[SerializeField]
		private Text locationText;
		[SerializeField]
        private Text missionText;

        [Header("Character Sprites")]
        [SerializeField]
        private GameObject dubaiSprite;
        [SerializeField]
        private GameObject afgahnistanSprite;
        [SerializeField]
        private GameObject orlandoSprite;
        [SerializeField]
        private GameObject ISSSprite;

        [Header("Objectives")]
        [SerializeField]
        private RectTransform objectiveRoot;

        private IEventDispatcher communicationChannel;
        private MissionSelectionService missionSelectionService;
        private CharacterDescriptionTable characterDescriptionTable;
        private MissionDatabase missionDatabase;
        private IMissionLoader missionLoader;

		/// <summary>
		/// Not cached, so each read repeats the database lookup for whatever mission is selected at
		/// that moment.
		/// </summary>
		private MissionDatabase.MissionData currentMission
		{
			get { return missionDatabase.GetMission(missionSelectionService.CurrentMission.MissionIdentifier); }
		}

		private CharacterDescription characterDescription
		{ 
			get { return characterDescriptionTable.GetCharacterDescription(currentMission.Chapter); }
		}

		protected void Awake()
		{
			// Removing before adding keeps at most one subscription of this handler from this
			// object.
			transitionStateHandler.BiomechanicStateEnteredEvent -= OnTransitionBiomechanicStateEnteredEvent;
			transitionStateHandler.BiomechanicStateEnteredEvent += OnTransitionBiomechanicStateEnteredEvent;
		}

		protected void Update()
		{
			// The loader stays null until injection, so the bar is left alone before then.
			if (missionLoader != null)
			{
				// Progress becomes the x scale directly; for example, 0.25 scales the fill to a
				// quarter of its width.
				loadingBarFill.localScale = new Vector3(missionLoader.Progress, 1, 1);
			}
		}

		protected void OnDestroy()
		{
			transitionStateHandler.BiomechanicStateEnteredEvent -= OnTransitionBiomechanicStateEnteredEvent;
		}

		public void InjectDependencies(
			IEventDispatcher communicationChannel,
			MissionSelectionService missionSelectionService,
			CharacterDescriptionTable characterDescriptionTable,
			MissionDatabase missionDatabase,
            MissionObjectiveService missionObjectiveService,
            ObjectiveDescriptionTable objectiveDescriptionTable,
            IMissionLoader missionLoader)
		{
            this.communicationChannel = communicationChannel;
			this.missionSelectionService = missionSelectionService;
			this.characterDescriptionTable = characterDescriptionTable;
			this.missionDatabase = missionDatabase;
			this.missionLoader = missionLoader;

            // Must follow the assignments above, because currentMission reads
            // missionSelectionService and missionDatabase.
            UIInformationHelper.SetAreaName(missionDatabase, currentMission, areaNameText);
            // Resets the bar to zero width before the first Update applies the progress.
            loadingBarFill.localScale = new Vector3(0, 1, 1);
            SetCharacterInfo();
            SetCharacterSprite();
            // The objective service and the description table are used only here and are not kept.
            UIInformationHelper.SetObjectives(missionObjectiveService, objectiveDescriptionTable, objectiveRoot);
		}

		private void OnTransitionBiomechanicStateEnteredEvent(string state)
		{
			// Every other state name is ignored.
			if (state == "UIIdleIn")
			{
				communicationChannel.Invoke(new NextEvent());
			}
		}

		private void SetCharacterInfo()
		{
		    // The full name is the translated first name and surname joined by one space.
		    characterNameText.text = LocalizationManager.GetTermTranslation(characterDescription.FirstNameKey) + " " + LocalizationManager.GetTermTranslation(characterDescription.SurnameKey);
		    functionText.GetComponent<Localize>().SetTerm(characterDescription.FunctionKey);
            locationText.GetComponent<Localize>().SetTerm(characterDescription.LocationKey);
            missionText.GetComponent<Localize>().SetTerm(characterDescription.ObjectiveKey);
		}

        private void SetCharacterSprite()
        {
            // The four chapters compared are distinct, so at most one sprite is active, and a
            // chapter outside these four hides all of them.
            dubaiSprite.SetActive(characterDescription.Chapter == MissionChapter.Dubai);
            afgahnistanSprite.SetActive(characterDescription.Chapter == MissionChapter.Afghanistan);
            orlandoSprite.SetActive(characterDescription.Chapter == MissionChapter.Orlando);
            ISSSprite.SetActive(characterDescription.Chapter == MissionChapter.ISS);
        }
	}
}
