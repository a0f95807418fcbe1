/*
 * Integer animation priorities from LOWEST -10 to HIGHEST 10, with DYING 8 and DEAD 7 near the top
 * and RUN, STUN, STAND below zero.
 */
namespace CSU1CS
{
	class U1AnimPrior
	{
		//-------------------(动作状态优先级外部定义)---------------------
		public const int AN_PRIOR_RUN				= -2;
		public const int AN_PRIOR_STUN				= -3;
		
		
		//-------------------(动作状态优先级本地定义)---------------------
		public const int AN_PRIOR_NORMAL 			= 0;
		public const int AN_PRIOR_HIGHEST 			= 10;
		public const int AN_PRIOR_DYING				= 8;
		public const int AN_PRIOR_DEAD				= 7;
		
		public const int AN_PRIOR_STAND				= -4;
		
		public const int AN_PRIOR_LOWEST 			= -10;
	}
}
