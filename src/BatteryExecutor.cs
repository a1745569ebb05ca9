/*
 * Each pass, every battery bay is matched with the first moving charger resting on its surface,
 * and a bay that is off is switched on with that charger, which is then hidden. Bay and charger
 * node lists are fetched once at construction, so nodes added to the graph later are not seen.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public class BatteryExecutor : IEnvironmentExecutor
    {
        private List<Node> batteries = new List<Node>();
        private List<Node> bays = new List<Node>();
        
        #region Construction
        public BatteryExecutor(Player player, LevelGraph graph)
        {
            this.batteries = graph.GetNodes<ICharger>();
            this.bays = graph.GetNodes<IBatteryBay>();
        }
        #endregion
        
        #region IEnvironmentExecutor implementation
        public bool Completed { get; private set; }
        public int Priority { get => 500; }
        public bool Final { get => false; }
        public bool Continuous { get => true; }
        public bool First { get => true; }

        public void Execute()
        {
            // Completion is set before the loop because nothing in this pass waits on an
            // animation.
            this.Completed = true;
            for(int i = 0; i < this.bays.Count; i++)
            {
                Node bayNode = this.bays[i];

                IBatteryBay bay = bayNode.SourceElement as IBatteryBay;
                ICharger readyBattery = null;

                for(int j = 0; j < this.batteries.Count; j++)
                {
                    Node batteryNode = this.batteries[j];
                    ICharger battery = batteryNode.SourceElement as ICharger;

                    // A squared distance below about 0.02 means the charger is within roughly 0.14
                    // units of the bay surface; only chargers with momentum count, and the first
                    // match in list order wins.
                    if(battery.HasMomentum && (Vector3.SqrMagnitude(batteryNode.Position - bayNode.SurfacePosition) < 0.020000001f))
                    {
                        readyBattery = battery;
                        break;
                    }
                }

                HandleBay(bay, readyBattery);
            }
        }

        public void Dispose()
        {
        }
        #endregion

        private static void HandleBay(IBatteryBay bay, ICharger battery)
        {
            // A bay that is already on keeps its charger, and a null battery means no match, so
            // the bay is left unchanged.
            if(battery != null && !bay.IsOn)
            {
                bay.IsOn = true;
                bay.Charger = battery;
                battery.Hide();
            }
        }
    }
}
