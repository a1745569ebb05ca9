/*
 * Turns animation names into the integer ids that Unity's Animator uses, for shared use across the
 * game. Each id is computed once with Animator.StringToHash, when the class is first used. Callers
 * can then pass ints to Animator calls instead of hashing a string on every call. The hash depends
 * only on the text, so one id works on any Animator whose controller has a parameter or state with
 * that exact, case-sensitive name. The float duration is the only value here that is not a hash.
 */
using UnityEngine;

namespace Game 
{
	/// <summary>
	/// The ids are static readonly rather than const because StringToHash is a method call, and a
	/// const must be known at compile time; the class has no mutable state.
	/// </summary>
	public static class AnimationConstants
	{  
		/// <summary>
		/// As a const, this value is copied into each caller when that caller is compiled, so after
		/// changing it every assembly that reads it must be rebuilt.
		/// </summary>
		public const float LERP_DURATION = 0.2f;

	    /// <summary>
	    /// Only the quoted string decides the id; renaming a field leaves its value unchanged, but
	    /// editing the string breaks the link unless the controller's name is changed to match.
	    /// </summary>
	    public static readonly int WALK_HASH = Animator.StringToHash( "walk" );
	    
	    public static readonly int FALL_STRAIGHT_WATER_HASH = Animator.StringToHash( "fall_straight_water" );
		public static readonly int SWIM_HASH = Animator.StringToHash( "swim" );

	    public static readonly int ENTER_ICE_HASH = Animator.StringToHash( "enter_ice" );
	    public static readonly int EXIT_ICE_HASH = Animator.StringToHash( "exit_ice" );
		public static readonly int BUMP_ICE_HASH = Animator.StringToHash( "bump_ice" );

		public static readonly int USE_SWITCH_HASH = Animator.StringToHash( "use_switch" );
	    public static readonly int USE_DIRECTIONAL_HASH = Animator.StringToHash( "use_directional" );
		public static readonly int USE_ACTIVATOR_HASH = Animator.StringToHash( "use_activator" );

		public static readonly int ELECTRIC_SWITCH_HASH = Animator.StringToHash( "switch_is_electric" );
		public static readonly int VALVE_SWITCH_HASH = Animator.StringToHash( "switch_is_valve" );
		public static readonly int SWITCH_ON_HASH = Animator.StringToHash( "switch_is_on" );
		public static readonly int SWITCH_DOOR_OPEN_HASH = Animator.StringToHash( "switch_door_open" );

		/// <summary>
		/// The field names here do not match their strings, for example HIT_HAMMER_HASH hashes
		/// "hit", so search the controller by the quoted text, not by the field name.
		/// </summary>
		public static readonly int HIT_HAMMER_HASH = Animator.StringToHash( "hit" );
		public static readonly int HIT_HAMMER_GLASS_HASH = Animator.StringToHash( "hit_glass" );
		public static readonly int HIT_HAMMER_GLASS_WATER_HASH = Animator.StringToHash( "hit_glass_water" );
		public static readonly int HIT_HAMMER_WATER_HASH = Animator.StringToHash( "hit_water" );
		
		public static readonly int PUSH_LONG_WATER_HASH = Animator.StringToHash( "push_long_water" );
		public static readonly int PUSH_LONG_HASH = Animator.StringToHash( "push_long" );
		
		public static readonly int PUSH_WIDE_WATER_HASH = Animator.StringToHash( "push_wide_water" );
		public static readonly int PUSH_WIDE_HASH = Animator.StringToHash( "push_wide" );
		
		public static readonly int PULL_LONG_HASH = Animator.StringToHash( "pull_long" );
		public static readonly int PULL_WIDE_HASH = Animator.StringToHash( "pull_wide" );

	    /// <summary>
	    /// These fields and EXECUTOR_PHASE_COMPLETE below lack the _HASH suffix but still hold
	    /// hashed ids, not the names themselves.
	    /// </summary>
	    public static readonly int FALL_LONG = Animator.StringToHash( "fall_long" );
	    public static readonly int FALL_WIDE = Animator.StringToHash( "fall_wide" );

