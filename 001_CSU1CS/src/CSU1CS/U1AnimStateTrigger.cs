namespace CSU1CS
{
	// SM_* param i //
	internal class U1AnimStateTrigger
	{
		/// <summary>
		/// Values are listed out of order; together they cover 1 to 15 with no gaps or repeats.
		/// </summary>
		public const int AST_FALL_START 						= 9;	// param -
		public const int AST_WAVE_WIN							= 13;	// param int characterIndex
		public const int AST_DIE 								= 4;	// param -
		public const int AST_JumpDown 							= 15;	// param -
		public const int AST_SKILL_CLEAR						= 6;	// param -
		public const int AST_JumpUp 							= 14;	// param -
		public const int AST_DIR_ATTACK 						= 8;	// param -
		public const int AST_BATTLE_END 						= 11;	// param -
		public const int AST_BORN_SHOW							= 12;	// param i
		public const int AST_MOVE_STOP 							= 3;	// param i
		/// <summary>
		/// AST_MAX (16) is one past the highest trigger and can serve as a table size; raise it
		/// when adding a trigger.
		/// </summary>
		public const int AST_MAX 								= 16;	// max
		public const int AST_ATTACK_START 						= 10;	// param -
		public const int AST_MOVE_START 						= 2;	// param i
		public const int AST_MORPH 								= 7;	// cancastindex
		// 内部使用的动作触发条件
		public const int AST_ATTACK 							= 5;	// param i
		public const int AST_STAND								= 1;	// param int
	}
}
