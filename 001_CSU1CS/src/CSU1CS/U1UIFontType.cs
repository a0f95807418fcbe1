/*
 * Integer ids 1 to 4 naming kinds of displayed text.
 */
namespace CSU1CS
{
	// 字体显示类型
	internal class U1UIFontType
	{
		public const int DROP_GOLD		= 1;
		public const int DROP_MINE		= 2;
		public const int DROP_POPU		= 3;
		public const int NPC_INFO		= 4;		// Npc信息
	}
}
