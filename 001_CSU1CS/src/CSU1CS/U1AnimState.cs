/*
 * Integer ids for animation states; AS_MIN (1) and AS_MAX (15) lie just outside the named states 2
 * to 14, so adding a state means moving AS_MAX.
 */
namespace CSU1CS
{ 
	// 动作状态现在是临时的定义，只在战斗过程中使用得到， 暂时不考虑策划需要的走动走动等符合情况
	internal class U1AnimState
	{
		public const int AS_MIN = 1;
		public const int AS_STAND = 2;
		public const int AS_RUNNING = 3;
		public const int AS_DEAD = 4;
		public const int AS_DYING = 5;
		public const int AS_ATTACK = 6;
		public const int AS_MORPH = 7;
		public const int AS_REBORN = 8;
		public const int AS_DIR_ATTACK = 9;
		public const int AS_FALLING = 10;
		public const int AS_BORNSHOW = 11;
		public const int AS_Win = 12;
		public const int AS_JumpUp = 13;
		public const int AS_JumpDown = 14;
		public const int AS_MAX = 15;
	}
}
