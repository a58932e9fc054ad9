/*
 * Ranking categories with the fixed integer codes 0, 1 and 2.
 */
namespace net.zenlevel.batman.hog.com.module.ranking
{
	public enum RankingType
	{
		GLOBAL = 0, 
		SOMEOTHER = 1, 
		SOMEEVENT = 2
	};
}
