namespace Game {
	/// <summary>
	/// The command names that hint entries carry.
	/// </summary>
	public static class CommandConstants {
		public const string WALK_COMMAND = "walk";
		public const string CLIMB_COMMAND = "climb";
		public const string ENTER_STAIRS_COMMAND = "enter_stairs";
		public const string TRAVERSE_STAIRS_COMMAND = "traverse_stairs";
		public const string ENTER_WATER_COMMAND = "enter_water";
		public const string DROP_ITEM_COMMAND = "drop_item";
		public const string EJECT_COMMAND = "eject";
		public const string ENTER_VEHICLE_COMMAND = "enter_vehicle";
		public const string SWITCH_LEFT_COMMAND = "switch_left";
		public const string SWITCH_RIGHT_COMMAND = "switch_right";
		public const string EXIT_STAIRS_COMMAND = "exit_stairs";
		public const string SWIM_COMMAND = "swim";
		public const string EXIT_WATER_COMMAND = "exit_water";
		public const string FALL_COMMAND = "fall";
		public const string PUSH_COMMAND = "push";
		public const string PULL_COMMAND = "pull";
		public const string PICK_UP_COMMAND = "pick_up";
		public const string HIT_COMMAND = "hit";
		public const string SWITCH_COMMAND = "switch";
		public const string MOVE_VEHICLE_COMMAND = "move_vehicle";
		public const string EXIT_VEHICLE_COMMAND = "exit_vehicle";
		public const string IGNITE_COMMAND = "ignite";
		public const string GATHER_DATA_COMMAND = "gather_data";
	}
}
