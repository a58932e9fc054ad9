/*
 * Attribute kinds, health and power, stored as the fixed codes 0 and 1.
 */
namespace net.zenlevel.batman.hog.com.module.ams
{
	public enum AmsAttribute
	{
		HEALTH = 0, POWER = 1
	};
}