		public static readonly int FALLING_HASH = Animator.StringToHash( "falling" );

		public static readonly int PICKUP_FLOOR_HASH = Animator.StringToHash( "pickup_floor" );
		public static readonly int PICKUP_WALL_HASH = Animator.StringToHash( "pickup_wall" );
		public static readonly int DROP_TOOL_HASH = Animator.StringToHash( "drop_tool" );
		public static readonly int HAS_HEAVY_TOOL_HASH = Animator.StringToHash( "has_heavy_tool" );

	    public static readonly int CLIMB_LONG_HASH = Animator.StringToHash( "climb_long" );
	    public static readonly int CLIMB_WIDE_HASH = Animator.StringToHash( "climb_wide" );
	    public static readonly int CLIMB_FLOATING_LONG_HASH = Animator.StringToHash( "climb_floating_long" );
	    public static readonly int CLIMB_FLOATING_WIDE_HASH = Animator.StringToHash( "climb_floating_wide" );		
	    public static readonly int JUMP_DOWN_HASH = Animator.StringToHash( "jump_down" );
	    public static readonly int JUMP_HEIGHT_HASH = Animator.StringToHash( "jump_height" );
	    public static readonly int JUMP_FLOATING_WIDE_HASH = Animator.StringToHash( "jump_floating_wide" );
	    public static readonly int JUMP_FLOATING_LONG_HASH = Animator.StringToHash( "jump_floating_long" );

		public static readonly int CLIMB_STAIRS_UP_HASH = Animator.StringToHash( "climb_stairs_up" );
	    public static readonly int CLIMB_STAIRS_DOWN_HASH = Animator.StringToHash( "climb_stairs_down" );
	    public static readonly int CLIMB_STAIRS_UP_TOP_HASH = Animator.StringToHash( "climb_stairs_up_top" );
	    public static readonly int CLIMB_STAIRS_UP_BOTTOM_HASH = Animator.StringToHash( "climb_stairs_up_bottom" );
	    public static readonly int CLIMB_STAIRS_DOWN_TOP_HASH = Animator.StringToHash( "climb_stairs_down_top" );
	    public static readonly int CLIMB_STAIRS_DOWN_BOTTOM_HASH = Animator.StringToHash( "climb_stairs_down_bottom" );

	    public static readonly int ENTER_WATER_HASH = Animator.StringToHash( "enter_water" );

	    public static readonly int ACTIVATE_TERMINAL_HASH = Animator.StringToHash( "activate_terminal" );
		public static readonly int ACTIVATE_HASH = Animator.StringToHash( "activate" );
		public static readonly int DEACTIVATE_HASH = Animator.StringToHash( "deactivate" );
		public static readonly int BREAK_FRONT_HASH = Animator.StringToHash( "break_front" );
		public static readonly int BREAK_BACK_HASH = Animator.StringToHash( "break_back" );

	    public static readonly int INPUT_PENDING_HASH = Animator.StringToHash( "input_pending" );
	    
	    public static readonly int ELECTROCUTE_HASH = Animator.StringToHash( "electrocute" );
	    
	    public static readonly int EXECUTOR_PHASE_COMPLETE = Animator.StringToHash( "executor_phase_complete" );

	    public static readonly int ELECTROCUTE_INTERACT_HASH = Animator.StringToHash( "electrocute_interact" );

		/// <summary>
		/// This hashes "180", the same text as ROBOT_180_HASH, so the two fields hold the same int
		/// and each works on any controller that has a "180" name.
		/// </summary>
		public static readonly int FLIP_PUSH_PULL_DIRECTION_HASH = Animator.StringToHash( "180" );
	    public static readonly int FLOATING_HASH = Animator.StringToHash( "floating" );

		public static readonly int PICKUP_PLANK_HASH = Animator.StringToHash( "pickup_plank" );
		public static readonly int PICKUP_PLANK_WALL_HASH = Animator.StringToHash( "pickup_plank_wall" );
		public static readonly int DROP_PLANK_HASH = Animator.StringToHash( "drop_plank" );

