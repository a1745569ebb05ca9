using System;
using Sticky.Utils;
using Sticky.Utils.Events;
using Sticky.Utils.GameService;
using Sticky.Utils.NodeCore;
using Action = Sticky.Utils.NodeCore.Action;

namespace Game
{
	/// <summary>
	/// Loads the selected mission's scene, activates the mission once the scene is there, then
	/// sends NextEvent on the layer's channel.
	/// </summary>
	[Serializable]
	public class LoadMissionAction : Action, IUpdatable
	{
		private IEventDispatcher channel;
		private IMissionSelector missionSelector;
		private IMissionLoader missionLoader;
		private IMissionActivator missionActivator;
		private bool loading;

		public void InjectDependencies(IEventDispatcher channel, MissionSelectionService missionSelector, MissionLoaderService missionLoader, MissionActivatorService missionActivator)
		{
			this.channel = channel;
			this.missionSelector = missionSelector;
			this.missionLoader = missionLoader;
			this.missionActivator = missionActivator;
		}

		public override void OnActivate()
		{
			base.OnActivate();
			missionLoader.Load(missionSelector.CurrentMission);
			loading = true;
		}

		public void Update()
		{
			if (loading && missionLoader.Progress >= 1f)
			{
				loading = false;
				missionActivator.ActivateMission(missionLoader.LoadedMission, true);
				channel.Invoke(new NextEvent());
			}
		}
	}
}
