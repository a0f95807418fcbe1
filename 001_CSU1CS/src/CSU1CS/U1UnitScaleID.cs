namespace CSU1CS
{
	// 单位大小ID
	internal class U1UnitScaleID
	{
		/// <summary>
		/// Levels 0 and 1 are layers; the scale steps start at 2.
		/// </summary>
		public const int UNIT_LEVEL_0		= 0;		// 基础层
		public const int UNIT_LEVEL_UP		= 1;		// 上升层
		
		/// <summary>
		/// Each UNIT_SCALE_n equals n + 1, so scale 20 is id 21.
		/// </summary>
		public const int UNIT_SCALE_1 		= 2;		// 上升等级 1
		public const int UNIT_SCALE_2 		= 3;		// 上升等级 2
		public const int UNIT_SCALE_3 		= 4;		// 上升等级 3
		public const int UNIT_SCALE_4 		= 5;		// 上升等级 4
		public const int UNIT_SCALE_5 		= 6;		// 上升等级 5
		
		public const int UNIT_SCALE_6 		= 7;		// 上升等级 6
		public const int UNIT_SCALE_7 		= 8;		// 上升等级 7
		public const int UNIT_SCALE_8 		= 9;		// 上升等级 8
		public const int UNIT_SCALE_9 		= 10;		// 上升等级 9
		public const int UNIT_SCALE_10 		= 11;		// 上升等级 10
		
		public const int UNIT_SCALE_11 		= 12;		// 上升等级 11
		public const int UNIT_SCALE_12 		= 13;		// 上升等级 12
		public const int UNIT_SCALE_13 		= 14;		// 上升等级 13
		public const int UNIT_SCALE_14 		= 15;		// 上升等级 14
		public const int UNIT_SCALE_15 		= 16;		// 上升等级 15
		
		public const int UNIT_SCALE_16 		= 17;		// 上升等级 16
		public const int UNIT_SCALE_17 		= 18;		// 上升等级 17
		public const int UNIT_SCALE_18 		= 19;		// 上升等级 18
		public const int UNIT_SCALE_19 		= 20;		// 上升等级 19
		public const int UNIT_SCALE_20 		= 21;		// 上升等级 20
		
		/// <summary>
		/// MAX is one past the last id, so an array sized MAX has room for every level and scale.
		/// </summary>
		public const int MAX                = 22;
	}
}