		public static readonly int GATHER_DATA_HASH = Animator.StringToHash( "gathering_data" );
	    
	    public static readonly int ENTER_VEHICLE_LEFT_HASH = Animator.StringToHash( "enter_vehicle_left" );
		public static readonly int ENTER_VEHICLE_RIGHT_HASH = Animator.StringToHash( "enter_vehicle_right" );
		public static readonly int EXIT_VEHICLE_LEFT_HASH = Animator.StringToHash( "exit_vehicle_left" );
		public static readonly int EXIT_VEHICLE_RIGHT_HASH = Animator.StringToHash( "exit_vehicle_right" );

	    public static readonly int BARREL_KICK_WIDE_HASH = Animator.StringToHash( "barrel_kick_wide" );
	    public static readonly int BARREL_KICK_LONG_HASH = Animator.StringToHash( "barrel_kick_long" );

		public static readonly int FLOOR_CRACK_HASH = Animator.StringToHash( "floor_crack" );
		public static readonly int FLOOR_COLLAPSE_HASH = Animator.StringToHash( "floor_collapse" );

		public static readonly int DRIVE_FORWARD_HASH = Animator.StringToHash( "drive_forward" );
		public static readonly int DRIVE_BACKWARD_HASH = Animator.StringToHash( "drive_backward" );
		public static readonly int STOP_FALLING_HASH = Animator.StringToHash( "stop_falling" );

		public static readonly int ELECTROCUTE_LIGHTNING_HASH = Animator.StringToHash( "electrocute_lightning" );

	    public static readonly int BURN_HASH = Animator.StringToHash( "burn" );

		public static readonly int LANTERN_PICKUP_HASH = Animator.StringToHash( "lantern_pickup" );
		public static readonly int LANTERN_THROW_HASH = Animator.StringToHash( "lantern_throw" );

		public static readonly int CART_HASH = Animator.StringToHash( "cart" );

		/// <summary>
		/// The robot ids hash short common words, and "right" and "left" are also hashed by
		/// RIGHT_HASH and LEFT_HASH below, so those pairs are equal. Changing the string in one
		/// field of a pair separates it from the other.
		/// </summary>
		public static readonly int ROBOT_AWAKE_HASH = Animator.StringToHash( "awake" );
	    public static readonly int ROBOT_SLEEP_HASH = Animator.StringToHash( "sleep" );
	    public static readonly int ROBOT_MOVE_HASH = Animator.StringToHash( "move" );
	    public static readonly int ROBOT_RIGHT_HASH = Animator.StringToHash( "right" );
	    public static readonly int ROBOT_LEFT_HASH = Animator.StringToHash( "left" );
		public static readonly int ROBOT_180_HASH = Animator.StringToHash( "180" );
		public static readonly int ROBOT_DIE_HASH = Animator.StringToHash( "die" );
		
		/// <summary>
		/// was_wide and was_long come as a matched pair, like the long and wide variants of the
		/// push, pull, fall, climb, jump and kick ids above, so a caller chooses one id from each
		/// pair.
		/// </summary>
		public static readonly int WAS_WIDE_HASH = Animator.StringToHash( "was_wide" );
		public static readonly int WAS_LONG_HASH = Animator.StringToHash( "was_long" );
		
		public static readonly int LEFT_HASH = Animator.StringToHash( "left" );
		public static readonly int RIGHT_HASH = Animator.StringToHash( "right" );

		/// <summary>
		/// Despite its name, this holds the hashed id of the "speed_multiplier" name, not a speed
		/// value.
		/// </summary>
		public static readonly int SPEED_MULTIPLIER = Animator.StringToHash( "speed_multiplier" );

		public static readonly int LASER_HASH = Animator.StringToHash( "laser" );
		/// <summary>
		/// Unlike every other entry here, this string starts with a capital letter. Because the
		/// hash is case-sensitive, "Access" and "access" give different ids, so the capital must
		/// match the controller's name exactly.
		/// </summary>
		public static readonly int ACCESS_HASH = Animator.StringToHash( "Access" );
	}
}
