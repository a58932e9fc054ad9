/*
 * Units a ranking score is kept in, with the codes 0 and 1.
 */
namespace net.zenlevel.batman.hog.com.module.ranking
{
	public enum RankingUnit
	{
		MILLISECONDS = 0, POINTS = 1
	};
}
